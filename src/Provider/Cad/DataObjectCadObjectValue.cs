/*
 * Represents one row of the table behind DataProviderCadObjectValue as five typed data fields,
 * with ObjectValueId as the key. It compares two such rows by their values.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectValue"
    /// </summary>
    public class DataObjectCadObjectValue : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "ObjectValueId". 
        /// </summary>
        public readonly DataFieldIntegerId ObjectValueId;

        /// <summary>
        /// Data field "ValueKindId". 
        /// </summary>
        public readonly DataFieldInteger ValueKindId;

        /// <summary>
        /// Data field "CraftId". 
        /// </summary>
        public readonly DataFieldInteger CraftId;

        /// <summary>
        /// Data field "Value". 
        /// </summary>
        public readonly DataFieldDouble Value;


        #endregion

        #region Constructor

        /// <summary>
        /// After the base constructor attaches the object to its collection, each field is created
        /// with this as owner and its column from the provider. ObjectValueId is the only
        /// DataFieldIntegerId and Value the only DataFieldDouble.
        /// </summary>
        public DataObjectCadObjectValue(
            DataCollectionCadObjectValue dataCollectionCadObjectValue)
            : base(dataCollectionCadObjectValue)
        {
            // Data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectValue.DataProviderCadObjectValue.ObjectId);
            this.ObjectValueId = new DataFieldIntegerId(
                this, dataCollectionCadObjectValue.DataProviderCadObjectValue.ObjectValueId);
            this.ValueKindId = new DataFieldInteger(
                this, dataCollectionCadObjectValue.DataProviderCadObjectValue.ValueKindId);
            this.CraftId = new DataFieldInteger(
                this, dataCollectionCadObjectValue.DataProviderCadObjectValue.CraftId);
            this.Value = new DataFieldDouble(
                this, dataCollectionCadObjectValue.DataProviderCadObjectValue.Value);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // A false result here means the two providers report different table names. The same
            // instance passes this check.
            if (!base.IsEqualTo(obj)) { return false; }

            // Objects of another class sharing that table name become null and compare unequal.
            DataObjectCadObjectValue tmp = obj as DataObjectCadObjectValue;
            if (tmp == null) { return false; }

            if (this.ObjectId.Value != tmp.ObjectId.Value) { return false; }
            // ObjectId has already matched at this point. The key is read through its
            // DataFieldInteger view.
            if (((DataFieldInteger)this.ObjectValueId).Value != ((DataFieldInteger)tmp.ObjectValueId).Value) { return false; }
            if (this.ValueKindId.Value != tmp.ValueKindId.Value) { return false; }
            if (this.CraftId.Value != tmp.CraftId.Value) { return false; }
            if (this.Value.Value != tmp.Value.Value) { return false; }

            // Returned only after all five checks pass. A row differing only in Value fails one
            // line earlier.
            return true;
        }
		
        #endregion
    }
}
