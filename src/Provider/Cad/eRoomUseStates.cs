namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// State of a room-use or room-code row: a user row is shown, a hidden one is left out.
    /// </summary>
    public enum eRoomUseStates
    {
        User = 0,
        Hidden = 1
    }
}
