/*
 * Represents one row of the table behind DataProviderCadAttributeId as five typed data fields and
 * compares two such rows value by value. An object is built only from a
 * DataCollectionCadAttributeId, which fixes both the table and the set of columns.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadAttributeId"
    /// </summary>
    public class DataObjectCadAttributeId : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "AttributeId". 
        /// </summary>
        public readonly DataFieldIntegerId AttributeId;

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
        /// The base constructor runs first and attaches the object to its collection. Each field is
        /// then created with this as owner. AttributeId alone is a DataFieldIntegerId, the type
        /// these classes use for key columns.
        /// </summary>
        public DataObjectCadAttributeId(
            DataCollectionCadAttributeId dataCollectionCadAttributeId)
            : base(dataCollectionCadAttributeId)
        {
            // Id data fields
            this.AttributeId = new DataFieldIntegerId(
                this, dataCollectionCadAttributeId.DataProviderCadAttributeId.AttributeId);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionCadAttributeId.DataProviderCadAttributeId.Name);
            this.Description = new DataFieldString(
                this, dataCollectionCadAttributeId.DataProviderCadAttributeId.Description);
            this.NormId = new DataFieldInteger(
                this, dataCollectionCadAttributeId.DataProviderCadAttributeId.NormId);
            this.LanguageId = new DataFieldInteger(
                this, dataCollectionCadAttributeId.DataProviderCadAttributeId.LanguageId);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // The base version returns true for the very same instance. It returns false when the
            // two collections' providers report different table names, so rows of other tables are
            // rejected before any value is read.
            if (!base.IsEqualTo(obj)) { return false; }

            // An object of another class that shares the table name becomes null here and yields
            // false.
            DataObjectCadAttributeId tmp = obj as DataObjectCadAttributeId;
            if (tmp == null) { return false; }

            // The key is read through its DataFieldInteger view. The first differing value ends
            // the method with false: ids 3 and 4, for example, stop here before Name is looked at.
            if (((DataFieldInteger)this.AttributeId).Value != ((DataFieldInteger)tmp.AttributeId).Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }
            if (this.Description.Value != tmp.Description.Value) { return false; }
            if (this.NormId.Value != tmp.NormId.Value) { return false; }
            if (this.LanguageId.Value != tmp.LanguageId.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
