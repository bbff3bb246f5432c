namespace FishNetMsgProtocol
{
    /// <summary>
    /// Fishing3D message IDs, the uint16 after the length in each frame. CS_ is client to server,
    /// SC_ server to client. The ID_*_MSG_* names are other names for SC_ IDs, kept equal to them
    /// because messages are cached and dispatched by the number.
    /// </summary>
    public enum NetMsgType
    {
        CS_LOGIN = 1001,                    // CReqLogin
        SC_LOGIN = 1002,                    // SRspLogin
        SC_LOGOUT = 1004,                   // SRspLogout
        CS_SELECT_DESK = 1005,              // 选桌，无内容
        SC_SELECT_DESK = 1006,              // SRspSelectDesk
        SC_ROOM_SETTING = 1008,             // SRspRoomSetting
        SC_OPEN_PAO_STATE = 1010,           // SRspUnlockPaoDef
        SC_BROADCAST_DESK = 1012,           // SRspBroadCast_Desk
        SC_BROADCAST_InOrOutDESK = 1014,    // SRspBroadInOrOutDesk
        SC_MATCH_INFO = 1016,               // SRspMatchInfo
        SC_PAY_IN_MATCH = 1018,             // SRspPayInMatch
        SC_PREDOWNSCORE = 1020,             // SRspPredownScore
        CS_HAD_INGAME = 1021,               // 已进入游戏，无内容
        SC_FISHLIST = 1022,                 // SRspSyncFishs
        CS_SERVER_FISH = 1023,              // CReqServerFish
        SC_SERVER_FISH = 1024,              // SRspServerFish
        CS_BULLET_COLLISION = 1025,         // CReqBulletCollision
        SC_BULLET_COLLISION = 1026,         // SRspBulletCollision
        SC_OPT_TURRET_FIRE = 1028,          // CustomOperation, both ways
        SC_BETSTEP = 1030,                  // SRspGameStep

        ID_GAME_MSG_RoomSetting = SC_ROOM_SETTING,
        ID_GAME_MSG_SelectDeskAck = SC_SELECT_DESK,
        ID_GAME_MSG_UnlockPaoDef = SC_OPEN_PAO_STATE,
        ID_GAME_MSG_Sync3D = SC_FISHLIST,
        ID_FISH_MSG_Sync3DFish = SC_SERVER_FISH,
        ID_FISH_MSG_BulletCollision = SC_BULLET_COLLISION
    }
}
