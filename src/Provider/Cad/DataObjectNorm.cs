using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderNorm"
    /// </summary>
    public class DataObjectNorm : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldIntegerId NormId;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Description". 
        /// </summary>
        public readonly DataFieldString Description;

        /// <summary>
        /// Data field "LanguageId". 
        /// </summary>
        public readonly DataFieldInteger LanguageId;


        #endregion

        #region Constructor

        /// <summary>
        /// NormId is the only id field; together with LanguageId it forms the key.
        /// </summary>
        public DataObjectNorm(
            DataCollectionNorm dataCollectionNorm)
            : base(dataCollectionNorm)
        {
            // Id data fields
            this.NormId = new DataFieldIntegerId(
                this, dataCollectionNorm.DataProviderNorm.NormId);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionNorm.DataProviderNorm.Name);
            this.Description = new DataFieldString(
                this, dataCollectionNorm.DataProviderNorm.Description);
            this.LanguageId = new DataFieldInteger(
                this, dataCollectionNorm.DataProviderNorm.LanguageId);


        }

        #endregion
    }
}
