/*
 * Loads object value rows into this collection and lets callers pick one loaded row with Find.
 * Rows can be loaded by object, by value ID, by object together with value kind and craft, or by a
 * list of either ID. Single-key loads pass an equality condition, or several joined with AND, to
 * the base Select. List loads clear the collection, ask AcDatabaseUtility for query text over the
 * table and column, and run it with Query only when text comes back. Find works only on what the
 * last load left in the collection, so a load has to come before it.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of object value rows, with an in-memory lookup over rows that are already
    /// loaded.
    /// </summary>
    public class DataCollectionCadObjectValue : DataCollectionTableCad
    {
        /// <summary>
        /// The provider given to the base constructor, held with its concrete type so the select
        /// methods can read TableName and the ObjectId, ObjectValueId, ValueKindId and CraftId
        /// columns.
        /// </summary>
        private DataProviderCadObjectValue dataProviderCadObjectValue;

        public DataCollectionCadObjectValue(DataProviderCadObjectValue dataProviderCadObjectValue)
            : base(dataProviderCadObjectValue)
        {
            this.dataProviderCadObjectValue = dataProviderCadObjectValue;
        }

        public DataProviderCadObjectValue DataProviderCadObjectValue
        {
            get
            {
                return this.dataProviderCadObjectValue;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectValue(this);
        }

        public new DataObjectCadObjectValue this[int index]
        {
            get
            {
                return (DataObjectCadObjectValue)base[index];
            }
        }

        public void SelectByObjectId(int objectId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectValue.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId);

            Select(condition);
        }

        public void SelectByObjectValueId(int objectValueId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectValue.ObjectValueId.FullName, DatabaseHelper.Operator.Equal, objectValueId);

            Select(condition);
        }

        /// <summary>
        /// All three conditions are joined with AND, so a row must match object, value kind and
        /// craft at once; for example (7, 2, 3) loads only the rows of object 7 whose value kind is
        /// 2 and whose craft is 3.
        /// </summary>
        public void SelectByObjectIdValueKindIdCraftId(int objectId, int valueKindId, int craftId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectValue.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectValue.ValueKindId.FullName, DatabaseHelper.Operator.Equal, valueKindId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectValue.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId);

            Select(condition);
        }

        /// <summary>
        /// The collection is cleared first, so an empty objectIdList leaves it empty without a
        /// query.
        /// </summary>
        public void SelectByObjectIdList(List<int> objectIdList)
        {
            string condition = string.Empty;
            this.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, dataProviderCadObjectValue.TableName, dataProviderCadObjectValue.ObjectId.FullName, objectIdList);

            if (!string.IsNullOrEmpty(condition))
            {
                Query(condition);
            }
        }

        /// <summary>
        /// Same as SelectByObjectIdList, by value id.
        /// </summary>
        public void SelectByObjectValueIdList(List<int> objectValueIdList)
        {
            string condition = string.Empty;
            this.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, dataProviderCadObjectValue.TableName, dataProviderCadObjectValue.ObjectValueId.FullName, objectValueIdList);

            if (!string.IsNullOrEmpty(condition))
            {
                Query(condition);
            }
        }

        /// <summary>
        /// Searches only the loaded rows and never queries the database. Returns null if no row
        /// matches object, value kind and craft.
        /// </summary>
        public DataObjectCadObjectValue Find(int objectId, int valueKindId, int craftId)
        {
            // Scans the loaded rows in collection order and returns the first match, so if two
            // loaded rows share object, value kind and craft, the later one is never returned.
            foreach (DataObjectCadObjectValue obj in this)
            {
                if (obj.ObjectId.Value == objectId && obj.ValueKindId.Value == valueKindId && obj.CraftId.Value == craftId)
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
