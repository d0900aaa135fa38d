/*
 * Drives a line item through the business layer the way the line item form does, then checks its
 * rules, price, costing, parts list, lead time and report data. Each test saves a fresh project
 * and item through NewLineItem, and most add the globe valve from its template through
 * NewValveLineItem. Select then changes one spec value and re-runs the rules and validity check
 * before an engine is called again. The constructor sets the static login user and active profile
 * that every business-layer call here reads. Two tests insert reference rows and call
 * CommonBL.ClearCache so the cached tables pick them up, then delete the rows and clear the cache
 * again in finally blocks.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using BL.Common;
using BL.CPQ;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.BL
{
    /// <summary>
    /// The jobs of a line item built on the seeded globe valve (product 60001): rules, price,
    /// costing, parts list and lead time, each through the engine the line item form calls, on a new item
    /// of a saved project with the valve added the way the form adds a valve series.
    /// </summary>
    [Collection("SqlServer")]
    public class LineItemJobTests
    {
        private const int GlobeValve = 60001;
        /// <summary>
        /// Attribute ids of the valve's specs, used to find a spec in SpecSet.
        /// </summary>
        private const int ValveSize = 30002, PressureRating = 30059, BodyMaterial = 30166;
        /// <summary>
        /// Value ids written into ValueId by Select or looked up among a spec's options by IsValid.
        /// </summary>
        private const int Class150 = 70006, Class300 = 70007, StainlessSteel = 70009;

        public LineItemJobTests(SqlServerFixture server)
        {
            // Open returns at once when this fixture's port is already open, so building the class
            // once per test reloads nothing.
            BusinessLayerDatabase.Open(server);
            CommonShared.LoginUserId = 1;
            // The profile id is read for the login user first, because loadActiveProfile loads
            // whichever profile ActiveUserProfileId names.
            CommonShared.ActiveUserProfileId = CommonBL.LoadActivePreferenceOfUser(CommonShared.LoginUserId);
            CommonBL.loadActiveProfile();
        }

        /// <summary>
        /// A project saved with the industry, process, date and design data the project form sets
        /// (in the profile's units, F and psig), and a new line item on it, loaded as the line item
        /// form loads a new item.
        /// </summary>
        private static LineItemBL NewLineItem(double designTemperature, double designPressure)
        {
            // New mode with id 0 and an empty GUID starts an unsaved project. Save assigns the
            // ProjectID, ProjectRevNo and ProjectGUID that the line item constructor below takes.
            ProjectBL project = new ProjectBL(CommonShared.FormMode.New, 1, 0, 0, string.Empty);
            project.ProjectName = "Line item jobs";
            project.Industry = 56;
            project.Process = 66;
            project.ProjectDate = DateTime.Today;
            project.InquiryDate = DateTime.Today;
            // The rules check pressure ratings against these two values: at 100 F and 150 psig
            // both class 150 and class 300 stay valid, while 1100 F leaves no rating valid.
            project.MaxDesignTemperature = designTemperature;
            project.MaxDesignPressure = designPressure;
            project.Save();
            LineItemBL item = new LineItemBL(CommonShared.FormMode.New, project.ProjectID, CommonShared.LoginUserId, 0, 0, project.ProjectRevNo, project.ProjectGUID, string.Empty);
            // Loads the costing data for the project's date before any costing runs on the item.
            CommonBL.GetFullCostingDataProjectdt(item.ProjectBL.ProjectDate);
            return item;
        }

        /// <summary>A line item with the globe valve at 100 F and 150 psig: 2 in, class 150, carbon steel.</summary>
        private static LineItemBL NewValveLineItem()
        {
            LineItemBL item = NewLineItem(100, 150);
            // FormNew means the valve was added from its template; the over-temperature test
            // expects FormError instead.
            Assert.Equal(CommonShared.ActionStatus.FormNew, item.Components.AddUsingTemplate(item, GlobeValve));
            return item;
        }

        private static Spec ValveSpec(LineItemBL item, int attribute)
        {
            // First throws if the valve has no spec with this attribute, so a missing spec fails
            // the test at once.
            return (Spec)item.SpecSet.First(s => s.ProductId == GlobeValve && s.AttribId == attribute);
        }

        /// <summary>A value chosen in the spec grid, as the line item form applies it.</summary>
        private static void Select(LineItemBL item, int attribute, int value)
        {
            Spec spec = ValveSpec(item, attribute);
            // OldValueId has to be copied before ValueId is overwritten, or the previous value is
            // lost.
            spec.OldValueId = spec.ValueId;
            spec.Status = CommonShared.SpecStatus.AddedOrModified;
            spec.ValueId = value;
            // Rules are re-evaluated first and validity checked after, the same order the form
            // uses. A value of 0 is how the test without size and material empties both specs.
            item.ResetSpecEvaluateRule(spec, true, false);
            item.CheckSpecSetForValidity(spec);
        }

        private static bool IsValid(LineItemBL item, int attribute, int value)
        {
            // isValid holds the result of the last rule run for this spec, so callers re-run the
            // rules before asking.
            return ValveSpec(item, attribute).SpecOptionSet.First(o => o.ValueId == value).isValid;
        }

        [Fact]
        public void RulesLeaveOnlyTheRatingsThatHoldTheDesignPressure()
        {
            LineItemBL item = NewValveLineItem();
            Spec rating = ValveSpec(item, PressureRating);

            // The rules run once before the first checks so the options are marked for the 150
            // psig design pressure.
            item.ResetSpecEvaluateRule(rating, true, false);
            Assert.True(IsValid(item, PressureRating, Class150));
            Assert.True(IsValid(item, PressureRating, Class300));

            // 400 psig (27.6 bar g) at 100 F is above the class 150 carbon steel rating of 19.6 bar.
            item.DesignDataPressureMax = 400;
            // The pressure is changed on the item after it was built, so the rules must run again
            // before the options reflect it.
            item.ResetSpecEvaluateRule(rating, true, false);

            Assert.False(IsValid(item, PressureRating, Class150));
            Assert.True(IsValid(item, PressureRating, Class300));
        }

        [Fact]
        public void ValveAboveEveryRatedTemperatureIsNotCompatible()
        {
            // 1100 F (593 C) lies beyond every pressure-temperature curve of the valve.
            LineItemBL item = NewLineItem(1100, 150);

            // The valve is rejected and no rating option is left valid.
            Assert.Equal(CommonShared.ActionStatus.FormError, item.Components.AddUsingTemplate(item, GlobeValve));
            Assert.DoesNotContain(ValveSpec(item, PressureRating).SpecOptionSet, o => o.isValid);
        }

        [Fact]
        public void PriceAddsTheBodyMaterialAdderAndIsKeptWithTheLineItem()
        {
            LineItemBL item = NewValveLineItem();

            PriceEngine.GetPrice(item.arrPriceSetHdr, item.SpecSet);
            // 2600 is the base price alone, before any adder.
            Assert.Equal(2600, item.ListPrice);

            Select(item, BodyMaterial, StainlessSteel);
            PriceEngine.GetPrice(item.arrPriceSetHdr, item.SpecSet);

            // IsPriceCF false means a price was found rather than left as call factory.
            Assert.False(item.IsPriceCF);
            // LPrice is kept as text, one entry per price line: 2600 base plus a 1170 stainless
            // adder, which sum to the 3770 ListPrice.
            Assert.Equal(new[] { "2600", "1170" }, item.LineItemPricings.Select(p => p.LPrice).ToArray());
            Assert.Equal(3770, item.ListPrice);
            item.Save();
            // Reopening in Edit mode with the saved item's ids and GUIDs reads the pricing back
            // from the database rather than from memory.
            LineItemBL reopened = new LineItemBL(CommonShared.FormMode.Edit, item.ProjectID, CommonShared.LoginUserId, item.LineItemID, item.RevNo, item.ProjectRevNo, item.ProjectGUID, item.LineItemGUID);
            Assert.Equal(new[] { "2600", "1170" }, reopened.LineItemPricings.Select(p => p.LPrice).ToArray());
            Assert.Equal(3770, reopened.ListPrice);
        }

        [Fact]
        public void CostingPricesTheBodyOfTheDrawingPartsList()
        {
            LineItemBL item = NewValveLineItem();

            // As the line item form refreshes the costing.
            item.BuildPartList();
            // BuildPartList has to run first, because GetCost is handed item.DrawingPartListDt.
            BOMEngine.GetCost(item.arrCostingSetHdr, item.SpecSet, item.DrawingPartListDt);

            // 0.00229 m3 of carbon steel at 7850 kg/m3 is 17.98 kg, at 3.20 a kg with the project's
            // purchasing correction of 1.15; then 1.4 h on the lathe at 45 an hour.
            LineItemCosting body = item.LineItemCostings.Single();
            // Single() also asserts that exactly one costing line was produced.
            Assert.Equal("GV-B-01", body.PartNumber);
            Assert.Equal(17.98, body.PartWeight);
            // 17.98 kg × 3.20 = 57.54, × 1.15 = 66.17; then 1.4 h × 45 = 63.00 machining, and
            // 66.17 + 63.00 = 129.17 in total.
            Assert.Equal("66.17", body.PCost);
            Assert.Equal("63.00", body.MachineCost);
            Assert.Equal("129.17", body.TotalCost);
        }

        [Fact]
        public void PartsListTakesThePartNumberOfTheSizeAndMaterial()
        {
            LineItemBL item = NewValveLineItem();

            PartsListEngine.GetPartsList(item.arrPartSetHdr, item.SpecSet);
            // With the template's default size and material there is exactly one part.
            Assert.Equal(new[] { "GV-2C-BA" }, item.PartsList.Select(p => p.PartNumber).ToArray());

            // Size and material are both changed before the engine runs again, so the new part
            // number reflects the two together.
            Select(item, ValveSize, 70004);
            Select(item, BodyMaterial, StainlessSteel);
            PartsListEngine.GetPartsList(item.arrPartSetHdr, item.SpecSet);

            Assert.Equal(new[] { "GV-4S-BA" }, item.PartsList.Select(p => p.PartNumber).ToArray());
            // IsPartCF false means a part number was found rather than marked call factory.
            Assert.False(item.PartsList[0].IsPartCF);
        }

        [Fact]
        public void LeadTimeFollowsTheBodyMaterial()
        {
            LineItemBL item = NewValveLineItem();

            LeadTimeEngine.GetLeadTime(item.arrLeadTimeSetHdr, item.SpecSet);
            Assert.Equal(new[] { "10" }, item.LineItemLeadTimes.Select(l => l.LeadTime).ToArray());
            // The single lead-time line is of the manufacturing type.
            Assert.Equal((int)CommonShared.LeadTimeType.Manufacturing, item.LineItemLeadTimes[0].LeadTimeType);

            Select(item, BodyMaterial, StainlessSteel);
            LeadTimeEngine.GetLeadTime(item.arrLeadTimeSetHdr, item.SpecSet);

            // Stainless steel lengthens the lead time from 10 to 14.
            Assert.Equal(new[] { "14" }, item.LineItemLeadTimes.Select(l => l.LeadTime).ToArray());
        }

        [Fact]
        public void WithoutSizeAndMaterialThereIsNoPricePartNumberOrLeadTime()
        {
            LineItemBL item = NewValveLineItem();
            // A price is computed first so that the later call must clear existing pricing lines,
            // not just find none.
            PriceEngine.GetPrice(item.arrPriceSetHdr, item.SpecSet);
            Select(item, ValveSize, 0);
            Select(item, BodyMaterial, 0);

            PriceEngine.GetPrice(item.arrPriceSetHdr, item.SpecSet);
            PartsListEngine.GetPartsList(item.arrPartSetHdr, item.SpecSet);
            LeadTimeEngine.GetLeadTime(item.arrLeadTimeSetHdr, item.SpecSet);

            // The price is then not available (call factory), and nothing is listed.
            Assert.True(item.IsPriceCF);
            // IsPriceCF becomes true once neither size nor material is set.
            Assert.Empty(item.LineItemPricings);
            Assert.Empty(item.PartsList);
            Assert.Empty(item.LineItemLeadTimes);
        }

        [Fact]
        public void SparePartAndLineItemHeadersDateTheRevisionWithItsOwnDate()
        {
            LineItemBL item = NewValveLineItem();
            item.RevisionDate = new DateTime(2024, 3, 5);
            item.LastModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
            // The revision date and last-modified name are saved with the item before the headers
            // are built.
            item.Save();
            // The project's country, as the project form picks it (United States).
            item.ProjectBL.Country = 50083;
            // The spare part list's header cells, as its template names them.
            string[] labels = { "PlantCountry", "Item", "Quantity", "CustRFQPO", "Tag", "Service", "Customer", "ProjectName",
                "LineItemRevisionDate0", "RevDescription0", "RevNo0", "MADEBY0", "CHKBY0", "APPROV. BY0" };
            try
            {
                for (int i = 0; i < labels.Length; i++)
                {
                    // One row per label, with ids 99001 to 99014 and Location equal to Id, all
                    // tagged with the spare part list report type.
                    SQLFunctions.ExecuteNonQuery("INSERT INTO NonSpecAttributes (Id, ProductId, AttributeId, Location, FormLabel, CellRange, ReportType) VALUES (@Id, 0, 0, @Id, @Label, 'A1', @Report)", CommonShared.ConnectionType.Master,
                        new SqlParameter("@Id", 99001 + i), new SqlParameter("@Label", labels[i]), new SqlParameter("@Report", ((int)CommonShared.ReportTypes.FRM_SparePartList).ToString()));
                }
                // Cached reference data is cleared so the new rows are read by the header queries.
                CommonBL.ClearCache();
                // Both headers must show the item's own revision date in the same day, abbreviated
                // month and two-digit year form.
                Assert.Equal("05-Mar-24", item.SpearPartHeader().Rows[0]["LineItemRevisionDate0"]);
                Assert.Equal("05-Mar-24", item.GetLineItem().Rows[0]["LineItemRevisionDateA"]);
            }
            finally
            {
                // Deleting every Id above 99000 removes all inserted rows even if the loop stopped
                // partway.
                SQLFunctions.ExecuteNonQuery("DELETE FROM NonSpecAttributes WHERE Id > @Id", CommonShared.ConnectionType.Master, new SqlParameter("@Id", 99000));
                CommonBL.ClearCache();
            }
        }

        [Fact]
        public void SpecDataShowsTheSeatMaterialOfAValveWithoutFlangeFacing()
        {
            // The valve given a seat material, stainless steel by default, and no flange facing.
            string[] catalogue =
            {
                "INSERT INTO Attributes (AttributeID, AttributeTypeID, AffectsDrawing, ConvertDecimalSeperator, IgnoreFromRule, CostingPartID, SparePartID) VALUES (@Attr, 5, 0, 0, 0, 0, 0)",
                "INSERT INTO AttributeValues (AttributeID, ValueID, DescriptionStringID, PrintDescriptionStringID, DrawingShortDescriptionStringId, ScrSeq) VALUES (@Attr, @Value, @Value, @Value, @Value, 1)",
                "INSERT INTO ProductDtl (ProductID, AttributeID, ScrSeq, IsUIAttribute, IsNonEditable, Drawing, Pricing, AllowOther, AllowNA, AffectsValveSizing, AffectsActuatorSizing, IsAttrShowOnlyValidValues, IsGroupMaster, GroupNameID, AttributeColor, MaterialpopulationonDrawingAttId) VALUES (@Valve, @Attr, 30, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 0)",
                "INSERT INTO Validity (ProductID, AttributeID, ValueID, ScrSeq, ImageSource, EffectFrom, EffectTo, Location1, Location2, Location3, Location4, Location5, Location6) VALUES (@Valve, @Attr, @Value, 1, '', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1)",
                "INSERT INTO Template (TempID, ProdID, AttrID, ValueID) VALUES (1, @Valve, @Attr, @Value)",
            };
            try
            {
                foreach (string sql in catalogue)
                {
                    // Every statement is given all three parameters, though each uses only some of
                    // @Attr, @Value and @Valve.
                    SQLFunctions.ExecuteNonQuery(sql, CommonShared.ConnectionType.Master, new SqlParameter("@Attr", (int)CommonShared.Attributes.StSeatMaterial),
                        new SqlParameter("@Value", StainlessSteel), new SqlParameter("@Valve", GlobeValve));
                }
                CommonBL.ClearCache();
                // The item is built after the cache is cleared so the template adds the new seat
                // material spec.
                LineItemBL item = NewValveLineItem();

                // AttributeValues reuses the value id as its description string id, so the text
                // shown is the string with the stainless steel id.
                Assert.Equal("Stainless Steel CF8M", item.GetSpecData().Rows[0]["SeatMaterial"]);
            }
            finally
            {
                foreach (string table in new[] { "Attributes", "AttributeValues", "ProductDtl", "Validity" })
                {
                    SQLFunctions.ExecuteNonQuery("DELETE FROM " + table + " WHERE AttributeID = @Attr", CommonShared.ConnectionType.Master, new SqlParameter("@Attr", (int)CommonShared.Attributes.StSeatMaterial));
                }
                // Template names its attribute column AttrID, so it is cleaned separately from the
                // four tables above.
                SQLFunctions.ExecuteNonQuery("DELETE FROM Template WHERE AttrID = @Attr", CommonShared.ConnectionType.Master, new SqlParameter("@Attr", (int)CommonShared.Attributes.StSeatMaterial));
                CommonBL.ClearCache();
            }
        }
    }
}
