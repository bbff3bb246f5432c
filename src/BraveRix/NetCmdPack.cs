/*
 * Holds one decoded server message: its ID, protobuf message and receive tick.
 */
using System;
using ProtoBuf;

namespace BraveRix
{
    public class NetCmdPack
    {
        public UInt16 msgID;
        public IExtensible msgPack;
        public UInt32 tick;
    }
}
