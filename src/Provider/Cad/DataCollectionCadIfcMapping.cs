/*
 * Wraps the IFC mapping table, whose rows carry a project, a variant, a GUID and a CAD key: every
 * select here first limits the rows to one project and variant, then may narrow them by GUID or by
 * CAD key, and the base collection loads the matching rows that the indexer returns typed.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of IFC mapping rows of a project variant.
    /// </summary>
    public class DataCollectionCadIfcMapping : DataCollectionTableCad
    {
        /// <summary>
        /// Provider with the column definitions; the select methods take the full names of the
        /// project, variant, GUID and CAD key columns from it.
        /// </summary>
        private DataProviderCadIfcMapping dataProviderCadIfcMapping;

        public DataCollectionCadIfcMapping(DataProviderCadIfcMapping dataProviderCadIfcMapping)
            : base(dataProviderCadIfcMapping)
        {
            this.dataProviderCadIfcMapping = dataProviderCadIfcMapping;
        }

        public DataProviderCadIfcMapping DataProviderCadIfcMapping
        {
            get
            {
                return this.dataProviderCadIfcMapping;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadIfcMapping(this);
        }

        /// <summary>
        /// The cast holds for rows created by GenerateObject; a row of another type would throw
        /// InvalidCastException.
        /// </summary>
        public new DataObjectCadIfcMapping this[int index]
        {
            get
            {
                return (DataObjectCadIfcMapping)base[index];
            }
        }

        /// <summary>
        /// Loads every mapping of one project variant.
        /// </summary>
        public void Select(int projectId, int variantId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadIfcMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadIfcMapping.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// Loads the mapping of one GUID in a project variant.
        /// </summary>
        public void SelectByGuid(int projectId, int variantId, string guid)
        {
            // The project and variant conditions of Select plus an equality test on the GUID
            // string; a GUID not stored for this variant matches no row.
            base.Select(DatabaseHelper.Condition(this.DataProviderCadIfcMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadIfcMapping.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadIfcMapping.Guid.FullName, DatabaseHelper.Operator.Equal, guid));
        }

        /// <summary>
        /// Loads the mappings of one CAD key in a project variant.
        /// </summary>
        public void SelectByCadId(int projectId, int variantId, string cadId)
        {
            // The CAD key is compared as a string for equality after the project and variant
            // conditions, so only mappings of this variant are loaded.
            base.Select(DatabaseHelper.Condition(this.DataProviderCadIfcMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadIfcMapping.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadIfcMapping.CadId.FullName, DatabaseHelper.Operator.Equal, cadId));
        }
    }
}
