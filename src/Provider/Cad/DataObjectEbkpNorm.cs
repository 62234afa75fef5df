using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderEbkpNorm"
    /// </summary>
    public class DataObjectEbkpNorm : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldIntegerId NormId;


        #endregion

        #region Constructor

        /// <summary>
        /// NormId is the only id field.
        /// </summary>
        public DataObjectEbkpNorm(
            DataCollectionEbkpNorm dataCollectionEbkpNorm)
            : base(dataCollectionEbkpNorm)
        {
            // Id data fields
            this.NormId = new DataFieldIntegerId(
                this, dataCollectionEbkpNorm.DataProviderEbkpNorm.NormId);


        }

        #endregion
    }
}
