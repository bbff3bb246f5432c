/*
 * A protobuf-net response message with two required fields, an integer state at tag 1 and a text
 * statemsg at tag 2; unknown fields go to the extension object.
 */
using ProtoBuf;
using System;

namespace CenterMsgProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "RspResgistRoomServer")]
    [Serializable]
    public class RspResgistRoomServer : global::ProtoBuf.IExtensible
    {
        private int _state;

        /// <summary>
        /// TwosComplement gives a varint, so a state of 0 costs one byte plus its tag and negative
        /// codes take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private string _statemsg;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string statemsg
        {
            get { return _statemsg; }
            set { _statemsg = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
