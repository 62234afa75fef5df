/*
 * Wraps the GUID mapping table: Select builds equality conditions on project, variant and mask and
 * passes them to the base collection, whose rows the indexer returns as DataObjectCadGuidMapping.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of GUID mapping rows.
    /// </summary>
    public class DataCollectionCadGuidMapping : DataCollectionTableCad
    {
        /// <summary>
        /// Provider with the column definitions; Select reads the full names of the project,
        /// variant and mask columns from it.
        /// </summary>
        private DataProviderCadGuidMapping dataProviderCadGuidMapping;

        public DataCollectionCadGuidMapping(DataProviderCadGuidMapping dataProviderCadGuidMapping)
            : base(dataProviderCadGuidMapping)
        {
            this.dataProviderCadGuidMapping = dataProviderCadGuidMapping;
        }

        public DataProviderCadGuidMapping DataProviderCadGuidMapping
        {
            get
            {
                return this.dataProviderCadGuidMapping;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadGuidMapping(this);
        }

        /// <summary>
        /// The cast matches rows made by GenerateObject; a row of another type would throw
        /// InvalidCastException.
        /// </summary>
        public new DataObjectCadGuidMapping this[int index]
        {
            get
            {
                return (DataObjectCadGuidMapping)base[index];
            }
        }

        /// <summary>
        /// Loads the mapping of one project, variant and mask.
        /// </summary>
        public void Select(int projectId, int variantId, int mask)
        {
            // All three conditions joined by " AND " must hold; the mask is compared for equality
            // with the Equal operator, not tested bit by bit.
            base.Select(DatabaseHelper.Condition(this.DataProviderCadGuidMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadGuidMapping.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadGuidMapping.Mask.FullName, DatabaseHelper.Operator.Equal, mask));
        }
    }
}
