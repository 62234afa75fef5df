/*
 * Exercises database start-up against the test database. It covers the state of the manager
 * returned by DB.Get(): availability, language, language list, norm, and the rows in the last-id
 * table. It also covers the status check for a missing schema, an incompatible major version and a
 * renamed database function, and the language list chosen for an unknown language code. The rename
 * test changes the shared schema and restores it in a finally block, so the final status check and
 * later tests see the original function name.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;
using Xunit;

namespace arDotNet.Tests
{
    public class InitTests
    {
        [Fact]
        public void InitConnectsWithLanguageNormAndKeyRanges()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            DatabaseManagerCad db = DB.Get();

            Assert.True(db.DatabaseStatus.Available);
            Assert.Equal(Languages.de.CH.Id, db.LanguageInfo.Id);
            // The language list is compared by id and in order, so the expected ids must match the
            // order in which the manager builds the list.
            Assert.Equal(new List<int> { 100, 10, 1, 0 }, db.LanguageInfoList.ConvertAll(l => l.Id));
            Assert.Equal((int)Norm.eNorm.SIAD, db.Norm.Id);

            HashSet<string> tables = new HashSet<string>();
            for (int i = 0; i < db.TableCount(); i++)
                tables.Add(db.Table(i).TableName);
            // Dropping the last-id table's own name makes the expected count cover only the other
            // tables, and the HashSet counts a repeated table name once. With 12 remaining tables,
            // for example, the query must return 48 rows.
            tables.Remove(db.DataProviderCadLastId.TableName);
            Assert.Equal(4 * tables.Count, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_LAST_ID"));

            // A unique project number makes CheckProjectInDb create a new project instead of
            // finding an existing one, so the returned id is a freshly allocated key that must
            // fall in the user-region range.
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("INIT"), "Key range", "");
            Assert.True(LanguageModes.UserRegion.IsInRange(projectId));
        }

        [Fact]
        public void StatusReportsMissingSchemaFunctionAndNewerVersion()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;

            Assert.Equal(DatabaseStatus.eStatus.SchemaNotFound, CheckedStatus("no_such_schema", 1));
            // Against schema public, major version 0 is expected to give IncompatibleDbVersion,
            // while version 1 at the end of the test gives Available.
            Assert.Equal(DatabaseStatus.eStatus.IncompatibleDbVersion, CheckedStatus("public", 0));

            // Renaming the function with this exact signature makes it invisible to the status
            // check, which must then report FunctionNotFound.
            calc.ExecuteCommand("ALTER FUNCTION get_new_docu_text(integer, integer, integer, integer) RENAME TO get_new_docu_text_away");
            try
            {
                Assert.Equal(DatabaseStatus.eStatus.FunctionNotFound, CheckedStatus("public", 1));
            }
            finally
            {
                // The rename is undone even if the assertion fails, otherwise every later status
                // check against this schema would keep reporting a missing function.
                calc.ExecuteCommand("ALTER FUNCTION get_new_docu_text_away(integer, integer, integer, integer) RENAME TO get_new_docu_text");
            }
            Assert.Equal(DatabaseStatus.eStatus.Available, CheckedStatus("public", 1));
        }

        /// <summary>
        /// A new DatabaseStatus per call keeps one check's result from leaking into the next. Init
        /// must run before Update, because Update needs the connection that Init sets up.
        /// </summary>
        private static DatabaseStatus.eStatus CheckedStatus(string schema, int majorVersion)
        {
            DatabaseStatus status = new DatabaseStatus();
            status.Init(DatabaseConnection.DatabaseType.PostgreSql, TestDatabase.ConnectionString);
            status.Update(schema, majorVersion, 0);
            return status.Status;
        }

        [Fact]
        public void UnknownLanguageFallsBackToEnglishUk()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            LanguageInfoList list;

            // The lookup returns true even for a code it does not know, and fills the list with a
            // fallback chain of ids in a fixed order.
            Assert.True(DB.Get().LanguageTree.GetLanguageInfoList("XX-YY", false, out list));
            Assert.Equal(new List<int> { 201, 21, 2, 0 }, list.ConvertAll(l => l.Id));
        }
    }
}
