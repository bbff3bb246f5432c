/*
 * Reply carrying only a required status code and text. Both are written on every serialization, so
 * even state 0 appears on the wire. They use the same field numbers as the first two fields of
 * ReqNoticePlayerLoginInfo.
 */
using System;
using ProtoBuf;
namespace CenterMsgProtocol
{
    [Serializable, ProtoContract(Name=@"RspNoticePlayerLoginInfo")]
    public class RspNoticePlayerLoginInfo : IExtensible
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
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
