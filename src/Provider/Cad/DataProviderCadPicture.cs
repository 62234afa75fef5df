/*
 * Describes the RMI_CAD_PICTURE table to the data layer: each row holds one picture as binary data
 * together with a size column, keyed by PictureId alone.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadPicture: preview pictures stored as blobs with their size.
    /// </summary>
    public class DataProviderCadPicture : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId PictureId;
        public readonly DefinitionFieldBinary Picture;
        public readonly DefinitionFieldInteger PictureSize;

        #endregion

        public DataProviderCadPicture(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_PICTURE", "CadPicture")
        {
            PictureId = new DefinitionFieldIntegerId(this, "PICTURE_ID");
            Picture = new DefinitionFieldBinary(this, "PICTURE");
            PictureSize = new DefinitionFieldInteger(this, "PICTURE_SIZE");

            // PictureId is the only key column; DataProviderCadPreviewType points at a row here
            // through its own PictureId, where 0 stands for no picture.
            KeyFields(PictureId);
        }
    }
}
