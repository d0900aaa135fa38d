/*
 * Tests CommonShared's static look-ups by assigning its tables directly instead of loading them
 * from the database. Strings builds text rows keyed by StringID and LanguageID, and Units maps
 * unit ids to categories. Because dtStrings, dtunits and CurrentLanguage are shared static state,
 * each test sets everything it reads. The remaining tests check that the conversion library
 * receives the unit ids, that per-user settings can be written and removed by name, and that the
 * Encrypt_MD5/Decrypt_MD5 pair round-trips.
 */
using System;
using System.Data;
using Shared;
using UOMConversion;
using Xunit;

namespace Enterprise.Tests.Shared
{
    /// <summary>
    /// The look-ups of CommonShared as the program uses them: strings loaded by LoadAllStrings,
    /// units loaded by LoadAllunits, and the per-user settings.
    /// </summary>
    public class CommonSharedTests
    {
        private static DataTable Strings()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("StringID", typeof(int));
            dt.Columns.Add("LanguageID", typeof(int));
            dt.Columns.Add("String", typeof(string));
            // String 7500 has one row in language 1 with English text and one in language 2 with
            // French text, so lookups by language can be told apart.
            dt.Rows.Add(7500, 1, "Valid Pressure Span");
            dt.Rows.Add(7500, 2, "Plage de pression valide");
            // Unit labels live in the same table: GetUnits(8) is expected to return the text of
            // StringID 8.
            dt.Rows.Add(5, 1, "psia");
            dt.Rows.Add(8, 1, "bar(a)");
            return dt;
        }

        private static DataTable Units()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UnitId", typeof(int));
            dt.Columns.Add("Category", typeof(string));
            dt.Rows.Add(5, "Pressure");
            dt.Rows.Add(8, "Pressure");
            return dt;
        }

        [Fact]
        public void GetString_ReadsLoadedStrings_ByLanguage()
        {
            CommonShared.dtStrings = Strings();
            CommonShared.CurrentLanguage = 1;

            Assert.Equal("Valid Pressure Span", CommonShared.GetString(7500));
            // The two-argument overload takes the language id first, so passing 2 returns the
            // French row while CurrentLanguage stays 1.
            Assert.Equal("Plage de pression valide", CommonShared.GetString(2, 7500));
            // An id with no row gives an empty string rather than an exception.
            Assert.Equal(string.Empty, CommonShared.GetString(123456));
        }

        [Fact]
        public void GetString_FollowsReloadedTable()
        {
            CommonShared.dtStrings = Strings();
            CommonShared.CurrentLanguage = 1;
            Assert.Equal("psia", CommonShared.GetString(5));

            DataTable changed = Strings();
            // Row 2 is the psia row (StringID 5). Swapping in a whole new table shows that
            // GetString reads dtStrings at call time.
            changed.Rows[2]["String"] = "psi(a)";
            CommonShared.dtStrings = changed;
            Assert.Equal("psi(a)", CommonShared.GetString(5));
        }

        [Fact]
        public void Units_LabelAndIdLookUps()
        {
            CommonShared.dtStrings = Strings();
            CommonShared.dtunits = Units();
            CommonShared.CurrentLanguage = 1;

            Assert.Equal("bar(a)", CommonShared.GetUnits(8L));
            Assert.Equal(8, CommonShared.GetUnitsID("bar(a)"));
            // A label that is not found gives 0.
            Assert.Equal(0, CommonShared.GetUnitsID("furlong"));
        }

        [Fact]
        public void AssignUOMIDsTODll_GivesTheConversionLibraryTheUnitIds()
        {
            CommonShared.AssignUOMIDsTODll();

            // AssignUOMIDsTODll copies the enum values into the library's UOM_ fields. Converting
            // 1 bar to 14.5038 psi, to three decimals, shows the ids are wired through.
            Assert.Equal((long)CommonShared.PressureUnits.PSIA, UnitConversion.UOM_PSIA);
            Assert.Equal((long)CommonShared.UnitofMeasure.TEMPERATURE_Cel, UnitConversion.UOM_DEGC);
            Assert.Equal(14.5038, UnitConversion.ConvertPressureBar(1, UnitConversion.UOM_BARA, UnitConversion.UOM_PSIA), 3);
        }

        [Fact]
        public void Setting_WrittenReadBackAndDeleted()
        {
            // A GUID suffix makes the name new, so the first read sees the empty default and
            // settings left by other runs cannot interfere.
            string name = "TestSetting" + Guid.NewGuid().ToString("N");
            Assert.Equal(string.Empty, CommonShared.GetSetting(name));

            CommonShared.SetSetting(name, "/tmp/imports");
            Assert.Equal("/tmp/imports", CommonShared.GetSetting(name));

            CommonShared.DeleteSetting(name);
            Assert.Equal(string.Empty, CommonShared.GetSetting(name));
        }

        [Fact]
        public void Encrypt_MD5_RoundTrips()
        {
            // The same true flag goes to both calls. The stored form must differ from the input
            // and decrypt back to it.
            string stored = CommonShared.Encrypt_MD5("12", true);
            Assert.NotEqual("12", stored);
            Assert.Equal("12", CommonShared.Decrypt_MD5(stored, true));
        }
    }
}
