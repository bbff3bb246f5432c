using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BraveRix.Electric.MidiCS.Events;

namespace BraveRix.Electric.MidiCS {
    /// <summary>
    /// Reads a standard MIDI file (what MidiFileWriter writes, and the files of other tools) and
    /// turns its ticks into seconds through the file's tempo map.
    /// </summary>
    public class MidiFileReader {
        /// <summary>
        /// Reads the MThd header and the MTrk chunks; chunks of other types are skipped. Channel
        /// events may use running status; meta and sysex events cancel it. Meta events of types
        /// this library has no class for are dropped, their delta time going to the next message.
        /// </summary>
        public static MidiFile ReadSMF(Stream s) {
            if (readBE(s, 4) != 0x4D546864) //MThd
                throw new InvalidDataException("Not a MIDI file: no MThd header");
            int headerLength = (int)readBE(s, 4);
            int format = (int)readBE(s, 2);
            int trackCount = (int)readBE(s, 2);
            ushort ticksPerQN = (ushort)readBE(s, 2);
            readBytes(s, headerLength - 6);
            var tracks = new List<MidiTrack>();
            while (tracks.Count < trackCount) {
                uint chunkType = readBE(s, 4);
                byte[] body = readBytes(s, (int)readBE(s, 4));
                if (chunkType == 0x4D54726B) //MTrk
                    tracks.Add(readTrack(new MemoryStream(body)));
            }
            return new MidiFile(format, ticksPerQN, tracks);
        }

        /// <summary>
        /// The points where tempo or time signature change, in tick order, each with its time in
        /// seconds. It starts at tick 0 with the defaults of the format, 120 BPM in 4/4.
        /// Changes at the same tick make one point.
        /// </summary>
        public static List<TimeSigTempoEvent> GetTempoMap(MidiFile f) {
            var changes = new List<KeyValuePair<long, IMidiMessage>>();
            foreach (var t in f.Tracks) {
                long tick = 0;
                foreach (var m in t.Messages) {
                    tick += m.DeltaTime;
                    if (m is TempoEvent || m is TimeSignature)
                        changes.Add(new KeyValuePair<long, IMidiMessage>(tick, m));
                }
            }
            var map = new List<TimeSigTempoEvent> { new TimeSigTempoEvent(0, 120, false, false, 4, 4, 0) };
            foreach (var c in changes.OrderBy(c => c.Key)) {
                var last = map[map.Count - 1];
                var tempo = c.Value as TempoEvent;
                var sig = c.Value as TimeSignature;
                var point = new TimeSigTempoEvent(TicksToSeconds(map, c.Key, f.TicksPerQN),
                    tempo != null ? 60000000.0 / tempo.MicrosPerQn : last.BPM,
                    sig != null || (last.Tick == c.Key && last.NewTimeSig),
                    tempo != null || (last.Tick == c.Key && last.NewTempo),
                    sig != null ? sig.Numerator : last.Numerator,
                    sig != null ? (byte)(1 << sig.Denominator) : last.Denominator,
                    c.Key);
                if (last.Tick == c.Key)
                    map[map.Count - 1] = point;
                else
                    map.Add(point);
            }
            return map;
        }

        /// <summary>
        /// Seconds from the start of the file to the tick, by the last tempo point at or before
        /// it. With an SMPTE division (top bit set) the high byte is minus the frames per second
        /// and the low byte the ticks per frame, and tempo plays no part.
        /// </summary>
        public static double TicksToSeconds(List<TimeSigTempoEvent> tempoMap, long ticks, ushort ticksPerQN) {
            if ((ticksPerQN & 0x8000) != 0)
                return ticks / (double)(-(sbyte)(ticksPerQN >> 8) * (ticksPerQN & 0xFF));
            var p = tempoMap.Last(e => e.Tick <= ticks);
            return p.Time + (ticks - p.Tick) * 60.0 / (p.BPM * ticksPerQN);
        }

        private static MidiTrack readTrack(Stream s) {
            var messages = new List<IMidiMessage>();
            string name = null;
            long ticks = 0;
            uint carry = 0;
            byte status = 0;
            while (s.Position < s.Length) {
                uint delta = readMidiMultiByte(s) + carry;
                carry = 0;
                ticks += delta;
                byte b = readByte(s);
                if (b == 0xFF) {
                    status = 0;
                    byte type = readByte(s);
                    var meta = readMeta(delta, type, readBytes(s, (int)readMidiMultiByte(s)));
                    if (meta == null) {
                        carry = delta;
                        continue;
                    }
                    messages.Add(meta);
                    if (meta is TrackName && name == null)
                        name = ((TrackName)meta).Text;
                    if (meta is EndOfTrackEvent)
                        break;
                } else if (b == 0xF0 || b == 0xF7) {
                    status = 0;
                    messages.Add(new SysexEvent(delta, readBytes(s, (int)readMidiMultiByte(s))));
                } else {
                    // A data byte (bit 7 clear) where a status is due repeats the last status.
                    byte first;
                    if (b < 0x80) {
                        if (status == 0)
                            throw new InvalidDataException("Data byte with no running status");
                        first = b;
                    } else {
                        status = b;
                        first = readByte(s);
                    }
                    messages.Add(readChannelEvent(delta, status, first, s));
                }
            }
            return new MidiTrack(messages, ticks, name);
        }

