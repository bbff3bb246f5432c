/*
 * Drives the networking layer over real loopback sockets. The first test feeds NetClient a
 * hand-built byte stream cut at awkward offsets and checks that whole frames come out of it. The
 * other two start the app and ask its NetworkManager for a Fishing3D service. That service then
 * runs against a local FishServer, or against a listener that never answers, while EngineHost
 * steps the engine so heartbeats and callbacks run on game frames. Each app test resets EngineHost
 * and the SDK singletons first and disposes the app and servers in a finally block, so the next
 * test starts clean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BraveRix;
using BraveRix.Fishing3D.Model;
using LuaFramework;
using LuaInterface;
using FishNetMsgProtocol;
using Servers;
using UnityEngine;
using Xunit;

public class NetTests
{
    /// <summary>
    /// Polls done every 10 ms for at most 500 rounds, about five seconds, calling tick after each
    /// sleep. It then asserts done, so a timeout fails the test rather than passing silently.
    /// </summary>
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
        // Records each frame as its ID in four hex digits and its body as dashed hex; the list is
        // taken under the same lock that the WaitFor condition uses.
        client.OnReceive += (id, bytes) => { lock (got) got.Add(id.ToString("X4") + ":" + BitConverter.ToString(bytes)); };
        client.ConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        using (Socket server = listener.AcceptSocket())
        {
            // 05 00 00 00 | 01 02 | AA BB CC, then an empty frame of ID 0x0304, sent in pieces.
            byte[] wire = { 5, 0, 0, 0, 1, 2, 0xAA, 0xBB, 0xCC, 2, 0, 0, 0, 4, 3 };
            // Offset and length pairs: 0-3 cuts the length prefix, 3-7 ends it and carries the ID
            // bytes 01 02 and AA, 7-12 ends the first frame and starts the second, and 12-15 ends
            // it. The expected 0201 and 0304 show the ID is read little-endian, and that the
            // length 5 covers the two ID bytes plus the three body bytes.
            foreach (int[] piece in new[] { new[] { 0, 3 }, new[] { 3, 4 }, new[] { 7, 5 }, new[] { 12, 3 } })
            {
                server.Send(wire, piece[0], piece[1], SocketFlags.None);
                // The pause makes each piece likely to arrive as its own read.
                Thread.Sleep(50);
            }
            WaitFor(() => { lock (got) return got.Count == 2; });
        }
        Assert.Equal(new[] { "0201:AA-BB-CC", "0304:" }, got);
        client.Close();
        listener.Stop();
    }

    // The Fishing3D service as the game's Lua makes it: through the NetworkManager of the started app.
    [Fact]
    public void Fishing3DServiceTalksToTheGameServerInCSharpAndLua()
    {
        EngineHost.Reset();
        var server = new FishServer(0) { SpawnMilliseconds = 0, SureCatch = true }.Start();
        try
        {
            FreshStart.Sdk();
            Assert.NotNull(AppMain.Instance);
            LuaNetServices net = LuaHelper.GetNetworkManager().CreateNetServicesInstance("Fishing3D");
            var cs = new List<NetCmdPack>();
            var lua = new List<LuaNetCmdPack>();
            var events = new List<string>();
            net.OnReceivePacket = cs.Add;
            net.OnLuaDispatchPacket = lua.Add;
            net.OnConnect += count => events.Add("connect " + count);
            net.OnDisconnect += code => events.Add("disconnect " + code);
            // Finds the newest C# packet with the given ID, or null if none has come yet.
            Func<NetMsgType, NetCmdPack> got = id => cs.LastOrDefault(p => p.msgID == (ushort)id);

            net.ConnectServer("127.0.0.1", server.Port);
            Assert.True(EngineHost.RunUntil(() => events.Count > 0, sleepMs: 2));
            net.SendLuaPacket((ushort)NetMsgType.CS_LOGIN, new LuaByteBuffer(NetServices.PackSerialize(new CReqLogin { usercode = "lua" })));
            net.SendEmptyPacket((ushort)NetMsgType.CS_SELECT_DESK);
            net.SendEmptyPacket((ushort)NetMsgType.CS_HAD_INGAME);
            Assert.True(EngineHost.RunUntil(() => got(NetMsgType.SC_SERVER_FISH) != null, sleepMs: 2));

            // Decoded in C# and cached under the IDs the game reads; the white-listed ones go to Lua too.
            Assert.Equal("lua", NetworkDataModel.Get<SRspSelectDesk>(NetMsgType.ID_GAME_MSG_SelectDeskAck).players.Single().nick);
            Assert.NotEmpty(NetworkDataModel.Get<SRspUnlockPaoDef>(NetMsgType.ID_GAME_MSG_UnlockPaoDef).steps);
            // Lua gets exactly these three replies, in this order, while SC_SERVER_FISH has
            // already been seen in cs.
            Assert.Equal(new[] { NetMsgType.SC_LOGIN, NetMsgType.SC_ROOM_SETTING, NetMsgType.SC_SELECT_DESK }, lua.Select(p => (NetMsgType)p.msgID).ToArray());
            Assert.Equal("lua", lua[0].msgPack.buffer.PackDeserialize<SRspLogin>().playernick);

            int fish = ((SRspServerFish)got(NetMsgType.SC_SERVER_FISH).msgPack).fishid;
            net.SendProtoBufPacket((ushort)NetMsgType.CS_BULLET_COLLISION, new CReqBulletCollision { bulletid = 0, fishid = fish, betstep = 2 });
            Assert.True(EngineHost.RunUntil(() => got(NetMsgType.SC_BULLET_COLLISION) != null, sleepMs: 2));
            var hit = (SRspBulletCollision)got(NetMsgType.SC_BULLET_COLLISION).msgPack;
            Assert.Equal(new[] { 0, 0, fish }, new[] { hit.seatindex, hit.bulletid, hit.fishid });
            Assert.True(hit.thisWinScore > 0);

            // 12 s of game time: the observer's 5 s heartbeat is answered each time, so the link stays up.
            EngineHost.RunUntil(() => false, 360, sleepMs: 1);
            // Heartbeats fall at 5 s and 10 s within the 12 s, so exactly two replies are counted.
            Assert.Equal(2, cs.Count(p => p.msgID == (ushort)MsgServerCommonProtocol.NetMsgType.SC_HEART_BEAT));
            Assert.Equal(new[] { "connect 0" }, events);

            server.Dispose();
            Assert.True(EngineHost.RunUntil(() => events.Count > 1, sleepMs: 2));
            EngineHost.RunUntil(() => false, 10, sleepMs: 2);
            Assert.Equal(new[] { "connect 0", "disconnect 3" }, events);
        }
        finally
        {
            server.Dispose();
            AppMain.Dispose();
            EngineHost.Reset();
        }
    }

    // A heartbeat left unanswered drops the link with code 8; a reconnect starts its heartbeat afresh.
    [Fact]
    public void AMissedHeartbeatDropsTheLinkAndAReconnectRecovers()
    {
        EngineHost.Reset();
        var mute = new TcpListener(IPAddress.Loopback, 0);
        mute.Start();
        var server = new FishServer(0) { SpawnMilliseconds = 0 }.Start();
        try
        {
            FreshStart.Sdk();
            Assert.NotNull(AppMain.Instance);
            LuaNetServices net = LuaHelper.GetNetworkManager().CreateNetServicesInstance("Fishing3D");
            var events = new List<string>();
            net.OnConnect += count => events.Add("connect " + count);
            net.OnDisconnect += code => events.Add("disconnect " + code);

            net.ConnectServer("127.0.0.1", ((IPEndPoint)mute.LocalEndpoint).Port);
            // The muted listener takes the connection but never replies, so the first heartbeat
            // goes unanswered; 400 steps leave room for it to time out.
            Assert.True(EngineHost.RunUntil(() => events.Count == 2, 400, sleepMs: 1));
            Assert.Equal(new[] { "connect 0", "disconnect 8" }, events);

            net.ConnectServer("127.0.0.1", server.Port);
            EngineHost.RunUntil(() => false, 360, sleepMs: 1);
            // The count passed to OnConnect rises to 1 on the reconnect, and 360 steps later no
            // disconnect has followed.
            Assert.Equal(new[] { "connect 0", "disconnect 8", "connect 1" }, events);
        }
        finally
        {
            server.Dispose();
            mute.Stop();
            AppMain.Dispose();
            EngineHost.Reset();
        }
    }
}
