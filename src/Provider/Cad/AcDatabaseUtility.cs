using System.Collections.Generic;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Query helpers shared by the CAD collections and the database status.
    /// </summary>
    public static class AcDatabaseUtility
    {
        public static bool CheckSchemaInDatabase(DatabaseConnection databaseConnection, string schema)
        {
            return databaseConnection.OpenQuery("SELECT 1 FROM information_schema.schemata WHERE schema_name = ?", schema).Read();
        }

        public static bool CheckFunctionInDatabase(DatabaseConnection databaseConnection, string function)
        {
            return databaseConnection.OpenQuery("SELECT 1 FROM information_schema.routines WHERE routine_name = ?", function).Read();
        }

        /// <summary>
        /// Sets query to "SELECT * FROM table WHERE field IN (ids)", or to an empty string when there
        /// are no ids. The result ends in its WHERE clause, so a caller may append " AND ...".
        /// </summary>
        public static void GenerateSimpleSelectQuery(ref string query, string table, string fieldFullName, List<int> idList)
        {
            GenerateSimpleSelectQuery(ref query, table, fieldFullName, idList, null);
        }

        /// <summary>
        /// The same, leaving out the ids of ignoreIdList.
        /// </summary>
        public static void GenerateSimpleSelectQuery(ref string query, string table, string fieldFullName, List<int> idList, List<int> ignoreIdList)
        {
            query = string.Empty;
            if (idList == null || idList.Count == 0)
                return;
            query = string.Format("SELECT * FROM {0} WHERE {1} IN ({2})", table, fieldFullName, string.Join(", ", idList));
            if (ignoreIdList != null && ignoreIdList.Count > 0)
                query += string.Format(" AND {0} NOT IN ({1})", fieldFullName, string.Join(", ", ignoreIdList));
        }
    }
}
