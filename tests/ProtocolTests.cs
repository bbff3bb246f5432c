using System.IO;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    // The center server's messages (CustomOperation and FishNet messages go over the wire in Fishing3DTests).
    [Fact]
    public void CenterMessagesRoundTrip()
    {
        var stream = new MemoryStream();
        Serializer.Serialize(stream, new CenterMsgProtocol.SmallRoomInfo { hallid = -5, smallroomid = 7, onlineplayer = 3 });
        stream.Position = 0;
        var room = Serializer.Deserialize<CenterMsgProtocol.SmallRoomInfo>(stream);
        Assert.Equal(-5, room.hallid);
        Assert.Equal(3, room.onlineplayer);
        Assert.Equal(CenterMsgProtocol.MatchGameState.MatchGameStep_WaitNextGame, room.gamestate);
    }
}
