namespace BraveRix.Fishing3D
{
    /// <summary>
    /// The names TurretMediator dispatches on: other names for FishNetMsgProtocol.NetMsgType IDs.
    /// </summary>
    public enum Protocol
    {
        CustomOperation = (int)FishNetMsgProtocol.NetMsgType.SC_OPT_TURRET_FIRE,
        s2cRspMatchInfo = (int)FishNetMsgProtocol.NetMsgType.SC_MATCH_INFO,
        RspRoomSetting = (int)FishNetMsgProtocol.NetMsgType.SC_ROOM_SETTING
    }
}
