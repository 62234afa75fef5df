using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadModification": a
    /// modification row with its data block.
    /// </summary>
    public class DataObjectCadModification : DataObjectCadModificationBase
    {
        #region Fields

        /// <summary>
        /// Data field "ModData". 
        /// </summary>
        public readonly DataFieldBinary ModData;

        /// <summary>
        /// Data field "ModDataSize". 
        /// </summary>
        public readonly DataFieldInteger ModDataSize;


        #endregion

        #region Constructor

        /// <summary>
        /// The shared columns are bound by the base, to the same provider.
        /// </summary>
        public DataObjectCadModification(
            DataCollectionCadModification dataCollectionCadModification)
            : base(dataCollectionCadModification)
        {
            // Data fields added to the base row
            this.ModData = new DataFieldBinary(
                this, dataCollectionCadModification.DataProviderCadModification.ModData);
            this.ModDataSize = new DataFieldInteger(
                this, dataCollectionCadModification.DataProviderCadModification.ModDataSize);


        }

        #endregion
    }
}
