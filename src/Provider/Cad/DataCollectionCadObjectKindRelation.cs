/*
 * Holds the object kind relation rows and adds no select methods of its own, so loading goes
 * through the base collection; GenerateObject makes each row a DataObjectCadObjectKindRelation
 * tied to this collection.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of object kind relation rows.
    /// </summary>
    public class DataCollectionCadObjectKindRelation : DataCollectionTableCad
    {
        /// <summary>
        /// The provider passed to the base constructor, kept with its concrete type and exposed
        /// through DataProviderCadObjectKindRelation.
        /// </summary>
        private DataProviderCadObjectKindRelation dataProviderCadObjectKindRelation;

        public DataCollectionCadObjectKindRelation(DataProviderCadObjectKindRelation dataProviderCadObjectKindRelation)
            : base(dataProviderCadObjectKindRelation)
        {
            this.dataProviderCadObjectKindRelation = dataProviderCadObjectKindRelation;
        }

        public DataProviderCadObjectKindRelation DataProviderCadObjectKindRelation
        {
            get
            {
                return this.dataProviderCadObjectKindRelation;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectKindRelation(this);
        }
    }
}
