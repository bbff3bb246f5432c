/*
 * A protobuf-net response message with eight required fields: a state code and message, four
 * fields named like those of ReqCGetRoom, then serverip and port.
 */
using ProtoBuf;
using System;

namespace CenterMsgProtocol
{
	[global::ProtoBuf.ProtoContract(Name = "RspCGetRoom")]
	[Serializable]
	public class RspCGetRoom : global::ProtoBuf.IExtensible
	{
		private int _state;

		/// <summary>
		/// A required int encoded as a TwosComplement varint: 0 fits in one byte and is still
		/// written, while -1 takes ten bytes.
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

		private string _usercode;

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "usercode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string usercode
		{
			get { return _usercode; }
			set { _usercode = value; }
		}

		private string _gamepid;

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string gamepid
		{
			get { return _gamepid; }
			set { _gamepid = value; }
		}

		private long _shopid;

		/// <summary>
		/// Uses tags 5 and 6, not tags 3 and 4 as the same-named fields in ReqCGetRoom do, so field
		/// numbers do not carry over between the two messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long shopid
		{
			get { return _shopid; }
			set { _shopid = value; }
		}

		private long _roomid;

		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roomid
		{
			get { return _roomid; }
			set { _roomid = value; }
		}

		private string _serverip;

		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "serverip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string serverip
		{
			get { return _serverip; }
			set { _serverip = value; }
		}

		private int _port;

		/// <summary>
		/// Stored as a signed 32-bit int; the wire format itself does not hold it to the 0..65535
		/// port range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int port
		{
			get { return _port; }
			set { _port = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;

		#region IExtensible

		/// <summary>
		/// Lazily creates the unknown-field store when createIfMissing is true, so unrecognized
		/// tags survive a read and rewrite.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
