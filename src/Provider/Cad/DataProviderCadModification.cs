using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadModification with its data block. It maps the same table as
    /// DataProviderCadModificationBase and adds the data columns.
    /// </summary>
    public class DataProviderCadModification : DataProviderCadModificationBase
    {
        #region Field-Definitions

        public readonly DefinitionFieldBinary ModData;
        public readonly DefinitionFieldInteger ModDataSize;

        #endregion

        public DataProviderCadModification(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_MODIFICATION", "CadModification")
        {
            ModData = new DefinitionFieldBinary(this, "MOD_DATA");
            ModDataSize = new DefinitionFieldInteger(this, "MOD_DATA_SIZE");
        }
    }
}
