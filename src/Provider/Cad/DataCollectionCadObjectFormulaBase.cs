/*
 * Loads object formula rows by keys that narrow step by step: object alone, object and craft, then
 * object, value and craft, and finally Id and Part. Each condition is built with DatabaseHelper
 * and joined with literal " AND " text. Formula lists are ordered by Id then Part, or by Part
 * alone when Id is fixed. Two list-based methods clear the collection and let
 * AcDatabaseUtility.GenerateSimpleSelectQuery write the query into a string, running it only when
 * that string is not empty.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectFormulaBase : DataCollectionTableCad
    {
        private DataProviderCadObjectFormulaBase dataProviderCadObjectFormulaBase;

        public DataCollectionCadObjectFormulaBase(DataProviderCadObjectFormulaBase dataProviderCadObjectFormulaBase)
            : base(dataProviderCadObjectFormulaBase)
        {
            this.dataProviderCadObjectFormulaBase = dataProviderCadObjectFormulaBase;
        }

        public DataProviderCadObjectFormulaBase DataProviderCadObjectFormulaBase
        {
            get
            {
                return this.dataProviderCadObjectFormulaBase;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectFormulaBase(this);
        }

        public new DataObjectCadObjectFormulaBase this[int index]
        {
            get
            {
                return (DataObjectCadObjectFormulaBase)base[index];
            }
        }

        /// <summary>
        /// Single-column filter on ObjectId, left in the base's default order.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId);

            Select(condition);
        }

        /// <summary>
        /// Object and craft must both match; no order is passed.
        /// </summary>
        public void SelectByObjectIdCraftId(int objectId, int craftId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId);

            Select(condition);
        }

        /// <summary>
        /// Filters on the same five columns that Find in DataCollectionCadObjectFormula compares in
        /// memory, so this is the database form of that lookup.
        /// </summary>
        public void SelectFormula(int objectId, int objectValueId, int craftId, int id, int part)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectValueId.FullName, DatabaseHelper.Operator.Equal, objectValueId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.Id.FullName, DatabaseHelper.Operator.Equal, id)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.Part.FullName, DatabaseHelper.Operator.Equal, part);

            Select(condition);
        }

        public void SelectFormulae(int objectId, int objectValueId, int craftId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectValueId.FullName, DatabaseHelper.Operator.Equal, objectValueId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId);
            // Rows come back grouped by Id and, within one Id, in Part order, e.g. (1,1), (1,2),
            // (2,1).
            Select(condition,
                dataProviderCadObjectFormulaBase.Id.FullName + " ASC, "
                + dataProviderCadObjectFormulaBase.Part.FullName + " ASC");
        }

        public void SelectFormulae(int objectId, int objectValueId, int craftId, int id)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.ObjectValueId.FullName, DatabaseHelper.Operator.Equal, objectValueId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.Id.FullName, DatabaseHelper.Operator.Equal, id);
            // With Id fixed only Part varies, so ordering by Part alone returns the parts in
            // sequence.
            Select(condition,
                dataProviderCadObjectFormulaBase.Part.FullName + " ASC");
        }

        public void SelectByObjectIdList(List<int> objectIdList)
        {
            string condition = string.Empty;
            // Clearing first means an empty generated query leaves the collection empty and does
            // not keep the previous selection's rows.
            this.Clear();
            // The helper receives the table and column names and writes its result into condition
            // by reference; that text is passed to Query unchanged.
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, dataProviderCadObjectFormulaBase.TableName, dataProviderCadObjectFormulaBase.ObjectId.FullName, objectIdList);

            if (!string.IsNullOrEmpty(condition))
            {
                Query(condition);
            }
        }

        public void SelectByObjectIdListCraftId(List<int> objectIdList, int craftId)
        {
            string condition = string.Empty;
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, dataProviderCadObjectFormulaBase.TableName, dataProviderCadObjectFormulaBase.ObjectId.FullName, objectIdList);

            if (!string.IsNullOrEmpty(condition))
            {
                // The craft filter is appended as text after the generated query, so it is added
                // only when a query was produced.
                condition += " AND " + DatabaseHelper.Condition(dataProviderCadObjectFormulaBase.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId);
                Query(condition);
            }
        }
    }
}
