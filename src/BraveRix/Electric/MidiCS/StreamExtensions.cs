using System.IO;

namespace BraveRix.Electric.MidiCS {
    /// <summary>
    /// The big-endian and variable-length writes of the MIDI file format.
    /// </summary>
    public static class StreamExtensions {
        public static void WriteBE(this Stream s, int value) {
            s.WriteByte((byte)(value >> 24));
            s.WriteByte((byte)(value >> 16));
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        public static void WriteBE(this Stream s, ushort value) {
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        public static void WriteUInt24BE(this Stream s, uint value) {
            s.WriteByte((byte)(value >> 16));
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        /// <summary>
        /// Writes a variable-length quantity: 7-bit groups, most significant first, bit 7 set on
        /// every byte but the last. 0 is one byte 0x00; 0x80 is 0x81 0x00.
        /// </summary>
        public static void WriteMidiMultiByte(this Stream s, uint value) {
            int shift = 28;
            while (shift > 0 && (value >> shift) == 0)
                shift -= 7;
            for (; shift > 0; shift -= 7)
                s.WriteByte((byte)(0x80 | ((value >> shift) & 0x7F)));
            s.WriteByte((byte)(value & 0x7F));
        }
    }
}
