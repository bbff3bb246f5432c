/*
 * A protobuf-net message with no declared fields, so it serializes to an empty payload; any
 * unknown fields read are kept in the extension object.
 */
using ProtoBuf;
using System;

namespace CenterMsgProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "CReqHeartbeat")]
    [Serializable]
    public class CReqHeartbeat : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
