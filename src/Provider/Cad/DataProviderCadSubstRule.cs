using System.Collections.Generic;
using System.Linq;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadSubstRule: each row says that the value VALUE_ID is substituted by
    /// the value VALUE_SUBST_ID.
    /// </summary>
    public class DataProviderCadSubstRule : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId ValueId;
        public readonly DefinitionFieldIntegerId ValueSubstId;

        #endregion

        public DataProviderCadSubstRule(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_SUBST_RULE", "CadSubstRule")
        {
            ValueId = new DefinitionFieldIntegerId(this, "VALUE_ID");
            ValueSubstId = new DefinitionFieldIntegerId(this, "VALUE_SUBST_ID");

            // The two ids form the key, so a rule exists once per pair.
            KeyFields(ValueId);
            KeyFields(ValueSubstId);
        }

        /// <summary>
        /// True when the rule for this pair of values is stored.
        /// </summary>
        public bool Exists(int valueId, int valueSubstId)
        {
            string query = string.Format("SELECT {0} FROM {1} WHERE {0} = ? AND {2} = ?",
                this.ValueId.FullName, this.TableName, this.ValueSubstId.FullName);
            DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query, valueId, valueSubstId);
            return reply.Read();
        }

        /// <summary>
        /// Appends the rules of the given values to two parallel lists: the value at index i of
        /// leftValueIdList is substituted by the value at index i of rightValueIdList. An empty
        /// valueIdList runs no query; rows with an unreadable id are skipped in both lists.
        /// </summary>
        public void GetRules(List<int> valueIdList, ref List<int> leftValueIdList, ref List<int> rightValueIdList)
        {
            if (valueIdList.Count > 0)
            {
                bool isNull;
                string query = string.Format("SELECT {0}, {1} FROM {2} WHERE {0} IN ({3})",
                    this.ValueId.FullName, this.ValueSubstId.FullName, this.TableName, string.Join(", ", Enumerable.Repeat("?", valueIdList.Count)));
                DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query, valueIdList.Cast<object>().ToArray());
                while (reply.Read())
                {
                    int valueId = reply.FieldAsInteger(this.ValueId.FieldName, out isNull);
                    if (isNull) { continue; }
                    int valueSubstId = reply.FieldAsInteger(this.ValueSubstId.FieldName, out isNull);
                    if (isNull) { continue; }
                    leftValueIdList.Add(valueId);
                    rightValueIdList.Add(valueSubstId);
                }
            }
        }
    }
}
