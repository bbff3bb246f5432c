/*
 * Static helpers that build outgoing protobuf requests and send them on the "Fishing3D" service
 * instance. Plain requests use their own CS_ message IDs. Every player operation is wrapped in a
 * CustomOperation and sent under SC_OPT_TURRET_FIRE, with optType naming the operation and only
 * the matching sub-message filled.
 */
using LuaFramework;
using BraveRix.Fishing3D;
using BraveRix.Fishing3D.Model;
using ProtoBuf;
using PureMVC.Patterns.Proxy;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class NetworkDataSender
    {
        private static LuaNetServices Services
        {
            get
            {
                // Looked up on each access, so every send goes to whatever instance the network
                // manager holds at that moment.
                return LuaHelper.GetNetworkManager().GetNetServicesInstance("Fishing3D");
            }
        }

        public NetworkDataSender() { }

        public static void SendPacketHeader(FishNetMsgProtocol.NetMsgType msgID)
        {
            // Sends a header-only packet with no body for any message type given.
            Services.SendEmptyPacket((ushort)msgID);
        }

        /// <summary>
        /// 角色已经在游戏了
        /// </summary>
        public static void HadInGame()
        {
            Services.SendEmptyPacket((ushort)FishNetMsgProtocol.NetMsgType.CS_HAD_INGAME);
        }

        /// <summary>
        /// 服务器鱼死亡
        /// </summary>
        /// <param name="fishid">死亡鱼id</param>
        public static void CReqServerFish(int fishid)
        {
            FishNetMsgProtocol.CReqServerFish data = new FishNetMsgProtocol.CReqServerFish();
            data.fishid = fishid;
            // Sent under CS_SERVER_FISH with only the fish ID filled.
            Services.SendProtoBufPacket((ushort)FishNetMsgProtocol.NetMsgType.CS_SERVER_FISH, data);
        }

        /// <summary>
        /// 合法性结算
        /// </summary>
        /// <param name="bullettype">大炮类型</param>
        /// <param name="bulletid">子弹类型</param>
        /// <param name="fishid">鱼id</param>
        /// <param name="betstep">1:1倍大炮，2:2倍大炮，5:5倍大炮，10:10倍大炮，20:20倍大炮，30:30倍大炮</param>
        public static void CReqBulletCollision(int bullettype, int bulletid, int fishid, int betstep)
        {
            FishNetMsgProtocol.CReqBulletCollision data = new FishNetMsgProtocol.CReqBulletCollision();
            data.bullettype = bullettype;
            data.bulletid = bulletid;
            data.fishid = fishid;
            data.betstep = betstep;

            // All four arguments are copied into the request unchanged. No range checks are made
            // here, including on betstep.
            Services.SendProtoBufPacket((ushort)FishNetMsgProtocol.NetMsgType.CS_BULLET_COLLISION, data);
        }

        /// <summary>
        /// 客户端操作子弹发射
        /// </summary>
        /// <param name="touchX">触点x轴</param>
        /// <param name="touchY">触点y轴</param>
        /// <param name="betStep">1:1倍大炮，2:2倍大炮，5:5倍大炮，10:10倍大炮，20:20倍大炮，30:30倍大炮</param>
        /// <param name="seatIndex">玩家座位号</param>
        /// <param name="fishId">当前玩家锁定鱼id</param>
        /// <param name="skillState">当前技能状态类型：blastCrit = 1, blastTwo = 2, blastCut = 3, lockwise = 4, freezing = 5</param>
        public static void COptTurretFire(float touchX, float touchY, int betStep, int seatIndex, int fishId, int skillState)
        {
            CustomOperationMsgProtocol.CustomOperation data = new CustomOperationMsgProtocol.CustomOperation();
            data.seatIndex = seatIndex;
            // optType TurretFire tells the receiver that turretFire is the filled sub-message.
            data.optType = CustomOperationMsgProtocol.CustomOperationType.TurretFire;
            data.turretFire = new CustomOperationMsgProtocol.COptPTurretFire();

            data.turretFire.x = touchX;
            data.turretFire.y = touchY;
            data.turretFire.betStep = betStep;
            data.turretFire.fishId = fishId;
            data.turretFire.skillState = skillState;

            // Uses the same message ID as the other CustomOperation senders below. The receiver
            // tells them apart only by optType.
            Services.SendProtoBufPacket((ushort)FishNetMsgProtocol.NetMsgType.SC_OPT_TURRET_FIRE, data);
        }

        /// <summary>
        /// 客户端操作变更子弹倍数
        /// </summary>
        /// <param name="betStep">1:1倍大炮，2:2倍大炮，5:5倍大炮，10:10倍大炮，20:20倍大炮，30:30倍大炮</param>
        /// <param name="seatId">玩家座位号</param>
        public static void COptSwitchBetStep(int betStep, int seatId)
        {
            CustomOperationMsgProtocol.CustomOperation data = new CustomOperationMsgProtocol.CustomOperation();
            data.seatIndex = seatId;
            // Only switchBetStep is filled, matching optType SwitchBetStep.
            data.optType = CustomOperationMsgProtocol.CustomOperationType.SwitchBetStep;
            data.switchBetStep = new CustomOperationMsgProtocol.COptSwitchBetStep();

            data.switchBetStep.betStep = betStep;

            Services.SendProtoBufPacket((ushort)FishNetMsgProtocol.NetMsgType.SC_OPT_TURRET_FIRE, data);
        }

        /// <summary>
        /// 客户端操作同步比赛分
        /// </summary>
        /// <param name="seatId">玩家座位号</param>
        /// <param name="matchScore">比赛分</param>
        public static void COptClientMatchScore(int seatId, int matchScore)
        {
            CustomOperationMsgProtocol.CustomOperation data = new CustomOperationMsgProtocol.CustomOperation();
            data.seatIndex = seatId;
            data.optType = CustomOperationMsgProtocol.CustomOperationType.SyncClientMatchSocre;
            // Only matchScore is filled, matching optType SyncClientMatchSocre.
            data.matchScore = new CustomOperationMsgProtocol.COptSyncClientMatchScore();
            data.matchScore.score = matchScore;

            Services.SendProtoBufPacket((ushort)FishNetMsgProtocol.NetMsgType.SC_OPT_TURRET_FIRE, data);
        }

        /// <summary>
        /// 客户端操作变更技能状态
        /// </summary>
        /// <param name="seatId">座位号</param>
        public static void CoptSkillState(int seatId, int skillState)
        {
            CustomOperationMsgProtocol.CustomOperation data = new CustomOperationMsgProtocol.CustomOperation();
            data.seatIndex = seatId;
            data.optType = CustomOperationMsgProtocol.CustomOperationType.SyncSkillState;
            // Only syncSkillState is filled, matching optType SyncSkillState. The skillState value
            // is passed through as given.
            data.syncSkillState = new CustomOperationMsgProtocol.COptSyncSkillState();
            data.syncSkillState.skillState = skillState;

            Services.SendProtoBufPacket((ushort)FishNetMsgProtocol.NetMsgType.SC_OPT_TURRET_FIRE, data);
        }

        /// <summary>
        /// 刷新子弹数量
        /// </summary>
        /// <param name="seatId">座位号</param>
        /// <param name="bulletNum">子弹数量</param>
        public static void CoptBulletNum(int seatId, int bulletNum)
        {
            CustomOperationMsgProtocol.CustomOperation data = new CustomOperationMsgProtocol.CustomOperation();
            data.seatIndex = seatId;
            data.optType = CustomOperationMsgProtocol.CustomOperationType.SyncBulletNum;
            // Only syncBulletNum is filled, matching optType SyncBulletNum.
            data.syncBulletNum = new CustomOperationMsgProtocol.COptSyncBulletNum();
            data.syncBulletNum.bulletNum = bulletNum;

            Services.SendProtoBufPacket((ushort)FishNetMsgProtocol.NetMsgType.SC_OPT_TURRET_FIRE, data);
        }
    }
}
