/*
 * Typed layer over DataCollectionCadModificationBase that swaps in DataObjectCadModification as
 * the row type: GenerateObject creates that type bound to this collection, and the indexer casts
 * base elements to it. The concrete provider is stored next to the one the base class keeps, so
 * callers can reach its specific columns.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadModification : DataCollectionCadModificationBase
    {
        private DataProviderCadModification dataProviderCadModification;

        public DataCollectionCadModification(DataProviderCadModification dataProviderCadModification)
            : base(dataProviderCadModification)
        {
            this.dataProviderCadModification = dataProviderCadModification;
        }

        public DataProviderCadModification DataProviderCadModification
        {
            get
            {
                return this.dataProviderCadModification;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadModification(this);
        }

        public new DataObjectCadModification this[int index]
        {
            get
            {
                return (DataObjectCadModification)base[index];
            }
        }
    }
}
