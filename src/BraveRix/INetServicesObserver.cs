using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BraveRix
{
    /// <summary>
    /// A game's view of its net service: the decoders for the messages it handles in C#, the IDs
    /// Lua also receives, and the connection events, all called on the main thread.
    /// </summary>
    public interface INetServicesObserver
    {
        Dictionary<ushort, Func<byte[], IExtensible>> MsgIdFuncDict { get; }
        List<ushort> LuaMsgIDWhiteList { get; }

        void OnConnect(int reconnectCount);
        void OnDisconnect(int abortType);
        void OnReceivePacket(NetCmdPack cmdPack);
    }
}
