using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of catalogue version rows; it adds no selects to the inherited ones.
    /// </summary>
    public class DataCollectionEbkpNormVersion : DataCollectionTableCad
    {
        private DataProviderEbkpNormVersion dataProviderEbkpNormVersion;

        public DataCollectionEbkpNormVersion(DataProviderEbkpNormVersion dataProviderEbkpNormVersion)
            : base(dataProviderEbkpNormVersion)
        {
            this.dataProviderEbkpNormVersion = dataProviderEbkpNormVersion;
        }

        public DataProviderEbkpNormVersion DataProviderEbkpNormVersion
        {
            get
            {
                return this.dataProviderEbkpNormVersion;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectEbkpNormVersion.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectEbkpNormVersion(this);
        }
    }
}
