/*
 * Extends NetServices with a second packet path that feeds Lua. OnReceiveServerPacket decodes a
 * message through the observer's MsgIdFuncDict when a decoder exists and queues it with the base
 * Enqueue. It also queues the raw bytes for Lua when the ID is in LuaMsgIDWhiteList. Messages with
 * no decoder, and every message when there is no observer, go raw to the Lua queue only.
 * ReceivePacket runs the base processing first, then drains the Lua queue into
 * OnLuaDispatchPacket, and SendLuaPacket puts the message ID in front of a Lua buffer before
 * handing it to netClient.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;

namespace BraveRix
{
    public class LuaNetServices : NetServices
    {
        public Action<LuaNetCmdPack> OnLuaReceivePacket;
        public Action<LuaNetCmdPack> OnLuaDispatchPacket;

        /// <summary>
        /// Enqueue and dequeue both take the base lockObject, so the queue can be filled and
        /// drained by different callers.
        /// </summary>
        protected Queue<LuaNetCmdPack> luaDataQueque = new Queue<LuaNetCmdPack>();
        protected List<int> msgIDWhiteList;

        /// <summary>
        /// Uses the key "Key" and no observer, so every received message takes the Lua-only branch.
        /// </summary>
        public LuaNetServices() : this("Key", null) { }
        public LuaNetServices(string key) : this(key, null) { }
        public LuaNetServices(string key, INetServicesObserver observer)
            : base(key, observer)
        {
        }

        ~LuaNetServices()
        {
        }

        /// <summary> 获取发送队列中的数量 </summary>
        public int GetSendDataQueueCount()
        {
            return netClient.GetSendDataQueueCount();
        }

        /// <summary> 接收服务器端的数据 </summary>
        protected override void OnReceiveServerPacket(UInt16 msgID, byte[] packBytes)
        {
            if (observer != null && observer.MsgIdFuncDict.ContainsKey(msgID))
            {
                NetCmdPack cmdPack = new NetCmdPack();
                cmdPack.msgID = msgID;
                // The observer's decoder for this ID turns the raw body into a protobuf message;
                // the dictionary is looked up twice, once to test and once to fetch.
                cmdPack.msgPack = observer.MsgIdFuncDict[msgID](packBytes);
                cmdPack.tick = GlobalTimer.Ticks;
                Enqueue(cmdPack);
                if (observer.LuaMsgIDWhiteList.Contains(msgID))
                {
                    LuaNetCmdPack luaPack = new LuaNetCmdPack();
                    luaPack.msgID = msgID;
                    luaPack.msgPack = new LuaByteBuffer(packBytes);
                    luaPack.tick = GlobalTimer.Ticks;
                    LuaEnqueue(luaPack);
                }
            }
            else // 通信协议中不存在的协议，全部用lua来完成
            {
                LuaNetCmdPack luaPack = new LuaNetCmdPack();
                luaPack.msgID = msgID;
                luaPack.msgPack = new LuaByteBuffer(packBytes);
                luaPack.tick = GlobalTimer.Ticks;
                LuaEnqueue(luaPack);
            }
        }

        /// <summary>
        /// 发送Lua协议
        /// 协议ID：ushort
        /// 协议数据：msgBuffer
        /// </summary>
        public void SendLuaPacket(ushort msgID, LuaByteBuffer msgBuffer)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms);
                writer.Write(msgID);
                // Writes the buffer's bytes without a length, so the payload is the 2-byte ID plus
                // the body; for example, ID 5 with a 3-byte buffer gives a 5-byte payload, which
                // becomes 9 bytes once NetClient adds its int32 length.
                writer.Write(msgBuffer.buffer);
                writer.Flush();
                netClient.SendPack(ms.ToArray());
            }
        }

        /// <summary> 加入数据队列 </summary>
        protected void LuaEnqueue(LuaNetCmdPack cmdPack)
        {
            lock (lockObject)
            {
                luaDataQueque.Enqueue(cmdPack);
            }
        }

        /// <summary> 处理收到的数据 </summary>
        protected override void ReceivePacket()
        {
            // Base processing runs before any Lua pack is dispatched in the same call.
            base.ReceivePacket();

            if (luaDataQueque.Count > 0)
            {
                // Packs queued while this loop runs are handled in the same call; an entry with no
                // handler attached is dequeued and discarded.
                while (luaDataQueque.Count > 0)
                {
                    LuaNetCmdPack cmdPack = null;
                    lock (lockObject)
                    {
                        cmdPack = luaDataQueque.Dequeue();
                    }

                    if (OnLuaDispatchPacket != null && cmdPack != null)
                    {
                        try
                        {
                            // A throwing Lua handler is only logged, and the remaining packs are
                            // still dispatched.
                            OnLuaDispatchPacket(cmdPack);
                        }
                        catch (Exception exception)
                        {
                            UnityEngine.Debug.LogErrorFormat("[ERROR] ReceivePacket {0}", exception.ToString());
                        }
                    }
                }
            }
        }
    }
}
