/*
 * Maps RMI_CAD_OBJECT_VALUE on top of DataProviderCadObjectData: numeric values per value kind and
 * craft, keyed by OBJECT_VALUE_ID. It adds a bulk delete by id list, run in the caller's
 * transaction, and a check of which of a set of value kinds occur in the table. Both methods turn
 * an id list into an SQL IN clause and do nothing for an empty list.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Text;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectValue
    /// </summary>
    public class DataProviderCadObjectValue : DataProviderCadObjectData
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId ObjectValueId;
        public readonly DefinitionFieldInteger ValueKindId;
        public readonly DefinitionFieldInteger CraftId;
        public readonly DefinitionFieldDouble Value;

        #endregion

        public DataProviderCadObjectValue(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_VALUE", "CadObjectValue")
        {
            ObjectValueId = new DefinitionFieldIntegerId(this, "OBJECT_VALUE_ID");
            ValueKindId = new DefinitionFieldInteger(this, "VALUE_KIND_ID");
            CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
            Value = new DefinitionFieldDouble(this, "VALUE", 4);

            KeyFields(ObjectValueId);
        }
        
        /// <summary>
        /// For ids [3, 8] the condition is "(&lt;ObjectValueId.FullName&gt; IN (3, 8))"; an empty
        /// list deletes nothing and does not call Delete.
        /// </summary>
        public void DeleteByObjectValueIdList(Transaction transaction, List<int> objectValueIdList)
        {
            if (objectValueIdList.Count > 0)
            {
                StringBuilder condition = new StringBuilder();
                condition.AppendFormat("({0} IN ({1}", ObjectValueId.FullName, objectValueIdList[0]);
                for (int i = 1; i < objectValueIdList.Count; i++)
                {
                    condition.AppendFormat(", {0}", objectValueIdList[i]);
                }
                condition.Append("))");
                this.Delete(transaction, condition.ToString());
            }
        }
        
        /// <summary>
        /// Reports which of the given value kinds have at least one row and appends each of them
        /// once. Ids already in the output are skipped, so repeated calls accumulate without
        /// duplicates, and an empty input leaves the output untouched.
        /// </summary>
        public void GetUsedValueKindIdList(List<int> valueKindIdList, ref List<int> usedValueKindIdList)
        {
            if (valueKindIdList.Count > 0)
            {
                bool isNull;
                int id = 0;
                StringBuilder query = new StringBuilder();
                // Aliases the full column name to the plain field name because the reply is read
                // back by FieldName.
                query.AppendFormat("SELECT DISTINCT {0} AS {1} FROM {2} WHERE {0} IN ({3}",
                    ValueKindId.FullName, ValueKindId.FieldName, TableName, valueKindIdList[0]);
                for (int i = 1; i < valueKindIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", valueKindIdList[i]);
                }
                query.Append(")");
                DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
                while (reply.Read())
                {
                    id = reply.FieldAsInteger(ValueKindId.FieldName, out isNull);
                    if (!isNull && !usedValueKindIdList.Contains(id))
                    {
                        usedValueKindIdList.Add(id);
                    }
                }
            }
        }
    }
}
