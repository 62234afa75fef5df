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


        #region Methods

        /// <summary>
        /// Equal only when the table name and all five columns match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadObjectAttribute tmp = obj as DataObjectCadObjectAttribute;
            if (tmp == null) { return false; }

            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.ObjectAttributeId).Value != ((DataFieldInteger)tmp.ObjectAttributeId).Value) { return false; }
            if (this.ObjectId.Value != tmp.ObjectId.Value) { return false; }
            if (this.AttributeId.Value != tmp.AttributeId.Value) { return false; }
            if (this.AttributeValueId.Value != tmp.AttributeValueId.Value) { return false; }
            // String != is ordinal and case-sensitive; null equals null but not an empty string.
            if (this.Value.Value != tmp.Value.Value) { return false; }

            return true;
        }

        #endregion
    }
}
