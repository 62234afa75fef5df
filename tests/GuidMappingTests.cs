/*
 * Exercises the two GUID tables of the calculation database. The first is the IFC mapping between
 * an IFC GUID and a CAD id, kept per project and variant and readable in both directions. The
 * second is the plain GUID mapping, keyed by project, variant and a number. Each test writes into
 * a new project and variant from NewVariant, and the IFC rows are also read as a whole through
 * ReadIfcGuids.
 */
using System.Collections;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// IFC GUID to CAD id mapping and GUID per project, variant and mask.
    /// </summary>
    public class GuidMappingTests
    {
        private static void NewVariant(out int projectId, out int variantId)
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("GUID"), "IFC-Austausch", "");
            variantId = calc.GetVariantOfProject(projectId, "Variante A", 1);
        }

        [Fact]
        public void IfcMappingIsCreatedOnceAndFoundBothWays()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            string cadId = null;

            // SetOrGetCadIfcMapping returns, through cadId, the CAD id stored for the GUID. The
            // second call with W2 and the same GUID still gets W1, so an existing mapping is kept
            // and not overwritten.
            calc.SetOrGetCadIfcMapping(projectId, variantId, "W1", "2O2Fr$t4X7Zf8NOew3FL9r", ref cadId);
            Assert.Equal("W1", cadId);
            calc.SetOrGetCadIfcMapping(projectId, variantId, "W2", "2O2Fr$t4X7Zf8NOew3FL9r", ref cadId);
            Assert.Equal("W1", cadId);

            string found = null;
            Assert.True(calc.GetCadIdFromIfcGuidMapping(projectId, variantId, "2O2Fr$t4X7Zf8NOew3FL9r", ref found));
            Assert.Equal("W1", found);
            Assert.True(calc.GetGuidFromIfcGuidMapping(projectId, variantId, "W1", ref found));
            Assert.Equal("2O2Fr$t4X7Zf8NOew3FL9r", found);
            // ReadIfcGuids returns a Hashtable from GUID to CAD id. Having a single entry shows
            // that the second call added no row.
            Hashtable guids = calc.ReadIfcGuids(projectId, variantId);
            Assert.Single(guids);
            Assert.Equal("W1", guids["2O2Fr$t4X7Zf8NOew3FL9r"]);
        }

        [Fact]
        public void IfcMappingBelongsToItsVariant()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            int otherVariantId = calc.GetVariantOfProject(projectId, "Variante B", 1);
            string cadId = null;

            calc.SetOrGetCadIfcMapping(projectId, variantId, "D1", "3cUkl32yn9qRSPvBJVyWYp", ref cadId);
            // The same GUID in another variant is a separate mapping, so this call stores D7 and
            // returns it instead of D1.
            calc.SetOrGetCadIfcMapping(projectId, otherVariantId, "D7", "3cUkl32yn9qRSPvBJVyWYp", ref cadId);

            Assert.Equal("D7", cadId);
            // D1 is mapped only in the first variant, so looking it up in the other variant fails.
            Assert.False(calc.GetGuidFromIfcGuidMapping(projectId, otherVariantId, "D1", ref cadId));
            // Project 0 with variant 0 yields an empty table instead of an error.
            Assert.Empty(calc.ReadIfcGuids(0, 0));
        }

        [Fact]
        public void GuidMappingIsInsertedThenUpdated()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            string guid = null;

            // Before the first set there is no row, and the lookup returns false.
            Assert.False(calc.GetGuidMapping(projectId, variantId, 1, ref guid));
            calc.SetGuidMapping(projectId, variantId, 1, "0K7w4Xkz1DQ8dLBNaE8xYt");
            calc.SetGuidMapping(projectId, variantId, 2, "1hqIFTRjfV6AWq_bMtnZwI");
            // Setting number 1 again updates its GUID; the row for number 2 is left as it was.
            calc.SetGuidMapping(projectId, variantId, 1, "2ZyDPd6Wz9JhqO0WVZw3pF");

            Assert.True(calc.GetGuidMapping(projectId, variantId, 1, ref guid));
            Assert.Equal("2ZyDPd6Wz9JhqO0WVZw3pF", guid);
            Assert.True(calc.GetGuidMapping(projectId, variantId, 2, ref guid));
            Assert.Equal("1hqIFTRjfV6AWq_bMtnZwI", guid);
        }
    }
}
