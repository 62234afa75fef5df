/*
 * Wraps one row of the table behind DataProviderCadObjectBoq as four typed data fields and
 * compares two such rows by their values.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectBoq"
    /// </summary>
    public class DataObjectCadObjectBoq : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "BoqId". 
        /// </summary>
        public readonly DataFieldIntegerId BoqId;

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "BoqName". 
        /// </summary>
        public readonly DataFieldString BoqName;

        /// <summary>
        /// Data field "Source". 
        /// </summary>
        public readonly DataFieldInteger Source;


        #endregion

        #region Constructor

        /// <summary>
        /// After the base constructor links the object to its collection, BoqId is built as the
        /// DataFieldIntegerId key. ObjectId, BoqName and Source are ordinary fields that take this
        /// as owner.
        /// </summary>
        public DataObjectCadObjectBoq(
            DataCollectionCadObjectBoq dataCollectionCadObjectBoq)
            : base(dataCollectionCadObjectBoq)
        {
            // Id data fields
            this.BoqId = new DataFieldIntegerId(
                this, dataCollectionCadObjectBoq.DataProviderCadObjectBoq.BoqId);

            // Custom data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectBoq.DataProviderCadObjectBoq.ObjectId);
            this.BoqName = new DataFieldString(
                this, dataCollectionCadObjectBoq.DataProviderCadObjectBoq.BoqName);
            this.Source = new DataFieldInteger(
                this, dataCollectionCadObjectBoq.DataProviderCadObjectBoq.Source);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Fails when the providers behind the two collections report different table names.
            // The same instance passes straight through.
            if (!base.IsEqualTo(obj)) { return false; }

            // Another class sharing the table name gives null here and false.
            DataObjectCadObjectBoq tmp = obj as DataObjectCadObjectBoq;
            if (tmp == null) { return false; }

            // BoqId is read through its DataFieldInteger view. The checks return false at the
            // first field that differs.
            if (((DataFieldInteger)this.BoqId).Value != ((DataFieldInteger)tmp.BoqId).Value) { return false; }
            if (this.ObjectId.Value != tmp.ObjectId.Value) { return false; }
            if (this.BoqName.Value != tmp.BoqName.Value) { return false; }
            if (this.Source.Value != tmp.Source.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
