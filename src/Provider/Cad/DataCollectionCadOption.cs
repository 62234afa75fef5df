/*
 * Loads CAD option rows while leaving out rows flagged Deleted. SelectAll is overridden, and each
 * method that builds its own condition adds Deleted = false. The filters narrow from norm, to norm
 * and craft, to norm, craft, object kind and value kind. SelectByValueKindIdList instead clears
 * the collection and runs a query that AcDatabaseUtility generates from a value kind list and an
 * ignore list.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadOption : DataCollectionTableCad
    {
        private DataProviderCadOption dataProviderCadOption;

        public DataCollectionCadOption(DataProviderCadOption dataProviderCadOption)
            : base(dataProviderCadOption)
        {
            this.dataProviderCadOption = dataProviderCadOption;
        }

        public DataProviderCadOption DataProviderCadOption
        {
            get
            {
                return this.dataProviderCadOption;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadOption(this);
        }

        public new DataObjectCadOption this[int index]
        {
            get
            {
                return (DataObjectCadOption)base[index];
            }
        }

        /// <summary>
        /// Overriding SelectAll makes a plain select-all on this collection return only rows whose
        /// Deleted column equals false.
        /// </summary>
        public override void SelectAll()
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(this.DataProviderCadOption.Deleted.FullName, DatabaseHelper.Operator.Equal, false);
            Select(condition);
        }

        public void SelectOptionByNormId(int normId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(this.DataProviderCadOption.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadOption.Deleted.FullName, DatabaseHelper.Operator.Equal, false);
            Select(condition);
        }

        /// <summary>
        /// Despite the name, normId is also required; norm and craft must both match.
        /// </summary>
        public void SelectOptionByCraftId(int normId, int craftId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(this.DataProviderCadOption.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadOption.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadOption.Deleted.FullName, DatabaseHelper.Operator.Equal, false);
            Select(condition);
        }

        /// <summary>
        /// The narrowest filter: all four columns must match and the row must not be flagged
        /// Deleted.
        /// </summary>
        public void SelectOption(int normId, int craftId, int objectKindId, int valueKindId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(this.DataProviderCadOption.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadOption.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadOption.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadOption.ValueKindId.FullName, DatabaseHelper.Operator.Equal, valueKindId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadOption.Deleted.FullName, DatabaseHelper.Operator.Equal, false);
            Select(condition);
        }

        public void SelectByValueKindIdList(List<int> valueKindIdList, List<int> ignoreValueKindIdList)
        {
            String condition = "";
            // Clearing first makes an empty generated query leave the collection empty. The helper
            // receives both id lists and writes the statement into condition by reference, so the
            // length of that string after the call decides whether Query runs.
            base.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, this.DataProviderCadOption.TableName, this.DataProviderCadOption.ValueKindId.FullName, valueKindIdList, ignoreValueKindIdList);
            if (condition.Length > 0)
            {
                base.Query(condition);
            }
        }
    }
}
