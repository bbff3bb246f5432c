/*
 * Handles the "Fishing3D" network service on the client side. NetworkServices holds a table from
 * server message ID to a function that turns raw bytes into that message's protobuf object, and a
 * list that holds four of those IDs. It reacts to connect, disconnect and packet events. Packets
 * other than heartbeats are cached in NetworkDataModel, replacing any earlier one with the same
 * ID, and then broadcast as a "Fishing3D.ServerMessage" notification. A 5-second heartbeat loop
 * sends a heartbeat, or raises an error on the service when no heartbeat reply arrived since the
 * previous tick.
 */
using LuaFramework;
using System;
using System.Collections.Generic;
using BraveRix;
using BraveRix.Fishing3D.Model;

namespace BraveRix.Fishing3D
{
    public class NetworkServices : INetServicesObserver
    {
        /// <summary>
        /// Every server message ID maps to a function that deserializes it into that message's
        /// protobuf type. SC_OPT_TURRET_FIRE maps to CustomOperation, which is the same envelope
        /// NetworkDataSender sends under that ID.
        /// </summary>
        private Dictionary<ushort, Func<byte[], ProtoBuf.IExtensible>> msgIdFuncDict;
        public Dictionary<ushort, Func<byte[], ProtoBuf.IExtensible>> MsgIdFuncDict
        {
            get { return msgIdFuncDict; }
        }

        /// <summary>
        /// Holds four IDs, each also a key of msgIdFuncDict.
        /// </summary>
        private List<ushort> luaMsgIDWhiteList;
        public List<ushort> LuaMsgIDWhiteList
        {
            get { return luaMsgIDWhiteList; }
        }

        /// <summary>
        /// Heartbeat reply flag. It is set on construction, on every connect and on every heartbeat
        /// packet received, and cleared by the loop after each tick. A tick that finds it false
        /// therefore means no reply came in the last 5 seconds.
        /// </summary>
        private bool isNormalHearbeat;
        private UnityEngine.Coroutine hearbeatCoroutine;

        protected PureMVC.Interfaces.IFacade Facade
        {
            get { return AppFacade.Instance; }
        }

        public NetworkServices()
        {
            msgIdFuncDict = new Dictionary<ushort, Func<byte[], ProtoBuf.IExtensible>>
            {
                { (ushort)MsgServerCommonProtocol.NetMsgType.SC_HEART_BEAT, (byte[] packBytes) => { return packBytes.PackDeserialize<MsgServerCommonProtocol.ReqHeartbeat>(); } },

                { (ushort)FishNetMsgProtocol.NetMsgType.SC_LOGIN, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspLogin>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_ROOM_SETTING, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspRoomSetting>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_BROADCAST_DESK, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspBroadCast_Desk>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_PAY_IN_MATCH, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspPayInMatch>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_SELECT_DESK, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspSelectDesk>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_BROADCAST_InOrOutDESK, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspBroadInOrOutDesk>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_OPT_TURRET_FIRE, (byte[] packBytes) => { return packBytes.PackDeserialize<CustomOperationMsgProtocol.CustomOperation>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_SERVER_FISH, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspServerFish>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_BULLET_COLLISION, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspBulletCollision>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_BETSTEP, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspGameStep>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_MATCH_INFO, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspMatchInfo>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_OPEN_PAO_STATE, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspUnlockPaoDef>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_FISHLIST, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspSyncFishs>(); } },
                { (ushort)FishNetMsgProtocol.NetMsgType.SC_PREDOWNSCORE, (byte[] packBytes) => { return packBytes.PackDeserialize<FishNetMsgProtocol.SRspPredownScore>(); } }
            };

            luaMsgIDWhiteList = new List<ushort>
            {
                (ushort)FishNetMsgProtocol.NetMsgType.SC_LOGIN,
                (ushort)FishNetMsgProtocol.NetMsgType.SC_ROOM_SETTING,
                (ushort)FishNetMsgProtocol.NetMsgType.SC_SELECT_DESK,
                (ushort)FishNetMsgProtocol.NetMsgType.SC_MATCH_INFO
            };

            // Starts true so the loop's first tick sends a heartbeat instead of reporting a
            // timeout.
            isNormalHearbeat = true;
        }

        public void OnConnect(int reconnectCount)
        {
            UnityEngine.Debug.LogFormat("<color=cyan>[DEBUG] {0} OnConnect(), Connect count is {1}.</color>", this.GetType(), reconnectCount);
            // Only the first connection clears cached server messages. On reconnects (count above
            // 0), readers of NetworkDataModel still see the last values received before the drop.
            if (reconnectCount == 0)
            {
                NetworkDataModel.Clear();
            }

            // Every connect starts a new loop but keeps only the latest handle. OnDisconnect must
            // run before the next OnConnect for the older loop to be stopped. A timed-out link's
            // flag is cleared, so the new loop starts as the first one does.
            isNormalHearbeat = true;
            hearbeatCoroutine = Utility.StartCoroutine(HearbeatCoroutine());
        }

