/*
 * Serializes a MidiFile into Standard MIDI File bytes on a Stream. WriteSMF writes the header
 * chunk, then buffers each track's messages through writeMessage into a MemoryStream so the track
 * chunk's length is known before its data is copied out. writeMessage writes each message's delta
 * time, then its status or meta/sysex prefix and its data bytes. The two share the static
 * running_status: WriteSMF clears it at each track start, and writeMessage uses it to drop
 * repeated channel status bytes.
 */
using System;
using System.IO;
using BraveRix.Electric.MidiCS.Events;
using UnityEngine;

namespace BraveRix.Electric.MidiCS {
    public class MidiFileWriter {
        /// <summary>
        /// Neither method reads or writes this field.
        /// </summary>
        private static int tick = 0;
        /// <summary>
        /// Last status byte written. It is reset at the start of each track.
        /// Meta and sysex events also reset it.
        /// </summary>
        private static byte running_status = 0;
        /// <summary>
        /// On success isDone gets true after every track is written. On any exception it gets
        /// false, the exception is logged and then rethrown, so callers still see the failure.
        /// Bytes already written to s stay there.
        /// </summary>
        public static void WriteSMF(MidiFile f, Stream s, Action<bool> isDone) {
            try {
                s.WriteBE(0x4D546864); //MThd
                // The header chunk's data is always six bytes: format, track count and ticks per
                // quarter note. Format and track count are cast to ushort because the header
                // stores them as 16-bit values.
                s.WriteBE(6); //Chunk length
                s.WriteBE((ushort)f.Format); //Format
                s.WriteBE((ushort)f.Tracks.Count); //Tracks
                s.WriteBE(f.TicksPerQN); //Ticks/QN
                foreach (var t in f.Tracks) {
                    s.WriteBE(0x4D54726B); //MTrk
                    // Running status must not carry across track chunks, because a reader starts
                    // each track with no status. The first channel event in a track therefore
                    // always writes its status byte.
                    running_status = 0;
                    // The initial capacity of three bytes per message is only a sizing guess. The
                    // stream grows as needed.
                    using (var m = new MemoryStream(t.Messages.Count * 3)) {
                        foreach (var m1 in t.Messages)
                            writeMessage(m1, m);
                        // The length prefix counts only the buffered message bytes, not the MTrk
                        // tag or the length field itself.
                        s.WriteBE((int)m.Length); //Chunk length
                        m.Position = 0;
                        m.WriteTo(s);
                    }
                }
                isDone?.Invoke(true);
            }
            catch (Exception ex) {
                isDone?.Invoke(false);
                Debug.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Every message begins with its delta time written in MIDI's variable-length form. What
        /// follows depends on the message kind: a channel event, a meta event (0xFF, type, length,
        /// data) or a sysex event (0xF0, length, data). A message of any other kind writes only its
        /// delta time.
        /// </summary>
        private static void writeMessage(IMidiMessage m, Stream s) {
            s.WriteMidiMultiByte(m.DeltaTime);
            if (m is IMidiEvent) {
                var e = m as IMidiEvent;
                // The status byte is the event type OR'd with the channel. For example, a type of
                // 0x90 on channel 3 gives 0x93.
                byte stat = (byte)(e.Channel | (byte)e.Type);
                // The status byte is omitted when it equals the previous one. For two consecutive
                // note events on the same channel, the second writes only its key and velocity.
                if (stat != running_status) {
                    s.WriteByte(stat);
                    running_status = stat;
                }
                if (e is NoteOffEvent) {
                    var l = e as NoteOffEvent;
                    s.WriteByte(l.Key);
                    s.WriteByte(l.Velocity);
                } else if (e is NoteOnEvent) {
                    var l = e as NoteOnEvent;
                    s.WriteByte(l.Key);
                    s.WriteByte(l.Velocity);
                } else if (e is NotePressureEvent) {
                    var l = e as NotePressureEvent;
                    s.WriteByte(l.Key);
                    s.WriteByte(l.Pressure);
                }
                else if (e is ControllerEvent) {
                    var l = e as ControllerEvent;
                    s.WriteByte(l.Controller);
                    s.WriteByte(l.Value);
                } else if (e is ProgramChgEvent) {
                    var l = e as ProgramChgEvent;
                    s.WriteByte(l.Program);
                } else if (e is ChannelPressureEvent) {
                    var l = e as ChannelPressureEvent;
                    s.WriteByte(l.Pressure);
                } else if (e is PitchBendEvent) {
                    var l = e as PitchBendEvent;
                    s.WriteBE(l.Bend);
                }
            } else if (m is MetaEvent) {
                var e = m as MetaEvent;
                // Meta and sysex events cancel running status, so the next channel event writes
                // its status byte again.
                running_status = 0;
                s.WriteByte(0xFF);
                s.WriteByte((byte)e.MetaType);
                if (e is SequenceNumber) {
                    var l = e as SequenceNumber;
                    s.WriteMidiMultiByte(2);
                    s.WriteBE(l.Number);
                } else if (e is TextEvent) {
                    var l = e as TextEvent;
                    // The length prefix uses the character count, and the same count bounds the
                    // bytes written from the ASCII encoding. Each character becomes one byte.
                    s.WriteMidiMultiByte((uint)l.Text.Length);
                    s.Write(System.Text.Encoding.ASCII.GetBytes(l.Text), 0, l.Text.Length);
                } else if (e is CopyrightNotice) {
                    var l = e as CopyrightNotice;
                    s.WriteMidiMultiByte((uint)l.Text.Length);
                    s.Write(System.Text.Encoding.ASCII.GetBytes(l.Text), 0, l.Text.Length);
                } else if (e is TrackName) {
                    var l = e as TrackName;
                    s.WriteMidiMultiByte((uint)l.Text.Length);
                    s.Write(System.Text.Encoding.ASCII.GetBytes(l.Text), 0, l.Text.Length);
                }
                else if (e is InstrumentName) {
                    var l = e as InstrumentName;
                    s.WriteMidiMultiByte((uint)l.Text.Length);
                    s.Write(System.Text.Encoding.ASCII.GetBytes(l.Text), 0, l.Text.Length);
                }
                else if (e is Lyric) {
                    var l = e as Lyric;
                    s.WriteMidiMultiByte((uint)l.Text.Length);
                    s.Write(System.Text.Encoding.ASCII.GetBytes(l.Text), 0, l.Text.Length);
                }
                else if (e is Marker) {
                    var l = e as Marker;
                    s.WriteMidiMultiByte((uint)l.Text.Length);
                    s.Write(System.Text.Encoding.ASCII.GetBytes(l.Text), 0, l.Text.Length);
                } else if (e is CuePoint) {
                    var l = e as CuePoint;
                    s.WriteMidiMultiByte((uint)l.Text.Length);
                    s.Write(System.Text.Encoding.ASCII.GetBytes(l.Text), 0, l.Text.Length);
                }
                else if (e is ChannelPrefix) {
                    var l = e as ChannelPrefix;
                    s.WriteMidiMultiByte(1);
                    s.WriteByte(l.Channel);
                } else if (e is EndOfTrackEvent) {
                    // End of track has a zero-length body, so nothing follows the length.
                    s.WriteMidiMultiByte(0);
                } else if (e is TempoEvent) {
                    var l = e as TempoEvent;
                    s.WriteMidiMultiByte(3);
                    // Tempo is three bytes of microseconds per quarter note.
                    s.WriteUInt24BE(l.MicrosPerQn);
                } else if (e is SmtpeOffset) {
                    var l = e as SmtpeOffset;
                    s.WriteMidiMultiByte(5);
                    var b = new byte[] {
                        l.Hours,
                        l.Minutes,
                        l.Seconds,
                        l.Frames,
                        l.FrameHundredths
                    };
                    s.Write(b, 0, 5);
                }
                else if (e is TimeSignature) {
                    var ts = e as TimeSignature;
                    s.WriteMidiMultiByte(4);
                    var b = new byte[] {
                        ts.Numerator,
                        ts.Denominator,
                        ts.ClocksPerTick,
                        ts.ThirtySecondNotesPer24Clocks
                    };
                    s.Write(b, 0, 4);
                } else if (e is KeySignature) {
                    var l = e as KeySignature;
                    s.WriteMidiMultiByte(2);
                    s.WriteByte(l.Sharps);
                    s.WriteByte(l.Tonality);
                } else if (e is SequencerSpecificEvent) {
                    var l = e as SequencerSpecificEvent;
                    // Both the length prefix and the written bytes come from the raw Data array
                    // unchanged.
                    s.WriteMidiMultiByte((uint)l.Data.Length);
                    s.Write(l.Data, 0, l.Data.Length);
                }
            } else if (m is SysexEvent) {
                var e = m as SysexEvent;
                running_status = 0;
                s.WriteByte(0xF0);
                s.WriteMidiMultiByte((uint)e.Data.Length);
                s.Write(e.Data, 0, e.Data.Length);
            }
        }
    }
}
