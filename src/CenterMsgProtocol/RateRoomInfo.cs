/*
 * Describes one room entry as a protobuf-net message; RspGetRateRoomList carries a list of these
 * in its rooms field. Fields 1 to 11 are marked required, so protobuf-net writes each of them on
 * every serialization, even when the value is 0. Fields 12 and 13 are optional strings that are
 * left off the wire while they equal "". Any fields read from the wire that the class does not
 * declare are kept in the extension object, so they survive a read-then-write round trip.
 */
using System;
using ProtoBuf;
namespace CenterMsgProtocol
{
    [Serializable, ProtoContract(Name=@"RateRoomInfo")]
    public class RateRoomInfo : IExtensible
    {
        private string _ip;
        /// <summary>
        /// Field number 1 and every number below are the wire identifiers. Changing a number breaks
        /// exchange with peers that use the old numbering; renaming the property does not.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ip", DataFormat = DataFormat.Default)]
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        private int _port;
        /// <summary>
        /// TwosComplement encodes the value as a plain varint. A port such as 8080 is below 16384,
        /// so it takes two bytes. A negative int is sign-extended and takes ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"port", DataFormat = DataFormat.TwosComplement)]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        private string _iconurl;
        [ProtoMember(3, IsRequired = true, Name=@"iconurl", DataFormat = DataFormat.Default)]
        public string iconurl
        {
            get { return _iconurl; }
            set { _iconurl = value; }
        }
        private int _sortindex;
        [ProtoMember(4, IsRequired = true, Name=@"sortindex", DataFormat = DataFormat.TwosComplement)]
        public int sortindex
        {
            get { return _sortindex; }
            set { _sortindex = value; }
        }
        private int _roomrate;
        [ProtoMember(5, IsRequired = true, Name=@"roomrate", DataFormat = DataFormat.TwosComplement)]
        public int roomrate
        {
            get { return _roomrate; }
            set { _roomrate = value; }
        }
        /// <summary>
        /// The score bounds are 64-bit and follow the same varint rule: each further seven bits of
        /// magnitude adds one byte.
        /// </summary>
        private long _minpaoscore;
        [ProtoMember(6, IsRequired = true, Name=@"minpaoscore", DataFormat = DataFormat.TwosComplement)]
        public long minpaoscore
        {
            get { return _minpaoscore; }
            set { _minpaoscore = value; }
        }
        private long _maxpaoscore;
        [ProtoMember(7, IsRequired = true, Name=@"maxpaoscore", DataFormat = DataFormat.TwosComplement)]
        public long maxpaoscore
        {
            get { return _maxpaoscore; }
            set { _maxpaoscore = value; }
        }
        private long _inrequestminscore;
        [ProtoMember(8, IsRequired = true, Name=@"inrequestminscore", DataFormat = DataFormat.TwosComplement)]
        public long inrequestminscore
        {
            get { return _inrequestminscore; }
            set { _inrequestminscore = value; }
        }
        private long _inrequestmaxscore;
        [ProtoMember(9, IsRequired = true, Name=@"inrequestmaxscore", DataFormat = DataFormat.TwosComplement)]
        public long inrequestmaxscore
        {
            get { return _inrequestmaxscore; }
            set { _inrequestmaxscore = value; }
        }
        private int _inrequestviplevel;
        [ProtoMember(10, IsRequired = true, Name=@"inrequestviplevel", DataFormat = DataFormat.TwosComplement)]
        public int inrequestviplevel
        {
            get { return _inrequestviplevel; }
            set { _inrequestviplevel = value; }
        }
        /// <summary>
        /// onlinenum is required like the fields above it, so a room with nobody in it still sends
        /// an explicit 0.
        /// </summary>
        private int _onlinenum;
        [ProtoMember(11, IsRequired = true, Name=@"onlinenum", DataFormat = DataFormat.TwosComplement)]
        public int onlinenum
        {
            get { return _onlinenum; }
            set { _onlinenum = value; }
        }
        /// <summary>
        /// The field starts as "" so that an instance read from a message without field 12 returns
        /// "" rather than null. Writing "" matches DefaultValue, so the field is omitted.
        /// </summary>
        private string _blacklist = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"blacklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string blacklist
        {
            get { return _blacklist; }
            set { _blacklist = value; }
        }
        private string _whitelist = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"whitelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string whitelist
        {
            get { return _whitelist; }
            set { _whitelist = value; }
        }
        /// <summary>
        /// This object holds fields protobuf-net did not recognise while reading.
        /// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true, so
        /// it stays null for messages with no unknown data.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
