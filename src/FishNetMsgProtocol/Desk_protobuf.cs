/*
 * Declares protobuf-net message contracts for desk, seat, match-payment, room-setting and
 * fish-spawn messages. Each property's ProtoMember tag, not its name or position, fixes its place
 * on the wire, so tags must stay unchanged for both ends to agree. Scalars are plain varints,
 * nested messages are embedded, and SRspSelectDesk carries a repeated list of SeatPlayer. Every
 * class implements IExtensible and keeps fields it does not declare in a private extension object,
 * so they survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FishNetMsgProtocol
{
	// 比赛信息.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerMatchInfo")]
	public partial class PlayerMatchInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net builds instances through this parameterless constructor, so the field
		/// initializers give the value of any field absent from the wire.
		/// </summary>
		public PlayerMatchInfo() { }

		/// <summary>
		/// An int equal to its DefaultValue of 0 is not written at all, and on decode it reads back
		/// as 0 from this initializer.
		/// </summary>
		private int _bulletnum = default(int);
		/// <summary>
		/// TwosComplement is a plain varint: 5 takes one byte, 300 takes two, and any negative
		/// value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bulletnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bulletnum
		{
			get { return _bulletnum; }
			set { _bulletnum = value; }
		}

		private int _countwin = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"countwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countwin
		{
			get { return _countwin; }
			set { _countwin = value; }
		}

		/// <summary>
		/// Null until an unknown field is decoded or GetExtensionObject is called with
		/// createIfMissing true, which then creates it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 座位上的玩家.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SeatPlayer")]
	public partial class SeatPlayer : global::ProtoBuf.IExtensible
	{
		public SeatPlayer() { }

		private int _seatindex = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seatindex
		{
			get { return _seatindex; }
			set { _seatindex = value; }
		}

		/// <summary>
		/// Starts as an empty string, so a nick absent from the wire reads as "" rather than null.
		/// An empty nick is also left off the wire because it equals the DefaultValue.
		/// </summary>
		private string _nick = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nick
		{
			get { return _nick; }
			set { _nick = value; }
		}

		private string _headurl = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"headurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string headurl
		{
			get { return _headurl; }
			set { _headurl = value; }
		}

		/// <summary>
		/// A 64-bit varint: values up to 127 take one byte, and the full long range fits without
		/// truncation.
		/// </summary>
		private long _tatolcoin = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tatolcoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long tatolcoin
		{
			get { return _tatolcoin; }
			set { _tatolcoin = value; }
		}

		/// <summary>
		/// A nested message that defaults to null. When tag 5 is absent the property stays null, so
		/// readers must check it before use.
		/// </summary>
		private PlayerMatchInfo _playermatchinfo = null;
		/// <summary>
		/// DataFormat.Default on a message type embeds it as a length-prefixed sub-message under
		/// tag 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"playermatchinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(PlayerMatchInfo))]
		public PlayerMatchInfo playermatchinfo
		{
			get { return _playermatchinfo; }
			set { _playermatchinfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 选桌结果, state 1 为成功.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspSelectDesk")]
	public partial class SRspSelectDesk : global::ProtoBuf.IExtensible
	{
		public SRspSelectDesk() { }

		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		private int _deskid = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"deskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int deskid
		{
			get { return _deskid; }
			set { _deskid = value; }
		}

		private int _seatindex = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seatindex
		{
			get { return _seatindex; }
			set { _seatindex = value; }
		}

		/// <summary>
		/// The list is created once and exposed without a setter. protobuf-net appends each decoded
		/// SeatPlayer to it in wire order, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SeatPlayer> _players = new global::System.Collections.Generic.List<SeatPlayer>();
		/// <summary>
		/// A repeated field: each player is written as its own tag-4 entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = @"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeatPlayer> players
		{
			get { return _players; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 玩家进出桌子, inorout 0 离开, 1 进入.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspBroadInOrOutDesk")]
	public partial class SRspBroadInOrOutDesk : global::ProtoBuf.IExtensible
	{
		public SRspBroadInOrOutDesk() { }

		private int _inorout = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"inorout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inorout
		{
			get { return _inorout; }
			set { _inorout = value; }
		}

		private int _deskid = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"deskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int deskid
		{
			get { return _deskid; }
			set { _deskid = value; }
		}

		/// <summary>
		/// Stays null when the message carries no seatplayer.
		/// </summary>
		private SeatPlayer _seatplayer = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"seatplayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SeatPlayer))]
		public SeatPlayer seatplayer
		{
			get { return _seatplayer; }
			set { _seatplayer = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 比赛付费结果.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspPayInMatch")]
	public partial class SRspPayInMatch : global::ProtoBuf.IExtensible
	{
		public SRspPayInMatch() { }

		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		private int _seatindex = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seatindex
		{
			get { return _seatindex; }
			set { _seatindex = value; }
		}

		/// <summary>
		/// Here bulletnum and countwin sit at tags 3 and 4, while PlayerMatchInfo uses tags 1 and
		/// 2, so the two types do not decode as each other.
		/// </summary>
		private int _bulletnum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bulletnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bulletnum
		{
			get { return _bulletnum; }
			set { _bulletnum = value; }
		}

		private int _countwin = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"countwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countwin
		{
			get { return _countwin; }
			set { _countwin = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 房间设置, roomtype 见 E_RoomType.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspRoomSetting")]
	public partial class SRspRoomSetting : global::ProtoBuf.IExtensible
	{
		public SRspRoomSetting() { }

		private int _roomtype = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roomtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roomtype
		{
			get { return _roomtype; }
			set { _roomtype = value; }
		}

		/// <summary>
		/// Read only when tag 2 is present; otherwise matchseting stays null.
		/// </summary>
		private SMatchSetting _matchseting = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"matchseting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SMatchSetting))]
		public SMatchSetting matchseting
		{
			get { return _matchseting; }
			set { _matchseting = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 一张桌子的状态.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OneDeskState")]
	public partial class OneDeskState : global::ProtoBuf.IExtensible
	{
		public OneDeskState() { }

		/// <summary>
		/// OneDeskState declares no fields, so every field of a received OneDeskState is kept only
		/// as unknown data here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 桌子状态广播.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspBroadCast_Desk")]
	public partial class SRspBroadCast_Desk : global::ProtoBuf.IExtensible
	{
		public SRspBroadCast_Desk() { }

		/// <summary>
		/// With no declared fields, all decoded content of this message lands in extensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 服务器出鱼, 字段同 SRspSyncServerFish.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspServerFish")]
	public partial class SRspServerFish : global::ProtoBuf.IExtensible
	{
		public SRspServerFish() { }

		private int _fishid = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fishid
		{
			get { return _fishid; }
			set { _fishid = value; }
		}

		private int _groupid = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"groupid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupid
		{
			get { return _groupid; }
			set { _groupid = value; }
		}

		/// <summary>
		/// fishtime is a 64-bit varint, so large values keep their full range.
		/// </summary>
		private long _fishtime = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fishtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long fishtime
		{
			get { return _fishtime; }
			set { _fishtime = value; }
		}

		private int _pathindex = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pathindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pathindex
		{
			get { return _pathindex; }
			set { _pathindex = value; }
		}

		/// <summary>
		/// A nested message under tag 5. It stays null when the server sends no fishgroup.
		/// </summary>
		private SyncFishGroup _fishgroup = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"fishgroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SyncFishGroup))]
		public SyncFishGroup fishgroup
		{
			get { return _fishgroup; }
			set { _fishgroup = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
