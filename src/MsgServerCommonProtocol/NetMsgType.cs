namespace MsgServerCommonProtocol
{
    /// <summary>
    /// Message IDs shared by every game server. They sit below the games' own ranges
    /// (FishNetMsgProtocol.NetMsgType starts at 1000), so one decoder table can hold both.
    /// </summary>
    public enum NetMsgType
    {
        // 心跳：客户端发空包，服务器以同一ID回空包.
        SC_HEART_BEAT = 1
    }
}
