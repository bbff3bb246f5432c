// Loopback stand-in for the Fishing3D game server: one desk of four seats on 127.0.0.1, in the client's framing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FishNetMsgProtocol;
using ProtoBuf;
using Msg = FishNetMsgProtocol.NetMsgType;

namespace Servers
{
    public class FishServer : IDisposable
    {
        const int DeskId = 1;
        const ushort HeartBeat = (ushort)MsgServerCommonProtocol.NetMsgType.SC_HEART_BEAT;

        // The room: 2 coins (E_RoomType.mtRate), 3 match; the cannon steps.
        public int RoomType = (int)E_RoomType.mtRate;
        public int[] PaoSteps = { 1, 2, 5, 10, 20, 30 };
        // The game's fish groups by groupid: how many paths each may take, and its fish as
        // (groupdataindex, poslistindex, rate) triples.
        public int[] GroupPaths = { 2, 1 };
        public int[][] GroupFish = { new[] { 0, 0, 2, 0, 1, 2, 0, 2, 2, 1, 0, 5 }, new[] { 0, 0, 10, 0, 1, 10 } };
        public long StartCoins = 10000;
        public int MatchBullets = 1000;
        public int SpawnMilliseconds = 3000, FishLifeMilliseconds = 60000;
        // The clear-scene wave (SC_BETSTEP gamestep1 2, from alternating sides) every so often; 0 is never.
        public int ClearSceneMilliseconds;
        // A hit catches its fish with the chance 1/rate, or always while SureCatch is set.
        public Random Random = new Random();
        public bool SureCatch;

        public int Port { get; private set; }

        readonly TcpListener listener;
        readonly object gate = new object();
        readonly Seat[] seats = new Seat[4];
        readonly List<Seat> clients = new List<Seat>();
        readonly List<Fish> fishes = new List<Fish>();
        readonly DateTime start = DateTime.UtcNow;
        int nextFishId, waves;
        Timer spawnTimer, waveTimer;

        class Seat
        {
            public Socket socket;
            public string nick = "";
            public SeatPlayer player;
            public bool inGame;
        }

        class Fish
        {
            public SRspServerFish msg;
            public long born;
            public int rate;
        }

