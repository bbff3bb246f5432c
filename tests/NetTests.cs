using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BraveRix;
using FishNetMsgProtocol;
using ProtoBuf;
using Servers;
using Xunit;

public class NetTests
{
    static void WaitFor(Func<bool> done, Action tick = null)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            Thread.Sleep(10);
            if (tick != null) tick();
        }
        Assert.True(done());
    }

    [Fact]
    public void NetClientJoinsFramesSplitAcrossReads()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var client = new NetClient();
        var got = new List<string>();
        client.OnReceive += (id, bytes) => { lock (got) got.Add(id.ToString("X4") + ":" + BitConverter.ToString(bytes)); };
        client.ConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        using (Socket server = listener.AcceptSocket())
        {
            // 05 00 00 00 | 01 02 | AA BB CC, then an empty frame of ID 0x0304, sent in pieces.
            byte[] wire = { 5, 0, 0, 0, 1, 2, 0xAA, 0xBB, 0xCC, 2, 0, 0, 0, 4, 3 };
            foreach (int[] piece in new[] { new[] { 0, 3 }, new[] { 3, 4 }, new[] { 7, 5 }, new[] { 12, 3 } })
            {
                server.Send(wire, piece[0], piece[1], SocketFlags.None);
                Thread.Sleep(50);
            }
            WaitFor(() => { lock (got) return got.Count == 2; });
        }
        Assert.Equal(new[] { "0201:AA-BB-CC", "0304:" }, got);
        client.Close();
        listener.Stop();
    }

    class Observer : INetServicesObserver
    {
        public readonly List<object> log = new List<object>();
        public Dictionary<ushort, Func<byte[], IExtensible>> MsgIdFuncDict { get; } = new Dictionary<ushort, Func<byte[], IExtensible>>
        {
            { (ushort)MsgServerCommonProtocol.NetMsgType.SC_HEART_BEAT, b => b.PackDeserialize<MsgServerCommonProtocol.ReqHeartbeat>() },
            { (ushort)NetMsgType.SC_SELECT_DESK, b => b.PackDeserialize<SRspSelectDesk>() },
            { (ushort)NetMsgType.SC_SERVER_FISH, b => b.PackDeserialize<SRspServerFish>() },
            { (ushort)NetMsgType.SC_BULLET_COLLISION, b => b.PackDeserialize<SRspBulletCollision>() },
            { (ushort)NetMsgType.SC_OPT_TURRET_FIRE, b => b.PackDeserialize<CustomOperationMsgProtocol.CustomOperation>() },
        };
        public List<ushort> LuaMsgIDWhiteList { get; } = new List<ushort>();
        public void OnConnect(int count) { log.Add("connect " + count); }
        public void OnDisconnect(int code) { log.Add("disconnect " + code); }
        public void OnReceivePacket(NetCmdPack pack) { log.Add(pack.msgPack); }
        public T Last<T>() { return log.OfType<T>().LastOrDefault(); }
    }

    [Fact]
    public void NetServicesPlayAtTheGameServer()
    {
        var server = new FishServer(0) { SpawnMilliseconds = 0, SureCatch = true }.Start();
        Observer a = new Observer(), b = new Observer();
        NetServices na = new NetServices("a", a), nb = new NetServices("b", b);
        Action frame = () => { na.Update(); nb.Update(); };
        na.ConnectServer("127.0.0.1", server.Port);
        nb.ConnectServer("127.0.0.1", server.Port);
        WaitFor(() => a.log.Contains("connect 0") && b.log.Contains("connect 0"), frame);

        na.SendProtoBufPacket((ushort)NetMsgType.CS_LOGIN, new CReqLogin { usercode = "a" });
        na.SendEmptyPacket((ushort)NetMsgType.CS_SELECT_DESK);
        na.SendEmptyPacket((ushort)MsgServerCommonProtocol.NetMsgType.SC_HEART_BEAT);
        WaitFor(() => a.Last<MsgServerCommonProtocol.ReqHeartbeat>() != null, frame);
        nb.SendEmptyPacket((ushort)NetMsgType.CS_SELECT_DESK);
        WaitFor(() => b.Last<SRspSelectDesk>() != null, frame);
        Assert.Equal(new[] { "a:0", ":1" }, b.Last<SRspSelectDesk>().players.Select(p => p.nick + ":" + p.seatindex));

        na.SendEmptyPacket((ushort)NetMsgType.CS_HAD_INGAME);
        WaitFor(() => a.Last<SRspServerFish>() != null, frame);
        int fish = a.Last<SRspServerFish>().fishid;
        na.SendProtoBufPacket((ushort)NetMsgType.CS_BULLET_COLLISION, new CReqBulletCollision { bulletid = 0, fishid = fish, betstep = 5 });
        WaitFor(() => b.Last<SRspBulletCollision>() != null, frame);
        SRspBulletCollision hit = b.Last<SRspBulletCollision>();
        Assert.Equal(new[] { 0, 0, fish, 5 * hit.fishrate }, new[] { hit.seatindex, hit.bulletid, hit.fishid, hit.thisWinScore });
        Assert.True(hit.fishrate > 1);
        Assert.Equal(10000 - 5 + hit.thisWinScore, hit.centerscore);

        nb.SendProtoBufPacket((ushort)NetMsgType.SC_OPT_TURRET_FIRE, new CustomOperationMsgProtocol.CustomOperation
        {
            seatIndex = 1, optType = CustomOperationMsgProtocol.CustomOperationType.SwitchBetStep,
            switchBetStep = new CustomOperationMsgProtocol.COptSwitchBetStep { betStep = 2 },
        });
        WaitFor(() => a.Last<CustomOperationMsgProtocol.CustomOperation>() != null, frame);
        Assert.Null(b.Last<CustomOperationMsgProtocol.CustomOperation>());

        server.Dispose();
        WaitFor(() => a.log.Contains("disconnect 3"), frame);
        Thread.Sleep(100);
        frame();
        Assert.Equal(new object[] { "disconnect 3" }, a.log.Where(e => e is string && ((string)e).StartsWith("disconnect")));
        nb.DisconnectServer();
    }
}
