/*
 * Models one row of the table behind DataProviderCadObject with eight typed data fields, taken
 * from the collection given to the constructor. It offers a value-by-value comparison of two such
 * rows. Besides the key, it mixes integer, string and long fields.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObject"
    /// </summary>
    public class DataObjectCadObject : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldIntegerId ObjectId;

        /// <summary>
        /// Data field "StoreyId". 
        /// </summary>
        public readonly DataFieldInteger StoreyId;

        /// <summary>
        /// Data field "CadId". 
        /// </summary>
        public readonly DataFieldString CadId;

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldInteger ObjectKindId;

        /// <summary>
        /// Data field "DocuText". 
        /// </summary>
        public readonly DataFieldString DocuText;

        /// <summary>
        /// Data field "CadTime". 
        /// </summary>
        public readonly DataFieldLong CadTime;

        /// <summary>
        /// Data field "ParentId". 
        /// </summary>
        public readonly DataFieldInteger ParentId;

        /// <summary>
        /// Data field "TypeId". 
        /// </summary>
        public readonly DataFieldInteger TypeId;


        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor attaches the object to its collection before the fields are
        /// created. Each field takes this as owner and its column definition from the provider.
        /// ObjectId is the single DataFieldIntegerId and so the key.
        /// </summary>
        public DataObjectCadObject(
            DataCollectionCadObject dataCollectionCadObject)
            : base(dataCollectionCadObject)
        {
            // Id data fields
            this.ObjectId = new DataFieldIntegerId(
                this, dataCollectionCadObject.DataProviderCadObject.ObjectId);

            // Custom data fields
            this.StoreyId = new DataFieldInteger(
                this, dataCollectionCadObject.DataProviderCadObject.StoreyId);
            this.CadId = new DataFieldString(
                this, dataCollectionCadObject.DataProviderCadObject.CadId);
            this.ObjectKindId = new DataFieldInteger(
                this, dataCollectionCadObject.DataProviderCadObject.ObjectKindId);
            this.DocuText = new DataFieldString(
                this, dataCollectionCadObject.DataProviderCadObject.DocuText);
            // CadTime is the only 64-bit field of the class and is stored in a DataFieldLong.
            this.CadTime = new DataFieldLong(
                this, dataCollectionCadObject.DataProviderCadObject.CadTime);
            this.ParentId = new DataFieldInteger(
                this, dataCollectionCadObject.DataProviderCadObject.ParentId);
            this.TypeId = new DataFieldInteger(
                this, dataCollectionCadObject.DataProviderCadObject.TypeId);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // A false result from the base method means the providers name different tables.
            // Passing the same instance makes the base return true.
            if (!base.IsEqualTo(obj)) { return false; }

            // Objects of another class with the same table name become null and are reported
            // unequal.
            DataObjectCadObject tmp = obj as DataObjectCadObject;
            if (tmp == null) { return false; }

            // The key is compared through its DataFieldInteger view. Like every check that
            // follows, a mismatch returns false at once.
            if (((DataFieldInteger)this.ObjectId).Value != ((DataFieldInteger)tmp.ObjectId).Value) { return false; }
            if (this.StoreyId.Value != tmp.StoreyId.Value) { return false; }
            if (this.CadId.Value != tmp.CadId.Value) { return false; }
            if (this.ObjectKindId.Value != tmp.ObjectKindId.Value) { return false; }
            if (this.DocuText.Value != tmp.DocuText.Value) { return false; }
            if (this.CadTime.Value != tmp.CadTime.Value) { return false; }
            if (this.ParentId.Value != tmp.ParentId.Value) { return false; }
            if (this.TypeId.Value != tmp.TypeId.Value) { return false; }

            // Reached only when all eight checks pass. Two rows differing only in DocuText, for
            // example, fail at that check and never get here.
            return true;
        }
		
        #endregion
    }
}
