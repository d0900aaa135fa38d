/*
 * Checks that three numberings agree: the literal unit ids written in code, the UOM_ ids that
 * AssignUOMIDsTODll hands to UnitConversion, and the rows seeded in the reference database.
 * UnitIdTests needs no database and converts known quantities through literal ids. SeededIdTests
 * joins the SqlServer collection fixture and points CommonShared's static connection strings and
 * connections at it before loading strings and units the way start-up does. Its Seeded helper runs
 * a count query to confirm that enum values exist as seeded attribute values and products.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using UOMConversion;
using Xunit;

namespace Enterprise.Tests.Shared
{
    /// <summary>
    /// The unit ids that the code writes as numbers, the ids that AssignUOMIDsTODll hands to the
    /// conversion library and the seeded UnitOfMeasure and String rows are one numbering.
    /// </summary>
    public class UnitIdTests
    {
        [Fact]
        public void LiteralUnitIds_ConvertAsTheCodeReadsThem()
        {
            CommonShared.AssignUOMIDsTODll();

            // 4 psig, 5 psia, 8 bar(a), 10 kPa(a), 12 MPa(a), 170 Pa(a)
            Assert.Equal(120 + 14.696, UnitConversion.ConvertPressure(120, 4, 5), 2);
            // Bar converts by powers of ten: 1 bar is 0.1 MPa, 100 kPa and 100000 Pa, each
            // compared to a precision suited to its size. The line above adds 14.696 psi when
            // going from gauge to absolute.
            Assert.Equal(0.1, UnitConversion.ConvertPressure(1, 8, 12), 9);
            Assert.Equal(100.0, UnitConversion.ConvertPressure(1, 8, 10), 6);
            Assert.Equal(100000.0, UnitConversion.ConvertPressure(1, 8, 170), 3);
            // 14 degF, 15 degC, 16 K, 17 degR
            Assert.Equal(0.0, UnitConversion.ConvertTemperature(273.15, 16, 15), 6);
            // These are the freezing point on each scale: 273.15 K is 0 °C and 491.67 °R is 32 °F.
            Assert.Equal(32.0, UnitConversion.ConvertTemperature(491.67, 17, 14), 6);
            // 43 m2, 192 in2; 190 lb/ft3, 191 kg/m3; 4016 percent, 4040 degree
            Assert.Equal(1550.0, UnitConversion.ConvertArea(1, 43, 192), 0);
            // 1000 kg/m3 is about 62.43 lb/ft3. The area check above expects 1 m2 to be 1550 in2
            // to whole units.
            Assert.Equal(62.43, UnitConversion.convertDensity(1000, 191, 190), 1);
            // For an input of 100 percent, the expected 90 equals the last argument.
            Assert.Equal(90.0, UnitConversion.ConvertEstTravel(100, 4016, 4040, 90), 9);
            // UnitCategoryType's Bara and DegC must carry the same numbers as the matching UOM_
            // fields.
            Assert.Equal(UnitConversion.UOM_BARA, (long)UnitConversion.UnitCategoryType.Bara);
            Assert.Equal(UnitConversion.UOM_DEGC, (long)UnitConversion.UnitCategoryType.DegC);
        }
    }

    /// <summary>
    /// The seeded units, loaded as the splash screen loads them, and the seeded value and product
    /// ids that the enums stand for.
    /// </summary>
    [Collection("SqlServer")]
    public class SeededIdTests
    {
        private readonly SqlServerFixture _server;

        public SeededIdTests(SqlServerFixture server)
        {
            _server = server;
            // These fields are static, so every later reader in the process sees the fixture's
            // databases. Both connection objects exist before SQLFunctions.OpenConnection runs.
            CommonShared.ConnectionString = server.ReferenceConnectionString;
            CommonShared.UserConnectionString = server.UserConnectionString;
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            SQLFunctions.OpenConnection();
        }

        [Fact]
        public void SeededUnits_AreTheIdsOfTheConversionLibrary_WithTheirLabels()
        {
            // AssignUOMIDsTODll runs first so that the UOM_ fields read below hold the assigned
            // ids. The two loaders fill dtStrings and dtunits from the reference database.
            CommonShared.AssignUOMIDsTODll();
            CommonDL.LoadAllStrings();
            CommonDL.LoadAllunits();
            CommonShared.CurrentLanguage = 1;

            Assert.True(CommonShared.dtunits.Rows.Count > 0);
            foreach (DataRow row in CommonShared.dtunits.Rows)
            {
                long unitId = Convert.ToInt64(row["UnitId"]);
                // The field name is UOM_ followed by the row's Unit text, matched without regard
                // to case. Units with no such field skip the id check, but every row still has its
                // label compared with TempUnitDesc.
                FieldInfo field = typeof(UnitConversion).GetField("UOM_" + Convert.ToString(row["Unit"]),
                    BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                if (field != null)
                {
                    Assert.Equal(unitId, (long)field.GetValue(null));
                }
                Assert.Equal(Convert.ToString(row["TempUnitDesc"]), CommonShared.GetUnits(unitId));
            }
        }

        [Fact]
        public void ValueAndProductEnums_AreSeededIds()
        {
            // A count of 2 means both enum values are seeded under that attribute id.
            Assert.Equal(2, Seeded("SELECT COUNT(*) FROM AttributeValues WHERE AttributeID = @a AND ValueID IN (@v1, @v2)",
                (int)CommonShared.Attributes.TrimCharacteristic, (int)CommonShared.TrimCharacteristic.EqualPercentage, (int)CommonShared.TrimCharacteristic.Linear));
            Assert.Equal(2, Seeded("SELECT COUNT(*) FROM AttributeValues WHERE AttributeID = @a AND ValueID IN (@v1, @v2)",
                (int)CommonShared.Attributes.ATActuator_FailSafeMode, (int)CommonShared.FailSafeMode.FAIL_CLOSE, (int)CommonShared.FailSafeMode.FAIL_OPEN));
            // For products, the first parameter is ProductLevel 2 rather than an attribute id.
            Assert.Equal(2, Seeded("SELECT COUNT(*) FROM Product WHERE ProductLevel = @a AND ProductID IN (@v1, @v2)",
                2, (int)CommonShared.ProductType.BODY, (int)CommonShared.ProductType.ACTUATOR));
            // Each pair of enum names must carry equal values.
            Assert.Equal((int)CommonShared.ProductType.Valve, (int)CommonShared.ProductType.CONTROL_VALVE);
            Assert.Equal((int)CommonShared.ProductType.Actuator, (int)CommonShared.ProductType.ACT);
        }

        private int Seeded(string sql, int a, int v1, int v2)
        {
            // Opens its own connection, so this query does not depend on the static CommonShared
            // connections.
            using (SqlConnection connection = new SqlConnection(_server.ReferenceConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@a", a);
                command.Parameters.AddWithValue("@v1", v1);
                command.Parameters.AddWithValue("@v2", v2);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }
    }
}
