/*
 * Holds one raw server message for Lua: its ID, byte payload and receive tick.
 */
using LuaInterface;
using System;

namespace BraveRix
{
    public class LuaNetCmdPack
    {
        public UInt16 msgID;
        public LuaByteBuffer msgPack;
        public UInt32 tick;
    }
}
