/*
 * Checks documentation numbers per project and variant. A stored object keeps its numbers, an
 * unknown handle draws the next number of its object kind's counter when asked to, and a number
 * passed in raises that counter. One test goes through the preloaded dictionary, the other through
 * single lookups.
 */
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class DocuNumberCounterTests
    {
        private const int Wall = 10, Slab = 12;

        [Fact]
        public void DictionaryGivesStoredNumbersAndNewObjectsDrawTheCounter()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            int storeyId = NewStorey(calc, out projectId, out variantId);
            calc.AddObject("W7", 1, 0, Wall, 0, "", "Wand 7-9", storeyId, 0);

            calc.InitDocuNumberDictionary(projectId, variantId);
            // The true call gives 7 and the false one 9, the two numbers in the stored object's
            // text; the new handle draws 1.
            Assert.Equal(7, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "W7", true, 0));
            Assert.Equal(9, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "W7", false, 0));
            Assert.Equal(1, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "W-NEW", true, 0));
            calc.ClearDocuNumberDictionary();
        }

        [Fact]
        public void SingleLookupsKeepNumbersOfUnchangedKindsAndAKnownNumberRaisesTheCounter()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            int storeyId = NewStorey(calc, out projectId, out variantId);
            calc.AddObject("W3", 1, 0, Wall, 0, "", "Wand 3", storeyId, 0);

            Assert.Equal(3, calc.GetDocuNumber(projectId, variantId, 0, Wall, "W3", true, 0));
            Assert.Equal(3, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "W3", false, 0));
            // The same handle with another kind is not the stored object, so it draws the slab
            // counter's first number. Without the draw flag, an unknown handle gives 0.
            Assert.Equal(1, calc.GetDocuNumber(projectId, variantId, storeyId, Slab, "W3", true, 0));
            Assert.Equal(0, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "W-NEW", false, 0));
            Assert.Equal(1, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "W-NEW", true, 0));

            // A passed number is returned and raises the counter to the highest seen: 5, then 4
            // keeps 5, so the next wall draws 6. The slab counter, at 1, gives 2.
            Assert.Equal(5, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "", true, 5));
            Assert.Equal(4, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "", true, 4));
            Assert.Equal(6, calc.GetDocuNumber(projectId, variantId, storeyId, Wall, "W-NEXT", true, 0));
            Assert.Equal(2, calc.GetDocuNumber(projectId, variantId, storeyId, Slab, "D-NEXT", true, 0));
        }

        private static int NewStorey(AcDatabaseCalc calc, out int projectId, out int variantId)
        {
            projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("P-DOCU"), "Docu numbers", "");
            variantId = calc.GetVariantOfProject(projectId, "A", 1);
            return calc.CheckStoreyInDb(calc.CheckBuildingInDb(projectId, variantId, "Haus", "", 0), "EG");
        }
    }
}
