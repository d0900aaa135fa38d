/*
 * Builds the spec-sheet data for one line item as a DataTable with a single row and one column per
 * printed field, and returns it to the caller. GetSpecData first declares a fixed set of columns
 * and merges the label rows of every entry in Components. It then fills up to nine QA slots from
 * the test selections of component 51425 and copies fixed fields from SpecSet and from the valve
 * component's own spec set. Next it walks the merged label rows in order, adding one "val" column
 * per LineItemNum group and building each group's text in a running strConditions string, with
 * print overrides taken from the alter-value table. Last, it adds the row and strips trailing
 * separators from every cell. The method reads instance state it does not set here, such as
 * Components, SpecSet, ServiceConditions, the design-data and ambient-temperature members and reg,
 * so these must be loaded before the call.
 */
namespace BL.CPQ
{
    using Shared;
    using System;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public partial class LineItemBL : Common.BaseBL, ILineItemBL
    {
        #region Methods

        // For Specsheet Integration
        // TO GET THE DATA FOR VERTICAL LINE ITEMS
        public DataTable GetSpecData()
        {
            // The table is declared outside the try so that the finally block can reach it. It is
            // both the returned object and the one passed to Dispose. It receives its columns in
            // two stages: the fixed set just below, and then one "val" column per label group in
            // the label loop further down.
            DataTable dtSpec = new DataTable();
            // Any exception raised inside reaches the catch below, which rethrows it unchanged.
            // Examples are an unknown column name, a failed conversion or an out-of-range index.
            // The caller then gets the original exception and no table.
            try
            {
                // iValveID holds the component id for the valve product type. It is compared with
                // -1 only for the ValveModel cell. Elsewhere it is used directly as an index into
                // Components, and a missing valve component is then detected by a null result from
                // that indexer.
                int iValveID =
                    GetComponentIdOfCompType(
                        Convert.ToInt32(CommonShared.ProductType.Valve));

                GetComponentIdOfCompType(
                    Convert.ToInt32(CommonShared.ProductType.Bonnet));

                // StrActType starts at -1, the same value that is later read as "no actuator", and
                // the lookup just below replaces it.
                int StrActType = -1;

                // TO GET ACTUATOR ID WITH SELECTED ACTUATOR TYPE
               StrActType = GetComponentIdOfCompType(
                       Convert.ToInt32(
                       CommonShared.ProductType.Actuator));

                {
                    // These fixed columns are added before dr1 is created, so the row has a cell
                    // for each of them from the start. Every dr1[...] write further down uses one
                    // of these names. Any name that is not a column makes the DataRow indexer
                    // throw, and the method then ends through the catch. Columns.Add with only a
                    // name creates a string column, so every value is stored as text.
                    dtSpec.Columns.Add("BodyMaterial");
                    dtSpec.Columns.Add("ActuatorSize");
                    dtSpec.Columns.Add("ActuatorModel");
                    dtSpec.Columns.Add("TrimType");
                    dtSpec.Columns.Add("Packing");
                    dtSpec.Columns.Add("FlowDirection");
                    dtSpec.Columns.Add("FlowCharacteristic");
                    dtSpec.Columns.Add("ValveModel");
                    dtSpec.Columns.Add("ActuatorService");
                    dtSpec.Columns.Add("RatingClass");
                    dtSpec.Columns.Add("ActuatorType");
                    dtSpec.Columns.Add("BodySize");
                    dtSpec.Columns.Add("BonnetMaterial");
                    dtSpec.Columns.Add("EndConnIn");
                    dtSpec.Columns.Add("FlangeFacing");
                    dtSpec.Columns.Add("BonnetType");
                    dtSpec.Columns.Add("PlugMaterial");
                    dtSpec.Columns.Add("SeatMaterial");
                    dtSpec.Columns.Add("BodyDesign");
                    dtSpec.Columns.Add("AppVersion");
                    dtSpec.Columns.Add("AvailAirSupply");
                    dtSpec.Columns.Add("PositionerModel");
                    dtSpec.Columns.Add("Diagnostics");
                    dtSpec.Columns.Add("Protocol");
                    dtSpec.Columns.Add("PositionerHousing");
                    dtSpec.Columns.Add("PositionerAction");
                    dtSpec.Columns.Add("SpecialCircuits");
                    dtSpec.Columns.Add("Gauges");
                    dtSpec.Columns.Add("PositionerTag");
                    dtSpec.Columns.Add("FailAction");
                    dtSpec.Columns.Add("ActuatorServiceFailAction");
                    dtSpec.Columns.Add("RadiographicExamination");
                    dtSpec.Columns.Add("PMITest");
                    dtSpec.Columns.Add("FugitiveEmissionTest");
                    dtSpec.Columns.Add("CryogenicTest");
                    dtSpec.Columns.Add("HeliumLeakTest");
                    dtSpec.Columns.Add("UltrasonicTest");
                    // The slash in this column name is part of the name only. The final cleanup
                    // pass looks at cell values, not column names, so the name itself is never
                    // trimmed.
                    dtSpec.Columns.Add("Die/LiquidPenetrantTest");
                    dtSpec.Columns.Add("MagneticParticleTest");
                    dtSpec.Columns.Add("ImpactTest");
                    dtSpec.Columns.Add("AcidPickling");
                    dtSpec.Columns.Add("NACE");
                    dtSpec.Columns.Add("Hysteresis&DeadBandTest");
                    dtSpec.Columns.Add("PaintThicknessTest");
                    dtSpec.Columns.Add("PhysicalCvTest");
                    dtSpec.Columns.Add("SeismicTest");
                    dtSpec.Columns.Add("DynamicResponseTest");
                    dtSpec.Columns.Add("Others");
                    // QA to QA8 are nine ordered slots. Each pass of the test section below fills
                    // at most one of them, so the filled slots list distinct selected tests in the
                    // order the passes find them.
                    dtSpec.Columns.Add("QA");
                    dtSpec.Columns.Add("QA1");
                    dtSpec.Columns.Add("QA2");
                    dtSpec.Columns.Add("QA3");
                    dtSpec.Columns.Add("QA4");
                    dtSpec.Columns.Add("QA5");
                    dtSpec.Columns.Add("QA6");
                    dtSpec.Columns.Add("QA7");
                    dtSpec.Columns.Add("QA8");
                    // Upper and Lower are written only by the label loop, from the Upper and
                    // MAterialReqSpl label rows. If no such label row appears, they stay DBNull.
                    dtSpec.Columns.Add("Upper");
                    dtSpec.Columns.Add("Lower");
                    // DesignCode, PortSize, RatedCV and ValveSeries are filled from SpecSet in the
                    // fixed-field section, each blanked to an empty string when its attribute is
                    // missing.
                    dtSpec.Columns.Add("DesignCode");
                    dtSpec.Columns.Add("PortSize");
                    dtSpec.Columns.Add("RatedCV");
                    dtSpec.Columns.Add("ValveSeries");


                    // The label rows of all components are gathered into one table. Their order
                    // decides how the "val" columns are grouped later, because a new column starts
                    // whenever the LineItemNum group changes.
                    DataTable dsSSLabels = new DataTable();
                    // Components is walked in its own order. That order decides the order of the
                    // merged label rows and therefore the left-to-right order of the "val" columns
                    // added later.
                    foreach (BL.Common.Component c in Components)
                    {
                        DataTable dsSSLabels1 = new DataTable();
                        // Labels depend on both the component's product and the fluid state. The
                        // same product can therefore give different label rows for a different
                        // fluid state.
                        dsSSLabels1 = DL.CPQ.RefDataDL.GetSpecSheetLabelsDynamic(c.ProductId, this.ServiceConditions.FluidDetails.FluidStateID);
                        // Merge adds this component's rows to everything collected so far.
                        dsSSLabels.Merge(dsSSLabels1);
                        // ToTable with the distinct flag keeps only the four listed columns. Any
                        // other column in the label tables returned for a component is dropped
                        // before the label loop reads LineItemNum, Label, Attr and PROD_ID.
                        DataView viewSSLabel1 = new DataView(dsSSLabels);
                        // The table is reduced to distinct rows over these four columns after
                        // every merge. A label shared by several components then appears only
                        // once, and it keeps the position of its first occurrence.
                        dsSSLabels = viewSSLabel1.ToTable(true, "LineItemNum", "Label", "Attr", "PROD_ID");
                    }
                    
                    // This pass clears IsAttValueStrLoaded on every spec entry, so the value
                    // strings read below are loaded again rather than reused.
                    for (int i = 0; i < SpecSet.Count; i++)
                    {
                        SpecSet[i].IsAttValueStrLoaded = false;
                        
                        this.dtSpec.NewRow();
                    }

                    // All values go into this one row. The sheet is a single horizontal record
                    // with one column per field, rather than one row per attribute.
                    DataRow dr1 = dtSpec.NewRow();
                    // This table maps attribute and value ids to replacement print text. It is
                    // used in the label loop so that a printed value can differ from the stored
                    // one.
                    DataTable alterVal = DL.Common.CommonDL.GetSpecAlterdtStringPrintStrings();// spec attribute values are displayed from db instead of hard code
                    int row = 0;

                    // Every QA slot starts as an empty string rather than DBNull. Each slot's fill
                    // test compares ToString() with string.Empty, and DBNull would also give "",
                    // but the explicit start keeps the slots out of the null state.
                    dr1["QA"] = "";
                    dr1["QA1"] = "";
                    dr1["QA2"] = "";
                    dr1["QA3"] = "";
                    dr1["QA4"] = "";
                    dr1["QA5"] = "";
                    dr1["QA6"] = "";
                    dr1["QA7"] = "";
                    // These empty starts also remain in place when the whole test section below is
                    // skipped because component 51425 is missing or has no spec entries. In that
                    // case all nine QA slots print as empty and every individual test column stays
                    // DBNull.
                    dr1["QA8"] = "";
                                        
                    
                    // making spec grid horizontal
                    //Filling QA based on  non-destructive test is selected
                    if (Components[51425] != null && Components[51425].ComponentSpecSet.Count != 0)
                    {
                        // A test counts as selected only when its value is neither empty nor "No".
                        // Any other text, such as a grade or "Yes", is printed after the label.
                        if (Components[51425][(CommonShared.Attributes)50252].ValueStr != "" && dr1["QA"]
                            .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50252]
                            .ValueStr != "No")
                        {
                            // In the first pass, a block writes its test's own column and copies
                            // it into QA in one step. For example, if only attributes 50254 and
                            // 50303 are selected, this block does nothing and the PMITest block
                            // fills QA. The UltrasonicTest block then finds QA already filled, so
                            // its condition fails and its column is not written in this pass. The
                            // radiographic entry is attribute 50252 here and position 12 in the
                            // positional passes.
                            dr1["RadiographicExamination"] = Components[51425][(CommonShared.Attributes)50252].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50252]
                                                                 .ValueStr;
                            // row is incremented in several test blocks, but it is overwritten
                            // before it is used as the label-loop bound. It does not affect the
                            // sheet.
                            row++;
                            // QA takes the first selected test and then stays filled, so the "QA
                            // is empty" test stops every later block in this pass from overwriting
                            // it.
                            dr1["QA"] = dr1["RadiographicExamination"];
                        }
                        // The value tests are exact, case-sensitive string comparisons. Only the
                        // exact text "No" or an empty string counts as not selected, so a value
                        // such as "no" or "NO" counts as selected and is printed after the label.
                        // PMITest is attribute 50254 here and position 13 in the passes from QA4
                        // on.
                        if (Components[51425][(CommonShared.Attributes)50254].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50254]
                                .ValueStr != "No")
                        {
                            // PMITest is formatted with ':' and no spaces, the same as
                            // RadiographicExamination, FugitiveEmissionTest, CryogenicTest,
                            // AcidPickling and Hysteresis&DeadBandTest.
                            dr1["PMITest"] = Components[51425][(CommonShared.Attributes)50254].AttribStr + ":" +
                                             Components[51425][(CommonShared.Attributes)50254].ValueStr;
                            row++;
                            dr1["QA"] = dr1["PMITest"];
                        }
                        // The blocks always run in the same fixed sequence, so the test that lands
                        // in QA is the earliest selected test in this sequence, whatever else is
                        // selected. FugitiveEmissionTest is attribute 50301 here and position 18
                        // in the positional passes.
                        if (Components[51425][(CommonShared.Attributes)50301].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50301]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] = Components[51425][(CommonShared.Attributes)50301].AttribStr +
                                                          ":" +
                                                          Components[51425][(CommonShared.Attributes)50301].ValueStr;
                            row++;
                            dr1["QA"] = dr1["FugitiveEmissionTest"];
                        }
                        // CryogenicTest is read from attribute 18228 in the id-based passes and
                        // from position 19 in the passes from QA4 on. Both reads must refer to the
                        // same spec entry for the duplicate checks to recognise it.
                        if (Components[51425][(CommonShared.Attributes)18228].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18228]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] = Components[51425][(CommonShared.Attributes)18228].AttribStr + ":" +
                                                   Components[51425][(CommonShared.Attributes)18228].ValueStr;
                            row++;
                            dr1["QA"] = dr1["CryogenicTest"];
                        }
                        // HeliumLeakTest is attribute 50302 here and position 20 in the positional
                        // passes.
                        if (Components[51425][(CommonShared.Attributes)50302].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50302]
                                .ValueStr != "No")
                        {
                            // Helium, Ultrasonic, Penetrant, Magnetic particle, Impact, NACE and
                            // Others use " : ", while some tests use ":" and others " :".
                            // Duplicate detection in later passes compares the whole formatted
                            // text, so a test must be formatted the same way in every pass or it
                            // can appear in two slots.
                            dr1["HeliumLeakTest"] = Components[51425][(CommonShared.Attributes)50302].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50302].ValueStr;
                            row++;
                            dr1["QA"] = dr1["HeliumLeakTest"];
                        }
                        // UltrasonicTest is attribute 50303 here and position 21 in the positional
                        // passes.
                        if (Components[51425][(CommonShared.Attributes)50303].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50303]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] = Components[51425][(CommonShared.Attributes)50303].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50303].ValueStr;
                            row++;
                            dr1["QA"] = dr1["UltrasonicTest"];
                        }
                        // Die/LiquidPenetrantTest is attribute 50304 here and position 22 in the
                        // positional passes.
                        if (Components[51425][(CommonShared.Attributes)50304].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50304]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425][(CommonShared.Attributes)50304].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50304].ValueStr;
                            row++;
                            dr1["QA"] = dr1["Die/LiquidPenetrantTest"];
                        }
                        // MagneticParticleTest is attribute 50305 here and position 23 in the
                        // positional passes.
                        if (Components[51425][(CommonShared.Attributes)50305].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50305]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425][(CommonShared.Attributes)50305].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50305].ValueStr;
                            row++;
                            dr1["QA"] = dr1["MagneticParticleTest"];
                        }
                        // ImpactTest is attribute 18179 here and position 24 in the positional
                        // passes.
                        if (Components[51425][(CommonShared.Attributes)18179].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18179]
                                .ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425][(CommonShared.Attributes)18179].AttribStr + " : " +
                                                Components[51425][(CommonShared.Attributes)18179].ValueStr;
                            row++;
                            dr1["QA"] = dr1["ImpactTest"];
                        }
                        // NACE is attribute 18332 here and position 26 in the positional passes.
                        // The same attribute is also read by the label loop, where it ends a
                        // joined text of four test values.
                        if (Components[51425][(CommonShared.Attributes)18332].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18332]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425][(CommonShared.Attributes)18332].AttribStr + " : " +
                                          Components[51425][(CommonShared.Attributes)18332].ValueStr;
                            row++;
                            dr1["QA"] = dr1["NACE"];
                        }
                        // AcidPickling is attribute 50306 here and position 25 in the positional
                        // passes. It comes after NACE in every pass, even though its position
                        // number is lower.
                        if (Components[51425][(CommonShared.Attributes)50306].ValueStr != ""
                            && dr1["QA"].ToString() == string.Empty
                            && Components[51425][(CommonShared.Attributes)50306].ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425][(CommonShared.Attributes)50306].AttribStr + ":" +
                                                  Components[51425][(CommonShared.Attributes)50306].ValueStr;
                            row++;
                            dr1["QA"] = dr1["AcidPickling"];
                        }
                        // Hysteresis&DeadBandTest is attribute 50307 here and position 27 in the
                        // positional passes.
                        if (Components[51425][(CommonShared.Attributes)50307].ValueStr != ""
                                && dr1["QA"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50307]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] = Components[51425][(CommonShared.Attributes)50307].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50307].ValueStr;
                            row++;
                            dr1["QA"] = dr1["Hysteresis&DeadBandTest"];
                        }
                        // PaintThicknessTest is attribute 50308 here and position 28 in the
                        // positional passes. It uses the " :" separator with no space after the
                        // colon, as do PhysicalCvTest, SeismicTest and DynamicResponseTest.
                        if (Components[51425][(CommonShared.Attributes)50308].ValueStr != ""
                            && dr1["QA"].ToString() == string.Empty
                            && Components[51425][(CommonShared.Attributes)50308].ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425][(CommonShared.Attributes)50308].AttribStr +
                                                        " :" +
                                                        Components[51425][(CommonShared.Attributes)50308].ValueStr;
                            row++;
                            dr1["QA"] = dr1["PaintThicknessTest"];
                        }
                        // PhysicalCvTest is attribute 50309 here and position 29 in the positional
                        // passes.
                        if (Components[51425][(CommonShared.Attributes)50309].ValueStr != ""
                                && dr1["QA"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50309]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425][(CommonShared.Attributes)50309].AttribStr + " :" +
                                                    Components[51425][(CommonShared.Attributes)50309].ValueStr;
                            row++;
                            dr1["QA"] = dr1["PhysicalCvTest"];
                        }

                        // SeismicTest is attribute 50310 here and position 30 in the positional
                        // passes.
                        if (Components[51425][(CommonShared.Attributes)50310].ValueStr != "" && dr1["QA"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50310]
                                .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425][(CommonShared.Attributes)50310].AttribStr + " :" +
                                                 Components[51425][(CommonShared.Attributes)50310].ValueStr;
                            row++;
                            dr1["QA"] = dr1["SeismicTest"];
                        }
                        // DynamicResponseTest is attribute 50311 here and position 31 in the
                        // positional passes.
                        if (Components[51425][(CommonShared.Attributes)50311].ValueStr != ""
                                && dr1["QA"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50311]
                                .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425][(CommonShared.Attributes)50311].AttribStr +
                                                         " :" +
                                                         Components[51425][(CommonShared.Attributes)50311].ValueStr;
                            row++;
                            dr1["QA"] = dr1["DynamicResponseTest"];
                        }
                        // Others is attribute 51424 here and position 32 in the positional passes.
                        // It is the last test in every pass, so it reaches a slot only when every
                        // selected test ahead of it is already shown in an earlier slot.
                        if (Components[51425][(CommonShared.Attributes)51424].ValueStr != ""
                                && dr1["QA"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)51424]
                                .ValueStr != "No")
                        {
                            dr1["Others"] = Components[51425][(CommonShared.Attributes)51424].AttribStr + " : " +
                                            Components[51425][(CommonShared.Attributes)51424].ValueStr;
                            row++;
                            dr1["QA"] = dr1["Others"];
                        }
                        // From this pass on, a slot skips any test whose text already sits in an
                        // earlier slot. That is what moves each later slot on to the next distinct
                        // selected test. Without the comparison, every slot would repeat the first
                        // selected test.
                        if (Components[51425][(CommonShared.Attributes)50252].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50252]
                                .ValueStr != "No")
                        {
                            // A worked case for the QA1 pass: say radiographic gives "R:Yes", PMI
                            // gives "P:Yes", and the first pass set QA to "R:Yes". Here the
                            // radiographic block fires because QA1 is empty, but its text equals
                            // QA, so QA1 stays empty. The PMI block then gets its turn and sets
                            // QA1 to "P:Yes", and every later block in this pass finds QA1 filled.
                            dr1["RadiographicExamination"] = Components[51425][(CommonShared.Attributes)50252].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50252]
                                                                 .ValueStr;
                            // The test's own column is always rewritten with the same text. Only
                            // the slot assignment depends on the comparison with earlier slots.
                            if (dr1["QA"].ToString() != dr1["RadiographicExamination"]
                                    .ToString())
                            {
                                dr1["QA1"] = dr1["RadiographicExamination"];
                            }
                        }
                        // In the QA1 pass each candidate is compared only with QA, because QA is
                        // the only slot that can be filled before this pass.
                        if (Components[51425][(CommonShared.Attributes)50254].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50254]
                                .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425][(CommonShared.Attributes)50254].AttribStr + ":" +
                                             Components[51425][(CommonShared.Attributes)50254].ValueStr;
                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA1"] = dr1["PMITest"];
                            }
                        }
                        // The condition reads QA1 again for each block, so as soon as one block in
                        // this pass fills QA1, all remaining blocks of the pass are skipped
                        // entirely, including the write to their own test columns.
                        if (Components[51425][(CommonShared.Attributes)50301].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50301]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] = Components[51425][(CommonShared.Attributes)50301].AttribStr +
                                                          ":" +
                                                          Components[51425][(CommonShared.Attributes)50301].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["FugitiveEmissionTest"]
                                    .ToString())
                            {
                                dr1["QA1"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18228].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18228]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] = Components[51425][(CommonShared.Attributes)18228].AttribStr + ":" +
                                                   Components[51425][(CommonShared.Attributes)18228].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA1"] = dr1["CryogenicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50302].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50302]
                                .ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425][(CommonShared.Attributes)50302].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50302].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA1"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50303].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50303]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] = Components[51425][(CommonShared.Attributes)50303].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50303].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA1"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50304].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50304]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425][(CommonShared.Attributes)50304].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50304].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA1"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50305].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50305]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425][(CommonShared.Attributes)50305].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50305].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA1"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18179].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18179]
                                .ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425][(CommonShared.Attributes)18179].AttribStr + " : " +
                                                Components[51425][(CommonShared.Attributes)18179].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA1"] = dr1["ImpactTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18332].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18332]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425][(CommonShared.Attributes)18332].AttribStr + " : " +
                                          Components[51425][(CommonShared.Attributes)18332].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA1"] = dr1["NACE"];
                            }
                        }
                        // As in the first pass, AcidPickling is checked after NACE and before
                        // Hysteresis&DeadBandTest. A maintainer adding a test must place its block
                        // in the same relative position in every pass to keep the slot order
                        // consistent.
                        if (Components[51425][(CommonShared.Attributes)50306].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50306]
                                .ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425][(CommonShared.Attributes)50306].AttribStr + ":" +
                                                  Components[51425][(CommonShared.Attributes)50306].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA1"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50307].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50307]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] = Components[51425][(CommonShared.Attributes)50307].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50307].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA1"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50308].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50308]
                                .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425][(CommonShared.Attributes)50308].AttribStr +
                                                        " :" + Components[51425][(CommonShared.Attributes)50308].ValueStr;
                            if (dr1["QA"].ToString() != dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA1"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50309].ValueStr != ""
                                && dr1["QA1"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50309]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425][(CommonShared.Attributes)50309].AttribStr + " :" +
                                                    Components[51425][(CommonShared.Attributes)50309].ValueStr;
                            if (dr1["QA"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA1"] = dr1["PhysicalCvTest"];
                            }
                        }

                        if (Components[51425][(CommonShared.Attributes)50310].ValueStr != "" && dr1["QA1"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50310]
                                .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425][(CommonShared.Attributes)50310].AttribStr + " :" +
                                                 Components[51425][(CommonShared.Attributes)50310].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA1"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50311].ValueStr != ""
                                && dr1["QA1"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50311]
                                .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425][(CommonShared.Attributes)50311].AttribStr +
                                                         " :" +
                                                         Components[51425][(CommonShared.Attributes)50311].ValueStr;
                            if (dr1["QA"].ToString() != dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA1"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)51424].ValueStr != ""
                                && dr1["QA1"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)51424]
                                .ValueStr != "No")
                        {
                            dr1["Others"] = Components[51425][(CommonShared.Attributes)51424].AttribStr + " : " +
                                            Components[51425][(CommonShared.Attributes)51424].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA1"] = dr1["Others"];
                            }
                        }
                        // The QA2 pass compares each candidate with both QA and QA1. Continuing
                        // the case where only R and P are selected, both are rejected here and QA2
                        // stays empty. Each later pass then also rejects both, as long as the
                        // positional reads match the id reads, so QA2 to QA8 all stay empty.
                        if (Components[51425][(CommonShared.Attributes)50252].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50252]
                                .ValueStr != "No")
                        {
                            dr1["RadiographicExamination"] = Components[51425][(CommonShared.Attributes)50252].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50252]
                                                                 .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA1"].ToString() != dr1["RadiographicExamination"]
                                    .ToString())
                            {
                                dr1["QA2"] = dr1["RadiographicExamination"];
                            }
                        }
                        // A candidate must differ from every earlier slot to be taken. Comparing
                        // with QA alone is not enough, because QA1 may already hold the same text.
                        if (Components[51425][(CommonShared.Attributes)50254].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50254]
                                .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425][(CommonShared.Attributes)50254].AttribStr + ":" +
                                             Components[51425][(CommonShared.Attributes)50254].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA2"] = dr1["PMITest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50301].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50301]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] = Components[51425][(CommonShared.Attributes)50301].AttribStr +
                                                          ":" +
                                                          Components[51425][(CommonShared.Attributes)50301].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["FugitiveEmissionTest"]
                                    .ToString())
                            {
                                dr1["QA2"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18228].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18228]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] = Components[51425][(CommonShared.Attributes)18228].AttribStr + ":" +
                                                   Components[51425][(CommonShared.Attributes)18228].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA1"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA2"] = dr1["CryogenicTest"];
                            }
                        }
                        // In this pass, as in every pass, the Helium text uses " : ", and the
                        // earlier passes built it the same way. That keeps the text equal across
                        // passes, so the duplicate check can match it.
                        if (Components[51425][(CommonShared.Attributes)50302].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50302]
                                .ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425][(CommonShared.Attributes)50302].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50302].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA1"].ToString() != dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA2"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50303].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50303]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] = Components[51425][(CommonShared.Attributes)50303].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50303].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["UltrasonicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA2"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50304].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50304]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425][(CommonShared.Attributes)50304].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50304].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA1"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA2"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50305].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50305]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425][(CommonShared.Attributes)50305].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50305].ValueStr;
                            if (dr1["QA"].ToString() != dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA1"].ToString() != dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA2"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18179].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18179]
                                .ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425][(CommonShared.Attributes)18179].AttribStr + " : " +
                                                Components[51425][(CommonShared.Attributes)18179].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["ImpactTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA2"] = dr1["ImpactTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18332].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18332]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425][(CommonShared.Attributes)18332].AttribStr + " : " +
                                          Components[51425][(CommonShared.Attributes)18332].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA1"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA2"] = dr1["NACE"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50306].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50306]
                                .ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425][(CommonShared.Attributes)50306].AttribStr + ":" +
                                                  Components[51425][(CommonShared.Attributes)50306].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA1"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA2"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50307].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50307]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] = Components[51425][(CommonShared.Attributes)50307].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50307].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA2"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50308].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50308]
                                .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425][(CommonShared.Attributes)50308].AttribStr +
                                                        " :" + Components[51425][(CommonShared.Attributes)50308].ValueStr;
                            if (dr1["QA"].ToString() != dr1["PaintThicknessTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA2"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50309].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50309]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425][(CommonShared.Attributes)50309].AttribStr + " :" +
                                                    Components[51425][(CommonShared.Attributes)50309].ValueStr;
                            if (dr1["QA"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA2"] = dr1["PhysicalCvTest"];
                            }
                        }

                        if (Components[51425][(CommonShared.Attributes)50310].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50310]
                                .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425][(CommonShared.Attributes)50310].AttribStr + " :" +
                                                 Components[51425][(CommonShared.Attributes)50310].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA2"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50311].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50311]
                                .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425][(CommonShared.Attributes)50311].AttribStr +
                                                         " :" +
                                                         Components[51425][(CommonShared.Attributes)50311].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["DynamicResponseTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA2"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)51424].ValueStr != "" && dr1["QA2"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)51424]
                                .ValueStr != "No")
                        {
                            dr1["Others"] = Components[51425][(CommonShared.Attributes)51424].AttribStr + " : " +
                                            Components[51425][(CommonShared.Attributes)51424].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString()
                                && dr1["QA1"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA2"] = dr1["Others"];
                            }
                        }
                        // From here on, some lookups read the test by position in ComponentSpecSet
                        // rather than by attribute id. Each position must refer to the same test
                        // that the earlier passes read by id. If the order of the spec set
                        // changes, the later slots can show a different test or repeat one.
                        if (Components[51425].ComponentSpecSet[12]
                                .ValueStr != "" && dr1["QA3"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[12]
                                    .ValueStr != "No")
                        {
                            // In the QA3 pass, the selection test for the radiographic block reads
                            // position 12, while the printed text still comes from attribute
                            // 50252. The remaining blocks of this pass select and print by
                            // attribute id.
                            dr1["RadiographicExamination"] = Components[51425][(CommonShared.Attributes)50252].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50252]
                                                                 .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["RadiographicExamination"].ToString())
                            {
                                dr1["QA3"] = dr1["RadiographicExamination"];
                            }
                        }
                        // The QA3 pass compares each candidate with QA, QA1 and QA2.
                        if (Components[51425][(CommonShared.Attributes)50254].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50254]
                                .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425][(CommonShared.Attributes)50254].AttribStr + ":" +
                                             Components[51425][(CommonShared.Attributes)50254].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA3"] = dr1["PMITest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50301].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50301]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] =
                                Components[51425][(CommonShared.Attributes)50301].AttribStr + ":" +
                                Components[51425][(CommonShared.Attributes)50301].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["FugitiveEmissionTest"]
                                    .ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString())
                            {
                                dr1["QA3"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18228].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18228]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] = Components[51425][(CommonShared.Attributes)18228].AttribStr + ":" +
                                                   Components[51425][(CommonShared.Attributes)18228].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA1"].ToString() != dr1["CryogenicTest"].ToString() &&
                                dr1["QA2"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA3"] = dr1["CryogenicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50302].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50302]
                                .ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425][(CommonShared.Attributes)50302].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50302].ValueStr;
                            row++;

                            if (dr1["QA"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA1"].ToString() != dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA2"].ToString() != dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA3"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50303].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50303]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] = Components[51425][(CommonShared.Attributes)50303].AttribStr + " : " +
                                                    Components[51425][(CommonShared.Attributes)50303].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["UltrasonicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["UltrasonicTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA3"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50304].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50304]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425][(CommonShared.Attributes)50304].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50304].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA1"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA2"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA3"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50305].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50305]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425][(CommonShared.Attributes)50305].AttribStr + " : " +
                                Components[51425][(CommonShared.Attributes)50305].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["MagneticParticleTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["MagneticParticleTest"]
                                    .ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA3"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18179].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18179]
                                .ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425][(CommonShared.Attributes)18179].AttribStr + " : " +
                                                Components[51425][(CommonShared.Attributes)18179].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["ImpactTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["ImpactTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA3"] = dr1["ImpactTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)18332].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)18332]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425][(CommonShared.Attributes)18332].AttribStr + " : " +
                                          Components[51425][(CommonShared.Attributes)18332].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA1"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA2"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA3"] = dr1["NACE"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50306].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50306]
                                .ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425][(CommonShared.Attributes)50306].AttribStr + ":" +
                                                  Components[51425][(CommonShared.Attributes)50306].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA1"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA2"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA3"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50307].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50307]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] = Components[51425][(CommonShared.Attributes)50307].AttribStr +
                                                             ":" +
                                                             Components[51425][(CommonShared.Attributes)50307].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA3"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50308].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50308]
                                .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425][(CommonShared.Attributes)50308].AttribStr +
                                                        " :" + Components[51425][(CommonShared.Attributes)50308].ValueStr;
                            if (dr1["QA"].ToString() != dr1["PaintThicknessTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA3"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50309].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50309]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425][(CommonShared.Attributes)50309].AttribStr + " :" +
                                                    Components[51425][(CommonShared.Attributes)50309].ValueStr;
                            if (dr1["QA"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA3"] = dr1["PhysicalCvTest"];
                            }
                        }

                        if (Components[51425][(CommonShared.Attributes)50310].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50310]
                                .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425][(CommonShared.Attributes)50310].AttribStr + " :" +
                                                 Components[51425][(CommonShared.Attributes)50310].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA3"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)50311].ValueStr != "" && dr1["QA3"]
                                .ToString() == string.Empty && Components[51425][(CommonShared.Attributes)50311]
                                .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] =
                                Components[51425][(CommonShared.Attributes)50311].AttribStr + " :" +
                                Components[51425][(CommonShared.Attributes)50311].ValueStr;
                            if (dr1["QA"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["DynamicResponseTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA3"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425][(CommonShared.Attributes)51424].ValueStr != ""
                                && dr1["QA3"].ToString() == string.Empty && Components[51425][(CommonShared.Attributes)51424]
                                    .ValueStr != "No")
                        {
                            dr1["Others"] = Components[51425][(CommonShared.Attributes)51424].AttribStr + " : " +
                                            Components[51425][(CommonShared.Attributes)51424].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString()
                                && dr1["QA1"].ToString() != dr1["Others"].ToString()
                                && dr1["QA2"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA3"] = dr1["Others"];
                            }
                        }
                        // From QA4 onward the Radiographic label and value are also taken by
                        // position 12. Its text must stay identical to the id-based text written
                        // in earlier passes for the duplicate checks to match.
                        if (Components[51425].ComponentSpecSet[12]
                                .ValueStr != "" && dr1["QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[12]
                                .ValueStr != "No")
                        {
                            // From the QA4 pass on, both the selection test and the printed text
                            // of every block come from ComponentSpecSet positions, in the same
                            // test order as the id-based passes. The positions read go up to 32,
                            // so the set must hold at least 33 entries.
                            dr1["RadiographicExamination"] =
                                Components[51425].ComponentSpecSet[12].AttribStr +
                                ":" +
                                Components[51425].ComponentSpecSet[12]
                                    .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["RadiographicExamination"].ToString())
                            {
                                dr1["QA4"] = dr1["RadiographicExamination"];
                            }
                        }
                        // Position 13 takes the place of attribute 50254 for PMITest. If that
                        // position holds another attribute, the text differs from the earlier
                        // PMITest text and can be placed as if it were a new test.
                        if (Components[51425].ComponentSpecSet[13]
                                .ValueStr != "" && dr1["QA4"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[13]
                                    .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425].ComponentSpecSet[13]
                                                 .AttribStr + ":" +
                                             Components[51425].ComponentSpecSet[13]
                                                 .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA4"] = dr1["PMITest"];
                            }
                        }
                        // Positions 14 to 17 are never read in these passes. The position sequence
                        // jumps from 13 to 18 here.
                        if (Components[51425].ComponentSpecSet[18]
                                .ValueStr != "" &&
                            dr1["QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[18]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] =
                                Components[51425].ComponentSpecSet[18].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[18].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["FugitiveEmissionTest"].ToString())
                            {
                                dr1["QA4"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[19].ValueStr != "" && dr1["QA4"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    19]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] =
                                Components[51425].ComponentSpecSet[19].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[19].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA4"] = dr1["CryogenicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[20].ValueStr != "" && dr1[
                                    "QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[20].ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425]
                                .ComponentSpecSet[20]
                                .AttribStr + " : " +
                                Components[51425].ComponentSpecSet[20].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA4"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[21]
                                .ValueStr != "" &&
                            dr1["QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[21]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] =
                                Components[51425].ComponentSpecSet[21].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[21].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA4"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[22]
                                .ValueStr != "" &&
                            dr1["QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[22]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425].ComponentSpecSet[22].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[22].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA4"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[23]
                                .ValueStr != "" &&
                            dr1["QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[23]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425].ComponentSpecSet[23].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[23].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA4"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[24].ValueStr != "" && dr1[
                                    "QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[24].ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425].ComponentSpecSet[24].AttribStr +
                                                " : " +
                                                Components[51425].ComponentSpecSet[24]
                                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA4"] = dr1["ImpactTest"];
                            }
                        }
                        // NACE is read from position 26 before AcidPickling is read from position
                        // 25. This keeps the test order of the id-based passes rather than
                        // following the positions.
                        if (Components[51425].ComponentSpecSet[26].ValueStr != "" && dr1["QA4"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    26]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425].ComponentSpecSet[26].AttribStr + " : " +
                                          Components[51425].ComponentSpecSet[26].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA1"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA2"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA3"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA4"] = dr1["NACE"];
                            }
                        }
                        // AcidPickling at position 25 comes after NACE at position 26, matching
                        // the first pass. If the blocks were reordered by position, the slot order
                        // would differ from the earlier passes.
                        if (Components[51425].ComponentSpecSet[25].ValueStr != ""
                            && dr1["QA4"].ToString() == string.Empty
                            && Components[51425].ComponentSpecSet[25].ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425].ComponentSpecSet[25].AttribStr + ":" +
                                                  Components[51425].ComponentSpecSet[25].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA1"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA2"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA3"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA4"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[27].ValueStr != "" && dr1["QA4"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    27]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] =
                                Components[51425].ComponentSpecSet[27].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[27].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA4"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[28]
                                .ValueStr != "" && dr1["QA4"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[28]
                                    .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425]
                                                            .ComponentSpecSet[28]
                                                            .AttribStr + " :" +
                                                        Components[51425]
                                                            .ComponentSpecSet[28].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA4"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[29]
                                .ValueStr != "" &&
                            dr1["QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[29]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425].ComponentSpecSet[29]
                                                        .AttribStr + " :" +
                                                    Components[51425].ComponentSpecSet[29]
                                                        .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PhysicalCvTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA4"] = dr1["PhysicalCvTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[30]
                                .ValueStr != "" && dr1["QA4"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[30]
                                    .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425]
                                                     .ComponentSpecSet[30]
                                                     .AttribStr + " :" +
                                                 Components[51425].ComponentSpecSet[30]
                                                     .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA4"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[31]
                                .ValueStr != "" && dr1["QA4"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[31]
                                    .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .AttribStr + " :" +
                                                         Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["DynamicResponseTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA4"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[32]
                                .ValueStr != "" &&
                            dr1["QA4"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[32]
                                .ValueStr != "No")
                        {
                            dr1["Others"] =
                                Components[51425].ComponentSpecSet[32].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[32].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString()
                                && dr1["QA1"].ToString() != dr1["Others"].ToString()
                                && dr1["QA2"].ToString() != dr1["Others"].ToString()
                                && dr1["QA3"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA4"] = dr1["Others"];
                            }
                        }
                        // The QA5 pass compares each candidate with QA to QA4, so a test already
                        // shown in any of those five slots is skipped here.
                        if (Components[51425].ComponentSpecSet[12]
                                .ValueStr != "" && dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[12]
                                .ValueStr != "No")
                        {
                            dr1["RadiographicExamination"] =
                                Components[51425].ComponentSpecSet[12].AttribStr +
                                ":" +
                                Components[51425].ComponentSpecSet[12]
                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA4"].ToString() != dr1["RadiographicExamination"].ToString())
                            {
                                dr1["QA5"] = dr1["RadiographicExamination"];
                            }
                        }

                        if (Components[51425].ComponentSpecSet[13]
                                .ValueStr != "" && dr1["QA5"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[13]
                                    .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425].ComponentSpecSet[13]
                                                 .AttribStr + ":" +
                                             Components[51425].ComponentSpecSet[13]
                                                 .ValueStr;
                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA5"] = dr1["PMITest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[18]
                                .ValueStr != "" &&
                            dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[18]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] =
                                Components[51425].ComponentSpecSet[18].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[18].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA4"].ToString() != dr1["FugitiveEmissionTest"].ToString())
                            {
                                dr1["QA5"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[19].ValueStr != "" && dr1["QA5"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    19]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] =
                                Components[51425].ComponentSpecSet[19].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[19].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA4"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA5"] = dr1["CryogenicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[20].ValueStr != "" && dr1[
                                    "QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[20].ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425]
                                .ComponentSpecSet[20]
                                .AttribStr + " : " +
                                Components[51425].ComponentSpecSet[20].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA4"].ToString() != dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA5"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[21]
                                .ValueStr != "" &&
                            dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[21]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] =
                                Components[51425].ComponentSpecSet[21].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[21].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA4"].ToString() != dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA5"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[22]
                                .ValueStr != "" &&
                            dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[22]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425].ComponentSpecSet[22].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[22].ValueStr;
                            row++;
                            // This comparison lists the slots in the order QA, QA1, QA2, QA4, QA3.
                            // With && the order of the terms does not change the result, so all
                            // five earlier slots are still checked.
                            if (dr1["QA"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA5"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[23]
                                .ValueStr != "" &&
                            dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[23]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425].ComponentSpecSet[23].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[23].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA4"].ToString() != dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA5"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[24].ValueStr != "" && dr1[
                                    "QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[24].ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425].ComponentSpecSet[24].AttribStr +
                                                " : " +
                                                Components[51425].ComponentSpecSet[24]
                                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA4"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA5"] = dr1["ImpactTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[26].ValueStr != "" && dr1["QA5"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    26]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425].ComponentSpecSet[26].AttribStr + " : " +
                                          Components[51425].ComponentSpecSet[26].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA1"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA2"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA3"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA4"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA5"] = dr1["NACE"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[25].ValueStr != ""
                            && dr1["QA5"].ToString() == string.Empty
                            && Components[51425].ComponentSpecSet[25].ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425].ComponentSpecSet[25].AttribStr + ":" +
                                                  Components[51425].ComponentSpecSet[25].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA1"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA2"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA3"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA4"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA5"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[27].ValueStr != "" && dr1["QA5"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    27]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] =
                                Components[51425].ComponentSpecSet[27].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[27].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA5"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[28]
                                .ValueStr != "" &&
                            dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[28]
                                .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425]
                                                            .ComponentSpecSet[28]
                                                            .AttribStr + " :" +
                                                        Components[51425]
                                                            .ComponentSpecSet[28].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA5"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[29]
                                .ValueStr != "" &&
                            dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[29]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425].ComponentSpecSet[29]
                                                        .AttribStr + " :" +
                                                    Components[51425].ComponentSpecSet[29]
                                                        .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PhysicalCvTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA5"] = dr1["PhysicalCvTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[30]
                                .ValueStr != "" && dr1["QA5"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[30]
                                    .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425]
                                                     .ComponentSpecSet[30]
                                                     .AttribStr + " :" +
                                                 Components[51425].ComponentSpecSet[30]
                                                     .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA5"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[31]
                                .ValueStr != "" && dr1["QA5"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[31]
                                    .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .AttribStr + " :" +
                                                         Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["DynamicResponseTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA5"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[32]
                                .ValueStr != "" &&
                            dr1["QA5"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[32]
                                .ValueStr != "No")
                        {
                            dr1["Others"] =
                                Components[51425].ComponentSpecSet[32].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[32].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString()
                                && dr1["QA1"].ToString() != dr1["Others"].ToString()
                                && dr1["QA2"].ToString() != dr1["Others"].ToString()
                                && dr1["QA3"].ToString() != dr1["Others"].ToString()
                                && dr1["QA4"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA5"] = dr1["Others"];
                            }
                        }
                        // The QA6 pass compares each candidate with QA to QA5.
                        if (Components[51425].ComponentSpecSet[12]
                                .ValueStr != "" && dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[12]
                                .ValueStr != "No")
                        {
                            dr1["RadiographicExamination"] =
                                Components[51425].ComponentSpecSet[12].AttribStr +
                                ":" +
                                Components[51425].ComponentSpecSet[12]
                                    .ValueStr;
                            // Only QA8 is the last slot. A test selected after nine distinct tests
                            // already fill QA to QA8 still gets its own column set, but it never
                            // appears in any QA slot.
                            if (dr1["QA"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA6"].ToString() != dr1["RadiographicExamination"].ToString())
                            {
                                dr1["QA6"] = dr1["RadiographicExamination"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[13]
                                .ValueStr != "" && dr1["QA6"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[13]
                                    .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425].ComponentSpecSet[13]
                                                 .AttribStr + ":" +
                                             Components[51425].ComponentSpecSet[13]
                                                 .ValueStr;

                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA5"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA6"] = dr1["PMITest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[18]
                                .ValueStr != "" &&
                            dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[18]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] =
                                Components[51425].ComponentSpecSet[18].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[18].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA5"].ToString() != dr1["FugitiveEmissionTest"].ToString())
                            {
                                dr1["QA6"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[19].ValueStr != "" && dr1["QA6"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    19]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] =
                                Components[51425].ComponentSpecSet[19].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[19].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA5"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA6"] = dr1["CryogenicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[20].ValueStr != "" && dr1[
                                    "QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[20].ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425]
                                .ComponentSpecSet[20]
                                .AttribStr + " : " +
                                Components[51425].ComponentSpecSet[20].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA5"].ToString() != dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA6"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[21]
                                .ValueStr != "" &&
                            dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[21]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] =
                                Components[51425].ComponentSpecSet[21].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[21].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA5"].ToString() != dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA6"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[22]
                                .ValueStr != "" &&
                            dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[22]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425].ComponentSpecSet[22].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[22].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA5"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA6"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[23]
                                .ValueStr != "" &&
                            dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[23]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425].ComponentSpecSet[23].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[23].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA5"].ToString() != dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA6"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[24].ValueStr != "" && dr1[
                                    "QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[24].ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425].ComponentSpecSet[24].AttribStr +
                                                " : " +
                                                Components[51425].ComponentSpecSet[24]
                                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA5"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA6"] = dr1["ImpactTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[26].ValueStr != "" && dr1["QA6"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    26]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425].ComponentSpecSet[26].AttribStr + " : " +
                                          Components[51425].ComponentSpecSet[26].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA1"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA2"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA3"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA4"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA5"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA6"] = dr1["NACE"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[25].ValueStr != ""
                            && dr1["QA6"].ToString() == string.Empty
                            && Components[51425].ComponentSpecSet[25].ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425].ComponentSpecSet[25].AttribStr + ":" +
                                                  Components[51425].ComponentSpecSet[25].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA1"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA2"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA3"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA4"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA5"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA6"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[27].ValueStr != "" && dr1["QA6"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    27]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] =
                                Components[51425].ComponentSpecSet[27].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[27].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA6"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[28]
                                .ValueStr != "" &&
                            dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[28]
                                .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425]
                                                            .ComponentSpecSet[28]
                                                            .AttribStr + " :" +
                                                        Components[51425]
                                                            .ComponentSpecSet[28].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA6"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[29]
                                .ValueStr != "" &&
                            dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[29]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425].ComponentSpecSet[29]
                                                        .AttribStr + " :" +
                                                    Components[51425].ComponentSpecSet[29]
                                                        .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PhysicalCvTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA6"] = dr1["PhysicalCvTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[30]
                                .ValueStr != "" && dr1["QA6"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[30]
                                    .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425]
                                                     .ComponentSpecSet[30]
                                                     .AttribStr + " :" +
                                                 Components[51425].ComponentSpecSet[30]
                                                     .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA6"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[31]
                                .ValueStr != "" && dr1["QA6"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[31]
                                    .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .AttribStr + " :" +
                                                         Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["DynamicResponseTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA6"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[32]
                                .ValueStr != "" &&
                            dr1["QA6"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[32]
                                .ValueStr != "No")
                        {
                            dr1["Others"] =
                                Components[51425].ComponentSpecSet[32].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[32].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString()
                                && dr1["QA1"].ToString() != dr1["Others"].ToString()
                                && dr1["QA2"].ToString() != dr1["Others"].ToString()
                                && dr1["QA3"].ToString() != dr1["Others"].ToString()
                                && dr1["QA4"].ToString() != dr1["Others"].ToString()
                                && dr1["QA5"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA6"] = dr1["Others"];
                            }
                        }
                        // The QA7 pass compares each candidate with QA to QA6.
                        if (Components[51425].ComponentSpecSet[12]
                                .ValueStr != "" && dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[12]
                                .ValueStr != "No")
                        {
                            dr1["RadiographicExamination"] =
                                Components[51425].ComponentSpecSet[12].AttribStr +
                                ":" +
                                Components[51425].ComponentSpecSet[12]
                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA6"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA7"].ToString() != dr1["RadiographicExamination"].ToString())
                            {
                                dr1["QA7"] = dr1["RadiographicExamination"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[13]
                                .ValueStr != "" && dr1["QA7"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[13]
                                    .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425].ComponentSpecSet[13]
                                                 .AttribStr + ":" +
                                             Components[51425].ComponentSpecSet[13]
                                                 .ValueStr;
                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA5"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA6"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA7"] = dr1["PMITest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[18]
                                .ValueStr != "" &&
                            dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[18]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] =
                                Components[51425].ComponentSpecSet[18].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[18].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA6"].ToString() != dr1["FugitiveEmissionTest"].ToString())
                            {
                                dr1["QA7"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[19].ValueStr != "" && dr1["QA7"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    19]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] =
                                Components[51425].ComponentSpecSet[19].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[19].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA6"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA7"] = dr1["CryogenicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[20].ValueStr != "" && dr1[
                                    "QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[20].ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425]
                                .ComponentSpecSet[20]
                                .AttribStr + " : " +
                                Components[51425].ComponentSpecSet[20].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA6"].ToString() != dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA7"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[21]
                                .ValueStr != "" &&
                            dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[21]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] =
                                Components[51425].ComponentSpecSet[21].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[21].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA6"].ToString() != dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA7"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[22]
                                .ValueStr != "" &&
                            dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[22]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425].ComponentSpecSet[22].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[22].ValueStr;
                            row++;
                            // Here too the slots are listed out of order, with QA3 last. All of QA
                            // to QA6 are still compared.
                            if (dr1["QA"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA7"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[23]
                                .ValueStr != "" &&
                            dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[23]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425].ComponentSpecSet[23].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[23].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA6"].ToString() != dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA7"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[24].ValueStr != "" && dr1[
                                    "QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[24].ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425].ComponentSpecSet[24].AttribStr +
                                                " : " +
                                                Components[51425].ComponentSpecSet[24]
                                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA6"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA7"] = dr1["ImpactTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[26].ValueStr != "" && dr1["QA7"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    26]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425].ComponentSpecSet[26].AttribStr + " : " +
                                          Components[51425].ComponentSpecSet[26].ValueStr;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA1"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA2"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA3"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA4"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA5"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA6"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA7"] = dr1["NACE"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[25].ValueStr != ""
                            && dr1["QA7"].ToString() == string.Empty
                            && Components[51425].ComponentSpecSet[25].ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425].ComponentSpecSet[25].AttribStr + ":" +
                                                  Components[51425].ComponentSpecSet[25].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA1"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA2"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA3"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA4"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA5"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA6"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA7"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[27].ValueStr != "" && dr1["QA7"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    27]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] =
                                Components[51425].ComponentSpecSet[27].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[27].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA6"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA7"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[28]
                                .ValueStr != "" &&
                            dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[28]
                                .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425]
                                                            .ComponentSpecSet[28]
                                                            .AttribStr + " :" +
                                                        Components[51425]
                                                            .ComponentSpecSet[28].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA6"].ToString() !=
                                dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA7"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[29]
                                .ValueStr != "" &&
                            dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[29]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425].ComponentSpecSet[29]
                                                        .AttribStr + " :" +
                                                    Components[51425].ComponentSpecSet[29]
                                                        .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PhysicalCvTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA6"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA7"] = dr1["PhysicalCvTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[30]
                                .ValueStr != "" && dr1["QA7"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[30]
                                    .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425]
                                                     .ComponentSpecSet[30]
                                                     .AttribStr + " :" +
                                                 Components[51425].ComponentSpecSet[30]
                                                     .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA6"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA7"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[31]
                                .ValueStr != "" && dr1["QA7"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[31]
                                    .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .AttribStr + " :" +
                                                         Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["DynamicResponseTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA6"].ToString() != dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA7"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[32]
                                .ValueStr != "" &&
                            dr1["QA7"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[32]
                                .ValueStr != "No")
                        {
                            dr1["Others"] =
                                Components[51425].ComponentSpecSet[32].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[32].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString()
                                && dr1["QA1"].ToString() != dr1["Others"].ToString()
                                && dr1["QA2"].ToString() != dr1["Others"].ToString()
                                && dr1["QA3"].ToString() != dr1["Others"].ToString()
                                && dr1["QA4"].ToString() != dr1["Others"].ToString()
                                && dr1["QA5"].ToString() != dr1["Others"].ToString()
                                && dr1["QA6"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA7"] = dr1["Others"];
                            }
                        }
                        // The QA8 pass compares each candidate with QA to QA7 and fills the last
                        // slot.
                        if (Components[51425].ComponentSpecSet[12]
                                .ValueStr != "" && dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[12]
                                .ValueStr != "No")
                        {
                            dr1["RadiographicExamination"] =
                                Components[51425].ComponentSpecSet[12].AttribStr +
                                ":" +
                                Components[51425].ComponentSpecSet[12]
                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA6"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA7"].ToString() !=
                                dr1["RadiographicExamination"].ToString()
                                && dr1["QA8"].ToString() != dr1["RadiographicExamination"].ToString())
                            {
                                dr1["QA8"] = dr1["RadiographicExamination"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[13]
                                .ValueStr != "" && dr1["QA8"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[13]
                                    .ValueStr != "No")
                        {
                            dr1["PMITest"] = Components[51425].ComponentSpecSet[13]
                                                 .AttribStr + ":" +
                                             Components[51425].ComponentSpecSet[13]
                                                 .ValueStr;
                            if (dr1["QA"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA5"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA6"].ToString() != dr1["PMITest"].ToString()
                                && dr1["QA7"].ToString() != dr1["PMITest"].ToString())
                            {
                                dr1["QA8"] = dr1["PMITest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[18]
                                .ValueStr != "" &&
                            dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[18]
                                .ValueStr != "No")
                        {
                            dr1["FugitiveEmissionTest"] =
                                Components[51425].ComponentSpecSet[18].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[18].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString() &&
                                dr1["QA7"].ToString() !=
                                dr1["FugitiveEmissionTest"].ToString())
                            {
                                dr1["QA8"] = dr1["FugitiveEmissionTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[19].ValueStr != "" && dr1["QA8"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    19]
                                .ValueStr != "No")
                        {
                            dr1["CryogenicTest"] =
                                Components[51425].ComponentSpecSet[19].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[19].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["CryogenicTest"].ToString() &&
                                dr1["QA7"].ToString() != dr1["CryogenicTest"].ToString())
                            {
                                dr1["QA8"] = dr1["CryogenicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[20].ValueStr != "" && dr1[
                                    "QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[20].ValueStr != "No")
                        {
                            dr1["HeliumLeakTest"] = Components[51425]
                                .ComponentSpecSet[20]
                                .AttribStr + " : " +
                                Components[51425].ComponentSpecSet[20].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["HeliumLeakTest"].ToString() &&
                                dr1["QA7"].ToString() !=
                                dr1["HeliumLeakTest"].ToString())
                            {
                                dr1["QA8"] = dr1["HeliumLeakTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[21]
                                .ValueStr != "" &&
                            dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[21]
                                .ValueStr != "No")
                        {
                            dr1["UltrasonicTest"] =
                                Components[51425].ComponentSpecSet[21].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[21].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["UltrasonicTest"].ToString() &&
                                dr1["QA7"].ToString() !=
                                dr1["UltrasonicTest"].ToString())
                            {
                                dr1["QA8"] = dr1["UltrasonicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[22]
                                .ValueStr != "" &&
                            dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[22]
                                .ValueStr != "No")
                        {
                            dr1["Die/LiquidPenetrantTest"] =
                                Components[51425].ComponentSpecSet[22].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[22].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA7"].ToString() !=
                                dr1["Die/LiquidPenetrantTest"].ToString() &&
                                dr1["QA3"].ToString() != dr1["Die/LiquidPenetrantTest"].ToString())
                            {
                                dr1["QA8"] = dr1["Die/LiquidPenetrantTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[23]
                                .ValueStr != "" &&
                            dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[23]
                                .ValueStr != "No")
                        {
                            dr1["MagneticParticleTest"] =
                                Components[51425].ComponentSpecSet[23].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[23].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["MagneticParticleTest"].ToString() &&
                                dr1["QA7"].ToString() !=
                                dr1["MagneticParticleTest"].ToString())
                            {
                                dr1["QA8"] = dr1["MagneticParticleTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[24].ValueStr != "" && dr1[
                                    "QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[24].ValueStr != "No")
                        {
                            dr1["ImpactTest"] = Components[51425].ComponentSpecSet[24].AttribStr +
                                                " : " +
                                                Components[51425].ComponentSpecSet[24]
                                                    .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA1"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA2"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA3"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA4"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA5"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA6"].ToString() !=
                                dr1["ImpactTest"].ToString() &&
                                dr1["QA7"].ToString() != dr1["ImpactTest"].ToString())
                            {
                                dr1["QA8"] = dr1["ImpactTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[26].ValueStr != "" && dr1["QA8"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    26]
                                .ValueStr != "No")
                        {
                            dr1["NACE"] = Components[51425].ComponentSpecSet[26].AttribStr + " : " +
                                          Components[51425].ComponentSpecSet[26].ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA1"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA2"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA3"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA4"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA5"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA6"].ToString() != dr1["NACE"].ToString()
                                && dr1["QA7"].ToString() != dr1["NACE"].ToString())
                            {
                                dr1["QA8"] = dr1["NACE"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[25].ValueStr != ""
                            && dr1["QA8"].ToString() == string.Empty
                            && Components[51425].ComponentSpecSet[25].ValueStr != "No")
                        {
                            dr1["AcidPickling"] = Components[51425].ComponentSpecSet[25].AttribStr + ":" +
                                                  Components[51425].ComponentSpecSet[25].ValueStr;
                            if (dr1["QA"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA1"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA2"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA3"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA4"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA5"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA6"].ToString() != dr1["AcidPickling"].ToString()
                                && dr1["QA7"].ToString() != dr1["AcidPickling"].ToString())
                            {
                                dr1["QA8"] = dr1["AcidPickling"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[27].ValueStr != "" && dr1["QA8"]
                                .ToString() == string.Empty && Components[51425].ComponentSpecSet[
                                    27]
                                .ValueStr != "No")
                        {
                            dr1["Hysteresis&DeadBandTest"] =
                                Components[51425].ComponentSpecSet[27].AttribStr + ":" +
                                Components[51425].ComponentSpecSet[27].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA6"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString()
                                && dr1["QA7"].ToString() !=
                                dr1["Hysteresis&DeadBandTest"].ToString())
                            {
                                dr1["QA8"] = dr1["Hysteresis&DeadBandTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[28]
                                .ValueStr != "" &&
                            dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[28]
                                .ValueStr != "No")
                        {
                            dr1["PaintThicknessTest"] = Components[51425]
                                                            .ComponentSpecSet[28]
                                                            .AttribStr + " :" +
                                                        Components[51425]
                                                            .ComponentSpecSet[28].ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA1"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA2"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA3"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA4"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA5"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA6"].ToString() !=
                                dr1["PaintThicknessTest"].ToString()
                                && dr1["QA7"].ToString() !=
                                dr1["PaintThicknessTest"].ToString())
                            {
                                dr1["QA8"] = dr1["PaintThicknessTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[29]
                                .ValueStr != "" &&
                            dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[29]
                                .ValueStr != "No")
                        {
                            dr1["PhysicalCvTest"] = Components[51425].ComponentSpecSet[29]
                                                        .AttribStr + " :" +
                                                    Components[51425].ComponentSpecSet[29]
                                                        .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["PhysicalCvTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA6"].ToString() != dr1["PhysicalCvTest"].ToString()
                                && dr1["QA7"].ToString() != dr1["PhysicalCvTest"].ToString())
                            {
                                dr1["QA8"] = dr1["PhysicalCvTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[30]
                                .ValueStr != "" && dr1["QA8"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[30]
                                    .ValueStr != "No")
                        {
                            dr1["SeismicTest"] = Components[51425]
                                                     .ComponentSpecSet[30]
                                                     .AttribStr + " :" +
                                                 Components[51425].ComponentSpecSet[30]
                                                     .ValueStr;
                            row++;
                            if (dr1["QA"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA6"].ToString() != dr1["SeismicTest"].ToString()
                                && dr1["QA7"].ToString() != dr1["SeismicTest"].ToString())
                            {
                                dr1["QA8"] = dr1["SeismicTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[31]
                                .ValueStr != "" && dr1["QA8"].ToString() == string.Empty && Components[51425]
                                    .ComponentSpecSet[31]
                                    .ValueStr != "No")
                        {
                            dr1["DynamicResponseTest"] = Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .AttribStr + " :" +
                                                         Components[51425]
                                                             .ComponentSpecSet[31]
                                                             .ValueStr;
                            if (dr1["QA"].ToString() !=
                                dr1["DynamicResponseTest"].ToString()
                                && dr1["QA1"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA2"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA3"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA4"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA5"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA6"].ToString() != dr1["DynamicResponseTest"].ToString()
                                && dr1["QA7"].ToString() != dr1["DynamicResponseTest"].ToString())
                            {
                                dr1["QA8"] = dr1["DynamicResponseTest"];
                            }
                        }
                        if (Components[51425].ComponentSpecSet[32]
                                .ValueStr != "" &&
                            dr1["QA8"].ToString() == string.Empty &&
                            Components[51425].ComponentSpecSet[32]
                                .ValueStr != "No")
                        {
                            // A selected test's own column is written only by a block that fires,
                            // and a block fires only while its pass's slot is still empty. If
                            // every pass filled its slot before reaching a test, that test's own
                            // column stays DBNull even though the test is selected.
                            dr1["Others"] =
                                Components[51425].ComponentSpecSet[32].AttribStr + " : " +
                                Components[51425].ComponentSpecSet[32].ValueStr;
                            if (dr1["QA"].ToString() != dr1["Others"].ToString()
                                && dr1["QA1"].ToString() != dr1["Others"].ToString()
                                && dr1["QA2"].ToString() != dr1["Others"].ToString()
                                && dr1["QA3"].ToString() != dr1["Others"].ToString()
                                && dr1["QA4"].ToString() != dr1["Others"].ToString()
                                && dr1["QA5"].ToString() != dr1["Others"].ToString()
                                && dr1["QA6"].ToString() != dr1["Others"].ToString()
                                && dr1["QA7"].ToString() != dr1["Others"].ToString())
                            {
                                dr1["QA8"] = dr1["Others"];
                            }
                        }
                    }


                    // To get Body Material

                    if (SpecSet[(CommonShared.Attributes)1] == null)
                    {
                        // SpecSet here is the line item's combined spec set, looked up by
                        // attribute id. The null check handles an attribute that is not present.
                        // The valve-only fields further down read Components[iValveID].SpecSet
                        // instead.
                        dr1["BodyMaterial"] = string.Empty;
                    }
                    else
                    {
                        // The body material is read from attribute id 1 and printed as the value's
                        // display text.
                        dr1["BodyMaterial"] = SpecSet[(CommonShared.Attributes)1].ValueStr;
                    }

                    // TO GET ACTUATOR SIZE
                    if (SpecSet[(CommonShared.Attributes)540] == null)
                    {
                        dr1["ActuatorSize"] = string.Empty;
                    }
                    else
                    {
                        // The actuator size comes from attribute id 540. When that attribute is
                        // missing, the cell is an empty string rather than DBNull.
                        dr1["ActuatorSize"] = SpecSet[(CommonShared.Attributes)540].ValueStr;
                    }

                    // -1 means no actuator component was found, and the model cell is then left
                    // empty.
                    if (StrActType != -1)
                    {
                        // The model name is the component id's string in the report language, not
                        // a spec value.
                        dr1["ActuatorModel"] = CommonShared.GetString(CommonShared.ReportLanguage, StrActType);
                    }
                    else
                    {
                        // An empty string is written here rather than DBNull, so the cell prints
                        // blank.
                        dr1["ActuatorModel"] = string.Empty;
                    }

                    // There is no else branch here, so TrimType stays DBNull when the attribute is
                    // missing. The final cleanup converts DBNull to "" only for its checks; it
                    // does not write "" into the cell.
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.TrimType] != null)
                    {
                        dr1["TrimType"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.TrimType].ValueStr;

                    }


                    // TO GET PACKING
                    if (SpecSet[(CommonShared.Attributes)1020] == null)
                    {
                        // The packing is taken from attribute id 1020 in the combined spec set.
                        dr1["Packing"] = string.Empty;
                    }
                    else
                    {
                        dr1["Packing"] = SpecSet[(CommonShared.Attributes)1020].ValueStr;
                    }

                    // TO GET FLOW DIRECTION
                    if (Components.Count > 0)
                    {
                        // The flow direction is read only when there is at least one component.
                        // With no components, or with the attribute missing, the cell stays
                        // DBNull. For example, "Flow To Open (Under the Plug)" prints as "Open".
                        if(SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlowDirAttribute] != null)
                            {
                                // The two long flow-direction texts are shortened to "Open" and
                                // "Close" for the sheet. Any other value is printed unchanged.
                                dr1["FlowDirection"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlowDirAttribute].ValueStr.Replace("Flow To Open (Under the Plug)", "Open").Replace("Flow To Close (Over the Plug)", "Close");
                            }                
                    }

                    // TO GET FLOW CHARACTERISTIC
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlowChar] == null)
                    {
                        // FlowCharacteristic follows the usual pattern: an empty string when the
                        // attribute is missing, otherwise its ValueStr.
                        dr1["FlowCharacteristic"] = string.Empty;
                    }
                    else
                    {
                        dr1["FlowCharacteristic"] =
                            SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlowChar].ValueStr;
                    }

                    // TO GET VALVE MODEL
                    if (iValveID != -1)
                    {
                        // Like ActuatorModel, the valve model cell is the report-language string
                        // for the component id, not a spec value.
                        dr1["ValveModel"] = CommonShared.GetString(CommonShared.ReportLanguage, iValveID);
                    }
                    else
                    {
                        dr1["ValveModel"] = string.Empty;
                    }

                    // TO GET ACTUATOR SERVICE
                    int iActuator =
                        GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
                    // iActuator comes from the same valve product-type lookup as iValveID, so the
                    // service check below inspects that component's ParentProductID. With no
                    // components at all, neither branch runs and ActuatorService stays DBNull.
                    if (Components.Count > 0)
                    {
                        // The index may be -1 when the lookup found nothing. The null result of
                        // the Components indexer is what this branch tests.
                        if (Components[iActuator] != null)
                        {
                            // The actuator service is filled only when that component's parent
                            // product id is 802. For any other parent, the cell stays unset.
                            if (Components[iActuator].ParentProductID == 802)
                            {
                                //TO GET ACTUATOR SERVICE
                                if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.actuatorservice] == null)
                                {
                                    // Inside the parent-802 branch, a missing service attribute
                                    // gives an empty cell.
                                    dr1["ActuatorService"] = string.Empty;
                                }
                                else
                                {
                                    // The service text is taken from the combined SpecSet, not
                                    // from the component found above.
                                    dr1["ActuatorService"] =
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.actuatorservice].
                                            ValueStr;
                                }
                            }
                        }
                        else
                        {
                            // The cell is blanked only when the component is missing. A present
                            // component with a different parent leaves ActuatorService as DBNull.
                            dr1["ActuatorService"] = string.Empty;
                        }
                    }

                    // TO GET RATING CLASS
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.AsaRating] == null)
                    {
                        dr1["RatingClass"] = string.Empty;
                    }
                    else
                    {
                        // RatingClass is read from the AsaRating attribute of the combined spec
                        // set.
                        dr1["RatingClass"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.AsaRating].ValueStr;
                    }

                    // TO GET RATING CLASS
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.AsaRating] == null)
                    {
                        dr1["RatingClass"] = string.Empty;
                    }
                    else
                    {
                        dr1["RatingClass"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.AsaRating].ValueStr;
                    }
                    // DesignCode is blanked when its attribute is missing, so it never stays
                    // DBNull.
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.DesignCode] == null)
                    {
                        dr1["DesignCode"] = string.Empty;
                    }
                    else
                    {
                        dr1["DesignCode"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.DesignCode].ValueStr;
                    }

                    // The port size comes from attribute id 61880, which has no named constant
                    // here.
                    if (SpecSet[(CommonShared.Attributes)61880] == null)
                    {
                        dr1["PortSize"] = string.Empty;
                    }
                    else
                    {
                        dr1["PortSize"] = SpecSet[(CommonShared.Attributes)61880].ValueStr;
                    }
                    // The rated Cv is printed as the CV attribute's display text, with no numeric
                    // formatting.
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.CV] == null)
                    {
                        dr1["RatedCV"] = string.Empty;
                    }
                    else
                    {
                        dr1["RatedCV"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.CV].ValueStr;
                    }
                    // ValveSeries follows the same missing-to-empty pattern as the fields above.
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.ValveSeries] == null)
                    {
                        dr1["ValveSeries"] = string.Empty;
                    }
                    else
                    {
                        dr1["ValveSeries"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.ValveSeries].ValueStr;
                    }

                    // TO GET ACTUATOR TYPE
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.ActuatorType] == null)
                    {
                        // ActuatorType is written here. The label loop also checks this same
                        // attribute before it handles attribute 1046.
                        dr1["ActuatorType"] = string.Empty;
                    }
                    else
                    {
                        dr1["ActuatorType"] =
                            SpecSet[(CommonShared.Attributes)CommonShared.Attributes.ActuatorType].ValueStr;
                    }
                    // BodySize is blanked only when the attribute is missing. When it is present
                    // but empty, the cell stays unset.
                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize] != null)
                    {
                        if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize].ValueStr != string.Empty)
                        {
                            // The raw body size is written first. It therefore remains when the
                            // inlet or outlet attribute is missing and the combining logic below
                            // is skipped.
                            dr1["BodySize"] = SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize].ValueStr;
                            if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet] != null
                                && SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet] != null)
                            {
                                // The "***" markers are removed only for these comparisons. The
                                // text written to the cell is always the raw ValueStr and still
                                // contains them.
                                string bodySize =
                                    SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize].ValueStr.Replace(
                                        "***", string.Empty);
                                // The inlet value is cleaned the same way as the body size, so the
                                // comparisons below ignore the markers on all three parts.
                                string bodySizeInlet =
                                    SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].ValueStr.
                                        Replace("***", string.Empty);
                                string bodySizeOutlet =
                                    SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueStr.
                                        Replace("***", string.Empty);
                                // Enum ToString gives the member name, so custom is the text
                                // "Custom". It is compared with the cleaned ValueStr of each part.
                                string custom = CommonShared.RetainerTypeValue.Custom.ToString();
                                // noCustom excludes a Custom size on any of the three parts from
                                // the size-combining branches below.
                                bool noCustom = bodySize != custom && bodySizeInlet != custom &&
                                                bodySizeOutlet != custom;

                                // Equal sizes, or a missing inlet and/or outlet, print the single
                                // body size. For example body "4", inlet "4", outlet "" gives "4".
                                if ((bodySize == bodySizeInlet && bodySizeInlet == bodySizeOutlet && noCustom)
                                    || (bodySize == bodySizeInlet && bodySizeOutlet == string.Empty)
                                    || (bodySizeInlet == string.Empty && bodySizeOutlet == string.Empty)
                                    || (bodySize == bodySizeOutlet && bodySizeInlet == string.Empty))
                                {
                                    dr1["BodySize"] =
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize].ValueStr;
                                }
                                else if (bodySize == bodySizeInlet && bodySizeInlet != bodySizeOutlet && noCustom)
                                {
                                    // Body equals inlet but the outlet differs, which prints body
                                    // X outlet. For example body "4", inlet "4", outlet "6" gives
                                    // "4 X 6".
                                    dr1["BodySize"] =
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize].
                                            ValueStr + " X " +
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                            ValueStr;
                                }
                                else if (bodySize == bodySizeOutlet && bodySizeOutlet != bodySizeInlet && noCustom)
                                {
                                    // Body equals outlet but the inlet differs, which prints inlet
                                    // X body. For example inlet "3", body "4", outlet "4" gives "3
                                    // X 4".
                                    dr1["BodySize"] =
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                            ValueStr + " X " +
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize].ValueStr;
                                }
                                else
                                {
                                    // All other cases, including any Custom value, print all three
                                    // parts: inlet X body X outlet.
                                    dr1["BodySize"] =
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].ValueStr +
                                        " X " +
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySize].ValueStr +
                                        " X " +
                                        SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueStr;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only a missing BodySize attribute writes an empty string here.
                        dr1["BodySize"] = string.Empty;
                    }

                    // All the valve-specific fields below are read from the valve component's own
                    // spec set. When there is no valve component, the else branch blanks them
                    // together.
                    if (Components[iValveID] != null)
                    {
                        // From here on, each field is read from the valve component's own spec
                        // set, not from the combined SpecSet.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BonnetMaterial]
                            != null)
                        {
                            // The bonnet material is printed as the valve component's display
                            // text.
                            dr1["BonnetMaterial"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.
                                    BonnetMaterial].ValueStr;
                        }
                        else
                        {
                            dr1["BonnetMaterial"] = string.Empty;
                        }
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EndConType] != null
                            && Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EndConSize] != null)
                        {
                            // End connection prints the type and then the size, separated by a
                            // space. When the type is missing, only the size is shown.
                            dr1["EndConnIn"] = Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EndConType].ValueStr
                                               + " " +
                                               Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EndConSize]
                                                   .ValueStr;
                        }
                        else if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EndConSize] != null)
                        {
                            dr1["EndConnIn"] = Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EndConSize].ValueStr;
                        }
                        else
                        {
                            dr1["EndConnIn"] = string.Empty;
                        }

                        // The flange facing comes from the FlangeFace attribute of the valve
                        // component. The seat cell below also appends this same attribute's text.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlangeFace] != null)
                        {
                            dr1["FlangeFacing"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlangeFace].ValueStr;
                        }
                        else
                        {
                            dr1["FlangeFacing"] = string.Empty;
                        }
                        // BonnetType is blanked when the valve component lacks the attribute.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BonnetType] != null)
                        {
                            dr1["BonnetType"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BonnetType].ValueStr;
                        }
                        else
                        {
                            dr1["BonnetType"] = string.Empty;
                        }
                        //TO GET PLUGMATERIAL
                        if (Components.Count > 0)
                        {

                            // The plug material is read from the valve component, but only when a
                            // component is found for the service conditions' valve model id.
                            if (Components[ServiceConditions.valveModelID] != null)
                            {
                                // The check above uses the service conditions' valve model id, but
                                // the value itself is read from Components[iValveID]. A missing
                                // attribute gives an empty cell.
                                if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.PlugMaterial] != null)
                                {
                                    dr1["PlugMaterial"] =
                                        Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.PlugMaterial].ValueStr;
                                }
                                else
                                {
                                    dr1["PlugMaterial"] = string.Empty;
                                }
                            }
                            else
                            {
                                // When no component matches the valve model id, the plug cell is
                                // blanked even if the valve component has a plug material.
                                dr1["PlugMaterial"] = string.Empty;
                            }
                        }

                        // TO GET SEAT MATERIAL
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.StSeatMaterial] != null)
                        {
                            // The seat cell joins two spec values with "/". Without the second,
                            // only the seat material is shown.
                            dr1["SeatMaterial"] = Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.StSeatMaterial].ValueStr + (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlangeFace] != null ? "/" + Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.FlangeFace].ValueStr : string.Empty);
                        }
                        else
                        {
                            // Without the seat material attribute the whole cell is empty, even if
                            // the second part exists.
                            dr1["SeatMaterial"] = string.Empty;
                        }
                        //TO GET BODY DESIGN
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodyDesign] != null)
                        {
                            // BodyDesign comes from the valve component, with the usual empty
                            // fallback.
                            dr1["BodyDesign"] = Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.BodyDesign].ValueStr;
                        }
                        else
                        {
                            dr1["BodyDesign"] = string.Empty;
                        }
                        
                        // The title and version are written whether or not a valve component
                        // exists. Both branches set the same text.
                        dr1["AppVersion"] = CommonShared.AppTitle + " - " + CommonShared.AppVersion;

                        //TO GET POSITIONER

                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.MODEL] != null)
                        {
                            // The positioner model is the MODEL attribute of the valve component.
                            dr1["PositionerModel"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.MODEL].ValueStr;
                        }
                        else
                        {
                            dr1["PositionerModel"] = string.Empty;
                        }


                        // The diagnostics text is the valve component's Diagnostics attribute.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Diagnostics] != null)
                        {
                            dr1["Diagnostics"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Diagnostics].ValueStr;
                        }
                        else
                        {
                            dr1["Diagnostics"] = string.Empty;
                        }


                        // Protocol follows the same pattern, read from the valve component.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Protocol] != null)
                        {
                            dr1["Protocol"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Protocol].ValueStr;
                        }
                        else
                        {
                            dr1["Protocol"] = string.Empty;
                        }


                        // PositionerHousing is printed from the EnclosureRating attribute.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EnclosureRating] != null)
                        {
                            dr1["PositionerHousing"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.EnclosureRating].ValueStr;
                        }
                        else
                        {
                            dr1["PositionerHousing"] = string.Empty;
                        }


                        // PositionerAction is printed from the PositionerAttGroup5 attribute.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.PositionerAttGroup5] !=
                            null)
                        {
                            dr1["PositionerAction"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.PositionerAttGroup5].
                                    ValueStr;
                        }
                        else
                        {
                            dr1["PositionerAction"] = string.Empty;
                        }


                        // SpecialCircuits comes from the SpecialCkt attribute.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.SpecialCkt] != null)
                        {
                            dr1["SpecialCircuits"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.SpecialCkt].ValueStr;
                        }
                        else
                        {
                            dr1["SpecialCircuits"] = string.Empty;
                        }


                        // Gauges is copied from the valve component's Gauges attribute.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Gauges] != null)
                        {
                            dr1["Gauges"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Gauges].ValueStr;
                        }
                        else
                        {
                            dr1["Gauges"] = string.Empty;
                        }


                        // PositionerTag is printed from the Tagging attribute.
                        if (Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Tagging] != null)
                        {
                            dr1["PositionerTag"] =
                                Components[iValveID].SpecSet[(CommonShared.Attributes)CommonShared.Attributes.Tagging].ValueStr;
                        }
                        else
                        {
                            dr1["PositionerTag"] = string.Empty;
                        }
                    }
                    else
                    {
                        // PositionerTag is not blanked in this branch, so it stays unset when
                        // there is no valve component.
                        dr1["BonnetMaterial"] = string.Empty;
                        // With no valve component, these cells are blanked together, which matches
                        // what the other branch writes when each attribute is missing.
                        dr1["EndConnIn"] = string.Empty;
                        dr1["FlangeFacing"] = string.Empty;
                        dr1["BonnetType"] = string.Empty;
                        dr1["PlugMaterial"] = string.Empty;
                        dr1["SeatMaterial"] = string.Empty;
                        dr1["BodyDesign"] = string.Empty;
                        // The application title and version are written the same way as in the
                        // valve branch.
                        dr1["AppVersion"] = CommonShared.AppTitle + " - " + CommonShared.AppVersion;
                        dr1["PositionerModel"] = string.Empty;
                        dr1["Diagnostics"] = string.Empty;
                        dr1["Protocol"] = string.Empty;
                        dr1["PositionerHousing"] = string.Empty;
                        dr1["PositionerAction"] = string.Empty;
                        dr1["SpecialCircuits"] = string.Empty;
                        dr1["Gauges"] = string.Empty;
                    }
                    // TO GET AIR SUPPLY
                    dr1["AvailAirSupply"] = string.Empty;
                    // TO GET FAIL ACTION
                    dr1["FailAction"] = string.Empty;

                    // csType holds the group key of the previous label row and starts as "". The
                    // first row therefore always opens a group, unless its own group key is also
                    // "".
                    string csType = string.Empty;
                    // strConditions carries text from one label row to the next. It is not cleared
                    // when a group changes, so only the branches that assign it, rather than
                    // append to it, give a group a fresh start.
                    string strConditions = string.Empty;
                    // attval is set to the same attribute id as Attrnm for each labelled row, and
                    // some of the lookups below use it in place of Attrnm.
                    int attval = 0;
                    {
                        // At most the first 200 label rows are turned into columns. Any rows
                        // beyond that never reach the sheet.
                        if (dsSSLabels.Rows.Count > 200)
                        {
                            // row is reused here as the loop bound for the label rows. Whatever
                            // the QA section counted into it is overwritten at this point.
                            row = 200;
                        }
                        else
                        {
                            // With 200 or fewer label rows, every row is read.
                            row = dsSSLabels.Rows.Count;
                        }
                        // k walks the label rows in merge order, which is also the order in which
                        // group keys must appear for each "val" column to be added only once.
                        for (int k = 0; k < row; k++)
                        {
                            // Each label row's LineItemNum is normalised to use '.' before
                            // splitting, so a value written as "3,2" under a comma-decimal culture
                            // splits the same as "3.2". list[0] is the group key that names the
                            // "val" column. list[1] is read only by the branches for
                            // StandardMaterialDescVal and attribute 18332.
                            string[] list = dsSSLabels.Rows[k]["LineItemNum"].ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".").Split('.');

                            // A "val" column is added only when the group key changes from the
                            // previous row. Rows of one group must therefore arrive together. If a
                            // group key turns up again after another group, Columns.Add throws on
                            // the duplicate name, and the outer catch passes the error on.
                            if (csType != list[0])
                            {
                                // For example, a LineItemNum of "3.2" splits into "3" and "2", and
                                // the first row with key "3" adds the column "val3". This column
                                // is appended after all the fixed columns and any earlier "val"
                                // columns.
                                dtSpec.Columns.Add("val" + list[0]);
                            }
                            // A row without a Label still runs the group logic. Its group column
                            // may be added and csType still moves on below, but no value is
                            // written for it.
                            if (dsSSLabels.Rows[k]["Label"] != DBNull.Value)
                            {
                                // Attr and PROD_ID must not be null on a labelled row, because
                                // Convert.ToInt32 throws on DBNull and the catch then rethrows.
                                int Attrnm = Convert.ToInt32(dsSSLabels.Rows[k]["Attr"]);
                                // ProdId limits the SpecSet lookups below to the label's own
                                // product, so the same attribute on two products can give
                                // different values.
                                int ProdId = Convert.ToInt32(dsSSLabels.Rows[k]["PROD_ID"]);
                                attval = Attrnm;

                                // The shut-off, pressure and temperature rows print design data
                                // held on the object, not spec values. Each writes only on the
                                // first row of its group.
                                if (Attrnm == (int)CommonShared.Attributes.ShutOffPressure)
                                {
                                    if (csType != list[0])
                                    {
                                        // The cell is first written without the trailing separator
                                        // and then overwritten with the reg-cleaned text that has
                                        // the " / " ending. Only the second write remains.
                                        dr1["val" + list[0]] = DesignDataShutOff + " " + CommonShared.GetString(Convert.ToInt32(DesignDataPressureUnit));
                                        // The unit member is converted to an int and looked up
                                        // with GetString, so the cell shows that looked-up text.
                                        // The trailing " / " is what the final cleanup later
                                        // strips.
                                        strConditions = DesignDataShutOff + " " + CommonShared.GetString(Convert.ToInt32(DesignDataPressureUnit)) + " / ";
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.PressureRating)
                                {
                                    // Pressure rating prints min / max and the unit text, only on
                                    // the group's first row.
                                    if (csType != list[0])
                                    {
                                        // The minimum and maximum are printed as "min / max unit".
                                        // The final cleanup removes the trailing " / " added to
                                        // strConditions. For example "10 / 50 bar / " ends up as
                                        // "10 / 50 bar".
                                        dr1["val" + list[0]] = DesignDataPressureMin + " / " + DesignDataPressureMax + " " + CommonShared.GetString(Convert.ToInt32(DesignDataPressureUnit));
                                        // This also sets strConditions, so a later row of the same
                                        // group that appends starts from this pressure text.
                                        strConditions = DesignDataPressureMin + " / " + DesignDataPressureMax + " " + CommonShared.GetString(Convert.ToInt32(DesignDataPressureUnit)) + " / ";
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.TemperatureRating)
                                {
                                    // Temperature rating uses the temperature min, max and unit
                                    // members in the same layout.
                                    if (csType != list[0])
                                    {
                                        // Temperature follows the same pattern: "min / max unit",
                                        // with the trailing separator removed later.
                                        dr1["val" + list[0]] = DesignDataTemperatureMin + " / " + DesignDataTemperatureMax + " " + CommonShared.GetString(Convert.ToInt32(DesignDataTemperatureUnit));
                                        strConditions = DesignDataTemperatureMin + " / " + DesignDataTemperatureMax + " " + CommonShared.GetString(Convert.ToInt32(DesignDataTemperatureUnit)) + " / ";
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.StSeriesCodeTest ||
                                         Attrnm == (int)CommonShared.Attributes.StFamily ||
                                         Attrnm == (int)CommonShared.Attributes.Configurations)
                                {
                                    // These values come from component 50087 and need that
                                    // component to be present with spec entries. Otherwise the
                                    // cell stays unset.
                                    if (Components[50087] != null && Components[50087].ComponentSpecSet.Count != 0)
                                    {
                                        // The three attributes share one cell, filled only on the
                                        // first row of the group, so later rows of the group that
                                        // match these ids change nothing.
                                        if (csType != list[0])
                                        {
                                            // For the two configuration types checked here, the
                                            // text is series / configuration / family. All other
                                            // types insert the config key after the configuration.
                                            if (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.Configurations].ValueId
                                                == (int)CommonShared.DesignTypeValue.Custom ||
                                                Components[50087][(CommonShared.Attributes)CommonShared.Attributes.Configurations].ValueId
                                                == (int)CommonShared.DesignTypeValue.SpringDiaphrmPneumatic)
                                            {
                                                // The cell reads series, configuration and family
                                                // joined by " / ", for example "A / B / C".
                                                strConditions =
                                                    Components[50087][(CommonShared.Attributes)CommonShared.Attributes.StSeriesCode].
                                                        ValueStr + " / " +
                                                    Components[50087][(CommonShared.Attributes)CommonShared.Attributes.Configurations].
                                                        ValueStr + " / " +
                                                    Components[50087][(CommonShared.Attributes)CommonShared.Attributes.StFamily].ValueStr;
                                                dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                            }
                                            else
                                            {
                                                // Here the config key is placed after the
                                                // configuration with a single space, for example "A
                                                // / B K / C".
                                                strConditions =
                                                    Components[50087][(CommonShared.Attributes)CommonShared.Attributes.StSeriesCode].
                                                        ValueStr + " / " +
                                                    Components[50087][(CommonShared.Attributes)CommonShared.Attributes.Configurations].
                                                        ValueStr + " " +
                                                    Components[50087][(CommonShared.Attributes)CommonShared.Attributes.Configkey].
                                                        ValueStr + " / " +
                                                    Components[50087][(CommonShared.Attributes)CommonShared.Attributes.StFamily].ValueStr;
                                                dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                            }
                                        }
                                    }
                                }

                                // This is a separate if rather than part of the else-if chain
                                // above. A ValveSize row is handled here even after the earlier
                                // branches have been checked.
                                if (Attrnm == (int)CommonShared.Attributes.ValveSize
                                    && Components[50087] != null && Components[50087].ComponentSpecSet.Count != 0)
                                {
                                    // This size text is written only on the group's first row.
                                    // Every case below assigns strConditions, so the running text
                                    // is replaced rather than extended.
                                    if (csType != list[0])
                                    {
                                        // Each size case below writes the cell in turn, so the
                                        // last matching block decides the text. Equal or missing
                                        // outlet gives a single size. An outlet that differs by
                                        // ValueId gives size x outlet. A differing inlet gives
                                        // inlet x size. Otherwise all three are printed.
                                        if (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                            ValueStr == Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr ==
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueStr
                                            ||
                                            (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                                ValueStr == Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].ValueStr
                                             && Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                 ValueStr == "")
                                            ||
                                            (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                                ValueStr == Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueStr
                                             && Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                 ValueStr == ""))
                                        {
                                            // For example, size "4" with inlet "4" and outlet "4"
                                            // gives "4 / ", which the final cleanup turns into
                                            // "4".
                                            strConditions = Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                                                ValueStr + " / ";
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }

                                        // The outlet and inlet are compared here by ValueId but by
                                        // ValueStr in the other cases. Two sizes with the same
                                        // text but different ids count as different here.
                                        if (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                            ValueStr == Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueId !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueId &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                ValueId !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].ValueId &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                ValueStr != ""
                                            && Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr != "")
                                        {
                                            // For example, size "4" with inlet "4" and outlet "6"
                                            // under different ids gives "4 x 6 / ", printed as "4
                                            // x 6" after the cleanup.
                                            strConditions = Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                                                ValueStr + " x " +
                                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                                ValueStr + " / ";
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }

                                        // This case is decided by the three ValueId tests and the
                                        // two non-empty checks, and it prints inlet x size.
                                        if (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                            ValueStr == Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                                ValueStr &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueId !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueId &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueId !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].ValueId &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                ValueStr != ""
                                            && Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr != "")
                                        {
                                            // For example, inlet "3" and size "4", each with its
                                            // own id, give "3 x 4 / ".
                                            strConditions = Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                                ValueStr + " x " +
                                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                                                ValueStr + " / ";
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }

                                        // The condition joins two groups with ||, and && binds
                                        // tighter. It matches when inlet and outlet are equal to
                                        // each other but both differ from the size, or when all
                                        // three differ.
                                        if (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                            ValueStr ==
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueStr &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].ValueStr &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                ValueStr !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].ValueStr
                                            ||
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].ValueStr &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                ValueStr !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].ValueStr &&
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                ValueStr !=
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].ValueStr)
                                        {
                                            // For example, inlet "3", size "4" and outlet "6" give
                                            // "3 x 4 x 6 / ". When this case matches, it is the
                                            // last write and decides the cell.
                                            strConditions = Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeInlet].
                                                                ValueStr + " x " +
                                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.ValveSize].
                                                                ValueStr + " x " +
                                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.BodySizeOutlet].
                                                                ValueStr + " / ";
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }
                                    }
                                }
                                else if (Attrnm == 1046
                                         && Components[50087] != null && Components[50087].ComponentSpecSet.Count != 0)
                                {
                                    // Attribute 1046 is added only when an actuator type is
                                    // present in the line item's spec set.
                                    if (SpecSet[(CommonShared.Attributes)CommonShared.Attributes.ActuatorType] != null)
                                    {
                                        // This appends to strConditions without resetting it, so
                                        // the result depends on whatever earlier rows of the same
                                        // loop left behind.
                                        strConditions += Components[50087][(CommonShared.Attributes)1046].ValueStr;
                                        // The appended text has no separator before it, so it
                                        // joins directly onto whatever strConditions ends with.
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.MaterialGroupStr)
                                {
                                    // A MaterialGroupStr row in a new group prints whatever
                                    // strConditions holds from earlier rows.
                                    if (csType != list[0])
                                    {
                                        // This writes the text the group has built so far, without
                                        // adding a value of its own.
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.StandardMaterialDescVal)
                                {
                                    if (csType != list[1])
                                    {
                                        // This appends the certificate code to the text built so
                                        // far. The group test here compares against list[1] rather
                                        // than list[0], so the row's LineItemNum must contain a
                                        // '.' or the index throws.
                                        strConditions += SpecSet[(CommonShared.Attributes)CommonShared.Attributes.MaterialCertCode].ValueStr;
                                        // The certificate code comes from the combined SpecSet,
                                        // not from the label's product.
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.PackingMaterial
                                         || Attrnm == (int)CommonShared.Attributes.PkExtensionMaterial)
                                {
                                    if (csType != list[0])
                                    {
                                        // The first packing component found, in the order 51298,
                                        // 51297 and 51299, supplies the extension material. Only
                                        // one prefix is printed.
                                        if (Components[51298] != null && Components[51298].ComponentSpecSet.Count != 0)
                                        {
                                            // For example, an extension material "X" prints as "E
                                            // P / X".
                                            strConditions = "E P / " + Components[51298][(CommonShared.Attributes)CommonShared.Attributes.PkExtensionMaterial].
                                                ValueStr;
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }
                                        else if (Components[51297] != null && Components[51297].ComponentSpecSet.Count != 0)
                                        {
                                            // With the 51297 component, its ComponentName text is
                                            // used as the prefix in place of a fixed code.
                                            strConditions = Components[51297].ComponentName.ToString() + " / " + Components[51297][(CommonShared.Attributes)CommonShared.Attributes.PkExtensionMaterial].
                                                ValueStr;
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }
                                        else if (Components[51299] != null && Components[51299].ComponentSpecSet.Count != 0)
                                        {
                                            // The enum member TStrainer is turned into its name by
                                            // the string concatenation and used as the prefix.
                                            strConditions = CommonShared.ProductType.TStrainer + " / " + Components[51299][(CommonShared.Attributes)CommonShared.Attributes.PkExtensionMaterial].ValueStr;
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }
                                    }
                                }
                                else if (Attrnm == 18332)
                                {
                                    // This also uses list[1], so a LineItemNum with no '.' throws
                                    // here and the catch passes the error on.
                                    if (csType != list[1])
                                    {
                                        // The four test values are joined with " / ", in the order
                                        // attribute 50257, 50256, 50255 and 18332.
                                        strConditions = Components[51425][(CommonShared.Attributes)50257].ValueStr + " / " +
                                                                      Components[51425][(CommonShared.Attributes)50256].ValueStr + " / " +
                                                                      Components[51425][(CommonShared.Attributes)50255].ValueStr + " / " +
                                                                      Components[51425][(CommonShared.Attributes)18332].ValueStr;
                                        // For example, values "a", "b", "c" and "d" give "a / b /
                                        // c / d", written to the cell of the group named by
                                        // list[0].
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.Upper)
                                {
                                    // Upper is taken from the valve component by attribute, and a
                                    // later MAterialReqSpl row can overwrite it.
                                    strConditions = Components[iValveID][(CommonShared.Attributes)CommonShared.Attributes.Upper].ValueStr;
                                    // The Upper value is read whenever the row appears. It does
                                    // not depend on whether this is the group's first row.
                                    dr1["Upper"] = reg.Replace(strConditions, string.Empty);
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.MAterialReqSpl)
                                {
                                    // A Stellite or Bronze special material is printed alone. When
                                    // both the plug and the special material are empty, Upper is
                                    // "/". The cleanup pass blanks a bare "/".
                                    if (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl].
                                            ValueStr == "Stellite" ||
                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl].
                                            ValueStr == "Bronze")
                                    {
                                        // Only the exact texts "Stellite" and "Bronze" are printed
                                        // alone.
                                        dr1["Upper"] =
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl].
                                                ValueStr;
                                    }
                                    else if (
                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.UpperPlug].ValueStr ==
                                        "" &&
                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl].
                                            ValueStr == "")
                                    {
                                        // A bare "/" is written here and later turned into an
                                        // empty string by the cleanup check.
                                        dr1["Upper"] = "/";
                                    }
                                    else
                                    {
                                        strConditions =
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.UpperPlug].
                                                ValueStr + " " +
                                            Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl].
                                                ValueStr;
                                        // For example, plug "P" and special "S" give "P S".
                                        dr1["Upper"] = reg.Replace(strConditions, string.Empty);
                                    }

                                    // Lower starts with " / " so that it reads as a continuation
                                    // of Upper when the two are printed side by side. When both
                                    // parts are empty, it is left blank.
                                    if (Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl1].
                                            ValueStr == "Stellite" ||
                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl1].
                                            ValueStr == "Bronze")
                                    {
                                        // For example, "Bronze" prints as " / Bronze".
                                        dr1["Lower"] = " / " +
                                                       Components[50087][(CommonShared.Attributes)CommonShared.Attributes.
                                                           MAterialReqSpl1]
                                                           .ValueStr;
                                    }
                                    else if (
                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.UpperPlug].ValueStr ==
                                        "" &&
                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.MAterialReqSpl1].
                                            ValueStr == "")
                                    {
                                        // Lower is blanked rather than set to a separator when
                                        // both parts are empty.
                                        dr1["Lower"] = string.Empty;
                                    }
                                    else
                                    {
                                        strConditions = " / " +
                                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.
                                                            UpperPlug]
                                                            .ValueStr + " " +
                                                        Components[50087][(CommonShared.Attributes)CommonShared.Attributes.
                                                            MAterialReqSpl1]
                                                            .ValueStr;
                                        // For example, plug "P" and lower special "T" give " / P
                                        // T".
                                        dr1["Lower"] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (Attrnm == (int)CommonShared.Attributes.AmbTemp)
                                {
                                    // The ambient temperature row is also written only on the
                                    // first row of its group.
                                    if (csType != list[0])
                                    {
                                        // The first write puts a double space before the unit. It
                                        // is then overwritten by the reg-cleaned text, which uses
                                        // " / " separators.
                                        dr1["val" + list[0]] = MinimumAmbientTemp + " / " + MaximumAmbientTemp + "  " + CommonShared.GetString(Convert.ToInt32(MinAmbientTempUnit));
                                        // This text has a " / " between the maximum and the unit,
                                        // unlike the pressure and temperature rows, which use a
                                        // space there.
                                        strConditions = MinimumAmbientTemp + " / " + MaximumAmbientTemp + " / " + CommonShared.GetString(Convert.ToInt32(MinAmbientTempUnit)) + " / ";
                                        dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                    }
                                }
                                else if (SpecSet.FirstOrDefault(tTemp => tTemp.AttribId == Attrnm && tTemp.ProductId == ProdId) != null)
                                {
                                    if (csType != list[0])
                                    {
                                        // strConditions becomes the spec value's display text
                                        // without its "other" part, plus " / ". For example, "A"
                                        // gives "A / ". The cell below is written with the same
                                        // text, found again through attval, which holds the same
                                        // id as Attrnm.
                                        strConditions = SpecSet.FirstOrDefault(tTemp => tTemp.AttribId == Attrnm && tTemp.ProductId == ProdId).ValueStrWithoutOther + " / ";
                                        {
                                            dr1["val" + list[0]] =
                                                SpecSet.FirstOrDefault(
                                                    tTemp =>
                                                        tTemp.AttribId == attval && tTemp.ProductId == ProdId).
                                                        ValueStrWithoutOther + " / ";
                                        }

                                        // The print-override table is filtered by attribute first.
                                        // ValueId > 0 keeps only rows tied to a concrete value.
                                        DataRow[] valTypeRows = alterVal.Select("AttributeId = " + Attrnm + " and ValueId > 0");
                                        // CopyToDataTable throws when it is given no rows, so an
                                        // empty match falls back to a column-only clone of
                                        // alterVal instead.
                                        DataTable dtvaltype = valTypeRows.Length > 0 ? valTypeRows.CopyToDataTable() : alterVal.Clone();
                                        // The override lookup uses SpecSet's attribute indexer,
                                        // which is not filtered by ProdId, while the text above is
                                        // filtered by attribute and ProdId.
                                        int valid = SpecSet[(CommonShared.Attributes)Attrnm].ValueId;
                                        // An override applies only when the current spec value
                                        // also has a positive ValueId. Otherwise the plain
                                        // ValueStrWithoutOther text built above is used.
                                        if (dtvaltype.Rows.Count > 0 && valid > 0)
                                        {
                                            // The override row must match both the attribute and
                                            // the current spec value's id.
                                            DataRow[] valRows = dtvaltype.Select("AttributeId = " + Attrnm + " AND ValueId =" + valid);
                                            DataTable dt1 = valRows.Length > 0 ? valRows.CopyToDataTable() : dtvaltype.Clone();

                                            if (dt1.Rows.Count > 0)
                                            {
                                                // A PrintDescriptionStringID of zero means "no
                                                // override": the spec value's own text stays in
                                                // place. A non-zero id replaces the cell with
                                                // PrintValueStr plus the " / " separator.
                                                if (Convert.ToInt32(dt1.Rows[0]["PrintDescriptionStringID"]) != 0)
                                                {
                                                    // Here strConditions itself becomes the override
                                                    // text, so a later row of this group appends to the
                                                    // override rather than to the spec value.
                                                    strConditions = (Convert.ToString(dt1.Rows[0]["PrintValueStr"])) + " / ";
                                                    {
                                                        dr1["val" + list[0]] = strConditions;
                                                    }
                                                }
                                            }
                                        }
                                        {
                                            // The cell always ends up as the current
                                            // strConditions, whether or not an override replaced
                                            // it above.
                                            dr1["val" + list[0]] = strConditions;
                                        }

                                        // reg runs only when the text contains '*'. Text without
                                        // '*' is written exactly as built.
                                        if (strConditions.Contains("*"))
                                        {
                                            // reg only ever removes text here. The result replaces
                                            // the cell but leaves strConditions unchanged.
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }
                                    }
                                    else
                                    {
                                        // This branch handles later rows of the same group. It
                                        // extends the running text rather than replacing it.
                                        DataRow[] valTypeRows1 = alterVal.Select("AttributeId = " + Attrnm + " and ValueId > 0");
                                        // The same CopyToDataTable guard is applied as on the
                                        // first-row path.
                                        DataTable dtvaltype1 = valTypeRows1.Length > 0 ? valTypeRows1.CopyToDataTable() : alterVal.Clone();
                                        // The id is again taken through SpecSet's attribute
                                        // indexer, without the ProdId filter.
                                        int valId = SpecSet[(CommonShared.Attributes)Attrnm].ValueId;
                                        // valAdded records whether an override-table branch
                                        // already wrote the cell, so that the fallback below runs
                                        // only when no branch did.
                                        bool valAdded = false;
                                        if (dtvaltype1.Rows.Count > 0 && valId > 0)
                                        {
                                            DataRow[] valRows1 = dtvaltype1.Select("AttributeId = " + Attrnm + " AND ValueId =" + valId);
                                            DataTable dt2 = valRows1.Length > 0 ? valRows1.CopyToDataTable() : dtvaltype1.Clone();
                                            if (dt2.Rows.Count > 0)
                                            {
                                                if (Convert.ToInt32(dt2.Rows[0]["PrintDescriptionStringID"]) != 0)
                                                {
                                                    // PrintValueStr is read as text. Convert.ToString
                                                    // turns a DBNull value into an empty string.
                                                    string addedVal = Convert.ToString(dt2.Rows[0]["PrintValueStr"]);
                                                    // With an override, only the cell gets PrintValueStr
                                                    // appended. strConditions keeps its old value, so
                                                    // the next row in the group appends to the text
                                                    // without the override.
                                                    dr1["val" + list[0]] = strConditions + addedVal;
                                                    // Setting the flag keeps the plain-value fallback
                                                    // below from overwriting the override text.
                                                    valAdded = true;
                                                }
                                                else
                                                {
                                                    // Without an override, the cell shows the running
                                                    // text plus this value. strConditions then grows by
                                                    // the value and " / " so that later rows can keep
                                                    // appending.
                                                    dr1["val" + list[0]] = strConditions + SpecSet.FirstOrDefault(tTemp => tTemp.AttribId == Attrnm && tTemp.ProductId == ProdId).ValueStrWithoutOther;
                                                    // For example, if strConditions is "A / " and this
                                                    // value is "B", the cell shows "A / B" and
                                                    // strConditions becomes "A / B / ".
                                                    strConditions = strConditions + (SpecSet.FirstOrDefault(
                                                        tTemp =>
                                                            tTemp.AttribId == attval && tTemp.ProductId == ProdId).
                                                        ValueStrWithoutOther) + " / ";
                                                    // The flag is set in this branch as well, because it
                                                    // has already written the cell and extended the
                                                    // running text.
                                                    valAdded = true;
                                                }
                                            }
                                        }
                                        // This fallback covers rows with no override row, or with
                                        // no positive ValueId.
                                        if (!valAdded)
                                        {
                                            // The outer test already found an entry for this
                                            // Attrnm and ProdId, so this lookup returns that same
                                            // entry.
                                            dr1["val" + list[0]] = strConditions + SpecSet.FirstOrDefault(tTemp => tTemp.AttribId == Attrnm && tTemp.ProductId == ProdId).ValueStrWithoutOther;
                                            strConditions = strConditions + SpecSet.FirstOrDefault(tTemp => tTemp.AttribId == Attrnm && tTemp.ProductId == ProdId).ValueStrWithoutOther + " / ";
                                        }
                                        // As in the first-row path, reg is applied only when a '*'
                                        // is present.
                                        if (strConditions.Contains("*"))
                                        {
                                            // When strConditions contains '*', this replaces the
                                            // cell with the cleaned running text, which ends in "
                                            // / ". That ending is stripped later by the final
                                            // cleanup.
                                            dr1["val" + list[0]] = reg.Replace(strConditions, string.Empty);
                                        }
                                    }
                                }
                                else
                                {
                                    if (csType != list[0])
                                    {
                                        // A label with no matching spec value still starts a fresh
                                        // group text, here just " / ". The final cleanup later
                                        // reduces a cell of bare separators to empty.
                                        strConditions = string.Empty + " / ";
                                    }
                                }
                            }
                            // csType holds the previous row's group key. Every "csType != list[0]"
                            // test in this loop means "this is the first label row of its group":
                            // the first row starts a fresh value and later rows of the same group
                            // append to it.
                            csType = list[0];
                        }
                        // The single data row is added only after all "val" columns exist. Cells
                        // of columns added after dr1 was created are read back from dr1 as DBNull
                        // until they are set.
                        dtSpec.Rows.Add(dr1);

                        // This cleanup pass runs over every column, including the fixed ones and
                        // the QA slots, not only the "val" columns.
                        for (int i = 0; i < dtSpec.Rows.Count; i++)
                        {
                            // By this point the column count includes every "val" column added by
                            // the label loop.
                            for (int j = 0; j < dtSpec.Columns.Count; j++)
                            {
                                // Convert.ToString turns DBNull into an empty string, so unset
                                // cells never pass this check and stay DBNull.
                                if (Convert.ToString(dtSpec.Rows[i][j]).Contains("/"))
                                {
                                    // Trailing whitespace is removed first, so that a trailing "/
                                    // " becomes a trailing '/' that TrimEnd('/') can strip. For
                                    // example "150 / 300 psi / " becomes "150 / 300 psi /" and
                                    // then "150 / 300 psi ".
                                    string newData = Convert.ToString(dtSpec.Rows[i][j]).TrimEnd();

                                    // TrimEnd('/') removes every trailing slash, not just one.
                                    // Only the end of the text changes; separators inside the text
                                    // stay.
                                    dtSpec.Rows[i][j] = newData.TrimEnd('/');
                                }

                                // This check runs after the trim, so it catches cells that were
                                // only separators, such as "/" or "/  /". Those would otherwise
                                // print as stray slashes.
                                if (Convert.ToString(dtSpec.Rows[i][j]).Trim() == "/" || Convert.ToString(dtSpec.Rows[i][j]).Trim() == "/  /")
                                {
                                    // A cell made only of separators is blanked rather than left
                                    // as punctuation.
                                    dtSpec.Rows[i][j] = string.Empty;
                                }
                            }
                        }


                        // The normal path returns from inside the try. The finally block still
                        // runs before control leaves the method.
                        return dtSpec;
                    }
                    }
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
            finally
            {
                // Disposing a DataTable does not remove its rows or columns, so the returned table
                // still holds the data.
                dtSpec.Dispose();
            }
        }
        #endregion-----------------------

    }
}
