using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectPreview"
    /// </summary>
    public class DataObjectCadObjectPreview : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "PreviewTypeId". 
        /// </summary>
        public readonly DataFieldInteger PreviewTypeId;


        #endregion

        #region Constructor

        /// <summary>
        /// ObjectId is the key; both columns are plain integers set by the caller.
        /// </summary>
        public DataObjectCadObjectPreview(
            DataCollectionCadObjectPreview dataCollectionCadObjectPreview)
            : base(dataCollectionCadObjectPreview)
        {
            // Data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectPreview.DataProviderCadObjectPreview.ObjectId);
            this.PreviewTypeId = new DataFieldInteger(
                this, dataCollectionCadObjectPreview.DataProviderCadObjectPreview.PreviewTypeId);


        }

        #endregion
    }
}
