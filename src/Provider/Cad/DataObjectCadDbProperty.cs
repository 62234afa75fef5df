using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadDbProperty"
    /// </summary>
    public class DataObjectCadDbProperty : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "Id". 
        /// </summary>
        public readonly DataFieldIntegerId Id;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Value". 
        /// </summary>
        public readonly DataFieldDouble Value;


        #endregion

        #region Constructor

        /// <summary>
        /// One named numeric property of the database, such as its version.
        /// </summary>
        public DataObjectCadDbProperty(
            DataCollectionCadDbProperty dataCollectionCadDbProperty)
            : base(dataCollectionCadDbProperty)
        {
            // Id data fields
            this.Id = new DataFieldIntegerId(
                this, dataCollectionCadDbProperty.DataProviderCadDbProperty.Id);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionCadDbProperty.DataProviderCadDbProperty.Name);
            this.Value = new DataFieldDouble(
                this, dataCollectionCadDbProperty.DataProviderCadDbProperty.Value);


        }

        #endregion
    }
}
