/*
 * Request message that shares its name stem with RspGetRateRoomList and carries a shop id and a
 * game id string. Both fields are optional, so a request with shopid 0 and gamepid "" writes
 * neither field. It reads back with those same defaults.
 */
using System;
using ProtoBuf;
namespace CenterMsgProtocol
{
    [Serializable, ProtoContract(Name=@"ReqGetRateRoomList")]
    public class ReqGetRateRoomList : IExtensible
    {
        private long _shopid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }
        
        private string _gamepid = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gamepid
        {
            get { return _gamepid; }
            set { _gamepid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
