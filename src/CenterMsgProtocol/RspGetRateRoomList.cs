/*
 * Reply message holding a required status code, a required status text and a repeated list of
 * RateRoomInfo entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace CenterMsgProtocol
{
    [Serializable, ProtoContract(Name=@"RspGetRateRoomList")]
    public class RspGetRateRoomList : IExtensible
    {
        private int _state;
        [ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _statemsg;
        [ProtoMember(2, IsRequired = true, Name=@"statemsg", DataFormat = DataFormat.Default)]
        public string statemsg
        {
            get { return _statemsg; }
            set { _statemsg = value; }
        }
        /// <summary>
        /// The list has no setter: protobuf-net fills it by adding each field-3 entry to this
        /// existing instance. Deserializing into an object that already holds rooms therefore
        /// appends rather than replaces. An empty list writes nothing for field 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CenterMsgProtocol.RateRoomInfo> _rooms = new global::System.Collections.Generic.List<CenterMsgProtocol.RateRoomInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"rooms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CenterMsgProtocol.RateRoomInfo> rooms
        {
            get { return _rooms; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
