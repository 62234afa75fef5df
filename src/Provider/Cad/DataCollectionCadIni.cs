/*
 * Gives the base collection the setting table's provider and a factory that turns each loaded row
 * into a DataObjectCadIni, leaving all loading to the base collection.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of setting rows; only the inherited selects are used.
    /// </summary>
    public class DataCollectionCadIni : DataCollectionTableCad
    {
        private DataProviderCadIni dataProviderCadIni;

        public DataCollectionCadIni(DataProviderCadIni dataProviderCadIni)
            : base(dataProviderCadIni)
        {
            this.dataProviderCadIni = dataProviderCadIni;
        }

        public DataProviderCadIni DataProviderCadIni
        {
            get
            {
                return this.dataProviderCadIni;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadIni(this);
        }
    }
}
