/*
 * Represents one row of the table behind DataProviderLanguage as four typed data fields with
 * LanguageId as the key. It compares two such rows by value.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderLanguage"
    /// </summary>
    public class DataObjectLanguage : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "LanguageId". LanguageId
        /// </summary>
        public readonly DataFieldIntegerId LanguageId;

        /// <summary>
        /// Data field "Name". Name
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Description". 
        /// </summary>
        public readonly DataFieldString Description;

        /// <summary>
        /// Data field "ParentId". 
        /// </summary>
        public readonly DataFieldInteger ParentId;


        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor attaches the object to its collection before each field is created
        /// with this as owner. ParentId is a plain integer, not a key field.
        /// </summary>
        public DataObjectLanguage(
            DataCollectionLanguage dataCollectionLanguage)
            : base(dataCollectionLanguage)
        {
            // Id data fields
            this.LanguageId = new DataFieldIntegerId(
                this, dataCollectionLanguage.DataProviderLanguage.LanguageId);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionLanguage.DataProviderLanguage.Name);
            this.Description = new DataFieldString(
                this, dataCollectionLanguage.DataProviderLanguage.Description);
            this.ParentId = new DataFieldInteger(
                this, dataCollectionLanguage.DataProviderLanguage.ParentId);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // The base method returns false when the providers name different tables and true for
            // the same instance.
            if (!base.IsEqualTo(obj)) { return false; }

            // Another class sharing the table name gives null and false.
            DataObjectLanguage tmp = obj as DataObjectLanguage;
            if (tmp == null) { return false; }

            // The key is compared through its DataFieldInteger view. Each following check returns
            // false at the first difference.
            if (((DataFieldInteger)this.LanguageId).Value != ((DataFieldInteger)tmp.LanguageId).Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }
            if (this.Description.Value != tmp.Description.Value) { return false; }
            if (this.ParentId.Value != tmp.ParentId.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
