using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of the unknown substitution values of project variants.
    /// </summary>
    public class DataCollectionCadSubstUnknown : DataCollectionTableCad
    {
        private DataProviderCadSubstUnknown dataProviderCadSubstUnknown;

        public DataCollectionCadSubstUnknown(DataProviderCadSubstUnknown dataProviderCadSubstUnknown)
            : base(dataProviderCadSubstUnknown)
        {
            this.dataProviderCadSubstUnknown = dataProviderCadSubstUnknown;
        }

        public DataProviderCadSubstUnknown DataProviderCadSubstUnknown
        {
            get
            {
                return this.dataProviderCadSubstUnknown;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectCadSubstUnknown.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadSubstUnknown(this);
        }

        public new DataObjectCadSubstUnknown this[int index]
        {
            get
            {
                return (DataObjectCadSubstUnknown)base[index];
            }
        }

        /// <summary>
        /// Replaces the collection contents with the unknown values of one project variant.
        /// </summary>
        public void SelectValues(int projectId, int variantId)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// The same, limited to one attribute.
        /// </summary>
        public void SelectValues(int projectId, int variantId, int attributeId)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId));
        }

        /// <summary>
        /// The same, limited to one attribute and one value: at most the one row with this key.
        /// </summary>
        public void SelectValues(int projectId, int variantId, int attributeId, string value)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderCadSubstUnknown.Value.FullName, DatabaseHelper.Operator.Equal, value));
        }
    }
}
