/*
 * Models one row of the table behind DataProviderCadObjectRelation as five typed data fields and
 * compares two rows value by value. The fields are the integers ObjectId, ObjectId2 and
 * RelationId, the IsUnique boolean and the key Id.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectRelation"
    /// </summary>
    public class DataObjectCadObjectRelation : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "Id". 
        /// </summary>
        public readonly DataFieldIntegerId Id;

        /// <summary>
        /// Data field "ObjectId2". 
        /// </summary>
        public readonly DataFieldInteger ObjectId2;

        /// <summary>
        /// Data field "RelationId". 
        /// </summary>
        public readonly DataFieldInteger RelationId;

        /// <summary>
        /// Data field "IsUnique". 
        /// </summary>
        public readonly DataFieldBoolean IsUnique;


        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor links the object to its collection first. The fields follow in
        /// declaration order with this as owner, and Id, the second field, is the only
        /// DataFieldIntegerId.
        /// </summary>
        public DataObjectCadObjectRelation(
            DataCollectionCadObjectRelation dataCollectionCadObjectRelation)
            : base(dataCollectionCadObjectRelation)
        {
            // Data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.ObjectId);
            this.Id = new DataFieldIntegerId(
                this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.Id);
            this.ObjectId2 = new DataFieldInteger(
                this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.ObjectId2);
            this.RelationId = new DataFieldInteger(
                this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.RelationId);
            this.IsUnique = new DataFieldBoolean(
                this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.IsUnique);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // The base method returns false when the two providers name different tables and true
            // for the same instance.
            if (!base.IsEqualTo(obj)) { return false; }

            // A different class sharing the table name yields null and false.
            DataObjectCadObjectRelation tmp = obj as DataObjectCadObjectRelation;
            if (tmp == null) { return false; }

            // ObjectId is checked before the key. Rows with ObjectId 5 and Id 7 versus ObjectId 5
            // and Id 8 pass this line and fail at the Id check.
            if (this.ObjectId.Value != tmp.ObjectId.Value) { return false; }
            // The key is compared through its DataFieldInteger view.
            if (((DataFieldInteger)this.Id).Value != ((DataFieldInteger)tmp.Id).Value) { return false; }
            if (this.ObjectId2.Value != tmp.ObjectId2.Value) { return false; }
            if (this.RelationId.Value != tmp.RelationId.Value) { return false; }
            if (this.IsUnique.Value != tmp.IsUnique.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