        public FishServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public FishServer Start()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true, Name = "FishServer" }.Start();
            if (SpawnMilliseconds > 0)
            {
                spawnTimer = new Timer(state => { lock (gate) Spawn(); }, null, SpawnMilliseconds, SpawnMilliseconds);
            }
            if (ClearSceneMilliseconds > 0)
            {
                waveTimer = new Timer(state => { lock (gate) ClearScene(); }, null, ClearSceneMilliseconds, ClearSceneMilliseconds);
            }
            return this;
        }

        public void Dispose()
        {
            if (spawnTimer != null) spawnTimer.Dispose();
            if (waveTimer != null) waveTimer.Dispose();
            listener.Stop();
            lock (gate)
            {
                foreach (Seat c in clients.ToArray()) c.socket.Close();
            }
        }

        void Accept()
        {
            while (true)
            {
                Socket socket;
                try { socket = listener.AcceptSocket(); }
                catch (Exception) { return; }
                var client = new Seat { socket = socket };
                lock (gate) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true, Name = "FishServer client" }.Start();
            }
        }

        // Reads [int32 LE length][uint16 LE id][payload] frames until the client goes.
        void Serve(Seat client)
        {
            try
            {
                using (var reader = new BinaryReader(new NetworkStream(client.socket)))
                {
                    while (true)
                    {
                        int length = reader.ReadInt32();
                        ushort id = reader.ReadUInt16();
                        byte[] payload = reader.ReadBytes(length - 2);
                        if (payload.Length < length - 2) break;
                        lock (gate) Handle(client, id, payload);
                    }
                }
            }
            catch (Exception) { }
            lock (gate) Leave(client);
        }

        void Handle(Seat client, ushort id, byte[] payload)
        {
            if (id == HeartBeat)
            {
                Send(client, HeartBeat, null);
                return;
            }
            switch ((Msg)id)
            {
                case Msg.CS_LOGIN:
                    CReqLogin login = Decode<CReqLogin>(payload);
                    client.nick = login.usercode;
                    Send(client, Msg.SC_LOGIN, new SRspLogin { state = 1, usercode = login.usercode, playernick = client.nick, score = StartCoins, currpaostep = PaoSteps[0] });
                    Send(client, Msg.SC_ROOM_SETTING, new SRspRoomSetting { roomtype = RoomType, matchseting = new SMatchSetting { desknum = 1, maxbulletnum = MatchBullets } });
                    var pao = new SRspUnlockPaoDef();
                    pao.steps.AddRange(PaoSteps.Select(step => new EveryPaoStepDef { paoscore = step }));
                    Send(client, Msg.SC_OPEN_PAO_STATE, pao);
                    break;
                case Msg.CS_SELECT_DESK:
                    SelectDesk(client);
                    break;
                case Msg.CS_HAD_INGAME:
                    client.inGame = true;
                    var list = new SRspSyncFishs();
                    foreach (Fish fish in fishes)
                    {
                        fish.msg.fishtime = Now() - fish.born;
                        list.fishs.Add(Decode<SRspSyncServerFish>(Encode(fish.msg)));   // the same fields
                    }
                    Send(client, Msg.SC_FISHLIST, list);
                    Spawn();
                    break;
                case Msg.CS_SERVER_FISH:
                    int gone = Decode<CReqServerFish>(payload).fishid;
                    fishes.RemoveAll(fish => fish.msg.fishid == gone);
                    break;
                case Msg.CS_BULLET_COLLISION:
                    if (client.player != null) Collide(client, Decode<CReqBulletCollision>(payload));
                    break;
                case Msg.SC_OPT_TURRET_FIRE:
                    foreach (Seat other in seats)
                    {
                        if (other != null && other != client) Send(other, id, payload);
                    }
                    break;
            }
        }

        void SelectDesk(Seat client)
        {
            int seat = client.player != null ? client.player.seatindex : Array.IndexOf(seats, null);
            var answer = new SRspSelectDesk { state = seat < 0 ? 0 : 1, deskid = DeskId, seatindex = seat };
            if (seat >= 0 && client.player == null)
            {
                seats[seat] = client;
                client.player = new SeatPlayer
                {
                    seatindex = seat, nick = client.nick, tatolcoin = StartCoins,
                    playermatchinfo = new PlayerMatchInfo { bulletnum = MatchBullets }
                };
                Broadcast(Msg.SC_BROADCAST_InOrOutDESK, new SRspBroadInOrOutDesk { inorout = 1, deskid = DeskId, seatplayer = client.player }, client);
            }
            if (seat >= 0) answer.players.AddRange(seats.Where(s => s != null).Select(s => s.player));
            Send(client, Msg.SC_SELECT_DESK, answer);
            if (seat >= 0) SendMatchState(client);
        }

        // In a match room a seated player is in the match (1: the client names only the states that stop its fire)
        // until its match bullets are spent, then settled.
        void SendMatchState(Seat client)
        {
            if (RoomType != (int)E_RoomType.mtMatch) return;
            int state = client.player.playermatchinfo.bulletnum > 0 ? 1 : BraveRix.Fishing3D.MatchState.Settle;
            Send(client, Msg.SC_MATCH_INFO, new SRspMatchInfo { inmatch = state });
        }

        // A hit costs the shooter the cannon step (of the coins it has); a caught fish pays step * rate.
        void Collide(Seat client, CReqBulletCollision hit)
        {
            SeatPlayer player = client.player;
            Fish fish = fishes.FirstOrDefault(f => f.msg.fishid == hit.fishid);
            bool caught = fish != null && (SureCatch || Random.Next(fish.rate) == 0);
            int win = caught ? hit.betstep * fish.rate : 0;
            if (caught) fishes.Remove(fish);

            player.tatolcoin += win - Math.Min(hit.betstep, player.tatolcoin);
            int bullets = player.playermatchinfo.bulletnum;
            player.playermatchinfo.bulletnum = Math.Max(0, bullets - hit.betstep);
            player.playermatchinfo.countwin += win;
            Broadcast(Msg.SC_BULLET_COLLISION, new SRspBulletCollision
            {
                seatindex = player.seatindex, bulletid = player.seatindex, bullettype = hit.bullettype,
                fishid = hit.fishid, betstep = hit.betstep, fishrate = fish != null ? fish.rate : 0,
                centerscore = player.tatolcoin, thisWinScore = win,
                remainBulletNum = player.playermatchinfo.bulletnum, winCountThisMatch = player.playermatchinfo.countwin,
                rank = 1 + seats.Count(s => s != null && s.player.playermatchinfo.countwin > player.playermatchinfo.countwin)
            }, null);
            if (bullets > 0 && player.playermatchinfo.bulletnum == 0) SendMatchState(client);
        }

        // Launches one group of fish to the players in the game; fish older than their life are dropped.
        void Spawn()
        {
            long now = Now();
            fishes.RemoveAll(fish => now - fish.born > FishLifeMilliseconds);
            if (!clients.Any(c => c.inGame)) return;
            int group = Random.Next(GroupPaths.Length), path = Random.Next(GroupPaths[group]);
            for (int i = 0; i + 2 < GroupFish[group].Length; i += 3)
            {
                var msg = new SRspServerFish
                {
                    fishid = ++nextFishId, groupid = group, pathindex = path,
                    fishgroup = new SyncFishGroup { groupdataindex = GroupFish[group][i], poslistindex = GroupFish[group][i + 1] }
                };
                fishes.Add(new Fish { msg = msg, born = now, rate = GroupFish[group][i + 2] });
                foreach (Seat c in clients)
                {
                    if (c.inGame) Send(c, Msg.SC_SERVER_FISH, msg);
                }
            }
        }

        // The wave sweeps every fish off the scene.
        void ClearScene()
        {
            fishes.Clear();
            var step = new SRspGameStep { gamestep1 = 2, waveside = waves++ % 2 };
            foreach (Seat c in clients)
            {
                if (c.inGame) Send(c, Msg.SC_BETSTEP, step);
            }
        }

        void Leave(Seat client)
        {
            clients.Remove(client);
            client.socket.Close();
            if (client.player == null) return;
            seats[client.player.seatindex] = null;
            Broadcast(Msg.SC_BROADCAST_InOrOutDESK, new SRspBroadInOrOutDesk { inorout = 0, deskid = DeskId, seatplayer = client.player }, client);
        }

        void Broadcast(Msg id, IExtensible msg, Seat except)
        {
            byte[] payload = Encode(msg);
            foreach (Seat s in seats)
            {
                if (s != null && s != except) Send(s, (ushort)id, payload);
            }
        }

        void Send(Seat client, Msg id, IExtensible msg)
        {
            Send(client, (ushort)id, Encode(msg));
        }

        void Send(Seat client, ushort id, byte[] payload)
        {
            payload = payload ?? new byte[0];
            var frame = new MemoryStream();
            var writer = new BinaryWriter(frame);
            writer.Write(payload.Length + 2);
            writer.Write(id);
            writer.Write(payload);
            try { client.socket.Send(frame.ToArray()); }
            catch (Exception) { }
        }

        long Now()
        {
            return (long)(DateTime.UtcNow - start).TotalMilliseconds;
        }

        static byte[] Encode(IExtensible msg)
        {
            var stream = new MemoryStream();
            if (msg != null) Serializer.NonGeneric.Serialize(stream, msg);
            return stream.ToArray();
        }

        static T Decode<T>(byte[] payload)
        {
            return Serializer.Deserialize<T>(new MemoryStream(payload));
        }
    }
}
