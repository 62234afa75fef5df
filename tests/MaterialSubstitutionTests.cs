/*
 * Tests the substitution of unknown material values on roof objects. A test writes objects with
 * material attributes and registers unknown values per project and variant with
 * AddUnknownSubstitutionValue. It then calls RefreshUnknownMaterialData, which rewrites the
 * objects' attributes according to the seeded substitutions and returns the CAD keys it changed;
 * Attribute reads the results back. Further tests cover deleting entries from the unknown-value
 * list and looking up translations along the language chain.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// Material substitution. The seed replaces "Backstein" (1) by "Mauerwerk Backstein" (1),
    /// "Backsteinmauerwerk" (10), and "Biberschwanz" (10) by "Tonziegel" (1); roofs (kind 14) carry
    /// the material attributes.
    /// </summary>
    public class MaterialSubstitutionTests
    {
        private const int Roof = 14;

        /// <summary>
        /// Creates or gets the named variant of the project, then a building "Haus" and a storey
        /// "DG" in it. It returns the storey id and passes the variant id out; two calls with
        /// different names give two variants of one project.
        /// </summary>
        private static int NewStorey(int projectId, string variant, out int variantId)
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            variantId = calc.GetVariantOfProject(projectId, variant, 1);
            int buildingId = calc.CheckBuildingInDb(projectId, variantId, "Haus", "", 0);
            return calc.CheckStoreyInDb(buildingId, "DG");
        }

        /// <summary>
        /// Reads one attribute of an object by its CAD key. The value is null if the call sets
        /// nothing.
        /// </summary>
        private static string Attribute(int projectId, int variantId, string cadDbKey, int attributeId)
        {
            string value = null;
            TestDatabase.Calc.GetObjectAttribute(projectId, variantId, cadDbKey, attributeId, false, ref value);
            return value;
        }

        [Fact]
        public void RefreshReplacesUnknownMaterialsOfTheVariantsObjects()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            DatabaseManagerCad db = DB.Get();
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("SUBST"), "Dachausbau", "");
            int variantId;
            int storeyId = NewStorey(projectId, "Variante A", out variantId);
            int roof = calc.AddObject("R1", 1, 0, Roof, 0, null, "Dach 1", storeyId, 0);
            // The material becomes Tonziegel. In the semicolon-separated cover list each part is
            // replaced on its own: Biberschwanz becomes Tonziegel, Lattung stays, and Backstein
            // becomes Backsteinmauerwerk. MaterialInfo "Holz" and R2's "Beton" stay, so only R1 is
            // reported.
            calc.AddObjectAttribute(roof, db.AttributeIdMaterial, "Biberschwanz", 0);
            calc.AddObjectAttribute(roof, db.AttributeIdCoverMaterialInfo, "Biberschwanz; Lattung; Backstein", 0);
            calc.AddObjectAttribute(roof, db.AttributeIdMaterialInfo, "Holz", 0);
            int other = calc.AddObject("R2", 1, 0, Roof, 0, null, "Dach 2", storeyId, 0);
            calc.AddObjectAttribute(other, db.AttributeIdMaterial, "Beton", 0);
            calc.CommitObjectData();
            calc.AddUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterial, "Biberschwanz");
            calc.AddUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterial, "Backstein");
            // The list starts with "old", and the assertion expects exactly { "R1" }, so the
            // refresh replaces the list contents instead of appending.
            List<string> changed = new List<string> { "old" };

            calc.RefreshUnknownMaterialData(projectId, variantId, ref changed);

            Assert.Equal(new List<string> { "R1" }, changed);
            Assert.Equal("Tonziegel", Attribute(projectId, variantId, "R1", db.AttributeIdMaterial));
            Assert.Equal("Tonziegel; Lattung; Backsteinmauerwerk", Attribute(projectId, variantId, "R1", db.AttributeIdCoverMaterialInfo));
            Assert.Equal("Holz", Attribute(projectId, variantId, "R1", db.AttributeIdMaterialInfo));
            Assert.Equal("Beton", Attribute(projectId, variantId, "R2", db.AttributeIdMaterial));
        }

        [Fact]
        public void RefreshKeepsOtherVariantsAndValueListAttributes()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            DatabaseManagerCad db = DB.Get();
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("SUBST"), "Dachausbau", "");
            int variantA, variantB;
            int storeyA = NewStorey(projectId, "Variante A", out variantA);
            int storeyB = NewStorey(projectId, "Variante B", out variantB);
            int listed = calc.AddObject("R1", 1, 0, Roof, 0, null, "Dach 1", storeyA, 0);
            // The last argument 1 marks a value-list attribute, and the test expects it to be left
            // unchanged. Only R2 changes, even though its Backstein is stored under the material
            // group rather than the attribute the unknown value was registered for.
            calc.AddObjectAttribute(listed, db.AttributeIdMaterial, "Backstein", 1);
            int free = calc.AddObject("R2", 1, 0, Roof, 0, null, "Dach 2", storeyA, 0);
            calc.AddObjectAttribute(free, db.AttributeIdMaterialGroup, "Backstein", 0);
            int inB = calc.AddObject("R3", 1, 0, Roof, 0, null, "Dach 3", storeyB, 0);
            calc.AddObjectAttribute(inB, db.AttributeIdMaterial, "Backstein", 0);
            calc.CommitObjectData();
            calc.AddUnknownSubstitutionValue(projectId, variantA, db.AttributeIdMaterial, "Backstein");
            // Variant B registers only "Lehm" as unknown, so refreshing B leaves R3's Backstein
            // alone and reports nothing.
            calc.AddUnknownSubstitutionValue(projectId, variantB, db.AttributeIdMaterial, "Lehm");
            List<string> changed = new List<string>();

            calc.RefreshUnknownMaterialData(projectId, variantA, ref changed);
            Assert.Equal(new List<string> { "R2" }, changed);
            Assert.Equal("Backsteinmauerwerk", Attribute(projectId, variantA, "R2", db.AttributeIdMaterialGroup));
            // The same list is passed again and comes back empty, which shows it is cleared on
            // every call.
            calc.RefreshUnknownMaterialData(projectId, variantB, ref changed);
            Assert.Empty(changed);
            Assert.Equal("Backstein", Attribute(projectId, variantB, "R3", db.AttributeIdMaterial));
        }

        [Fact]
        public void UnknownValuesAreDeletedOneByOnePerAttributeOrAll()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            DatabaseManagerCad db = DB.Get();
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("SUBST"), "Dachausbau", "");
            int variantId = calc.GetVariantOfProject(projectId, "Variante A", 1);
            // One collection is reused, and each SelectValues reloads it for the project and
            // variant.
            DataCollectionCadSubstUnknown unknown = db.NewDataCollectionCadSubstUnknown();
            calc.AddUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterial, "Lehm");
            // Lehm is added twice, yet four adds give a count of 3, so a duplicate value for the
            // same attribute is stored once.
            calc.AddUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterial, "Lehm");
            calc.AddUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterial, "Schilf");
            calc.AddUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterialGroup, "Naturbaustoffe");
            unknown.SelectValues(projectId, variantId);
            Assert.Equal(3, unknown.Count);

            // One call removes a single value; the other removes every value of the material
            // group, which leaves only Schilf.
            calc.DeleteUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterial, "Lehm");
            calc.DeleteUnknownSubstitutionValues(projectId, variantId, db.AttributeIdMaterialGroup);
            unknown.SelectValues(projectId, variantId);
            Assert.Equal(1, unknown.Count);
            Assert.Equal("Schilf", unknown[0].Value.Value);

            calc.AddUnknownSubstitutionValue(projectId, variantId, db.AttributeIdMaterialGroup, "Naturbaustoffe");
            // Passing AttributeIdNone removes the entries of all attributes, so nothing remains.
            calc.DeleteUnknownSubstitutionValues(projectId, variantId, db.AttributeIdNone);
            unknown.SelectValues(projectId, variantId);
            Assert.Equal(0, unknown.Count);
        }

        [Fact]
        public void TranslationIsTheFirstActiveOneAlongTheLanguageChain()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // Value 199501 has "timber" in language 0, "Holz" in language 1, and "Holz (alt)" in
            // language 10 with LANGUAGE_STATE 1. The test expects "timber" to translate to "Holz",
            // skipping the language-10 row whose state is 1.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_SUBST_VALUE (VALUE_ID, ATTRIBUTE_ID, VALUE, LANGUAGE_ID, LANGUAGE_STATE) VALUES "
                + "(199501, 2, 'timber', 0, 0), (199501, 2, 'Holz', 1, 0), (199501, 2, 'Holz (alt)', 10, 1)");
            string translation = null;

            Assert.True(calc.GetTranslationOfSubstValue("brick masonry", ref translation));
            Assert.Equal("Backsteinmauerwerk", translation);
            Assert.True(calc.GetTranslationOfSubstValue("concrete", ref translation));
            Assert.Equal("Beton", translation);
            Assert.True(calc.GetTranslationOfSubstValue("timber", ref translation));
            Assert.Equal("Holz", translation);
            // The test expects no translation for "Beton".
            Assert.False(calc.GetTranslationOfSubstValue("Beton", ref translation));
        }
    }
}
