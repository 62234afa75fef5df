using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadPicture"
    /// </summary>
    public class DataObjectCadPicture : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "PictureId". 
        /// </summary>
        public readonly DataFieldIntegerId PictureId;

        /// <summary>
        /// Data field "Picture". 
        /// </summary>
        public readonly DataFieldBinary Picture;

        /// <summary>
        /// Data field "PictureSize". 
        /// </summary>
        public readonly DataFieldInteger PictureSize;


        #endregion

        #region Constructor

        /// <summary>
        /// PictureId is the only id field; the picture is held as a blob with its byte count.
        /// </summary>
        public DataObjectCadPicture(
            DataCollectionCadPicture dataCollectionCadPicture)
            : base(dataCollectionCadPicture)
        {
            // Id data fields
            this.PictureId = new DataFieldIntegerId(
                this, dataCollectionCadPicture.DataProviderCadPicture.PictureId);

            // Custom data fields
            this.Picture = new DataFieldBinary(
                this, dataCollectionCadPicture.DataProviderCadPicture.Picture);
            this.PictureSize = new DataFieldInteger(
                this, dataCollectionCadPicture.DataProviderCadPicture.PictureSize);


        }

        #endregion
    }
}
