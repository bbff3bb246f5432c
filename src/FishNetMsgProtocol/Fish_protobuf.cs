/*
 * Declares the protobuf-net message contracts, one class per message, that the game serializes to
 * and from the wire; none of them holds logic beyond storing values. protobuf-net reads the
 * ProtoContract and ProtoMember attributes, and each property is identified on the wire only by
 * its tag number, so tags, not property names, must stay stable between sender and receiver.
 * Several messages nest others: SRspRank carries RankPlayer entries, SRspUnlockPaoDef carries
 * EveryPaoStepDef entries, and SRspSyncFishs carries SRspSyncServerFish entries, each of which may
 * embed one SyncFishGroup. Every instance keeps its own extension store for fields this side does
 * not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FishNetMsgProtocol
{
    // 请求射击鱼对象.
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CReqServerFish")]
    public partial class CReqServerFish : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Deserialization creates each instance through a parameterless constructor and then
        /// assigns only the fields found in the payload, so any field missing from the payload
        /// keeps its initializer value.
        /// </summary>
        public CReqServerFish() { }

        /// <summary>
        /// Initialized to 0, the same value named in DefaultValue below, so a fish id of 0 is never
        /// written and reads back as 0 from an absent tag.
        /// </summary>
        private int _fishid = default(int);
        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint: id 300 is sent as key byte 0x08 then 0xAC
        /// 0x02, while any negative id takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fishid
        {
            get { return _fishid; }
            set { _fishid = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they are kept
        /// and written back out if the instance is serialized again; it stays null until first
        /// needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit implementation used by protobuf-net; with createIfMissing false it can return
        /// null while no unknown field has been seen, and with true it allocates the store on first
        /// need.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // 设置游戏的步骤参数.
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspGameStep")]
    public partial class SRspGameStep : global::ProtoBuf.IExtensible
    {
        public SRspGameStep() { }

        /// <summary>
        /// All four members are optional ints with zero defaults, so a message whose four values
        /// are all 0 serializes to an empty body and still parses back to four zeros.
        /// </summary>
        private int _gamestep1 = default(int);
        /// <summary>
        /// DefaultValueAttribute here and DefaultValue elsewhere name the same attribute class;
        /// either spelling tells protobuf-net to skip the member when it equals 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gamestep1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gamestep1
        {
            get { return _gamestep1; }
            set { _gamestep1 = value; }
        }

        private int _gamestep2 = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gamestep2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gamestep2
        {
            get { return _gamestep2; }
            set { _gamestep2 = value; }
        }

        private int _currpass = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"currpass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int currpass
        {
            get { return _currpass; }
            set { _currpass = value; }
        }

        /// <summary>
        /// Tags 1 to 4 follow declaration order here; a new member needs an unused tag, and reusing
        /// or renumbering one would make older peers read the value into the wrong property.
        /// </summary>
        private int _waveside = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"waveside", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int waveside
        {
            get { return _waveside; }
            set { _waveside = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankPlayer")]
    public partial class RankPlayer : global::ProtoBuf.IExtensible
    {
        public RankPlayer() { }

        /// <summary>
        /// Field 1 of RankPlayer; nothing in this class checks its range or uniqueness, so the
        /// numbering of entries rests entirely on the values placed in the list.
        /// </summary>
        private int _rankno = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rankno", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rankno
        {
            get { return _rankno; }
            set { _rankno = value; }
        }

        /// <summary>
        /// Optional int score; TwosComplement lets a negative score round-trip, at the cost of ten
        /// bytes on the wire.
        /// </summary>
        private int _rankscore = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rankscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rankscore
        {
            get { return _rankscore; }
            set { _rankscore = value; }
        }

        /// <summary>
        /// Starts as string.Empty, not null, so a nickname absent from the payload reads back as an
        /// empty string.
        /// </summary>
        private string _playernick = string.Empty;
        /// <summary>
        /// DataFormat.Default for a string means a length-prefixed UTF-8 value; with
        /// DefaultValue("") an empty nickname is omitted from the wire entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"playernick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string playernick
        {
            get { return _playernick; }
            set { _playernick = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspRank")]
    public partial class SRspRank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and exposed without a setter; protobuf-net fills it by adding
        /// parsed entries to this same instance, so merging a second payload into an existing
        /// object appends to the players already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankPlayer> _players = new global::System.Collections.Generic.List<RankPlayer>();
        /// <summary>
        /// Repeated field: each RankPlayer is written as its own length-delimited entry under tag 1
        /// in list order, an empty list writes nothing, and the receiver rebuilds entries in the
        /// order they arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankPlayer> players
        {
            get { return _players; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspMatchInfo")]
    public partial class SRspMatchInfo : global::ProtoBuf.IExtensible
    {
        public SRspMatchInfo() { }

        /// <summary>
        /// Optional int with default 0; as with every scalar here, a receiver cannot tell an
        /// explicit 0 from an absent field.
        /// </summary>
        private int _inmatch = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inmatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int inmatch {
            get { return _inmatch; }
            set { _inmatch = value; }
        }
        
        /// <summary>
        /// Declared long, so the varint may carry up to 64 bits; assigning it to an int on the
        /// reading side needs an explicit narrowing cast.
        /// </summary>
        private long _remaintime_sec = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remaintime_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long remaintime_sec
        {
            get { return _remaintime_sec; }
            set { _remaintime_sec = value; }
        }
        
        /// <summary>
        /// Tag 3 of SRspMatchInfo; tags restart at 1 in every message, so equal numbers in
        /// different classes are unrelated.
        /// </summary>
        private int _pool = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pool
        {
            get { return _pool; }
            set { _pool = value; }
        }
        
        /// <summary>
        /// Last field of SRspMatchInfo at tag 4; with all four members at zero the encoded message
        /// is empty.
        /// </summary>
        private int _playernum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playernum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int playernum
        {
            get { return _playernum; }
            set { _playernum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


// 碰撞.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CReqBulletCollision")]
	public partial class CReqBulletCollision : global::ProtoBuf.IExtensible
	{
		public CReqBulletCollision() { }
		
		/// <summary>
		/// Request fields are numbered bullettype 1, bulletid 2, fishid 3, betstep 4; the same
		/// names in SRspBulletCollision sit one tag higher because seatindex takes tag 1 there, so
		/// parsing one payload with the other class would put each value under the wrong name.
		/// </summary>
		private int _bullettype = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bullettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bullettype
		{
			get { return _bullettype; }
			set { _bullettype = value; }
		}

		private int _bulletid = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bulletid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bulletid
		{
			get { return _bulletid; }
			set { _bulletid = value; }
		}

		/// <summary>
		/// Tag 3 in this request, tag 4 in SRspBulletCollision and tag 1 in CReqServerFish; each
		/// class numbers its own fishid.
		/// </summary>
		private int _fishid = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fishid
		{
			get { return _fishid; }
			set { _fishid = value; }
		}
		
		private int _betstep = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"betstep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int betstep
		{
			get { return _betstep; }
			set { _betstep = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


// 服务器通知客户端子弹已命中.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspBulletCollision")]
	public partial class SRspBulletCollision : global::ProtoBuf.IExtensible
	{
		public SRspBulletCollision() { }

		/// <summary>
		/// Tag 1 in the response; because every later field is shifted by one, copying values
		/// between this class and CReqBulletCollision has to go property by property.
		/// </summary>
		private int _seatindex = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seatindex
		{
			get { return _seatindex; }
			set { _seatindex = value; }
		}
		
		private int _bullettype = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bullettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bullettype
		{
			get { return _bullettype; }
			set { _bullettype = value; }
		}

		private int _bulletid = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bulletid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bulletid
		{
			get { return _bulletid; }
			set { _bulletid = value; }
		}

		private int _fishid = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fishid
		{
			get { return _fishid; }
			set { _fishid = value; }
		}

		private int _betstep = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"betstep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int betstep
		{
			get { return _betstep; }
			set { _betstep = value; }
		}

		private int _fishrate = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fishrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fishrate
		{
			get { return _fishrate; }
			set { _fishrate = value; }
		}

		/// <summary>
		/// Tag 7 is declared long while the other numeric members of this message are int; a value
		/// above 2,147,483,647 fits only in the long one.
		/// </summary>
		private long _centerscore = default(long);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"centerscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long centerscore
		{
			get { return _centerscore; }
			set { _centerscore = value; }
		}

		/// <summary>
		/// The wire key is only tag 8; the camelCase Name here affects schema naming, not the
		/// encoded bytes.
		/// </summary>
		private int _thisWinScore = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"thisWinScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int thisWinScore
		{
			get { return _thisWinScore; }
			set { _thisWinScore = value; }
		}

		/// <summary>
		/// Optional int like its neighbours; a remaining count of 0 is omitted, so a reader sees 0
		/// both for an exhausted count and for a sender that never set it.
		/// </summary>
		private int _remainBulletNum = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"remainBulletNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainBulletNum
		{
			get { return _remainBulletNum; }
			set { _remainBulletNum = value; }
		}
		
		private int _winCountThisMatch = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"winCountThisMatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winCountThisMatch
		{
			get { return _winCountThisMatch; }
			set { _winCountThisMatch = value; }
		}

		/// <summary>
		/// Last member, tag 11; tags 1 to 11 are contiguous, so the next free tag for a new member
		/// is 12.
		/// </summary>
		private int _rank = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

// 每步记录.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EveryPaoStepDef")]
	public partial class EveryPaoStepDef : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Parameterless constructor for deserialization; every member below starts at 0.
		/// </summary>
		public EveryPaoStepDef() {}
		
		/// <summary>
		/// Tag 1; the three ints of one step travel together inside one length-delimited entry when
		/// the step is part of SRspUnlockPaoDef.steps.
		/// </summary>
		private int _paoscore = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"paoscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int paoscore
		{
			get { return _paoscore; }
			set { _paoscore = value; }
		}
		
		/// <summary>
		/// Tag 2 of a step; zero is omitted, so a step needing no diamonds costs only the bytes of
		/// its other non-zero members.
		/// </summary>
		private int _needdiamondsnum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"needdiamondsnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int needdiamondsnum
		{
			get { return _needdiamondsnum; }
			set { _needdiamondsnum = value; }
		}

		private int _givecoinnum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"givecoinnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int givecoinnum
		{
			get { return _givecoinnum; }
			set { _givecoinnum = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
// 通知解锁结构定义.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspUnlockPaoDef")]
	public partial class SRspUnlockPaoDef : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same read-only list pattern as SRspRank.players: parsed EveryPaoStepDef entries are
		/// added in arrival order, and an absent tag leaves the list empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EveryPaoStepDef> _steps = new global::System.Collections.Generic.List<EveryPaoStepDef>();
		[global::ProtoBuf.ProtoMember(1, Name = @"steps", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<EveryPaoStepDef> steps
		{
			get { return _steps; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


	// 同步鱼群数据.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SyncFishGroup")]
	public partial class SyncFishGroup : global::ProtoBuf.IExtensible
	{
		public SyncFishGroup() { }

		/// <summary>
		/// Both indexes are plain optional ints with nothing checking their range here; a value of
		/// 0 is omitted on the wire and reads back as 0.
		/// </summary>
		private int _groupdataindex = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"groupdataindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupdataindex
		{
			get { return _groupdataindex; }
			set { _groupdataindex = value; }
		}

		/// <summary>
		/// Tag 2; when this group is nested in SRspSyncServerFish the whole pair is wrapped in one
		/// length-delimited field, and with both indexes 0 that field carries an empty body.
		/// </summary>
		private int _poslistindex = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"poslistindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int poslistindex
		{
			get { return _poslistindex; }
			set { _poslistindex = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 同步鱼数据.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspSyncServerFish")]
	public partial class SRspSyncServerFish : global::ProtoBuf.IExtensible
	{
		public SRspSyncServerFish() { }

		/// <summary>
		/// Tag 1 of each synced fish; within SRspSyncFishs every list entry carries its own fishid,
		/// groupid, fishtime, pathindex and optional group.
		/// </summary>
		private int _fishid = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fishid
		{
			get { return _fishid; }
			set { _fishid = value; }
		}

		private int _groupid = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"groupid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupid
		{
			get { return _groupid; }
			set { _groupid = value; }
		}

		/// <summary>
		/// Declared long like the other 64-bit members; negative values are sign-extended to ten
		/// bytes on the wire under TwosComplement.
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
		/// Starts as null and has no non-null default, so a fish sent without a group reads back
		/// with fishgroup null; readers must check before using its indexes.
		/// </summary>
		private SyncFishGroup _fishgroup = null;
		/// <summary>
		/// Nested message encoded as a length-delimited sub-message under tag 5; if the tag appears
		/// more than once in one payload, protobuf merges the parts into one SyncFishGroup.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fishgroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspSyncFishs")]
	public partial class SRspSyncFishs : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Read-only list filled by appending; each SRspSyncServerFish is a separate
		/// length-delimited entry under tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SRspSyncServerFish> _fishs = new global::System.Collections.Generic.List<SRspSyncServerFish>();
		[global::ProtoBuf.ProtoMember(1, Name = @"fishs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SRspSyncServerFish> fishs
		{
			get { return _fishs; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	// 请求预下分.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CReqPredownScore")]
	public partial class CReqPredownScore : global::ProtoBuf.IExtensible
	{
		public CReqPredownScore() { }

		/// <summary>
		/// Optional int; a request for 0 is sent as an empty body and the receiver sees downnum 0.
		/// </summary>
		private int _downnum = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"downnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int downnum
		{
			get { return _downnum; }
			set { _downnum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 预下分操作结果.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspPredownScore")]
	public partial class SRspPredownScore : global::ProtoBuf.IExtensible
	{
		public SRspPredownScore() { }

		/// <summary>
		/// state and statemsg open both score replies under tags 1 and 2; SRspRefreshScore then
		/// puts playerroomscore and playerdbscore at tags 3 and 4, one lower than here, because it
		/// has no downnum.
		/// </summary>
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		private string _statemsg = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string statemsg
		{
			get { return _statemsg; }
			set { _statemsg = value; }
		}

		/// <summary>
		/// Tag 3 carries the amount back as an int, while the resulting scores below are long.
		/// </summary>
		private int _downnum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"downnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int downnum
		{
			get { return _downnum; }
			set { _downnum = value; }
		}

		/// <summary>
		/// Long members; values beyond the int range are carried intact because the field is
		/// 64-bit.
		/// </summary>
		private long _playerroomscore = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"playerroomscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerroomscore
		{
			get { return _playerroomscore; }
			set { _playerroomscore = value; }
		}

		private long _playerdbscore = default(long);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"playerdbscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerdbscore
		{
			get { return _playerdbscore; }
			set { _playerdbscore = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 刷新分数.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CReqRefreshScore")]
	public partial class CReqRefreshScore : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No members, so an instance serializes to zero bytes unless the extension store holds
		/// unknown fields; the empty body is itself a valid message.
		/// </summary>
		public CReqRefreshScore() { }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 刷新分数操作结果.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspRefreshScore")]
	public partial class SRspRefreshScore : global::ProtoBuf.IExtensible
	{
		public SRspRefreshScore() { }

		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// string.Empty default with DefaultValue(""), so an empty status text is left off the wire
		/// and never reads back as null when absent.
		/// </summary>
		private string _statemsg = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string statemsg
		{
			get { return _statemsg; }
			set { _statemsg = value; }
		}

		private long _playerroomscore = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"playerroomscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerroomscore
		{
			get { return _playerroomscore; }
			set { _playerroomscore = value; }
		}

		private long _playerdbscore = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"playerdbscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerdbscore
		{
			get { return _playerdbscore; }
			set { _playerdbscore = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}

namespace MsgServerCommonProtocol
{
	// 请求心跳包.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqHeartbeat")]
	public partial class ReqHeartbeat : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Empty contract: its encoded bytes are identical to those of RspHeartbeat and
		/// CReqRefreshScore, so the payload alone does not reveal which of them was sent.
		/// </summary>
		public ReqHeartbeat() { }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 返回心跳包.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RspHeartbeat")]
	public partial class RspHeartbeat : global::ProtoBuf.IExtensible
	{
		public RspHeartbeat() { }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	// 消息广播.
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RspBroadcast")]
	public partial class RspBroadcast : global::ProtoBuf.IExtensible
	{
		public RspBroadcast() { }
		
		/// <summary>
		/// Tags 1 to 6 mix strings and ints; strings are length-delimited UTF-8 and ints are
		/// varints, and each string defaults to string.Empty rather than null.
		/// </summary>
		private string _sender = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sender
		{
			get { return _sender; }
			set { _sender = value; }
		}
		
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _range = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int range
		{
			get { return _range; }
			set { _range = value; }
		}
		
		/// <summary>
		/// Optional string; an empty value is skipped on serialization just like a zero int.
		/// </summary>
		private string _gamepid = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gamepid
		{
			get { return _gamepid; }
			set { _gamepid = value; }
		}

		private int _roomid = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roomid
		{
			get { return _roomid; }
			set { _roomid = value; }
		}

		/// <summary>
		/// Tag 6 and last; this message has no nested members, so merging two payloads simply lets
		/// the later value of each present tag win.
		/// </summary>
		private string _msg = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
