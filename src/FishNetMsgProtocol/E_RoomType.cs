/*
 * Protobuf enum with two room types, mtRate as wire value 2 and mtMatch as 3.
 */
namespace FishNetMsgProtocol
{
    [global::ProtoBuf.ProtoContract(Name=@"E_RoomType")]
    public enum E_RoomType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"mtRate", Value=2)]
        mtRate = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"mtMatch", Value=3)]
        mtMatch = 3
    }
}
