/*
 * Typed collection of camera rows: GenerateObject creates DataObjectCadCamera instances, the
 * indexer casts to that type, and Select loads the rows that match one project, variant and name.
 */
namespace arDotNet.Provider.Cad
{
    using System;

    public class DataCollectionCadCamera : DataCollectionTableCad
    {
        // Constructors

        public DataCollectionCadCamera(DataProviderCadCamera dataProviderCadCamera)
            : base(dataProviderCadCamera)
        {
            // The typed provider is kept so that callers can reach its column definitions without
            // a cast.
            this.dataProviderCadCamera = dataProviderCadCamera;
        }

        // Properties

        public DataProviderCadCamera DataProviderCadCamera
        {
            get { return this.dataProviderCadCamera; }
        }

        // Methods

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadCamera(this);
        }

        // Overrides

        public new DataObjectCadCamera this[int index]
        {
            // Throws InvalidCastException if the stored object is not a DataObjectCadCamera.
            get { return (DataObjectCadCamera)base[index]; }
        }

        // Selects

        public void Select(int projectId, int variantId, string name)
        {
            // The three equality conditions are joined with AND; for example, project 3, variant 1
            // and name "Top" load only rows carrying all three values.
            base.Select(
                this.DatabaseHelper.Condition(DataProviderCadCamera.ProjectId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, projectId)
                + " AND " +
                this.DatabaseHelper.Condition(DataProviderCadCamera.VariantId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, variantId)
                + " AND " +
                this.DatabaseHelper.Condition(DataProviderCadCamera.Name.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, name)
                );
        }

        // Attribute

        private DataProviderCadCamera dataProviderCadCamera;
    }
}
