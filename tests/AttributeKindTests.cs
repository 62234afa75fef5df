/*
 * Checks two things on the shared test calculator. First, relations that are missing between
 * object kinds and the attributes or values their stored objects use are listed, and they
 * disappear once added. Second, redefining an attribute kind replaces its name but warns on
 * standard error only when the language-0 name changes. The helpers turn the two parallel id lists
 * the calculator fills into pairs, so membership can be asserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class AttributeKindTests
    {
        /// <summary>
        /// Ids of catalogue entries the test database is expected to hold: three object kinds, one
        /// attribute and two value kinds.
        /// </summary>
        private const int Wall = 10, Window = 11, Slab = 12, Material = 2, Area = 100, Volume = 101;

        [Fact]
        public void MissingRelationsOfStoredObjectsAreFoundAndAdded()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("P-REL"), "Relations", "");
            int variantId = calc.GetVariantOfProject(projectId, "A", 1);
            int storeyId = calc.CheckStoreyInDb(calc.CheckBuildingInDb(projectId, variantId, "Haus", "", 0), "EG");
            int wallId = calc.AddObject("W1", 1, 0, Wall, 0, "", "Wand 1", storeyId, 0);
            int slabId = calc.AddObject("D1", 1, 0, Slab, 0, "", "Decke 1", storeyId, 0);
            int windowId = calc.AddObject("F1", 1, 0, Window, 0, "", "Fenster 1", storeyId, 0);
            calc.AddObjectAttribute(wallId, Material, "Beton", 0);
            calc.AddObjectAttribute(slabId, Material, "Holz", 0);
            calc.AddObjectValue(windowId, Area, 1, 1.8);
            calc.AddObjectValue(windowId, Volume, 1, 0.2);
            calc.CommitObjectData();

            List<Tuple<int, int>> attributes = MissingAttributeRelations(calc);
            List<Tuple<int, int>> values = MissingValueRelations(calc);
            // The asserts need the wall-material and window-area relations to exist already and
            // the slab-material and window-volume ones not to, so each object type contributes one
            // known and one missing case.
            Assert.Contains(Tuple.Create(Slab, Material), attributes);
            Assert.DoesNotContain(Tuple.Create(Wall, Material), attributes);
            Assert.Contains(Tuple.Create(Window, Volume), values);
            Assert.DoesNotContain(Tuple.Create(Window, Area), values);

            calc.AddObjectAttributeRelation(Slab, Material);
            calc.AddObjectValueRelation(Window, Volume);

            Assert.DoesNotContain(Tuple.Create(Slab, Material), MissingAttributeRelations(calc));
            Assert.DoesNotContain(Tuple.Create(Window, Volume), MissingValueRelations(calc));
        }

        [Fact]
        public void AddAttributeKindWarnsOnlyWhenTheMasterNameChangesAndSavesAnyway()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int attributeId = 7130001;
            TextWriter standardError = Console.Error;
            StringWriter log = new StringWriter();
            // Standard error is captured to see the warning. The finally block restores it even
            // when an assert fails, so later output is not swallowed.
            Console.SetError(log);
            try
            {
                calc.AddAttributeKind(attributeId, "fire_resistance", "", 0, 0);
                calc.AddAttributeKind(attributeId, "fire_rating", "", 0, 0);
                Assert.Equal("fire_rating", calc.GetAttributeName(attributeId));

                // Overwriting the language-1 name also replaces it, but it is expected to write
                // nothing.
                calc.AddAttributeKind(attributeId, "Brandschutz", "", 0, 1);
                calc.AddAttributeKind(attributeId, "Feuerwiderstand", "", 0, 1);
                Assert.Equal("Feuerwiderstand", calc.GetAttributeName(attributeId));
            }
            finally
            {
                Console.SetError(standardError);
            }

            // Exactly one warning line is expected, from the language-0 rename; trimming drops the
            // line break.
            Assert.Equal("Warning: Tried to overwrite attribute kind 'fire_resistance' with 'fire_rating'!", log.ToString().Trim());
        }

        private static List<Tuple<int, int>> MissingAttributeRelations(AcDatabaseCalc calc)
        {
            List<int> kinds = new List<int>(), attributes = new List<int>();
            calc.GetMissingObjectAttributeRelations(ref kinds, ref attributes);
            return Pairs(kinds, attributes);
        }

        private static List<Tuple<int, int>> MissingValueRelations(AcDatabaseCalc calc)
        {
            List<int> kinds = new List<int>(), valueKinds = new List<int>();
            calc.GetMissingObjectValueRelations(ref kinds, ref valueKinds);
            return Pairs(kinds, valueKinds);
        }

        /// <summary>
        /// Zips two parallel lists filled by the calculator; their lengths must match or the pairs
        /// would be misaligned.
        /// </summary>
        private static List<Tuple<int, int>> Pairs(List<int> first, List<int> second)
        {
            Assert.Equal(first.Count, second.Count);
            List<Tuple<int, int>> pairs = new List<Tuple<int, int>>();
            for (int i = 0; i < first.Count; i++)
            {
                pairs.Add(Tuple.Create(first[i], second[i]));
            }
            return pairs;
        }
    }
}
