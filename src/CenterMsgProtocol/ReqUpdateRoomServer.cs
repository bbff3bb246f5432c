/*
 * A protobuf-net message carrying a repeated list of SmallRoomInfo entries under tag 1.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace CenterMsgProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "ReqUpdateRoomServer")]
    [Serializable]
    public class ReqUpdateRoomServer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and exposed read-only, so callers and the deserializer add
        /// entries to this same instance; an empty list writes nothing.
        /// </summary>
        private readonly List<SmallRoomInfo> _smallroom = new List<SmallRoomInfo>();

        [global::ProtoBuf.ProtoMember(1, Name = "smallroom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SmallRoomInfo> smallroom
        {
            get { return _smallroom; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
