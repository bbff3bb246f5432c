using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraveRix.Electric;
using BraveRix.Electric.MidiCS;
using BraveRix.Electric.MidiCS.Events;
using Xunit;

// Jobs 24-26: the Electric game's MIDI notes, its map and its run.
public class ElectricTests
{
    static byte[] Write(params MidiTrack[] tracks)
    {
        using (var stream = new MemoryStream())
        {
            MidiFileWriter.WriteSMF(new MidiFile(tracks.Length > 1 ? 1 : 0, 96, tracks.ToList()), stream, null);
            return stream.ToArray();
        }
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
        byte[] bytes = Write(new MidiTrack(messages, 0, null));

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

    [Fact]
    public void MapTypeOrderFitsTheComparisonsOfTheMapAndThePlayer()
    {
        // A new step is plain road; only tiles from HALF up are queued for taps (never START or END), a tap is taken
        // from UP up, turns count from LEFTUP up, and the tap marker shows from value 2.
        Assert.Equal(MapType.NORMAL, new PlayerState().mapType);
        foreach (MapType t in new[] { MapType.NORMAL, MapType.BEGIN, MapType.START, MapType.END })
            Assert.True(t < MapType.HALF && t < MapType.LEFTUP, t.ToString());
        foreach (MapType t in new[] { MapType.UP, MapType.LEFTUP, MapType.RIGHTUP })
            Assert.True(t >= MapType.HALF && t >= MapType.UP && (int)t >= 2, t.ToString());
        Assert.True(MapType.UP < MapType.LEFTUP && MapType.LEFTUP < MapType.RIGHTUP && (int)MapType.NORMAL < 2);
    }
}
