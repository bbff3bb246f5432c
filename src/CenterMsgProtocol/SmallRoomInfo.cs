/*
 * A protobuf-net message used as the element type of ReqUpdateRoomServer.smallroom: two required
 * 64-bit ids, a required player count, and an optional game-state enum.
 */
using ProtoBuf;
using System;

namespace CenterMsgProtocol
{
	[global::ProtoBuf.ProtoContract(Name = "SmallRoomInfo")]
	[Serializable]
	public class SmallRoomInfo : global::ProtoBuf.IExtensible
	{
		private long _hallid;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "hallid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long hallid
		{
			get { return _hallid; }
			set { _hallid = value; }
		}

		private long _smallroomid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "smallroomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long smallroomid
		{
			get { return _smallroomid; }
			set { _smallroomid = value; }
		}

		private int _onlineplayer;

		/// <summary>
		/// A signed 32-bit varint; a count of 0 is still written because the field is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "onlineplayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int onlineplayer
		{
			get { return _onlineplayer; }
			set { _onlineplayer = value; }
		}

		private MatchGameState _gamestate;

		/// <summary>
		/// Optional with a DefaultValue, so protobuf-net leaves the field out when gamestate equals
		/// MatchGameStep_WaitNextGame; other enum values travel as their integer codes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "gamestate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MatchGameState.MatchGameStep_WaitNextGame)]
		public MatchGameState gamestate
		{
			get { return _gamestate; }
			set { _gamestate = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;

		#region IExtensible

		/// <summary>
		/// Lazily creates the unknown-field store when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
