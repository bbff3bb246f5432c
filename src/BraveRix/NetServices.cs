/*
 * Connects a socket client that calls back off the main thread to game code that must run on it.
 * The constructor subscribes to NetClient's connect, disconnect and receive callbacks. A received
 * body is decoded through the observer's per-id function table and queued as a NetCmdPack, while
 * connect and disconnect queue closures. Both queues share one lock, and Update empties the event
 * queue and then the packet queue, calling the observer before the public delegates. An outgoing
 * packet is a two-byte message id followed by the protobuf body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace BraveRix
{
    /// <summary>
    /// 网络服务：一个连接。NetClient 在它自己的线程上收发数据，这里把收到的包和连接事件排队，
    /// 在主线程的 Update 中交给观察者。
    /// </summary>
    public class NetServices
    {
        public NetClient netClient;
        /// <summary>
        /// Called on the main thread for each dispatched packet, after the observer's handler. It
        /// is a plain field, so assigning it replaces any earlier handler.
        /// </summary>
        public Action<NetCmdPack> OnReceivePacket;

        /// <summary> 连接成功，参数为重连次数（在主线程上触发） </summary>
        public event Action<int> OnConnect;
        /// <summary> 断开连接，参数为断开类型（在主线程上触发） </summary>
        public event Action<int> OnDisconnect;

        protected string key;
        protected INetServicesObserver observer;
        /// <summary>
        /// Guards both dataQueue and eventQueue. It is held only for a single enqueue or dequeue,
        /// so no handler ever runs while it is held.
        /// </summary>
        protected object lockObject = new object();

        protected Queue<NetCmdPack> dataQueue = new Queue<NetCmdPack>();
        private Queue<Action> eventQueue = new Queue<Action>();

        /// <summary>
        /// With no observer, OnReceiveServerPacket queues nothing, so packets reach OnReceivePacket
        /// only through a subclass that overrides it and calls Enqueue.
        /// </summary>
        public NetServices() : this("Key", null) { }
        public NetServices(string key) : this(key, null) { }
        public NetServices(string key, INetServicesObserver observer)
        {
            this.key = key;
            this.observer = observer;

            netClient = new NetClient();
            netClient.OnConnect += (reconnectCount) => EnqueueEvent(() => Connected(reconnectCount));
            // Packets that came in before the disconnect are handed on before it.
            netClient.OnDisconnect += (abortType) => EnqueueEvent(() => { ReceivePacket(); Disconnected(abortType); });
            netClient.OnReceive += OnReceiveServerPacket;
        }

        /// <summary> 连服务器 </summary>
        public void ConnectServer(string host, int port)
        {
            netClient.ConnectServer(host, port);
        }

        /// <summary> 断开服务器 </summary>
        public void DisconnectServer()
        {
            netClient.Close();
        }

        /// <summary> 抛出断开异常 </summary>
        public void ThrowException(int customAbortType)
        {
            netClient.ThrowException(customAbortType);
        }

        /// <summary> 发送只有协议ID的包 </summary>
        public void SendEmptyPacket(ushort msgID)
        {
            // Gives two bytes in machine byte order. For example, id 0x0102 gives 02 01 on a
            // little-endian machine, the same layout BinaryWriter writes in SendProtoBufPacket.
            netClient.SendPack(BitConverter.GetBytes(msgID));
        }

        /// <summary> 发送protobuf协议 </summary>
        public void SendProtoBufPacket(ushort msgID, IExtensible msgPack)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms);
                writer.Write(msgID);
                // Write(byte[]) adds no length prefix, so the body is simply whatever follows the
                // id in the packet.
                writer.Write(PackSerialize(msgPack));
                writer.Flush();
                netClient.SendPack(ms.ToArray());
            }
        }

        /// <summary> 序列化协议数据 </summary>
        public static byte[] PackSerialize(IExtensible msgPack)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize(ms, msgPack);
                return ms.ToArray();
            }
        }

        /// <summary> 每帧由 NetworkManager 调用：按顺序触发连接事件，再处理收到的数据 </summary>
        public void Update()
        {
            while (true)
            {
                Action raise = null;
                lock (lockObject)
                {
                    if (eventQueue.Count == 0)
                    {
                        break;
                    }
                    raise = eventQueue.Dequeue();
                }
                // Raised after the lock is released so a handler may send or queue more work. An
                // event queued meanwhile is raised in this same pass of the loop.
                raise();
            }

            ReceivePacket();
        }

        /// <summary> 接收服务器端的数据（在接收线程上） </summary>
        protected virtual void OnReceiveServerPacket(UInt16 msgID, byte[] packBytes)
        {
            // Ids with no decoder in the observer's table are dropped before anything is queued.
            // Decoding runs on whichever thread delivers the callback.
            if (observer != null && observer.MsgIdFuncDict.ContainsKey(msgID))
            {
                NetCmdPack cmdPack = new NetCmdPack();
                cmdPack.msgID = msgID;
                cmdPack.msgPack = observer.MsgIdFuncDict[msgID](packBytes);
                // The tick records arrival rather than dispatch, so it can be earlier than the
                // frame that handles the packet.
                cmdPack.tick = GlobalTimer.Ticks;
                Enqueue(cmdPack);
            }
        }

        /// <summary> 加入数据队列 </summary>
        protected void Enqueue(NetCmdPack cmdPack)
        {
            lock (lockObject)
            {
                dataQueue.Enqueue(cmdPack);
            }
        }

        /// <summary> 处理收到的数据 </summary>
        protected virtual void ReceivePacket()
        {
            while (true)
            {
                NetCmdPack cmdPack = null;
                lock (lockObject)
                {
                    if (dataQueue.Count == 0)
                    {
                        break;
                    }
                    cmdPack = dataQueue.Dequeue();
                }

                // If a handler throws, the error is logged and the remaining handlers for this
                // packet are skipped, but the loop goes on to the next packet.
                try
                {
                    if (observer != null)
                    {
                        observer.OnReceivePacket(cmdPack);
                    }
                    if (OnReceivePacket != null)
                    {
                        OnReceivePacket(cmdPack);
                    }
                }
                catch (Exception exception)
                {
                    UnityEngine.Debug.LogErrorFormat("[ERROR] ReceivePacket {0}", exception.ToString());
                }
            }
        }

        private void EnqueueEvent(Action raise)
        {
            lock (lockObject)
            {
                eventQueue.Enqueue(raise);
            }
        }

        private void Connected(int reconnectCount)
        {
            // The observer is told before the event's subscribers, and Disconnected keeps the same
            // order.
            if (observer != null)
            {
                observer.OnConnect(reconnectCount);
            }
            if (OnConnect != null)
            {
                OnConnect(reconnectCount);
            }
        }

        private void Disconnected(int abortType)
        {
            if (observer != null)
            {
                observer.OnDisconnect(abortType);
            }
            if (OnDisconnect != null)
            {
                OnDisconnect(abortType);
            }
        }
    }
}
