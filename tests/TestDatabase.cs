using System;
using System.Data.Odbc;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// The tests' own database (DSN ar_test, rebuilt from sql/ by scripts/test.sh), initialised once
    /// through AcDatabaseCalc as the CAD program does it.
    /// </summary>
    public static class TestDatabase
    {
        public const string Dsn = "ar_test";
        public const string ConnectionString = "DSN=" + Dsn;

        private static AcDatabaseCalc calc;
        private static int counter;

        public static AcDatabaseCalc Calc
        {
            get
            {
                if (calc == null)
                {
                    globals.DataSourceName = Dsn;
                    calc = new AcDatabaseCalc();
                    Assert.True(calc.Init("public", 1, 0, DatabaseConnection.DatabaseType.PostgreSql, ConnectionString, ConnectionString, "de_CH", false));
                }
                return calc;
            }
        }

        /// <summary>
        /// The first value that sql gives for the ? parameters, read on a connection of its own to the
        /// DSN, so that it sees only what was committed.
        /// </summary>
        public static object Scalar(string dsn, string sql, params object[] parameters)
        {
            using (OdbcConnection connection = new OdbcConnection("DSN=" + dsn))
            using (OdbcCommand command = new OdbcCommand(sql, connection))
            {
                foreach (object parameter in parameters)
                    command.Parameters.AddWithValue("p" + command.Parameters.Count, parameter);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The integer N that a SELECT ... AS N gives in the test database (see Scalar).
        /// </summary>
        public static int Count(string sql, params object[] parameters)
        {
            return Convert.ToInt32(Scalar(Dsn, sql, parameters));
        }

        /// <summary>
        /// A new project with one variant, one building and two storeys (EG, OG).
        /// </summary>
        public static TestModel NewModel(string prefix)
        {
            TestModel model = new TestModel();
            model.Number = UniqueName(prefix);
            model.ProjectId = Calc.CheckProjectInDb(model.Number, "Test " + prefix, "");
            model.VariantId = Calc.GetVariantOfProject(model.ProjectId, "V1", 1);
            model.BuildingId = Calc.CheckBuildingInDb(model.ProjectId, model.VariantId, "B1", "", 0);
            model.StoreyId = Calc.CheckStoreyInDb(model.BuildingId, "EG");
            model.Storey2Id = Calc.CheckStoreyInDb(model.BuildingId, "OG");
            return model;
        }

        /// <summary>
        /// A project number no other test uses.
        /// </summary>
        public static string UniqueName(string prefix)
        {
            return prefix + "-" + (++counter) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }

    public class TestModel
    {
        public string Number;
        public int ProjectId, VariantId, BuildingId, StoreyId, Storey2Id;
    }
}
