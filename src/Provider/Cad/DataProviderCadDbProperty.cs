using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadDbProperty: named numeric properties of the database, such as
    /// VERSION_MAJOR.
    /// </summary>
    public class DataProviderCadDbProperty : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId Id;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldDouble Value;

        #endregion

        public DataProviderCadDbProperty(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_DB_PROPERTY", "CadDbProperty")
        {
            Id = new DefinitionFieldIntegerId(this, "ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Value = new DefinitionFieldDouble(this, "VALUE", 4);

            // Id alone is the key; the name is only used to find a property.
            KeyFields(Id);
        }
    }
}
