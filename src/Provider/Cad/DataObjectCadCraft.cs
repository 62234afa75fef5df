using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadCraft"
    /// </summary>
    public class DataObjectCadCraft : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "CraftId". 
        /// </summary>
        public readonly DataFieldIntegerId CraftId;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "LanguageId". 
        /// </summary>
        public readonly DataFieldInteger LanguageId;

        /// <summary>
        /// Data field "LanguageState". 
        /// </summary>
        public readonly DataFieldInteger LanguageState;


        #endregion

        #region Constructor

        /// <summary>
        /// CraftId is the id field; LanguageState 1 marks a craft deleted in that language.
        /// </summary>
        public DataObjectCadCraft(
            DataCollectionCadCraft dataCollectionCadCraft)
            : base(dataCollectionCadCraft)
        {
            // Id data fields
            this.CraftId = new DataFieldIntegerId(
                this, dataCollectionCadCraft.DataProviderCadCraft.CraftId);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionCadCraft.DataProviderCadCraft.Name);
            this.LanguageId = new DataFieldInteger(
                this, dataCollectionCadCraft.DataProviderCadCraft.LanguageId);
            this.LanguageState = new DataFieldInteger(
                this, dataCollectionCadCraft.DataProviderCadCraft.LanguageState);


        }

        #endregion
    }
}
