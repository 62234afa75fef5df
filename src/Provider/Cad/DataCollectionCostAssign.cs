using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of cost assignment rows; it adds no selects to the inherited ones.
    /// </summary>
    public class DataCollectionCostAssign : DataCollectionTableCad
    {
        private DataProviderCostAssign dataProviderCostAssign;

        public DataCollectionCostAssign(DataProviderCostAssign dataProviderCostAssign)
            : base(dataProviderCostAssign)
        {
            this.dataProviderCostAssign = dataProviderCostAssign;
        }

        public DataProviderCostAssign DataProviderCostAssign
        {
            get
            {
                return this.dataProviderCostAssign;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectCostAssign.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCostAssign(this);
        }

        public new DataObjectCostAssign this[int index]
        {
            get
            {
                return (DataObjectCostAssign)base[index];
            }
        }
    }
}
