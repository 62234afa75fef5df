/*
 * Reads crafts and their options, each keyed by norm, craft, object kind and value kind, from the
 * shared test database. It covers deleted crafts and options and the merging of several crafts'
 * configurations into one set of lists.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class CraftTests
    {
        private const int Shell = 1, Finishing = 2, Demolition = 3;
        private const int Wall = 10, Window = 11, Slab = 12, Area = 100, Volume = 101;
        private const int Siad = (int)Norm.eNorm.SIAD;

        [Fact]
        public void CraftsAndAnOptionAreReadInTheUsersLanguageAndNorm()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            List<int> ids = new List<int>();
            List<string> names = new List<string>();
            double value = 0;

            calc.GetAllCrafts(ref ids, ref names);

            Assert.Equal("Rohbau", names[ids.IndexOf(Shell)]);
            Assert.Equal("Ausbau", names[ids.IndexOf(Finishing)]);
            // Demolition is a deleted craft, so it is left out of the list.
            Assert.DoesNotContain(Demolition, ids);
            Assert.True(calc.GetOption(Siad, Shell, Slab, Volume, ref value));
            Assert.Equal(0.5, value);
        }

        [Fact]
        public void ACraftDeletedInALanguageOfTheChainIsDeleted()
        {
            List<int> deleted = new List<int> { 99 };

            // The list starts with a stray entry, so ending with just Demolition shows the method
            // clears it before filling; the return is the count found.
            Assert.Equal(1, TestDatabase.Calc.GetDeletedCrafts(ref deleted));
            Assert.Equal(new List<int> { Demolition }, deleted);
        }

        [Fact]
        public void GetOptionIsFalseForAMissingOrDeletedOption()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            double value = -1;

            Assert.False(calc.GetOption(Siad, Shell, Window, Area, ref value));
            Assert.False(calc.GetOption(Siad, Finishing, Slab, Volume, ref value));
            Assert.False(calc.GetOption((int)Norm.eNorm.DIN, Shell, Wall, Area, ref value));
            // A false result leaves value as it was.
            Assert.Equal(-1, value);
        }

        [Fact]
        public void CraftConfigurationSkipsOnlyAPairAlreadyListed()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            List<int> kinds = new List<int>(), valueKinds = new List<int>();
            List<double> values = new List<double>();

            // Both calls append to the same lists. They return 4 and 2, yet the sorted result has
            // 5 entries, so one of Finishing's pairs was already listed from Shell and is not
            // added again.
            Assert.Equal(4, calc.GetCraftConfiguration(Siad, Shell, ref kinds, ref valueKinds, ref values));
            Assert.Equal(2, calc.GetCraftConfiguration(Siad, Finishing, ref kinds, ref valueKinds, ref values));

            List<Tuple<int, int, double>> options = new List<Tuple<int, int, double>>();
            for (int i = 0; i < kinds.Count; i++)
            {
                options.Add(Tuple.Create(kinds[i], valueKinds[i], values[i]));
            }
            // Tuples sort by kind, then value kind, then value, giving a fixed order to compare
            // against.
            options.Sort();
            Assert.Equal(new List<Tuple<int, int, double>>
            {
                Tuple.Create(Wall, Area, 1.0), Tuple.Create(Wall, Volume, 1.0), Tuple.Create(Window, Area, 1.0),
                Tuple.Create(Slab, Area, 1.0), Tuple.Create(Slab, Volume, 0.5)
            }, options);
        }
    }
}
