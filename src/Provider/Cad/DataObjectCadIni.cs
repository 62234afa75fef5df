using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadIni"
    /// </summary>
    public class DataObjectCadIni : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "Id". 
        /// </summary>
        public readonly DataFieldIntegerId Id;


        #endregion

        #region Constructor

        /// <summary>
        /// One setting row; only its key Id is bound.
        /// </summary>
        public DataObjectCadIni(
            DataCollectionCadIni dataCollectionCadIni)
            : base(dataCollectionCadIni)
        {
            // Id data fields
            this.Id = new DataFieldIntegerId(
                this, dataCollectionCadIni.DataProviderCadIni.Id);


        }

        #endregion
    }
}
