/*
 * A protobuf-net request message with four required fields: two strings at tags 1 and 2 and two
 * 64-bit integers at tags 3 and 4.
 */
using ProtoBuf;
using System;

namespace CenterMsgProtocol
{
	[global::ProtoBuf.ProtoContract(Name = "ReqCGetRoom")]
	[Serializable]
	public class ReqCGetRoom : global::ProtoBuf.IExtensible
	{
		private string _usercode;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "usercode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string usercode
		{
			get { return _usercode; }
			set { _usercode = value; }
		}

		private string _gamepid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string gamepid
		{
			get { return _gamepid; }
			set { _gamepid = value; }
		}

		private long _shopid;

		/// <summary>
		/// TwosComplement encodes the long as a plain varint, so negative values always take ten
		/// bytes while small non-negative ids take one or two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long shopid
		{
			get { return _shopid; }
			set { _shopid = value; }
		}

		private long _roomid;

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roomid
		{
			get { return _roomid; }
			set { _roomid = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;

		#region IExtensible

		/// <summary>
		/// Creates the extension store lazily, only when createIfMissing is true; it carries
		/// unrecognized fields through a read and write.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
