using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Base of every CAD data collection: keeps the provider of its table so that the rows and the
    /// selects can reach its field definitions.
    /// </summary>
    public abstract class DataCollectionTableCad : DataCollectionTable
    {
        private DataProviderTableCad dataProviderTableCad;

        protected DataCollectionTableCad(DataProviderTableCad dataProviderTableCad)
            : base(dataProviderTableCad)
        {
            this.dataProviderTableCad = dataProviderTableCad;
        }

        public DataProviderTableCad DataProviderTableCad
        {
            get { return this.dataProviderTableCad; }
        }
    }
}
