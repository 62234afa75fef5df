using System.Linq;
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


        #region Methods
		
        /// <summary>
        /// Equal only when the table name and all three columns match; the picture is compared
        /// byte by byte, with null equal to an empty blob.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadPicture tmp = obj as DataObjectCadPicture;
            if (tmp == null) { return false; }

            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.PictureId).Value != ((DataFieldInteger)tmp.PictureId).Value) { return false; }
            if (this.PictureSize.Value != tmp.PictureSize.Value) { return false; }
            if (!(this.Picture.Value ?? new byte[0]).SequenceEqual(tmp.Picture.Value ?? new byte[0])) { return false; }

            return true;
        }
		
        #endregion
    }
}
