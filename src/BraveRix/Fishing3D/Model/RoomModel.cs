/*
 * Plain data holders for the room settings and desk states, and for the player's own desk, seat
 * and seated players.
 */
using System.Collections.Generic;

namespace BraveRix.Fishing3D.Model
{
    public class RoomModel
    {
        public FishNetMsgProtocol.SRspRoomSetting roomsetting;
        public List<FishNetMsgProtocol.OneDeskState> desks;
    }

    public class SelfDeskModel
    {
        public int deskid;
        public int seatindex = 1;
        public List<FishNetMsgProtocol.SeatPlayer> players;
    }
}
