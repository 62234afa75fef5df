using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadValueKindType"
    /// </summary>
    public class DataObjectCadValueKindType : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ValueKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ValueKindId;


        #endregion

        #region Constructor

        /// <summary>
        /// ValueKindId is the only key field, and the only field bound.
        /// </summary>
        public DataObjectCadValueKindType(
            DataCollectionCadValueKindType dataCollectionCadValueKindType)
            : base(dataCollectionCadValueKindType)
        {
            // Id data fields
            this.ValueKindId = new DataFieldIntegerId(
                this, dataCollectionCadValueKindType.DataProviderCadValueKindType.ValueKindId);


        }

        #endregion
    }
}