        public void OnDisconnect(int abortType)
        {
            UnityEngine.Debug.LogFormat("<color=red>[DEBUG] {0} OnDisconnect(), Abort type is {1}.</color>", this.GetType(), abortType);
            // Stops the loop whose handle was saved by the most recent OnConnect.
            Utility.StopCoroutine(hearbeatCoroutine);
        }

        public void OnReceivePacket(NetCmdPack cmdPack)
        {
            // Heartbeat replies only refresh the flag. They are neither cached nor forwarded as
            // notifications.
            if (cmdPack.msgID == (int)MsgServerCommonProtocol.NetMsgType.SC_HEART_BEAT)
            {
                isNormalHearbeat = true;
                return;
            }

            // The cache is written before the notification is sent, so any handler of that
            // notification can already read this message through NetworkDataModel.Get.
            NetworkDataModel.Set(cmdPack.msgID, cmdPack.msgPack);
            Facade.SendNotification("Fishing3D.ServerMessage", cmdPack);
        }

        /// <summary>
        /// Trace: connect at t=0; at t=5 the flag is true, so a heartbeat is sent and the flag
        /// cleared. A reply at t=7 sets it again, so t=10 sends again. If no reply comes before
        /// t=15, that tick finds it false and raises the error. A reply must land within one
        /// 5-second interval of its send.
        /// </summary>
        private System.Collections.IEnumerator HearbeatCoroutine()
        {
            while (true)
            { 
                yield return new UnityEngine.WaitForSeconds(5);
                // The service instance is fetched again on every tick, not kept from connect time.
                var lns = LuaHelper.GetNetworkManager().GetNetServicesInstance("Fishing3D");

                if (isNormalHearbeat)
                {
                    if (lns == null)
                    {
                        // With no service instance left, the loop stops itself through the stored
                        // handle instead of sending.
                        Utility.StopCoroutine(hearbeatCoroutine);
                    }
                    else
                    {
                        lns.SendEmptyPacket((ushort)MsgServerCommonProtocol.NetMsgType.SC_HEART_BEAT);
                    }
                }
                else
                {
                    UnityEngine.Debug.LogErrorFormat("<color=red>[DEBUG] Fishing3D send hearbeat time out!</color>");
                    // Passes code 8 to the service's ThrowException when the previous heartbeat
                    // went unanswered.
                    lns.ThrowException(8);
                }

                // Cleared after every tick, including ones that just sent, so only a reply
                // arriving before the next tick keeps the link counted as alive.
                isNormalHearbeat = false;
            }
        }
    }
}

namespace BraveRix.Fishing3D.Model
{
    /// <summary>
    /// Static, process-wide cache holding at most one message per ID, the latest one set. It is
    /// shared by every reader and emptied only by Clear.
    /// </summary>
    public class NetworkDataModel
    {
        private static Dictionary<ushort, ProtoBuf.IExtensible> netDataModelDict = new Dictionary<ushort, ProtoBuf.IExtensible>();

        public NetworkDataModel() { }

        public static T Get<T>(ushort msgID) where T : ProtoBuf.IExtensible
        {
            // With no entry for the ID this returns default(T). If the stored object is of another
            // type, the cast throws InvalidCastException.
            if (netDataModelDict.ContainsKey(msgID))
            {
                return (T)netDataModelDict[msgID];
            }
            return default(T);

        }

        /// <summary>
        /// Casts the enum to ushort and uses the same lookup, so both overloads read the same
        /// entries.
        /// </summary>
        public static T Get<T>(FishNetMsgProtocol.NetMsgType msgType) where T : ProtoBuf.IExtensible
        {
            ushort msgID = (ushort)msgType;
            return Get<T>(msgID);
        }

        public static void Set(ushort msgID, ProtoBuf.IExtensible data)
        {
            // Adds or overwrites, so a second message with the same ID replaces the first.
            if (netDataModelDict.ContainsKey(msgID))
            {
                netDataModelDict[msgID] = data;
            }
            else
            {
                netDataModelDict.Add(msgID, data);
            }
        }

        public static void Set(FishNetMsgProtocol.NetMsgType msgType, ProtoBuf.IExtensible data)
        {
            ushort msgID = (ushort)msgType;
            Set(msgID, data);
        }


        public static void Clear()
        {
            netDataModelDict.Clear();
        }
    }
}
