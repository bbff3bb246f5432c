/*
 * Protobuf enum declaring one member, MatchGameStep_WaitNextGame, with wire value 0.
 */
namespace CenterMsgProtocol
{
	[global::ProtoBuf.ProtoContract(Name = "MatchGameState")]
	public enum MatchGameState
	{
		[global::ProtoBuf.ProtoEnum(Name = "MatchGameStep_WaitNextGame", Value = 0)]
		MatchGameStep_WaitNextGame = 0
	}
}
