using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadOption"
    /// </summary>
    public class DataObjectCadOption : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldInteger NormId;

        /// <summary>
        /// Data field "CraftId". 
        /// </summary>
        public readonly DataFieldInteger CraftId;

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldInteger ObjectKindId;

        /// <summary>
        /// Data field "ValueKindId". 
        /// </summary>
        public readonly DataFieldInteger ValueKindId;

        /// <summary>
        /// Data field "Value". 
        /// </summary>
        public readonly DataFieldDouble Value;

        /// <summary>
        /// Data field "Deleted". 
        /// </summary>
        public readonly DataFieldBoolean Deleted;


        #endregion

        #region Constructor

        /// <summary>
        /// The four ids form the key; Value and Deleted are the data.
        /// </summary>
        public DataObjectCadOption(
            DataCollectionCadOption dataCollectionCadOption)
            : base(dataCollectionCadOption)
        {
            // Data fields
            this.NormId = new DataFieldInteger(
                this, dataCollectionCadOption.DataProviderCadOption.NormId);
            this.CraftId = new DataFieldInteger(
                this, dataCollectionCadOption.DataProviderCadOption.CraftId);
            this.ObjectKindId = new DataFieldInteger(
                this, dataCollectionCadOption.DataProviderCadOption.ObjectKindId);
            this.ValueKindId = new DataFieldInteger(
                this, dataCollectionCadOption.DataProviderCadOption.ValueKindId);
            this.Value = new DataFieldDouble(
                this, dataCollectionCadOption.DataProviderCadOption.Value);
            this.Deleted = new DataFieldBoolean(
                this, dataCollectionCadOption.DataProviderCadOption.Deleted);


        }

        #endregion
    }
}
