/*
 * Protobuf enum holding a single fee type, FeeType_NLL, with wire value 0.
 */
namespace FishNetMsgProtocol
{
    [global::ProtoBuf.ProtoContract(Name=@"FeeType")]
    public enum FeeType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"FeeType_NLL", Value=0)]
        FeeType_NLL = 0
    }
}
