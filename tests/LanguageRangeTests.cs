/*
 * Checks the maintenance of substitution values and rules across language ranges. Each test
 * inserts rows directly into the RMI_CAD_SUBST_VALUE, RMI_CAD_SUBST_RULE, RMI_CAD_RULE and
 * RMI_CAD_RULE_PARAMETER tables with ExecuteCommand. It then runs one maintenance call
 * (PrepareDatabase, CorrectUserSubstitutions or CheckConsistency) and reads the result back with
 * Ints. The expected ranges are taken from LanguageModes, and the consistency check is observed
 * through the messages it writes to Console.Error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// Language-range preparation and consistency check of substitution values and rules. Each
    /// test writes its own rows (user range 300000+, user languages 100+) with ids no other test uses.
    /// </summary>
    public class LanguageRangeTests
    {
        /// <summary>
        /// Runs the query on the current database connection, binding parameters to the ?
        /// placeholders in order. It returns the ID column of every row in read order, so each
        /// query must alias its result column as ID.
        /// </summary>
        private static List<int> Ints(string sql, params object[] parameters)
        {
            List<int> result = new List<int>();
            DatabaseQuery query = DB.Get().DatabaseConnection.OpenQuery(sql, parameters);
            bool isNull;
            while (query.Read())
            {
                result.Add(query.FieldAsInteger("ID", out isNull));
            }
            return result;
        }

        private static List<int> ValueIds(string value)
        {
            // DISTINCT makes a value stored in several languages under one id count once; a single
            // id therefore means all its rows share that id.
            return Ints("SELECT DISTINCT VALUE_ID AS ID FROM RMI_CAD_SUBST_VALUE WHERE VALUE = ?", value);
        }

        [Fact]
        public void PrepareMovesUserValuesAndRulesKnownInMainOrSystemLanguagesToTheirRange()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // Kalksandstein is known in user language 100 and in language 1, Porenbeton in 100 and
            // 10, and KS-Stein and Gasbeton only in user languages 100 and 101. The test expects
            // Kalksandstein to move into the Main range, Porenbeton into the SystemRegion range,
            // and KS-Stein to keep id 399003.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_SUBST_VALUE (VALUE_ID, ATTRIBUTE_ID, VALUE, LANGUAGE_ID, LANGUAGE_STATE) VALUES "
                + "(399001, 2, 'Kalksandstein', 100, 0), (399001, 2, 'Kalksandstein', 1, 0), "
                + "(399002, 2, 'Porenbeton', 100, 0), (399002, 2, 'Porenbeton', 10, 0), "
                + "(399003, 2, 'KS-Stein', 100, 0), (399004, 2, 'Gasbeton', 101, 0)");
            // These substitution rules point at the values that move, so they must follow the new
            // ids, as the assertions on 399003 and 399004 check.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_SUBST_RULE (VALUE_ID, VALUE_SUBST_ID) VALUES (399003, 399001), (399004, 399002)");
            // Rule 399010 exists in user language 100 and in language 10, so it moves; rule 399011
            // exists only in 101 and keeps its id.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_RULE (RULE_ID, RULE_KIND, LANGUAGE_ID, LANGUAGE_STATE) VALUES "
                + "(399010, 2, 100, 0), (399010, 2, 10, 0), (399011, 2, 101, 0)");
            calc.ExecuteCommand("INSERT INTO RMI_CAD_RULE_PARAMETER (RULE_ID, PARAM_NO, PARAM_NAME, PARAM_VALUE, LANGUAGE_ID, LANGUAGE_STATE) VALUES "
                + "(399010, 1, 'subst_rule_id', '399001', 100, 0), (399010, 2, 'object_kind', 'wall', 100, 0), "
                + "(399010, 1, 'subst_rule_id', '399001', 10, 0), (399011, 1, 'subst_rule_id', '399002', 101, 0)");

            calc.PrepareDatabase();

            int main = Assert.Single(ValueIds("Kalksandstein"));
            Assert.InRange(main, LanguageModes.Main.StartId, LanguageModes.Main.LastId);
            int system = Assert.Single(ValueIds("Porenbeton"));
            Assert.InRange(system, LanguageModes.SystemRegion.StartId, LanguageModes.SystemRegion.LastId);
            Assert.Equal(new List<int> { 399003 }, ValueIds("KS-Stein"));
            Assert.Equal(new List<int> { main }, Ints("SELECT VALUE_SUBST_ID AS ID FROM RMI_CAD_SUBST_RULE WHERE VALUE_ID = 399003"));
            Assert.Equal(new List<int> { system }, Ints("SELECT VALUE_SUBST_ID AS ID FROM RMI_CAD_SUBST_RULE WHERE VALUE_ID = 399004"));

            // Since the rule's id has changed, it is found by its object_kind parameter. It must
            // land in SystemRegion, keep its language rows 10 and 100, and have both subst_rule_id
            // parameters rewritten to Kalksandstein's new id, which gives a count of 2. No rows
            // remain under 399010.
            int rule = Assert.Single(Ints("SELECT DISTINCT RULE_ID AS ID FROM RMI_CAD_RULE_PARAMETER WHERE PARAM_NAME = 'object_kind' AND PARAM_VALUE = 'wall' AND LANGUAGE_ID = 100"));
            Assert.InRange(rule, LanguageModes.SystemRegion.StartId, LanguageModes.SystemRegion.LastId);
            Assert.Equal(new List<int> { 10, 100 }, Ints("SELECT LANGUAGE_ID AS ID FROM RMI_CAD_RULE WHERE RULE_ID = ? ORDER BY LANGUAGE_ID", rule));
            Assert.Equal(new List<int> { 2 }, Ints("SELECT COUNT(*) AS ID FROM RMI_CAD_RULE_PARAMETER WHERE RULE_ID = ? AND PARAM_VALUE = ?", rule, main.ToString()));
            // The unmoved rule 399011 still has its parameter rewritten, now pointing to
            // Porenbeton's new id.
            Assert.Equal(new List<int> { 1 }, Ints("SELECT COUNT(*) AS ID FROM RMI_CAD_RULE_PARAMETER WHERE RULE_ID = 399011 AND PARAM_VALUE = ?", system.ToString()));
            Assert.Equal(new List<int> { 0 }, Ints("SELECT COUNT(*) AS ID FROM RMI_CAD_RULE WHERE RULE_ID = 399010"));
        }

        [Fact]
        public void UserValuesEqualToAnAncestorsAreReplacedByIt()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // Chain 399102 → 399101 → 399103 in user languages. After the call, 399101 is expected
            // to have LANGUAGE_STATE 1 and to appear in no rule. Its place is taken by id 3:
            // 399102 now points to 3, and 3 points to 399103.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_SUBST_VALUE (VALUE_ID, ATTRIBUTE_ID, VALUE, LANGUAGE_ID, LANGUAGE_STATE) VALUES "
                + "(399101, 2, 'Tonziegel', 100, 0), (399102, 2, 'Dachziegel rot', 100, 0), (399103, 2, 'Dachlatte', 102, 0)");
            calc.ExecuteCommand("INSERT INTO RMI_CAD_SUBST_RULE (VALUE_ID, VALUE_SUBST_ID) VALUES (399102, 399101), (399101, 399103)");

            calc.CorrectUserSubstitutions();

            Assert.Equal(new List<int> { 1 }, Ints("SELECT LANGUAGE_STATE AS ID FROM RMI_CAD_SUBST_VALUE WHERE VALUE_ID = 399101"));
            Assert.Equal(new List<int> { 0 }, Ints("SELECT LANGUAGE_STATE AS ID FROM RMI_CAD_SUBST_VALUE WHERE VALUE_ID = 399102"));
            Assert.Equal(new List<int> { 3 }, Ints("SELECT VALUE_SUBST_ID AS ID FROM RMI_CAD_SUBST_RULE WHERE VALUE_ID = 399102"));
            Assert.Equal(new List<int> { 399103 }, Ints("SELECT VALUE_SUBST_ID AS ID FROM RMI_CAD_SUBST_RULE WHERE VALUE_ID = 3"));
            Assert.Empty(Ints("SELECT VALUE_ID AS ID FROM RMI_CAD_SUBST_RULE WHERE VALUE_ID = 399101 OR VALUE_SUBST_ID = 399101"));
        }

        [Fact]
        public void ConsistencyCheckReportsDuplicateValuesAsErrorsAndTheirRulesAsWarnings()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // Naturstein is stored in language 10 (299901) and in language 1 (199901), and Granit
            // 199902 has a rule to 199901. The test expects an error only for 199901, a warning
            // for the rule, and a report only for the language chain 100, 10, 1, 0.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_SUBST_VALUE (VALUE_ID, ATTRIBUTE_ID, VALUE, LANGUAGE_ID, LANGUAGE_STATE) VALUES "
                + "(299901, 6, 'Naturstein', 10, 0), (199901, 6, 'Naturstein', 1, 0), (199902, 6, 'Granit', 1, 0)");
            calc.ExecuteCommand("INSERT INTO RMI_CAD_SUBST_RULE (VALUE_ID, VALUE_SUBST_ID) VALUES (199902, 199901)");
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                calc.CheckConsistency();
            }
            finally
            {
                Console.SetError(error);
            }

            // The captured log is split into lines, dropping empty ones, so each message can be
            // matched as a whole line. The full log is passed as the failure message of the header
            // check.
            string[] lines = log.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            int header = Array.IndexOf(lines, "ErrorMessage: Report/summary: consistency check for languages 100, 10, 1, 0");
            Assert.True(header >= 0, log.ToString());
            Assert.Contains("ErrorMessage: Report/summary: duplicate substitution value \"Naturstein\" (199901)", lines);
            Assert.Contains("WarningMessage: Report/summary: substitution rule with duplicate value (199902, 199901)", lines);
            Assert.DoesNotContain("duplicate substitution value \"Naturstein\" (299901)", log.ToString());
            Assert.DoesNotContain("consistency check for languages 102, 12, 1, 0", log.ToString());
        }
    }
}
