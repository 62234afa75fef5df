using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table RoomUse: the room use texts by code, per norm. State holds an
    /// eRoomUseStates value.
    /// </summary>
    public class DataProviderRoomUse : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldString Code;
        public readonly DefinitionFieldString Text;
        public readonly DefinitionFieldInteger NormId;
        public readonly DefinitionFieldInteger State;

        #endregion

        public DataProviderRoomUse(DatabaseManager inDatabaseManager)
            : this(inDatabaseManager, "RMI_ROOM_USE", "RoomUse")
        {
        }

        /// <summary>
        /// For DataProviderRoomCode, whose table has the same columns plus its own.
        /// </summary>
        protected DataProviderRoomUse(DatabaseManager inDatabaseManager, string tableName, string displayName)
            : base(inDatabaseManager, tableName, displayName)
        {
            Code = new DefinitionFieldString(this, "CODE", 255);
            Text = new DefinitionFieldString(this, "TEXT", 255);
            NormId = new DefinitionFieldInteger(this, "NORM_ID");
            State = new DefinitionFieldInteger(this, "STATE");

            // Code and norm form the key, so each norm can have its own entry for a code.
            KeyFields(Code);
            KeyFields(NormId);
        }
    }
}
