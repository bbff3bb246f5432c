using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using BraveRix;
using BraveRix.Electric;
using BraveRix.Electric.MidiCS;
using BraveRix.Electric.MidiCS.Events;
using HedgehogTeam.EasyTouch;
using LuaFramework;
using Servers;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Jobs 24-26: the Electric game's MIDI notes, its map and its run.
public class ElectricTests
{
    static string Data(string file)
    {
        return File.ReadAllText(Path.Combine("Electric", file));
    }

    // The song: a conductor track at 120 BPM, 60 BPM from 8 s, and 23 notes 480 ticks apart from 1 s (note-offs as
    // note-ons of velocity 0, under running status): every 0.5 s up to 8 s, then every second up to 16 s.
    static byte[] Song()
    {
        var tempo = new List<IMidiMessage> { new TempoEvent(0, 500000), new TempoEvent(7680, 1000000), new EndOfTrackEvent(0) };
        var notes = new List<IMidiMessage> { new TrackName(0, "Club") };
        for (int i = 0; i < 23; i++)
        {
            notes.Add(new NoteOnEvent(i == 0 ? 960u : 240u, 0, 60, 100));
            notes.Add(new NoteOnEvent(240, 0, 60, 0));
        }
        notes.Add(new EndOfTrackEvent(0));
        using (var stream = new MemoryStream())
        {
            MidiFileWriter.WriteSMF(new MidiFile(1, 480, new List<MidiTrack> { new MidiTrack(tempo, 7680, null), new MidiTrack(notes, 11760, "Club") }), stream, null);
            return stream.ToArray();
        }
    }

