/*
 * A protobuf-net message with no declared fields, laid out like CReqHeartbeat; its payload is
 * empty and unknown fields read are kept.
 */
using ProtoBuf;
using System;

namespace CenterMsgProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "SRspHeartbeat")]
    [Serializable]
    public class SRspHeartbeat : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
