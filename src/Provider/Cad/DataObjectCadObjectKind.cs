/*
 * Represents one row of the table behind DataProviderCadObjectKind as five typed data fields and
 * tells whether two such rows hold the same values. Its field layout matches
 * DataObjectCadAttributeId; only the key field differs.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectKind"
    /// </summary>
    public class DataObjectCadObjectKind : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ObjectKindId;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Description". 
        /// </summary>
        public readonly DataFieldString Description;

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldInteger NormId;

        /// <summary>
        /// Data field "LanguageId". 
        /// </summary>
        public readonly DataFieldInteger LanguageId;


        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor has already attached the object to its collection, so each field is
        /// created with this as owner. ObjectKindId is the DataFieldIntegerId key, and NormId and
        /// LanguageId are plain integers.
        /// </summary>
        public DataObjectCadObjectKind(
            DataCollectionCadObjectKind dataCollectionCadObjectKind)
            : base(dataCollectionCadObjectKind)
        {
            // Id data fields
            this.ObjectKindId = new DataFieldIntegerId(
                this, dataCollectionCadObjectKind.DataProviderCadObjectKind.ObjectKindId);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionCadObjectKind.DataProviderCadObjectKind.Name);
            this.Description = new DataFieldString(
                this, dataCollectionCadObjectKind.DataProviderCadObjectKind.Description);
            this.NormId = new DataFieldInteger(
                this, dataCollectionCadObjectKind.DataProviderCadObjectKind.NormId);
            this.LanguageId = new DataFieldInteger(
                this, dataCollectionCadObjectKind.DataProviderCadObjectKind.LanguageId);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // The base check fails for objects from a table of another name and lets the same
            // instance through.
            if (!base.IsEqualTo(obj)) { return false; }

            // A different class with the same table name gives null and a false result.
            DataObjectCadObjectKind tmp = obj as DataObjectCadObjectKind;
            if (tmp == null) { return false; }

            // The key is read through its DataFieldInteger view. Each check returns false on the
            // first mismatch, so two rows with equal ids but a different Name stop at the next
            // line.
            if (((DataFieldInteger)this.ObjectKindId).Value != ((DataFieldInteger)tmp.ObjectKindId).Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }
            if (this.Description.Value != tmp.Description.Value) { return false; }
            if (this.NormId.Value != tmp.NormId.Value) { return false; }
            if (this.LanguageId.Value != tmp.LanguageId.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
