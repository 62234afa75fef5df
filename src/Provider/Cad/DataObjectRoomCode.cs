using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderRoomCode": a room use
    /// row with its Type.
    /// </summary>
    public class DataObjectRoomCode : DataObjectRoomUse
    {
        #region Fields

        /// <summary>
        /// Data field "Type". 
        /// </summary>
        public readonly DataFieldInteger Type;


        #endregion

        #region Constructor

        /// <summary>
        /// The room use fields are bound by the base class to the same provider.
        /// </summary>
        public DataObjectRoomCode(
            DataCollectionRoomCode dataCollectionRoomCode)
            : base(dataCollectionRoomCode)
        {
            // Custom data fields
            this.Type = new DataFieldInteger(
                this, dataCollectionRoomCode.DataProviderRoomCode.Type);


        }

        #endregion
    }
}
