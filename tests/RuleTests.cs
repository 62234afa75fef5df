/*
 * Checks GetRules on the shared test database. It returns one rule's parameters as entries in two
 * parallel lists, names and values.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// Rules lookup: each rule comes from the first language of the chain (de-CH: 100, 10, 1, 0)
    /// that defines it, with that language's parameters.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void RulesOfAKindComeFromTheFirstLanguageThatDefinesThem()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            List<string> names = new List<string>(), values = new List<string>();

            // Kind 1 yields two rules of two parameters each, and values[i] always belongs to
            // names[i], e.g. "3" to the first "subst_rule_id".
            calc.GetRules(1, ref names, ref values);

            Assert.Equal(new List<string> { "subst_rule_id", "object_kind", "subst_rule_id", "object_kind" }, names);
            Assert.Equal(new List<string> { "3", "roof", "2", "wall" }, values);
        }

        [Fact]
        public void ParametersOfManyRulesAreReadInPages()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // Inserts 1005 rules of kind 7 with ids 190001 to 191005, using generate_series. This
            // gives enough rows that GetRules has to read their parameters in several pages.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_RULE (RULE_ID, RULE_KIND, LANGUAGE_ID, LANGUAGE_STATE) "
                + "SELECT 190000 + n, 7, 1, 0 FROM generate_series(1, 1005) AS n");
            // One parameter per rule, with the values "EG1" to "EG1005".
            calc.ExecuteCommand("INSERT INTO RMI_CAD_RULE_PARAMETER (RULE_ID, PARAM_NO, PARAM_NAME, PARAM_VALUE, LANGUAGE_ID, LANGUAGE_STATE) "
                + "SELECT 190000 + n, 1, 'storey', 'EG' || n, 1, 0 FROM generate_series(1, 1005) AS n");
            List<string> names = new List<string>(), values = new List<string>();

            calc.GetRules(7, ref names, ref values);

            // 1005 values, all distinct and including the last one, show that no page was read
            // twice or dropped, up to the final row.
            Assert.Equal(1005, values.Count);
            Assert.Equal(1005, new HashSet<string>(values).Count);
            Assert.Contains("EG1005", values);
        }
    }
}
