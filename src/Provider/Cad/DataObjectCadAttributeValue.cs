using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadAttributeValue"
    /// </summary>
    public class DataObjectCadAttributeValue : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "AttributeValueId". 
        /// </summary>
        public readonly DataFieldIntegerId AttributeValueId;

        /// <summary>
        /// Data field "AttributeId". 
        /// </summary>
        public readonly DataFieldInteger AttributeId;

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldInteger ObjectKindId;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "LanguageId". 
        /// </summary>
        public readonly DataFieldInteger LanguageId;


        #endregion

        #region Constructor

        /// <summary>
        /// AttributeValueId is the id field; the other ids are plain integers.
        /// </summary>
        public DataObjectCadAttributeValue(
            DataCollectionCadAttributeValue dataCollectionCadAttributeValue)
            : base(dataCollectionCadAttributeValue)
        {
            // Id data fields
            this.AttributeValueId = new DataFieldIntegerId(
                this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.AttributeValueId);

            // Custom data fields
            this.AttributeId = new DataFieldInteger(
                this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.AttributeId);
            this.ObjectKindId = new DataFieldInteger(
                this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.ObjectKindId);
            this.Name = new DataFieldString(
                this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.Name);
            this.LanguageId = new DataFieldInteger(
                this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.LanguageId);


        }

        #endregion
    }
}
