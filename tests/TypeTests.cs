/*
 * Checks against the shared test database how AcDatabaseCalc registers type names: one id per name
 * and object kind, an explicit id keeping its existing row, and long names being cut and trimmed.
 * Each test uses UniqueName, so its rows cannot match another test's.
 */
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class TypeTests
    {
        /// <summary>
        /// Object kind passed to the two-argument overloads; the calls without it give the same
        /// name a separate id.
        /// </summary>
        private const int Wall = 10;

        [Fact]
        public void GetTypeIdRegistersATypeOncePerObjectKind()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            string name = TestDatabase.UniqueName("Wall 30cm");

            int wallTypeId = calc.GetTypeId(name, Wall);
            int neutralTypeId = calc.GetTypeId(name);

            Assert.True(wallTypeId > 0);
            Assert.Equal(wallTypeId, calc.GetTypeId(name, Wall));
            Assert.Equal(wallTypeId, calc.AddType(name, Wall));
            Assert.NotEqual(wallTypeId, neutralTypeId);
            Assert.Equal(neutralTypeId, calc.AddType(name));
        }

        [Fact]
        public void AddTypeWithAnIdKeepsAnExistingRowOfThatIdAndKind()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            string name = TestDatabase.UniqueName("Slab 20cm");
            int typeId = 7120001;

            calc.AddType(typeId, name, Wall);
            // Same id and kind again: the first name stays, so the renamed name is not found under
            // this id.
            calc.AddType(typeId, name + " renamed", Wall);
            calc.AddType(typeId + 1, name);

            Assert.Equal(typeId, calc.GetTypeId(name, Wall));
            Assert.NotEqual(typeId, calc.GetTypeId(name + " renamed", Wall));
            Assert.Equal(typeId + 1, calc.GetTypeId(name));
        }

        [Fact]
        public void NamesAreCutToTheFieldLengthThenTrimmed()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            string stored = TestDatabase.UniqueName("Door").PadRight(254, 'x');
            // Two spaces plus 253 characters, then more: a cut at 255 to 257 characters followed
            // by trimming leaves exactly those 253.
            string longName = "  " + stored.Substring(0, 253) + "  tail beyond the field length";

            int typeId = calc.AddType(longName, Wall);

            Assert.Equal(typeId, calc.GetTypeId(stored.Substring(0, 253), Wall));
            // The lookup trims its argument too, so the padded name finds the same row.
            Assert.Equal(typeId, calc.GetTypeId(" " + stored.Substring(0, 253) + " ", Wall));
        }
    }
}
