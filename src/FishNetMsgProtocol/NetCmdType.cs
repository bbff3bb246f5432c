namespace FishNetMsgProtocol
{
    /// <summary>
    /// The names ServerMessageCommand dispatches on: other names for NetMsgType IDs.
    /// </summary>
    public enum NetCmdType
    {
        SUB_NET_GF_EXIT = (int)NetMsgType.SC_LOGOUT,
        SUB_NET_GF_LOGDESK = (int)NetMsgType.SC_SELECT_DESK,
        SUB_NET_GF_PAYINMATCH = (int)NetMsgType.SC_PAY_IN_MATCH,
        SUB_NET_GF_BROADINOROUTDESK = (int)NetMsgType.SC_BROADCAST_InOrOutDESK,
        SUB_NET_GF_BROADSHOOTBULLETEXPLODE = (int)NetMsgType.SC_BULLET_COLLISION,
        SUB_NET_GF_NTF_GAMESTEP = (int)NetMsgType.SC_BETSTEP
    }
}
