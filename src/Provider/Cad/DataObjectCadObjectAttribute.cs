using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectAttribute"
    /// </summary>
    public class DataObjectCadObjectAttribute : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectAttributeId". 
        /// </summary>
        public readonly DataFieldIntegerId ObjectAttributeId;

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "AttributeId". 
        /// </summary>
        public readonly DataFieldInteger AttributeId;

        /// <summary>
        /// Data field "AttributeValueId". 
        /// </summary>
        public readonly DataFieldInteger AttributeValueId;

        /// <summary>
        /// Data field "Value". 
        /// </summary>
        public readonly DataFieldString Value;


        #endregion

        #region Constructor

        /// <summary>
        /// ObjectAttributeId is the id field; AttributeValueId 0 means the attribute holds free text in
        /// Value.
        /// </summary>
        public DataObjectCadObjectAttribute(
            DataCollectionCadObjectAttribute dataCollectionCadObjectAttribute)
            : base(dataCollectionCadObjectAttribute)
        {
            // Id data fields
            this.ObjectAttributeId = new DataFieldIntegerId(
                this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.ObjectAttributeId);

            // Custom data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.ObjectId);
            this.AttributeId = new DataFieldInteger(
                this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.AttributeId);
            this.AttributeValueId = new DataFieldInteger(
                this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.AttributeValueId);
            this.Value = new DataFieldString(
                this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.Value);


        }

        #endregion
    }
}
