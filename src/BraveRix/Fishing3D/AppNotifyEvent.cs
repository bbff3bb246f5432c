/*
 * Plain data holders with public fields used as payloads. SelfDeskProxy sends SyncMatchScoreVO,
 * SyncMatchRankVO and SyncRateScoreVO as notification bodies. Classes without a constructor are
 * filled by field assignment and start with default values (0, false, null).
 */
using BraveRix.Fishing3D.Model;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Carries only a seat number, with no score values.
    /// </summary>
    public sealed class SyncScoreVO
    {
        public int seatIndex;
    }

    public sealed class SyncMatchScoreVO
    {
        public int seatIndex;
        public int bulletNum;
        public int winScore;
        public int thisWinScore;

        public SyncMatchScoreVO(int seatIndex, int bulletNum, int winScore, int thisWinScore)
        {
            this.seatIndex = seatIndex;
            this.bulletNum = bulletNum;
            this.winScore = winScore;
            this.thisWinScore = thisWinScore;
        }
    }

    /// <summary>
    /// totalScore is a long while thisWinScore stays an int, so the running total can exceed int
    /// range.
    /// </summary>
    public sealed class SyncRateScoreVO
    {
        public int seatIndex;
        public long totalScore;
        public int thisWinScore;

        public SyncRateScoreVO(int seatIndex, long totalScore, int thisWinScore)
        {
            this.seatIndex = seatIndex;
            this.totalScore = totalScore;
            this.thisWinScore = thisWinScore;
        }
    }

    public sealed class SyncMatchRankVO
    {
        public int seatIndex;
        public int rank;

        public SyncMatchRankVO(int seatIndex, int rank)
        {
            this.seatIndex = seatIndex;
            this.rank = rank;
        }
    }

    public sealed class CatchedFishVO
    {
        public Fish fish;
        /// <summary>
        /// The server's collision reply, the type SC_BULLET_COLLISION packets are deserialized
        /// into.
        /// </summary>
        public FishNetMsgProtocol.SRspBulletCollision bulletCollisionResult;

        public CatchedFishVO(Fish fish, FishNetMsgProtocol.SRspBulletCollision bulletCollisionResult)
        {
            this.fish = fish;
            this.bulletCollisionResult = bulletCollisionResult;
        }
    }

    public sealed class UseSkillVO
    {
        public int skillID;
        public string fullScreeEffectName;
        public int skillState;
        public bool useState;
        public bool isPlayEffect ;
    }

    public sealed class DisplayEffectVO
    {
        public string name;
        public Vector3 position;
        public DisplayEffectVO(string name, Vector3 position)
        {
            this.name = name;
            this.position = position;
        }
    }

    public sealed class FindFishByFishIDVO
    {
        public int seatIndex;
        public int fishID;
    }

    /// <summary>
    /// Holds a seat number and a Fish object, where FindFishByFishIDVO holds a seat number and a
    /// fish ID.
    /// </summary>
    public sealed class FindFishByFishIDResultVO
    {
        public int seatIndex;
        public Fish fish;
    }

    public sealed class OtherFindCanLockFishVO
    {
        public int seatIndex;
        public int fishID;
    }
}
