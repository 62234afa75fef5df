/*
 * Checks database properties kept as NAME and VALUE rows of RMI_CAD_DB_PROPERTY. Setters and
 * getters round-trip, a property is deleted with its row, deleting an absent name does not disturb
 * later writes, and setting a name stored twice leaves one row.
 */
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class DbPropertyTests
    {
        [Fact]
        public void FlagsAndPropertiesRoundTrip()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            bool updateRelations;

            calc.SetDbUpdateRelations(true);
            // The return tells whether the flag was read; the out argument holds its value.
            Assert.True(calc.GetDbUpdateRelations(out updateRelations));
            Assert.True(updateRelations);
            calc.SetDbUpdateRelations(false);
            calc.GetDbUpdateRelations(out updateRelations);
            Assert.False(updateRelations);

            calc.SetDbPreviewVersion(7);
            Assert.Equal(7, calc.GetDbPreviewVersion());
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_DB_PROPERTY WHERE NAME = 'PREVIEW_VERSION' AND VALUE = 7"));

            DB.Get().DeleteDbProperty("PREVIEW_VERSION");
            Assert.False(DB.Get().HasDbProperty("PREVIEW_VERSION"));
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_DB_PROPERTY WHERE NAME = 'PREVIEW_VERSION'"));
        }

        [Fact]
        public void DeletingAMissingPropertyKeepsLaterWrites()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;

            DB.Get().DeleteDbProperty("NO_SUCH_NAME");
            calc.SetDbPreviewVersion(12);

            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_DB_PROPERTY WHERE NAME = ? AND VALUE = ?", "PREVIEW_VERSION", 12));
        }

        [Fact]
        public void SettingADuplicatedNameLeavesOneRow()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // Two rows share the name TWICE, inserted directly rather than through the property
            // methods.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_DB_PROPERTY (ID, NAME, VALUE) VALUES (90, 'TWICE', 1), (91, 'TWICE', 2)");

            DB.Get().SetDbProperty("TWICE", 3);

            double value;
            Assert.True(DB.Get().GetDbProperty("TWICE", out value));
            Assert.Equal(3, value);
            // One row holds the new value and no other row of that name is left, so the setter
            // neither updated both rows nor left one behind.
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_DB_PROPERTY WHERE NAME = 'TWICE' AND VALUE = 3"));
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_DB_PROPERTY WHERE NAME = 'TWICE'"));
        }
    }
}
