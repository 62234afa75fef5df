/*
 * Tests per-variant surrogate counters kept by AcDatabaseCalc under a name, here "Wall". Each
 * GetSurrogateId call with true returns the next number. SetSurrogateId can move the counter
 * forward but not back, and deleting a variant's counters restarts only that variant's counters at
 * 1.
 */
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class SurrogateTests
    {
        [Fact]
        public void SurrogateIdsCountOnAreOnlyRaisedAndAreDeletedPerVariant()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("P-SUR"), "Surrogates", "");
            int variantId = calc.GetVariantOfProject(projectId, "A", 1);

            // A new counter starts at 1 and rises by one per call.
            Assert.Equal(1, calc.GetSurrogateId(projectId, variantId, "Wall", true));
            Assert.Equal(2, calc.GetSurrogateId(projectId, variantId, "Wall", true));
            calc.SetSurrogateId(projectId, variantId, "Wall", 500);
            // After SetSurrogateId(500), the next id is 501.
            Assert.Equal(501, calc.GetSurrogateId(projectId, variantId, "Wall", true));
            calc.SetSurrogateId(projectId, variantId, "Wall", 100);
            // Setting 100 below the current value does not take the counter back; the expected
            // next id is 503, not 101.
            Assert.Equal(503, calc.GetSurrogateId(projectId, variantId, "Wall", true));

            calc.DeleteAllSurrogateIds(projectId, variantId);
            // After DeleteAllSurrogateIds, the counter starts again at 1.
            Assert.Equal(1, calc.GetSurrogateId(projectId, variantId, "Wall", true));
        }

        [Fact]
        public void EachVariantKeepsItsOwnSurrogateIds()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("P-SUR"), "Surrogates", "");
            int variantA = calc.GetVariantOfProject(projectId, "A", 1);
            int variantB = calc.GetVariantOfProject(projectId, "B", 1);

            Assert.Equal(1, calc.GetSurrogateId(projectId, variantA, "Wall", true));
            Assert.Equal(1, calc.GetSurrogateId(projectId, variantB, "Wall", true));
            calc.SetSurrogateId(projectId, variantA, "Wall", 500);
            // Setting variant A to 500 leaves variant B counting on from its own value, 1 to 2.
            Assert.Equal(2, calc.GetSurrogateId(projectId, variantB, "Wall", true));

            calc.DeleteAllSurrogateIds(projectId, variantA);
            // Deleting variant A's counters leaves variant B's counter at 3, while variant A
            // restarts at 1.
            Assert.Equal(3, calc.GetSurrogateId(projectId, variantB, "Wall", true));
            Assert.Equal(1, calc.GetSurrogateId(projectId, variantA, "Wall", true));
        }
    }
}
