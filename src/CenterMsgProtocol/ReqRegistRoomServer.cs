/*
 * A protobuf-net request message: tags 1 to 4 are required, and tags 5 and 6 are optional integers
 * that default to 0.
 */
using ProtoBuf;
using System;

namespace CenterMsgProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "ReqRegistRoomServer")]
    [Serializable]
    public class ReqRegistRoomServer : global::ProtoBuf.IExtensible
    {
        private string _ip;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        private int _port;

        /// <summary>
        /// Because it is required, port is written even when 0. TwosComplement varint encoding
        /// makes 8080 take two bytes and any negative port take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }

        private string _gamepid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gamepid
        {
            get { return _gamepid; }
            set { _gamepid = value; }
        }

        private int _gameid;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "gameid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameid
        {
            get { return _gameid; }
            set { _gameid = value; }
        }

        private int _roomtype;

        /// <summary>
        /// Optional with DefaultValue 0, so protobuf-net skips the field when roomtype is 0. A
        /// reader sees 0 whether it was sent as 0 or left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "roomtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomtype
        {
            get { return _roomtype; }
            set { _roomtype = value; }
        }

        private int _smalltype;

        /// <summary>
        /// Follows the same rule as roomtype: a smalltype of 0 is not written, and a missing tag
        /// reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "smalltype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int smalltype
        {
            get { return _smalltype; }
            set { _smalltype = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        #region IExtensible
        /// <summary>
        /// Lazily creates the unknown-field store when createIfMissing is true; otherwise it
        /// returns whatever is already stored, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
