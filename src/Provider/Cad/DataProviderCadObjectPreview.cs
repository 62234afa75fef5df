using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectPreview: the preview type of one object.
    /// </summary>
    public class DataProviderCadObjectPreview : DataProviderCadObjectData
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger PreviewTypeId;

        #endregion

        public DataProviderCadObjectPreview(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_PREVIEW", "CadObjectPreview")
        {
            PreviewTypeId = new DefinitionFieldInteger(this, "PREVIEW_TYPE_ID");

            // An object has at most one preview row, so ObjectId alone is the key.
            KeyFields(ObjectId);
        }
    }
}
