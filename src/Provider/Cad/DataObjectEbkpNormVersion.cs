using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderEbkpNormVersion"
    /// </summary>
    public class DataObjectEbkpNormVersion : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "Version". 
        /// </summary>
        public readonly DataFieldInteger Version;


        #endregion

        #region Constructor

        /// <summary>
        /// Version is the key, and the only field bound.
        /// </summary>
        public DataObjectEbkpNormVersion(
            DataCollectionEbkpNormVersion dataCollectionEbkpNormVersion)
            : base(dataCollectionEbkpNormVersion)
        {
            // Custom data fields
            this.Version = new DataFieldInteger(
                this, dataCollectionEbkpNormVersion.DataProviderEbkpNormVersion.Version);


        }

        #endregion
    }
}
