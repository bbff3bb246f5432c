namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Room types as the server sends them in SRspRoomSetting.roomtype.
    /// </summary>
    public enum RoomType
    {
        Ratio = (int)FishNetMsgProtocol.E_RoomType.mtRate,
        Match = (int)FishNetMsgProtocol.E_RoomType.mtMatch,
    }
}
