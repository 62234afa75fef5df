using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of substitution rules, each a pair of value ids.
    /// </summary>
    public class DataCollectionCadSubstRule : DataCollectionTableCad
    {
        private DataProviderCadSubstRule dataProviderCadSubstRule;

        public DataCollectionCadSubstRule(DataProviderCadSubstRule dataProviderCadSubstRule)
            : base(dataProviderCadSubstRule)
        {
            this.dataProviderCadSubstRule = dataProviderCadSubstRule;
        }

        public DataProviderCadSubstRule DataProviderCadSubstRule
        {
            get
            {
                return this.dataProviderCadSubstRule;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectCadSubstRule.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadSubstRule(this);
        }

        public new DataObjectCadSubstRule this[int index]
        {
            get
            {
                return (DataObjectCadSubstRule)base[index];
            }
        }

        /// <summary>
        /// Replaces the collection contents with the rules that reference any of the values, on
        /// either side. An empty list only clears the collection.
        /// </summary>
        public void SelectDependentRules(List<int> valueIdList)
        {
            if (valueIdList.Count == 0)
            {
                base.Clear();
                return;
            }
            string valueIds = string.Join(", ", valueIdList);
            base.Select(string.Format("({0} IN ({2}) OR {1} IN ({2}))",
                this.DataProviderCadSubstRule.ValueId.FullName, this.DataProviderCadSubstRule.ValueSubstId.FullName, valueIds));
        }

        /// <summary>
        /// Replaces the collection contents with the rules whose substituted value is valueId.
        /// </summary>
        public void SelectByValueId(int valueId)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderCadSubstRule.ValueId.FullName, DatabaseHelper.Operator.Equal, valueId));
        }

        /// <summary>
        /// Replaces the collection contents with the rules whose substitute is valueSubstId.
        /// </summary>
        public void SelectByValueSubstId(int valueSubstId)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderCadSubstRule.ValueSubstId.FullName, DatabaseHelper.Operator.Equal, valueSubstId));
        }
    }
}
