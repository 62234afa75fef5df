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


        #region Methods
		
        /// <summary>
        /// Equal only when the table name and both columns match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadObjectPreview tmp = obj as DataObjectCadObjectPreview;
            if (tmp == null) { return false; }

            if (this.ObjectId.Value != tmp.ObjectId.Value) { return false; }
            if (this.PreviewTypeId.Value != tmp.PreviewTypeId.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
