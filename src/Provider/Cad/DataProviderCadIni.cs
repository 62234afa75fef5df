using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadIni: named settings with a text value.
    /// </summary>
    public class DataProviderCadIni : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId Id;

        #endregion

        public DataProviderCadIni(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_INI", "CadIni")
        {
            Id = new DefinitionFieldIntegerId(this, "ID");

            KeyFields(Id);
        }
    }
}
