/*
 * A PureMVC proxy whose Data is expected to be a SelfDeskModel. Its notification names are NAME
 * plus a suffix, and each On* method broadcasts one of them, with the seat index or a value object
 * as the body. The player methods keep the model's players list keyed by seatindex.
 */
using PureMVC.Patterns.Proxy;

namespace BraveRix.Fishing3D.Model
{
    public class SelfDeskProxy : Proxy
    {
        /// <summary>
        /// Hides the base proxy's NAME. The default constructor argument and the notification names
        /// all use this value.
        /// </summary>
        public new const string NAME = "SelfDeskProxy";
        public const string SelectDesk = NAME + ".SelectDesk";
        public const string SitDown = NAME + ".SitDown";
        public const string StandUp = NAME + ".StandUp";
        public const string SyncScore = NAME + ".SyncScore";
        public const string SyncMatchScore = NAME + ".SyncMatchScore";
        public const string SyncMatchRank = NAME + ".SyncMatchRank";
        public const string SyncRateScore = NAME + ".SyncRateScore";

        public SelfDeskProxy(string proxyName = NAME, object data = null) : base(proxyName, data) { }

        public SelfDeskModel GetModel()
        {
            // Returns null when Data is missing or of another type. Every player method then fails
            // with NullReferenceException, so Data must be a SelfDeskModel with a non-null players
            // list.
            return Data as SelfDeskModel;
        }

        public void OnSelectDesk()
        {
            SendNotification(SelectDesk);
        }

        public void OnSitDown(int seatIndex)
        {
            SendNotification(SitDown, seatIndex);
        }

        public void OnStandUp(int seatIndex)
        {
            SendNotification(StandUp, seatIndex);
        }

        public void OnSyncScore()
        {
            SendNotification(SyncScore);
        }

        public void OnSycnMatchScore(SyncMatchScoreVO vo)
        {
            SendNotification(SyncMatchScore, vo);
        }

        public void OnSycnMatchRank(SyncMatchRankVO vo)
        {
            SendNotification(SyncMatchRank, vo);
        }

        public void OnSycnRateScore(SyncRateScoreVO vo)
        {
            SendNotification(SyncRateScore, vo);
        }

        public FishNetMsgProtocol.SeatPlayer FindPlayer(int seatIndex)
        {
            // Returns the first player whose seatindex matches, or null when that seat is empty.
            return GetModel().players.Find(player => player.seatindex == seatIndex);
        }

        /// <summary>
        /// Returns false both for an empty seat and when the list's Remove fails.
        /// </summary>
        public bool RemovePlayer(int seatIndex)
        {
            var removePlayer = FindPlayer(seatIndex);
            if (removePlayer == null)
            {
                return false;
            }

            return GetModel().players.Remove(removePlayer);
        }

        /// <summary>
        /// Replaces any player already in the same seat, so adding through here keeps one entry per
        /// seat. The new player goes to the end: seats [0, 2] plus a new seat-0 player gives [2,
        /// 0].
        /// </summary>
        public void AddPlayer(FishNetMsgProtocol.SeatPlayer player)
        {
            var oldPlayer = FindPlayer(player.seatindex);
            if (oldPlayer != null)
            {
                GetModel().players.Remove(oldPlayer);
            }

            GetModel().players.Add(player);
        }
    }
}