        private static IMidiMessage readChannelEvent(uint delta, byte status, byte first, Stream s) {
            byte channel = (byte)(status & 0x0F);
            switch ((MidiEventType)(status & 0xF0)) {
                case MidiEventType.NoteOff:
                    return new NoteOffEvent(delta, channel, first, readByte(s));
                case MidiEventType.NoteOn:
                    return new NoteOnEvent(delta, channel, first, readByte(s));
                case MidiEventType.NotePressure:
                    return new NotePressureEvent(delta, channel, first, readByte(s));
                case MidiEventType.Controller:
                    return new ControllerEvent(delta, channel, first, readByte(s));
                case MidiEventType.ProgramChange:
                    return new ProgramChgEvent(delta, channel, first);
                case MidiEventType.ChannelPressure:
                    return new ChannelPressureEvent(delta, channel, first);
                case MidiEventType.PitchBend:
                    return new PitchBendEvent(delta, channel, (ushort)(first << 8 | readByte(s)));
                default:
                    throw new InvalidDataException("Unknown status byte 0x" + status.ToString("X2"));
            }
        }

        /// <summary>
        /// Null for a type with no class here, or a payload too short for its type.
        /// </summary>
        private static MetaEvent readMeta(uint delta, byte type, byte[] d) {
            string text = Encoding.ASCII.GetString(d);
            switch ((MetaEventType)type) {
                case MetaEventType.SequenceNumber:
                    return d.Length < 2 ? null : new SequenceNumber(delta, (ushort)(d[0] << 8 | d[1]));
                case MetaEventType.Text:
                    return new TextEvent(delta, text);
                case MetaEventType.CopyrightNotice:
                    return new CopyrightNotice(delta, text);
                case MetaEventType.TrackName:
                    return new TrackName(delta, text);
                case MetaEventType.InstrumentName:
                    return new InstrumentName(delta, text);
                case MetaEventType.Lyric:
                    return new Lyric(delta, text);
                case MetaEventType.Marker:
                    return new Marker(delta, text);
                case MetaEventType.CuePoint:
                    return new CuePoint(delta, text);
                case MetaEventType.ChannelPrefix:
                    return d.Length < 1 ? null : new ChannelPrefix(delta, d[0]);
                case MetaEventType.EndOfTrack:
                    return new EndOfTrackEvent(delta);
                case MetaEventType.Tempo:
                    return d.Length < 3 ? null : new TempoEvent(delta, (uint)(d[0] << 16 | d[1] << 8 | d[2]));
                case MetaEventType.SmpteOffset:
                    return d.Length < 5 ? null : new SmtpeOffset(delta, d[0], d[1], d[2], d[3], d[4]);
                case MetaEventType.TimeSignature:
                    return d.Length < 4 ? null : new TimeSignature(delta, d[0], d[1], d[2], d[3]);
                case MetaEventType.KeySignature:
                    return d.Length < 2 ? null : new KeySignature(delta, d[0], d[1]);
                case MetaEventType.SequencerSpecific:
                    return new SequencerSpecificEvent(delta, d);
                default:
                    return null;
            }
        }

        private static uint readMidiMultiByte(Stream s) {
            uint value = 0;
            byte b;
            do {
                b = readByte(s);
                value = (value << 7) | (uint)(b & 0x7F);
            } while ((b & 0x80) != 0);
            return value;
        }

        private static uint readBE(Stream s, int count) {
            uint value = 0;
            for (int i = 0; i < count; i++)
                value = (value << 8) | readByte(s);
            return value;
        }

        private static byte readByte(Stream s) {
            int b = s.ReadByte();
            if (b < 0)
                throw new EndOfStreamException("MIDI data ends early");
            return (byte)b;
        }

        private static byte[] readBytes(Stream s, int count) {
            var bytes = new byte[count];
            int read = 0;
            while (read < count) {
                int n = s.Read(bytes, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException("MIDI data ends early");
                read += n;
            }
            return bytes;
        }
    }
}
