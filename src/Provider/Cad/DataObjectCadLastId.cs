using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadLastId"
    /// </summary>
    public class DataObjectCadLastId : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "TableName". 
        /// </summary>
        public readonly DataFieldString TableName;

        /// <summary>
        /// Data field "RangeId". 
        /// </summary>
        public readonly DataFieldInteger RangeId;

        /// <summary>
        /// Data field "LastId". 
        /// </summary>
        public readonly DataFieldInteger LastId;


        #endregion

        #region Constructor

        /// <summary>
        /// TableName is bound to the provider field Name, because the provider itself already has a
        /// TableName property.
        /// </summary>
        public DataObjectCadLastId(
            DataCollectionCadLastId dataCollectionCadLastId)
            : base(dataCollectionCadLastId)
        {
            // Data fields
            this.TableName = new DataFieldString(
                this, dataCollectionCadLastId.DataProviderCadLastId.Name);
            this.RangeId = new DataFieldInteger(
                this, dataCollectionCadLastId.DataProviderCadLastId.RangeId);
            this.LastId = new DataFieldInteger(
                this, dataCollectionCadLastId.DataProviderCadLastId.LastId);


        }

        #endregion
    }
}
