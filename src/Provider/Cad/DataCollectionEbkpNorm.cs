using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of cost norm rows; it adds no selects to the inherited ones.
    /// </summary>
    public class DataCollectionEbkpNorm : DataCollectionTableCad
    {
        private DataProviderEbkpNorm dataProviderEbkpNorm;

        public DataCollectionEbkpNorm(DataProviderEbkpNorm dataProviderEbkpNorm)
            : base(dataProviderEbkpNorm)
        {
            this.dataProviderEbkpNorm = dataProviderEbkpNorm;
        }

        public DataProviderEbkpNorm DataProviderEbkpNorm
        {
            get
            {
                return this.dataProviderEbkpNorm;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectEbkpNorm.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectEbkpNorm(this);
        }
    }
}
