/*
 * Connects a TCP socket to a host and exchanges length-prefixed frames with it on two worker
 * threads. ConnectServer resolves the host and starts an asynchronous connect, whose callback
 * starts the receive and send loops and raises OnConnect. The receive loop appends socket reads to
 * memStream, cuts out each complete frame (a little-endian int32 length plus payload), splits a
 * two-byte message ID from the body and raises OnReceive. SendPack queues payloads under a lock,
 * and the send loop dequeues them and writes each with its length prefix. Failures are reported
 * through OnDisconnect with the codes listed on it, usually from a worker or callback thread, and
 * Close stops the threads and resets the buffers.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using System.Collections.Generic;
using System.Net;

namespace BraveRix
{
    /// <summary> 网络客户端（建议这边不要继承Unity，用C#的类就行了） </summary>
    public class NetClient
    {
        /// <summary> 添加连接成功的回调函数，参数为：重连次数 </summary>
        public event Action<int> OnConnect;
        /// <summary> 添加接收数据的回调函数，一个是数据ID，一个是数据内容 </summary>
        public event Action<UInt16, byte[]> OnReceive;
        /// <summary>
        /// 添加断开连接的回调函数
        /// 0： 连接失败
        /// 1： 连接回调时未连接上
        /// 2： 连接时意外断开
        /// 3： 连接已断开或未接收到数据
        /// 4： 接收数据错误
        /// 5： 未连接时发送数据
        /// 6： 发送数据错误
        /// </summary>
        public event Action<int> OnDisconnect;

        /// <summary>
        /// Set by ConnectServer and nulled by Close; both worker loops check it before each read or
        /// write.
        /// </summary>
        private Socket socket;
        /// <summary>
        /// Accumulates received bytes across reads until whole frames can be cut out; after each
        /// pass it holds only the unconsumed tail.
        /// </summary>
        private MemoryStream memStream;
        private BinaryReader reader;

        /// <summary>
        /// Upper bound on the bytes taken by one Receive call; longer frames are assembled over
        /// several reads in memStream.
        /// </summary>
        private const int MAX_READ = 8192;
        /// <summary>
        /// Loop condition for both worker threads; it is set true only after a successful connect,
        /// and SendPack rejects payloads while it is false.
        /// </summary>
        private bool isConnected = false;
        private byte[] byteBuffer = new byte[MAX_READ];

        /// <summary>
        /// Incremented before each OnConnect, so starting from -1 the first connection reports 0
        /// and the next reconnect reports 1.
        /// </summary>
        public int reconnectCount = -1;

        private Thread receiveThread;
        private Thread sendThread;

        private readonly object sendDataLockObj = new object();  // 发送数据锁
        /// <summary>
        /// Pending outgoing payloads, added by SendPack and removed by Send, each under
        /// sendDataLockObj.
        /// </summary>
        private Queue<byte[]> sendDataQueue = new Queue<byte[]>();

        public NetClient()
        {
            memStream = new MemoryStream();
            reader = new BinaryReader(memStream);
        }

        /// <summary>
        /// Runs Close, then closes the reader and stream created in the constructor.
        /// </summary>
        ~NetClient()
        {
            Close();
            reader.Close();
            memStream.Close();
        }

        #region Public

        /// <summary> 连服务器 </summary>
        public void ConnectServer(string host, int port)
        {
            // Tears down any previous socket and threads first, so calling this again starts from
            // empty buffers.
            Close();
            try
            {
                // DNS failures throw here and reach the catch below, which reports code 0; an
                // empty result only logs and returns, raising no event.
                IPAddress[] address = Dns.GetHostAddresses(host);
                if (address.Length == 0)
                {
                    Debug.LogError("[ERROR] Host invalid !");
                    return;
                }

                //处理ios 对域名的支持
                AddressFamily newAddressFamily = address[0].AddressFamily;
                // The socket's address family follows the first resolved address, so an IPv6-only
                // result gets an IPv6 socket.
                if (newAddressFamily == AddressFamily.InterNetworkV6)
                {
                    socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                }
                else
                {
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                }

                // The connect completes asynchronously, and OnBeginConnectAsyncCallback runs later
                // on a thread-pool thread.
                socket.BeginConnect(address, port, new AsyncCallback(OnBeginConnectAsyncCallback), socket);
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());

                // 连接失败
                OnDisconnected(0);
            }
        }

        /// <summary> 关闭 </summary>
        public void Close()
        {
            // Does nothing when there is no socket, so repeated calls have no further effect.
            if (socket != null)
            {
                isConnected = false;

                // 终止线程
                if (receiveThread != null && receiveThread != Thread.CurrentThread) { receiveThread.Abort(); }
                // A worker that calls Close on itself, as Receive and Send do, is not aborted; it
                // exits once its loop sees isConnected false.
                if (sendThread != null && sendThread != Thread.CurrentThread) { sendThread.Abort(); }

                // Shutdown and Close run only for a connected socket, and errors from either are
                // swallowed.
                if (socket.Connected)
                {
                    try
                    {
                        socket.Shutdown(SocketShutdown.Both);
                        socket.Close();
                    }
                    catch
                    {
                        // 关闭Socket失败
                    }
                }

                // Clearing the socket and both buffers here means no partial frame from this
                // connection carries into the next one.
                socket = null;

                // 清空缓冲区
                Array.Clear(byteBuffer, 0, byteBuffer.Length);
                // 将流的长度设置为0
                memStream.SetLength(0);
            }
        }

        /// <summary> 抛出断开异常，会引起网络掉线 </summary>
        public void ThrowException(int customAbortType)
        {
            // Only raises OnDisconnect with the caller's code; it neither closes the socket nor
            // stops the threads.
            OnDisconnected(customAbortType);
        }
        #endregion

        /// <summary> 获取域名主机的IP地址的类型 </summary>
        private AddressFamily GetAddressFamily(string domainName)
        {
            // Returns the first resolved address's family, falls back to IPv4 when nothing
            // resolves, and lets DNS exceptions reach the caller.
            IPAddress[] address = Dns.GetHostAddresses(domainName);
            if (address.Length == 0)
            {
                Debug.LogError("[ERROR] Get Address Family Host invalid !");
                return AddressFamily.InterNetwork;
            }

            return address[0].AddressFamily;
        }

        #region OnEvent
        /// <summary> 异步的连接服务器 </summary>
        private void OnBeginConnectAsyncCallback(IAsyncResult asr)
        {
            try
            {
                // Success is judged only by socket.Connected; a failed connect reports code 1 and
                // starts no threads.
                if (!socket.Connected)
                {
                    OnDisconnected(1);
                    return;
                }

                // Set before the threads start, because both loops exit at once while it is false.
                isConnected = true;
                receiveThread = new Thread(ReceiveThread);
                receiveThread.Start();

                sendThread = new Thread(SendThead);
                sendThread.Start();

                if (OnConnect != null)
                {
                    // Raised on the callback's thread after both workers are running; an exception
                    // from a handler falls into the catch below and reports code 2.
                    OnConnect(++reconnectCount);
                }
            }
            catch
            {
                // 连接时意外断开
                OnDisconnected(2);
            }
        }
        /// <summary> 调用引起整个网络断开 </summary>
        private void OnDisconnected(int abortTpye)
        {
            // Runs on whichever thread found the failure, so handlers may be called from a worker
            // or callback thread.
            if (OnDisconnect != null)
            {
                OnDisconnect(abortTpye);
            }
        }

        #endregion

        #region Send/Receive Data

        private void ReceiveThread()
        {
            try
            {
                // Each pass blocks in Receive until data arrives, then pauses 10 ms; the empty
                // catch ends the loop quietly on any exception, including the abort raised by
                // Close.
                while (isConnected)
                {
                    Receive();            // 数据接收
                    Thread.Sleep(10);
                }
            }
            catch { }
        }
        private void SendThead()
        {
            try
            {
                // Each pass flushes the whole send queue, then pauses 10 ms.
                while (isConnected)
                {
                    Send();
                    Thread.Sleep(10);
                }
            }
            catch { }
        }

        /// <summary> 接收数据 </summary>
        private void Receive()
        {
            try
            {
                // A lost socket reports code 3 and closes from this thread, which Close does not
                // abort.
                if (socket == null || !socket.Connected)
                {
                    OnDisconnected(3);
                    Close();
                    return;
                }

                // Blocks until at least one byte arrives or the stream ends; a result of 0 means
                // the peer closed, which also reports code 3.
                int read = socket.Receive(byteBuffer, 0, MAX_READ, SocketFlags.None);
                if (read < 1)
                {
                    OnDisconnected(3);
                    Close();
                    return;
                }

                // 接收协议
                OnReceivePack(byteBuffer, read);
                // 清空数组
                Array.Clear(byteBuffer, 0, byteBuffer.Length);
            }
            catch // 数据接收错误
            {
                // Close() clears isConnected before it aborts this thread: that abort is no error.
                if (isConnected) { OnDisconnected(4); }
            }
        }

        /// <summary>
        /// Appends the new bytes after any leftover tail, then cuts complete frames from the start.
        /// For example, with 10 bytes buffered as a length of 8 followed by 6 payload bytes, 6 is
        /// less than 8, so the position steps back 4 and all 10 bytes wait for the next read.
        /// </summary>
        private void OnReceivePack(byte[] bytes, int length)
        {
            memStream.Seek(0, SeekOrigin.End);
            memStream.Write(bytes, 0, length);
            //Reset to beginning
            memStream.Seek(0, SeekOrigin.Begin);

            // Requires more than 4 bytes, so a lone length header, even one announcing an empty
            // frame, waits for further data.
            while (RemainingBytes() > 4)
            {
                // The length is a little-endian int32 that counts only the payload, matching what
                // WritePack sends.
                int packLength = reader.ReadInt32();
                if (packLength < 0)
                {
                    // A negative length throws after all buffered data is discarded; Receive's
                    // catch then reports code 4 while still connected.
                    memStream.SetLength(0);
                    throw new InvalidDataException("Invalid pack length: " + packLength);
                }
                if (RemainingBytes() >= packLength)
                {
                    // The payload is copied into its own stream so OnReceivedCmdPack can read it
                    // to the end without moving memStream.
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(ms);
                    writer.Write(reader.ReadBytes(packLength));
                    ms.Seek(0, SeekOrigin.Begin);
                    OnReceivedCmdPack(ms);
                    ms.Dispose();
                    writer.Close();
                }
                else
                {
                    // Steps back over the length just read, so the incomplete frame is kept whole
                    // with its header.
                    memStream.Position = memStream.Position - 4;
                    break;
                }
            }

            // 将已经读取的去除
            byte[] leftover = reader.ReadBytes((int)RemainingBytes());
            // memStream is emptied and refilled with only the unread tail, ready for the next
            // append.
            memStream.SetLength(0);     //Clear
            memStream.Write(leftover, 0, leftover.Length);
        }

        /// <summary>
        /// Splits a frame payload into a two-byte message ID and the body; a payload shorter than
        /// two bytes throws up to Receive's catch and reports code 4.
        /// </summary>
        private void OnReceivedCmdPack(MemoryStream ms)
        {
            using (BinaryReader on = new BinaryReader(ms))
            {
                // The ID is read as a little-endian Int16 and cast, so IDs above 32767 come back
                // with their original bits as UInt16.
                UInt16 msgID = (UInt16)on.ReadInt16();
                byte[] remainBytes = on.ReadBytes((int)(ms.Length - ms.Position));

                if (OnReceive != null)
                {
                    try
                    {
                        // Runs on the receive thread; handler exceptions are logged and swallowed
                        // so the receive loop keeps going.
                        OnReceive(msgID, remainBytes);
                    }
                    catch (Exception exception)
                    {
                        UnityEngine.Debug.LogErrorFormat("[ERROR] {0}", exception.ToString());
                    }
                }
            }
        }

        private long RemainingBytes()
        {
            return memStream.Length - memStream.Position;
        }

        /// <summary>
        /// Logs the whole receive buffer as two hex digits per byte.
        /// </summary>
        private void PrintBytes()
        {
            string returnStr = string.Empty;
            for (int i = 0; i < byteBuffer.Length; i++)
            {
                returnStr += byteBuffer[i].ToString("X2");
            }
            Debug.LogError(returnStr);
        }
        #endregion

        #region Send Data


        /// <summary> 发送数据 </summary>
        public void SendPack(byte[] packBytes)
        {
            // Enqueueing and clearing share this lock with the dequeue in Send.
            lock (sendDataLockObj)
            {
                if (isConnected)
                {
                    sendDataQueue.Enqueue(packBytes);
                }
                else
                {
                    // When not connected, this payload and all pending ones are dropped, and code
                    // 5 is raised on the caller's thread.
                    sendDataQueue.Clear();
                    OnDisconnected(5);
                }
            }
        }

        public int GetSendDataQueueCount()
        {
            // Read without the lock, so the count is a snapshot that the send thread may change at
            // once.
            return sendDataQueue.Count;
        }

        /// <summary> 发送数据 </summary>
        private void Send()
        {
            try
            {
                // A socket lost before sending reports code 5, the same code SendPack uses, and
                // closes from the send thread.
                if (socket == null || !socket.Connected)
                {
                    OnDisconnected(5);
                    Close();
                    return;
                }

                // Drains every queued payload in one pass; a failed or short write is only logged,
                // and the next payload is still sent.
                while (sendDataQueue.Count > 0)
                {
                    byte[] packBytes = null;
                    lock (sendDataLockObj)
                    {
                        packBytes = sendDataQueue.Dequeue();
                    }
                    if (!WritePack(packBytes))
                    {
                        Debug.LogError("[ERROR] Send pack failure!");
                    }
                }
            }
            catch // 发送数据错误
            {
                OnDisconnected(6);
            }
        }
        /// <summary>
        /// Frames a payload as a little-endian int32 length followed by the bytes, so a 5-byte
        /// payload becomes 9 bytes starting 05 00 00 00. It reports success only when the socket
        /// accepts the whole frame.
        /// </summary>
        private bool WritePack(byte[] packBytes)
        {
            MemoryStream ms = null;
            byte[] bufferSend = null;
            using (ms = new MemoryStream())
            {
                ms.Position = 0;
                BinaryWriter writer = new BinaryWriter(ms);

                int msgLen = packBytes.Length;
                writer.Write(msgLen);
                writer.Write(packBytes);
                writer.Flush();
                bufferSend = ms.ToArray();
            }

            try
            {
                // Socket exceptions are logged here and become false instead of reaching the catch
                // in Send.
                return socket.Send(bufferSend, 0, bufferSend.Length, SocketFlags.None) == bufferSend.Length;
            }
            // 写数据错误
            catch (Exception exception)
            {
                Debug.LogErrorFormat("[ERROR] Write Pack, {0}", exception.ToString());
            }

            return false;
        }
        #endregion
    }
}
