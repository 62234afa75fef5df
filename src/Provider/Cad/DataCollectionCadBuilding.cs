/*
 * Wraps the building table: each Select method joins equality conditions on the provider's columns
 * with " AND " and passes the condition to the base collection, whose rows are made through
 * GenerateObject and read back typed through the indexer.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of building rows. Each Select replaces the rows loaded before.
    /// </summary>
    public class DataCollectionCadBuilding : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider that is also handed to the base constructor, kept so the
        /// select methods can reach the building columns and their full names.
        /// </summary>
        private DataProviderCadBuilding dataProviderCadBuilding;

        public DataCollectionCadBuilding(DataProviderCadBuilding dataProviderCadBuilding)
            : base(dataProviderCadBuilding)
        {
            this.dataProviderCadBuilding = dataProviderCadBuilding;
        }

        public DataProviderCadBuilding DataProviderCadBuilding
        {
            get
            {
                return this.dataProviderCadBuilding;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadBuilding(this);
        }

        /// <summary>
        /// Hides the base indexer; the cast assumes each row is a DataObjectCadBuilding as
        /// GenerateObject creates it, and a row of another type would throw InvalidCastException.
        /// </summary>
        public new DataObjectCadBuilding this[int index]
        {
            get
            {
                return (DataObjectCadBuilding)base[index];
            }
        }

        /// <summary>
        /// Loads the building with this id; buildingId 5, for example, gives one equality condition
        /// on the BuildingId column.
        /// </summary>
        public void SelectByBuildingId(int buildingId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadBuilding.BuildingId.FullName, DatabaseHelper.Operator.Equal, buildingId));
        }

        /// <summary>
        /// Loads every building of one project variant.
        /// </summary>
        public void SelectByProjectIdVariantId(int projectId, int variantId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadBuilding.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadBuilding.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// Loads the buildings of one project variant with this name; callers treat more than one
        /// row as an error.
        /// </summary>
        public void SelectByProjectIdVariantIdName(int projectId, int variantId, string name)
        {
            // Three equality conditions joined with " AND ", so a row must match project, variant
            // and name at once.
            base.Select(DatabaseHelper.Condition(this.DataProviderCadBuilding.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadBuilding.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadBuilding.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }
    }
}
