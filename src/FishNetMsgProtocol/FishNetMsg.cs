/*
 * Declares the login, logout and match-setting messages as protobuf-net contracts. Every field
 * here is optional, and each DefaultValue is 0, "" or FeeType_NLL. protobuf-net leaves a field off
 * the wire whenever it equals that declared default. A reader that finds a field missing keeps the
 * field's initial value. Login and logout each come as a CReq and SRsp pair, and SMatchSetting
 * stands alone.
 */
using System;
using ProtoBuf;
namespace FishNetMsgProtocol
{
    [Serializable, ProtoContract(Name=@"CReqLogin")]
    public class CReqLogin : IExtensible
    {
        /// <summary>
        /// usercode and token start as "" rather than null, so a request built without setting them
        /// still serializes and reads back with empty strings.
        /// </summary>
        private string _usercode = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usercode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string usercode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }
        private string _token = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// shopid and roomid are omitted at 0. A shop id of 300 needs a two-byte varint plus one
        /// tag byte.
        /// </summary>
        private long _shopid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }
        private long _roomid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long roomid
        {
            get { return _roomid; }
            set { _roomid = value; }
        }
        /// <summary>
        /// Unknown fields read into a CReqLogin are held here and written back out if the same
        /// instance is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"SRspLogin")]
    public class SRspLogin : IExtensible
    {
        /// <summary>
        /// A state of 0 is not written, so a response whose state is 0 carries no field 1 at all.
        /// The reader sees 0 from the field's initial value.
        /// </summary>
        private int _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _statemsg = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string statemsg
        {
            get { return _statemsg; }
            set { _statemsg = value; }
        }
        /// <summary>
        /// SRspLogin carries usercode as field 3, while CReqLogin uses field 1 for it. Field
        /// numbers belong to each message and are not shared across types.
        /// </summary>
        private string _usercode = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usercode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string usercode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }
        /// <summary>
        /// These profile strings start as "" and are each written as length-prefixed UTF-8 only
        /// when non-empty.
        /// </summary>
        private string _playernick = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playernick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playernick
        {
            get { return _playernick; }
            set { _playernick = value; }
        }
        private string _headphoto = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headphoto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string headphoto
        {
            get { return _headphoto; }
            set { _headphoto = value; }
        }
        /// <summary>
        /// sex is a plain int with a default of 0. The code attaches no meaning to particular
        /// values.
        /// </summary>
        private int _sex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        /// <summary>
        /// score and diamondsnum are 64-bit. A negative value would be sign-extended to a ten-byte
        /// varint, while 0 is dropped entirely.
        /// </summary>
        private long _score;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long score
        {
            get { return _score; }
            set { _score = value; }
        }
        private long _diamondsnum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"diamondsnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long diamondsnum
        {
            get { return _diamondsnum; }
            set { _diamondsnum = value; }
        }
        /// <summary>
        /// currpaostep is sent as a varint only when nonzero. A step of 5 costs two bytes including
        /// its tag.
        /// </summary>
        private int _currpaostep;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"currpaostep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currpaostep
        {
            get { return _currpaostep; }
            set { _currpaostep = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// CReqLogout has no fields, so a fresh instance serializes to zero bytes. Only unknown fields
    /// kept from an earlier read would add content.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CReqLogout")]
    public class CReqLogout : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"SRspLogout")]
    public class SRspLogout : IExtensible
    {
        /// <summary>
        /// SRspLogout uses the same state and statemsg layout as fields 1 and 2 of SRspLogin, so
        /// either response's status can be read with the other type.
        /// </summary>
        private int _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _statemsg = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string statemsg
        {
            get { return _statemsg; }
            set { _statemsg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"SMatchSetting")]
    public class SMatchSetting : IExtensible
    {
        /// <summary>
        /// The counts in SMatchSetting are ints defaulting to 0. A setting with zonenum 0 and
        /// desknum 0 writes neither field.
        /// </summary>
        private int _zonenum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zonenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int zonenum
        {
            get { return _zonenum; }
            set { _zonenum = value; }
        }
        private int _desknum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desknum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int desknum
        {
            get { return _desknum; }
            set { _desknum = value; }
        }
        /// <summary>
        /// The describe strings are sent as-is. They start as "" and are dropped from the wire
        /// while empty.
        /// </summary>
        private string _rewarddescribe = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewarddescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rewarddescribe
        {
            get { return _rewarddescribe; }
            set { _rewarddescribe = value; }
        }
        private string _matchtimedescribe = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"matchtimedescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string matchtimedescribe
        {
            get { return _matchtimedescribe; }
            set { _matchtimedescribe = value; }
        }
        /// <summary>
        /// maxmatchtimes and maxbulletnum are omitted at 0. A receiver therefore cannot tell an
        /// explicit limit of 0 from a missing field using the wire alone.
        /// </summary>
        private int _maxmatchtimes;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxmatchtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxmatchtimes
        {
            get { return _maxmatchtimes; }
            set { _maxmatchtimes = value; }
        }
        private int _maxbulletnum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxbulletnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxbulletnum
        {
            get { return _maxbulletnum; }
            set { _maxbulletnum = value; }
        }
        /// <summary>
        /// protobuf-net skips writing feetype while it equals FeeType.FeeType_NLL, the value named
        /// in DefaultValue. Otherwise the enum is sent as a varint of its numeric value.
        /// </summary>
        private FeeType _feetype;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"feetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FeeType.FeeType_NLL)]
        public FeeType feetype
        {
            get { return _feetype; }
            set { _feetype = value; }
        }
        /// <summary>
        /// firstpaynum and rematchpaynum are ints that are dropped when 0, like the other counts in
        /// this message.
        /// </summary>
        private int _firstpaynum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"firstpaynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstpaynum
        {
            get { return _firstpaynum; }
            set { _firstpaynum = value; }
        }
        private int _rematchpaynum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rematchpaynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rematchpaynum
        {
            get { return _rematchpaynum; }
            set { _rematchpaynum = value; }
        }
        /// <summary>
        /// matchname, shopheadurl, businessname, shopname and matchpic default to "". When set,
        /// each costs a tag, a length varint and its UTF-8 bytes. For example, a 10-byte matchname
        /// takes one tag byte, one length byte and ten data bytes, 12 in total.
        /// </summary>
        private string _matchname = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"matchname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string matchname
        {
            get { return _matchname; }
            set { _matchname = value; }
        }
        private string _shopheadurl = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"shopheadurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shopheadurl
        {
            get { return _shopheadurl; }
            set { _shopheadurl = value; }
        }
        private string _businessname = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"businessname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string businessname
        {
            get { return _businessname; }
            set { _businessname = value; }
        }
        private string _shopname = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"shopname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shopname
        {
            get { return _shopname; }
            set { _shopname = value; }
        }
        private string _matchpic = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"matchpic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string matchpic
        {
            get { return _matchpic; }
            set { _matchpic = value; }
        }
        /// <summary>
        /// Fields this class does not declare, such as a field 15 from a newer sender, are kept
        /// here. They are written back out when the instance is serialized again, so they are not
        /// lost.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