    // The scene's objects that the game finds (a scene is not written): music, camera and player with its light.
    static PlayerController Scene()
    {
        var music = new GameObject("Music");
        music.AddComponent<RhythmTool>();
        music.AddComponent<RhythmEventProvider>();
        music.AddComponent<MusicController>();
        var camera = new GameObject("Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>();
        var player = new GameObject("Player").AddComponent<PlayerController>();
        player.dynLight = new GameObject("Light").AddComponent<DynamicLight2D.DynamicLight>();
        return player;
    }

    // The map and role prefabs of tests/Electric as one bundle.
    static AssetBundle Prefabs()
    {
        using (var stream = new MemoryStream())
        {
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                foreach (string name in new[] { "Map", "MapChild", "MapCorner", "MapJump", "Trash", "Role" })
                    using (var writer = new StreamWriter(zip.CreateEntry(name + ".prefab").Open()))
                        writer.Write(Data(name + ".prefab"));
            return AssetBundle.LoadFromMemory(stream.ToArray());
        }
    }

    [Fact]
    public void MidiNotesBuildTheMapAndTapsRunItThroughAStarToTheEnd()
    {
        EngineHost.Reset();
        List<NoteData> notes = MidiHelper.GetNotes(Song());
        var expected = Enumerable.Range(0, 15).Select(i => 1 + i * 0.5f).Concat(Enumerable.Range(9, 8).Select(i => (float)i));
        Assert.Equal(expected, notes.Select(n => (float)Math.Round(n.atTime, 4)));

        Config.gameConfig = JsonUtility.FromJson<GameConfig>(Data("GameConfig.json"));
        Config.tracksConfig = JsonUtility.FromJson<TracksConfig>(Data("TracksConfig.json"));
        Config.curTrack = Config.tracksConfig.trackList[0];
        Config.abTesting = "A";
        PlayerController player = Scene();
        AssetBundle prefabs = Prefabs();
        var map = Object.Instantiate(prefabs.LoadAsset<GameObject>("Map")).GetComponent<MapRegenaration>();
        var role = Object.Instantiate(prefabs.LoadAsset<GameObject>("Role")).GetComponent<DefaultCharacter>();
        // As Helper's stage load joins them; the sprites stand loaded (blank).
        role.transform.parent = player.transform;
        player.character = role;
        role.player = player;
        player.speed = Config.curTrack.speed;
        map.player = player;
        Helper.mapRegenaration = map;
        MapChild.currentSpriteName = map.mapPrefab.name;
        MapChild.normalSprites = MapChild.connerSprites = MapChild.trashSprites = new Sprite[1];
        map.Init();
        bool clip = false, built = false;
        MusicController.Init(() => clip = true, AudioClip.Create("club", 20000, 1, 1000, false), false, false);
        map.StartCoroutine(map.Loading(notes, ok => built = ok));
        Assert.True(EngineHost.RunUntil(() => clip && built, 600, 1f / 60, 1));

        // One tap tile per note and one for the closing note (2 s after the last), which the END tile takes.
        Assert.Equal(48, map.mapCode.Count);
        Assert.Equal(MapType.END, map.GetEnd().playerState.mapType);
        Assert.Equal(18f, map.GetEnd().playerState.atTime);
        CameraFollow.instance.target = player.transform;
        CameraFollow.instance.Init();
        Helper.EnablePlayerTouch(true);
        Assert.Equal(23, map.GetTotalActionCount());

        // Taps at each tile as the player passes it; the first tap starts the run, and one turn is missed after
        // the first star, so the player runs off the road and is revived at that star.
        bool missed = false, revived = false;
        var late = new List<float>();
        Vector3 last = player.transform.position;
        for (int frame = 0; frame < 60 * 40 && !player.isCompleted; frame++)
        {
            PlayerState next = player.nextAction;
            Vector3 at = player.transform.position;
            if (!player.isStart && player.isCanTouch) player.TouchHandle();
            else if (player.isStart && !missed && next != null && (at - next.point).magnitude < 1f
                && (at - next.point).magnitude <= (at + (at - last) - next.point).magnitude)
            {
                missed = player.currAction.isStar && !revived;
                if (!missed)
                {
                    late.Add(MusicController.TimeReal - MusicController.latency - next.atTime);
                    player.TouchHandle();
                }
            }
            else if (missed && !player.isStart)
            {
                Assert.Equal(1, player.savePointAtStar);
                EngineHost.RunUntil(() => !MusicController.IsRealPlaying, 300, 1f / 60);
                Helper.EnablePlayerTouch(false);
                Assert.Equal(map.GetMapAtStar(1, out int star).transform.position, player.transform.position);
                missed = false;
                revived = true;
            }
            last = at;
            EngineHost.Step(1f / 60);
        }
        Assert.True(revived);
        Assert.True(player.isCompleted);
        Assert.Equal(3, player.savePointAtStar);
        Assert.DoesNotContain(EngineHost.Log, line => line.Contains("throw ex"));
        // The music runs ahead of the player by its latency and up to the 0.1 s in which the start polls it: each tile
        // is reached when its note sounds.
        Assert.Equal(23, late.Count);
        Assert.All(late, l => Assert.InRange(l, 0f, 0.15f));
    }

    [Fact]
    public void LuaLoadsTheConfigsAndAStageThroughHelperAndATouchStartsTheRun()
    {
        EngineHost.Reset();
        string root = Path.Combine(Path.GetTempPath(), "electric-" + Guid.NewGuid().ToString("N"));
        Settings.PersistentDataPath = Path.Combine(root, "persistent");
        ElectricGame.Build(Path.Combine(root, "web"), Song());
        var web = new WebServer(Path.Combine(root, "web"), Settings.WebPort);
        try
        {
            // The app downloads the game, loads its scene and runs main.lua, whose Main loads the configs.
            Config.gameConfig = null;
            Config.tracksConfig = null;
            AppMain.Initialize();
            AppFacade.Instance.SendNotification("CheckResUpdate", new CheckResUpdateVO(web.Url, new GameInfoVO(ElectricGame.ID, ElectricGame.Name)));
            Assert.True(EngineHost.RunUntil(() => Config.gameConfig != null && Config.tracksConfig != null, 6000, sleepMs: 2));

            PlayerController player = Scene();
            new GameObject("EasyTouch").AddComponent<EasyTouch>();
            LuaHelper.GetLuaManager().GetFunction("LoadStage").Call("B");
            Assert.True(EngineHost.RunUntil(() => player.isCanTouch && !Helper.mapRegenaration.isLoading, 600, sleepMs: 2));
            Assert.Equal("Club", Config.curTrack.name);
            Assert.Equal("B", Config.abTesting);
            Assert.Same(player, Helper.character.player);
            Assert.Equal("neon_start", MapChild.startSprites.name);
            Assert.Equal(48, Helper.mapRegenaration.mapCode.Count);
            Assert.Same(player.transform, CameraFollow.instance.target);

            // A touch goes through EasyTouch to the player: the run starts and Lua's OnStartGame pauses it.
            EngineHost.Touch(new Vector2(640, 360), TouchPhase.Began);
            EngineHost.Step();
            EngineHost.Touch(new Vector2(640, 360), TouchPhase.Ended);
            Assert.True(EngineHost.RunUntil(() => player.isPause, 120));
            Assert.True(player.isStart);
        }
        finally
        {
            Helper.Unload();
            EasyTouch.ForceClearEvents();
            AppMain.Dispose();
            web.Dispose();
            EngineHost.Reset();
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void MidiExportWritesTheSongsOnsetsToAMidiFileWhenTheSongEnds()
    {
        EngineHost.Reset();
        string dataPath = Settings.DataPath;
        Settings.DataPath = Path.Combine(Path.GetTempPath(), "electric-" + Guid.NewGuid().ToString("N"));
        try
        {
            Scene();
            var export = new GameObject("Export").AddComponent<MidiExport>();
            export.audioClip = AudioClip.Create("club", 2000, 1, 1000, false);
            string file = Path.Combine(Settings.DataPath, "BraveRix/MiniGames/Electric/Builds/Midi/Club.mid.txt");
            EngineHost.Step();
            EngineHost.KeyDown(KeyCode.Space);
            Assert.True(EngineHost.RunUntil(() => File.Exists(file), 300, 1f / 60));
            // The stand-in's RhythmTool finds no onsets, so the file has its tempo and no notes.
            Assert.Empty(MidiHelper.GetNotes(File.ReadAllBytes(file)));
            Assert.Same(MidiHelper.noteDatas, export.newNoteDataList);
        }
        finally
        {
            if (Directory.Exists(Settings.DataPath)) Directory.Delete(Settings.DataPath, true);
            Settings.DataPath = dataPath;
        }
    }

    // The MapTest scene script's keys: Space loads the track's stage from its MIDI text asset, F11 clears
    // the map, F2/F3/F4 load, play and fade out the music.
    [Fact]
    public void MapTestKeysLoadTheStageClearItAndDriveTheMusic()
    {
        EngineHost.Reset();
        PlayerController player = Scene();
        var map = Object.Instantiate(Prefabs().LoadAsset<GameObject>("Map")).GetComponent<MapRegenaration>();
        map.player = player;
        MapChild.currentSpriteName = map.mapPrefab.name;
        MapChild.normalSprites = MapChild.connerSprites = MapChild.trashSprites = new Sprite[1];
        AssetBundle song;
        using (var stream = new MemoryStream())
        {
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            using (var entry = zip.CreateEntry("Club.mid.txt").Open())
                entry.Write(Song(), 0, Song().Length);
            song = AssetBundle.LoadFromMemory(stream.ToArray());
        }
        var test = new GameObject("MapTest").AddComponent<MapTest>();
        test.mapRegenaration = map;
        test.gameConfigTextAsset = new TextAsset(Data("GameConfig.json"));
        test.tracksConfigTextAsset = new TextAsset(Data("TracksConfig.json"));
        test.midTextAsset = song.LoadAsset<TextAsset>("Club.mid");
        test.audioClip = AudioClip.Create("club", 20000, 1, 1000, false);
        test.star = new GameObject("Star").transform;
        Action<KeyCode> press = key => { EngineHost.KeyDown(key); EngineHost.Step(); EngineHost.KeyUp(key); EngineHost.Step(); };
        EngineHost.Step();
        Assert.Same(test.tracksConfig, Config.tracksConfig);

        press(KeyCode.Space);
        Assert.Same(Config.tracksConfig.trackList[0], Config.curTrack);
        Assert.Equal(23, test.noteDataList.Count);
        Assert.True(EngineHost.RunUntil(() => map.GetTotalActionCount() > 0, 600, 1f / 60));
        Assert.Equal(48, map.mapCode.Count);
        press(KeyCode.F11);
        Assert.Empty(map.mapCode);

        press(KeyCode.F2);
        Assert.True(EngineHost.RunUntil(() => EngineHost.Log.Contains("Log: MusicController Init finished !!!"), 10));
        press(KeyCode.F3);
        Assert.True(EngineHost.RunUntil(() => MusicController.IsRealPlaying, 30));
        press(KeyCode.F4);
        Assert.True(EngineHost.RunUntil(() => !MusicController.IsRealPlaying, 90));
    }

    // A config without star points and with one jump rate still gives the song its steps; a song whose only note
    // is at 0 s keeps no note, and the loading says it failed.
    [Fact]
    public void StepsNeedNoStarPointsAndAFailedGenerationEndsTheLoading()
    {
        EngineHost.Reset();
        Config.gameConfig = new GameConfig { jumpRatePerStar = new[] { 1 } };
        Config.curTrack = JsonUtility.FromJson<TracksConfig>(Data("TracksConfig.json")).trackList[0];
        Config.abTesting = "A";
        Assert.Contains(MidiToGame.MidiToStepsCode(MidiHelper.GetNotes(Song()), Config.curTrack.speed), s => s.isJump);

        var map = new GameObject("Map").AddComponent<MapRegenaration>();
        bool? built = null;
        map.StartCoroutine(map.Loading(new List<NoteData> { new NoteData() }, ok => built = ok));
        Assert.True(EngineHost.RunUntil(() => built != null, 100, sleepMs: 1));
        Assert.False(built.Value);
    }

    [Fact]
    public void MidiRoundTripKeepsVariableLengthDeltasAndRunningStatus()
    {
        // Deltas at the edges of one to four byte quantities; the note-ons share one status byte until the tempo
        // (a meta event) cancels running status.
        uint[] deltas = { 0, 0x7F, 0x80, 0x3FFF, 0x4000, 0x1FFFFF, 0x200000, 0x0FFFFFFF };
        var messages = new List<IMidiMessage>(deltas.Select(d => (IMidiMessage)new NoteOnEvent(d, 3, 60, 100)));
        messages.Add(new TempoEvent(1, 250000));
        messages.Add(new NoteOnEvent(0, 3, 61, 0));
        messages.Add(new PitchBendEvent(0, 3, 0x0140));
        messages.Add(new EndOfTrackEvent(0));
        var stream = new MemoryStream();
        MidiFileWriter.WriteSMF(new MidiFile(0, 96, new List<MidiTrack> { new MidiTrack(messages, 0, null) }), stream, null);
        byte[] bytes = stream.ToArray();

        // 20 delta bytes, one status and 8 x 2 data bytes, tempo 7, note 4 (status again), bend 4, end 4.
        Assert.Equal(new byte[] { 0, 0, 0, 56 }, bytes.Skip(18).Take(4));
        Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0x7F, 0x3C, 0x64, 0x01, 0xFF, 0x51, 0x03, 0x03, 0xD0, 0x90, 0x00, 0x93, 0x3D, 0x00 },
            bytes.Skip(22 + 31).Take(17));

        List<IMidiMessage> read = MidiFileReader.ReadSMF(new MemoryStream(bytes)).Tracks.Single().Messages;
        Assert.Equal(messages.Select(m => m.GetType()), read.Select(m => m.GetType()));
        Assert.Equal(messages.Select(m => m.DeltaTime), read.Select(m => m.DeltaTime));
        Assert.Equal(new byte[] { 60, 60, 60, 60, 60, 60, 60, 60, 61 }, read.OfType<NoteOnEvent>().Select(n => n.Key));
        Assert.Equal(3, ((PitchBendEvent)read[10]).Channel);
        Assert.Equal(0x0140, ((PitchBendEvent)read[10]).Bend);
    }
}
