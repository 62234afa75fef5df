/*
 * Checks how catalogue names are picked: object kind, value kind and attribute names in the user's
 * language, and an empty name for an unknown id. It also checks the order of precedence when
 * several norms and languages name one attribute, and that attribute values are listed by
 * translated name but looked up by their neutral name.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class CatalogueNameTests
    {
        private const int Wall = 10, Slab = 12, Material = 2, Area = 100;

        [Fact]
        public void CatalogueNamesComeInTheUsersLanguage()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;

            Assert.Equal("Wand", calc.GetObjectKindName(Wall));
            Assert.Equal("Fläche", calc.GetValueKindName(Area));
            Assert.Equal("material", calc.GetAttributeName(Material));
            Assert.Equal("", calc.GetObjectKindName(7140001));
        }

        [Fact]
        public void TheFirstNameAlongNormThenLanguageWins()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int attributeId = 7140002, normAttributeId = 7140003;
            calc.AddAttributeKind(attributeId, "sound_insulation", "", 0, 0);
            calc.AddAttributeKind(attributeId, "Schallschutz", "", 0, 1);
            // With names in languages 0, 1 and 100, the language-100 one is returned. For the
            // second id, a norm-specific name beats a language match, so norm is checked before
            // language.
            calc.AddAttributeKind(attributeId, "Lärmschutz", "", 0, 100);
            calc.AddAttributeKind(normAttributeId, "Brandabschnitt", "", 0, 100);
            calc.AddAttributeKind(normAttributeId, "fire_compartment", "", (int)Norm.eNorm.SIAD, 0);

            Assert.Equal("Lärmschutz", calc.GetAttributeName(attributeId));
            Assert.Equal("fire_compartment", calc.GetAttributeName(normAttributeId));
        }

        [Fact]
        public void AttributeValuesComeInLanguageOrderAndAreFoundByTheirNeutralName()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            List<string> names = new List<string>();
            List<int> ids = new List<int>();

            Assert.Equal(2, calc.GetAttributeValues(Wall, Material, ref names, ref ids));

            Assert.Equal(new List<string> { "Backstein", "Beton" }, names);
            Assert.Equal(new List<int> { 3, 2 }, ids);
            Assert.Equal(3, calc.GetAttributeValueId(Wall, Material, "brick"));
            // A lookup by the translated name, or for an object kind the value is not listed for,
            // gives 0.
            Assert.Equal(0, calc.GetAttributeValueId(Wall, Material, "Backstein"));
            Assert.Equal(0, calc.GetAttributeValueId(Slab, Material, "brick"));
        }
    }
}
