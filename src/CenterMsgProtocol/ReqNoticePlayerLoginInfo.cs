/*
 * Carries a status code and text together with a usercode, a shop id and a room id as a
 * protobuf-net message. All five fields are required, so each is written even when it is zero.
 * This differs from the optional-field messages in FishNetMsg.
 */
using System;
using ProtoBuf;
namespace CenterMsgProtocol
{
    [Serializable, ProtoContract(Name=@"ReqNoticePlayerLoginInfo")]
    public class ReqNoticePlayerLoginInfo : IExtensible
    {
        /// <summary>
        /// state and statemsg use field numbers 1 and 2 here, as they do in
        /// RspNoticePlayerLoginInfo and RspGetRateRoomList. A reader that only wants those two
        /// fields can therefore decode any of the three types.
        /// </summary>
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
        private string _usercode;
        [ProtoMember(3, IsRequired = true, Name=@"usercode", DataFormat = DataFormat.Default)]
        public string usercode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }
        /// <summary>
        /// shopid and roomid are 64-bit varints. A value such as 1000 is at least 128 but below
        /// 16384, so it takes two bytes on the wire.
        /// </summary>
        private long _shopid;
        [ProtoMember(4, IsRequired = true, Name=@"shopid", DataFormat = DataFormat.TwosComplement)]
        public long shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }
        private long _roomid;
        [ProtoMember(5, IsRequired = true, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
        public long roomid
        {
            get { return _roomid; }
            set { _roomid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
