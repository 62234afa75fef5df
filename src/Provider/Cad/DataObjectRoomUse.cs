using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderRoomUse"
    /// </summary>
    public class DataObjectRoomUse : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "Code". 
        /// </summary>
        public readonly DataFieldString Code;

        /// <summary>
        /// Data field "Text". 
        /// </summary>
        public readonly DataFieldString Text;

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldInteger NormId;

        /// <summary>
        /// Data field "State". 
        /// </summary>
        public readonly DataFieldInteger State;


        #endregion

        #region Constructor

        /// <summary>
        /// Code and NormId form the key; State holds an eRoomUseStates value.
        /// </summary>
        public DataObjectRoomUse(
            DataCollectionRoomUse dataCollectionRoomUse)
            : base(dataCollectionRoomUse)
        {
            // Custom data fields
            this.Code = new DataFieldString(
                this, dataCollectionRoomUse.DataProviderRoomUse.Code);
            this.Text = new DataFieldString(
                this, dataCollectionRoomUse.DataProviderRoomUse.Text);
            this.NormId = new DataFieldInteger(
                this, dataCollectionRoomUse.DataProviderRoomUse.NormId);
            this.State = new DataFieldInteger(
                this, dataCollectionRoomUse.DataProviderRoomUse.State);


        }

        #endregion
    }
}
