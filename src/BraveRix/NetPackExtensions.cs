/*
 * Turns a packet's bytes into a protobuf-net message of the requested type by reading them through
 * a memory stream.
 */
using System.IO;
using ProtoBuf;

namespace BraveRix
{
    public static class NetPackExtensions
    {
        /// <summary> 反序列化协议数据 </summary>
        public static T PackDeserialize<T>(this byte[] packBytes) where T : IExtensible
        {
            // The stream reads the given array and is disposed as soon as the message is returned.
            using (MemoryStream ms = new MemoryStream(packBytes))
            {
                return Serializer.Deserialize<T>(ms);
            }
        }
    }
}
