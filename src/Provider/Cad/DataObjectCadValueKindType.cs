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

        /// <summary>
        /// Data field "Type". 
        /// </summary>
        public readonly DataFieldString Type;


        #endregion

        #region Constructor

        /// <summary>
        /// ValueKindId is the only key field; Type is the type name of the value kind.
        /// </summary>
        public DataObjectCadValueKindType(
            DataCollectionCadValueKindType dataCollectionCadValueKindType)
            : base(dataCollectionCadValueKindType)
        {
            // Id data fields
            this.ValueKindId = new DataFieldIntegerId(
                this, dataCollectionCadValueKindType.DataProviderCadValueKindType.ValueKindId);

            // Custom data fields
            this.Type = new DataFieldString(
                this, dataCollectionCadValueKindType.DataProviderCadValueKindType.Type);


        }

        #endregion
    }
}
