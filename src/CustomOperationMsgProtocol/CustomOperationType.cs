namespace CustomOperationMsgProtocol
{
    /// <summary>
    /// Which payload of a CustomOperation is set: the values follow the payload fields' order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CustomOperationType")]
    public enum CustomOperationType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"SwitchBetStep", Value=1)]
        SwitchBetStep = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"TurretFire", Value=2)]
        TurretFire = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"SyncClientMatchSocre", Value=3)]
        SyncClientMatchSocre = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"SyncSkillState", Value=4)]
        SyncSkillState = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"SyncBulletNum", Value=5)]
        SyncBulletNum = 5
    }
}
