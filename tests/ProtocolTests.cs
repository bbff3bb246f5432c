using System.IO;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    static T RoundTrip<T>(T message)
    {
        var stream = new MemoryStream();
        Serializer.Serialize(stream, message);
        stream.Position = 0;
        return Serializer.Deserialize<T>(stream);
    }

    [Fact]
    public void EachProtocolFolderRoundTrips()
    {
        var fire = RoundTrip(new CustomOperationMsgProtocol.CustomOperation
        {
            seatIndex = 2,
            optType = CustomOperationMsgProtocol.CustomOperationType.TurretFire,
            turretFire = new CustomOperationMsgProtocol.COptPTurretFire { x = 0.25f, y = 0.5f, betStep = 100, fishId = -1 },
        });
        Assert.Equal(CustomOperationMsgProtocol.CustomOperationType.TurretFire, fire.optType);
        Assert.Equal(0.25f, fire.turretFire.x);
        Assert.Equal(-1, fire.turretFire.fishId);
        Assert.Null(fire.switchBetStep);

        var room = RoundTrip(new CenterMsgProtocol.SmallRoomInfo { hallid = -5, smallroomid = 7, onlineplayer = 3 });
        Assert.Equal(-5, room.hallid);
        Assert.Equal(CenterMsgProtocol.MatchGameState.MatchGameStep_WaitNextGame, room.gamestate);

        var hit = RoundTrip(new FishNetMsgProtocol.CReqBulletCollision { bulletid = 1, fishid = 300, betstep = 50 });
        Assert.Equal(300, hit.fishid);
        Assert.Equal(50, hit.betstep);
    }
}
