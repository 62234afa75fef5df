/*
 * Runs the room-use and room-code lookups of AcDatabaseCalc against the shared test database. Each
 * test takes TestDatabase.Calc, passes a ref variable or ref lists, and compares what the call
 * wrote into them with the rows the test data holds.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// Room use and room codes of the active norm (SIA, 3) and the neutral norm (0): the active
    /// norm's row of a code wins, hidden rows (state 1) are left out, texts are translated.
    /// </summary>
    public class RoomUseTests
    {
        [Fact]
        public void RoomUsesOfTheNormList()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            List<string> texts = new List<string>();

            // The list comes back filled in the order shown, and Assert.Equal on two lists
            // compares order as well as content.
            calc.GetRoomUse(ref texts);

            Assert.Equal(new List<string> { "Wohnen", "Büro", "Verkehrsfläche" }, texts);
        }

        [Fact]
        public void RoomUseOfACode()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            string use = null;

            calc.GetRoomUse("1", ref use);
            Assert.Equal("Wohnen", use);
            calc.GetRoomUse("4", ref use);
            Assert.Equal("Verkehrsfläche", use);
            // The variable still holds "Verkehrsfläche" from the call before, so expecting ""
            // proves a code without a visible use overwrites the ref value instead of leaving it.
            calc.GetRoomUse("3", ref use);
            Assert.Equal("", use);
        }

        [Fact]
        public void RoomCodeOfATypeAndCode()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            string text = null;

            calc.GetRoomCode(1, "1", ref text);
            Assert.Equal("Wohnen und Aufenthalt", text);
            // Both calls expect "" right after a successful lookup, so the text is reset whenever
            // the type and code give no visible row.
            calc.GetRoomCode(2, "1.3", ref text);
            Assert.Equal("", text);
            calc.GetRoomCode(1, "1.1", ref text);
            Assert.Equal("", text);
        }

        [Fact]
        public void ChildCodesOfAParent()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            List<string> codes = new List<string>(), texts = new List<string>();

            calc.GetRoomCode(2, "1", ref codes, ref texts);

            // "1.3" is missing between "1.2" and "1.4", which agrees with the empty text
            // GetRoomCode gives for it above.
            Assert.Equal(new List<string> { "1.1", "1.2", "1.4" }, codes);
            Assert.Equal(new List<string> { "Wohnräume", "Gemeinschaftsräume", "Warteräume" }, texts);
        }
    }
}
