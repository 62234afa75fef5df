using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table RoomCode: the room use columns plus Type, the number of
    /// dot-separated parts of the code ("3.1.2" has type 3).
    /// </summary>
    public class DataProviderRoomCode : DataProviderRoomUse
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger Type;

        #endregion

        public DataProviderRoomCode(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_ROOM_CODE", "RoomCode")
        {
            Type = new DefinitionFieldInteger(this, "TYPE");
        }
    }
}
