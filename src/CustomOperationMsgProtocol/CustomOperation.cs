/*
 * Defines an operation envelope, CustomOperation, plus five small payload messages that it carries
 * as optional sub-messages. The envelope always writes seatIndex and optType. Each payload
 * property defaults to null and is written as a length-prefixed nested message only when it is
 * non-null. Nothing in these classes ties the payload that is present to optType, so a sender may
 * set several payloads or none, and a reader sees exactly what was set. Each class keeps
 * unrecognised wire fields in its own extension object.
 */
using System;
using ProtoBuf;
namespace CustomOperationMsgProtocol
{
    [Serializable, ProtoContract(Name=@"COptSwitchBetStep")]
    public class COptSwitchBetStep : IExtensible
    {
        /// <summary>
        /// betStep is required, so a step of 0 is still sent as field 1 rather than being dropped.
        /// </summary>
        private int _betStep;
        [ProtoMember(1, IsRequired = true, Name=@"betStep", DataFormat = DataFormat.TwosComplement)]
        public int betStep
        {
            get { return _betStep; }
            set { _betStep = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"COptPTurretFire")]
    public class COptPTurretFire : IExtensible
    {
        /// <summary>
        /// FixedSize stores each float as four raw bytes instead of a varint. With the one-byte
        /// tag, x and y cost five bytes each whatever their value.
        /// </summary>
        private float _x;
        [ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y;
        [ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }
        private int _betStep;
        [ProtoMember(3, IsRequired = true, Name=@"betStep", DataFormat = DataFormat.TwosComplement)]
        public int betStep
        {
            get { return _betStep; }
            set { _betStep = value; }
        }
        /// <summary>
        /// fishId and skillState are plain ints. Negative values fit the type but cost ten bytes
        /// each under TwosComplement.
        /// </summary>
        private int _fishId;
        [ProtoMember(4, IsRequired = true, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
        public int fishId
        {
            get { return _fishId; }
            set { _fishId = value; }
        }
        private int _skillState;
        [ProtoMember(5, IsRequired = true, Name=@"skillState", DataFormat = DataFormat.TwosComplement)]
        public int skillState
        {
            get { return _skillState; }
            set { _skillState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"COptSyncClientMatchScore")]
    public class COptSyncClientMatchScore : IExtensible
    {
        /// <summary>
        /// The score here is a 32-bit int, while other messages carry scores as long. A value above
        /// int.MaxValue cannot be stored in this field.
        /// </summary>
        private int _score;
        [ProtoMember(1, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"COptSyncSkillState")]
    public class COptSyncSkillState : IExtensible
    {
        private int _skillState;
        [ProtoMember(1, IsRequired = true, Name=@"skillState", DataFormat = DataFormat.TwosComplement)]
        public int skillState
        {
            get { return _skillState; }
            set { _skillState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"COptSyncBulletNum")]
    public class COptSyncBulletNum : IExtensible
    {
        /// <summary>
        /// bulletNum is optional with a default of 0, so a count of 0 is not written at all. A
        /// reader then gets 0 from the field initializer, which means an explicit 0 and an absent
        /// field look the same.
        /// </summary>
        private int _bulletNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bulletNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bulletNum
        {
            get { return _bulletNum; }
            set { _bulletNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"CustomOperation")]
    public class CustomOperation : IExtensible
    {
        /// <summary>
        /// seatIndex and optType are required and are written even when no payload is attached.
        /// </summary>
        private int _seatIndex;
        [ProtoMember(1, IsRequired = true, Name=@"seatIndex", DataFormat = DataFormat.TwosComplement)]
        public int seatIndex
        {
            get { return _seatIndex; }
            set { _seatIndex = value; }
        }
        private CustomOperationType _optType;
        /// <summary>
        /// The enum is written as a varint of its numeric value, like the ints around it.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"optType", DataFormat = DataFormat.TwosComplement)]
        public CustomOperationType optType
        {
            get { return _optType; }
            set { _optType = value; }
        }
        /// <summary>
        /// This property is null by default. DefaultValue(null) lets protobuf-net omit field 3
        /// while it is null, and a reader leaves it null when the field is absent.
        /// </summary>
        private COptSwitchBetStep _switchBetStep = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"switchBetStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public COptSwitchBetStep switchBetStep
        {
            get { return _switchBetStep; }
            set { _switchBetStep = value; }
        }
        /// <summary>
        /// Fields 4 to 7 follow the same null-means-absent rule. A non-null payload is always
        /// written as a nested message, even when that message has no fields of its own to write,
        /// as with a COptSyncBulletNum whose bulletNum is 0.
        /// </summary>
        private COptPTurretFire _turretFire = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"turretFire", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public COptPTurretFire turretFire
        {
            get { return _turretFire; }
            set { _turretFire = value; }
        }
        private COptSyncClientMatchScore _matchScore = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public COptSyncClientMatchScore matchScore
        {
            get { return _matchScore; }
            set { _matchScore = value; }
        }
        private COptSyncSkillState _syncSkillState = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"syncSkillState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public COptSyncSkillState syncSkillState
        {
            get { return _syncSkillState; }
            set { _syncSkillState = value; }
        }
        private COptSyncBulletNum _syncBulletNum = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"syncBulletNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public COptSyncBulletNum syncBulletNum
        {
            get { return _syncBulletNum; }
            set { _syncBulletNum = value; }
        }
        /// <summary>
        /// This extension data belongs to the envelope only. Unknown fields inside a payload land
        /// in that payload's own extension object.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
