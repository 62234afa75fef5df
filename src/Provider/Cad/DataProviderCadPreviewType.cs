using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadPreviewType: a named preview type of an object kind and the
    /// picture assigned to it (PictureId 0 = none).
    /// </summary>
    public class DataProviderCadPreviewType : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId PreviewTypeId;
        public readonly DefinitionFieldInteger ObjectKindId;
        public readonly DefinitionFieldString PreviewType;
        public readonly DefinitionFieldInteger PictureId;

        #endregion

        public DataProviderCadPreviewType(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_PREVIEW_TYPE", "CadPreviewType")
        {
            PreviewTypeId = new DefinitionFieldIntegerId(this, "PREVIEW_TYPE_ID");
            ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
            PreviewType = new DefinitionFieldString(this, "PREVIEW_TYPE", 255);
            PictureId = new DefinitionFieldInteger(this, "PICTURE_ID");

            KeyFields(PreviewTypeId);
        }
    }
}
