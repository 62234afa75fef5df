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
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Value;

        #endregion

        public DataProviderCadIni(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_INI", "CadIni")
        {
            Id = new DefinitionFieldIntegerId(this, "ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Value = new DefinitionFieldString(this, "VALUE", 255);

            KeyFields(Id);
        }
    }
}
