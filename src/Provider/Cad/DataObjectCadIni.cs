using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadIni"
    /// </summary>
    public class DataObjectCadIni : arDotNet.Provider.Cad.DataObjectTableCad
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
        public readonly DataFieldString Value;


        #endregion

        #region Constructor

        /// <summary>
        /// One named setting with its text value.
        /// </summary>
        public DataObjectCadIni(
            DataCollectionCadIni dataCollectionCadIni)
            : base(dataCollectionCadIni)
        {
            // Id data fields
            this.Id = new DataFieldIntegerId(
                this, dataCollectionCadIni.DataProviderCadIni.Id);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionCadIni.DataProviderCadIni.Name);
            this.Value = new DataFieldString(
                this, dataCollectionCadIni.DataProviderCadIni.Value);


        }

        #endregion
    }
}
