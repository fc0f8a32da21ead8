// Stand-in for the USB programmer board "Mass Calibrator" and the chip on each of its channels,
// answering the frames the program sends as the board's protocol has them. Each channel keeps the
// memories of every chip kind, so that what a write command stores a read command returns. The
// bridge, temperature and common-mode readings come from the text file named by the environment
// variable FENROVIO_READINGS ("bridge = 1234", "temperature = 5678", "cmv = 0" lines), read at each
// measurement; a missing file or line reads 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FTD2XX_NET
{
    public class Board
    {
        public static readonly Board Shared = new Board();

        const byte Fail = 0x8F;

        /// <summary>The memories of the chips on one channel, in big-endian words or cells.</summary>
        class Channel
        {
            public ushort[] Zsc31150Eeprom = new ushort[19];
            public ushort[] Zsc31050Eeprom = new ushort[32];
            public byte[] MlxCells = new byte[55];
            public byte[] IntaccInternal = new byte[0x28], IntaccAccel = new byte[0x100];
            public ushort[] RaaShadow = new ushort[58], RaaNvm = new ushort[58], RaaOutput = new ushort[32];
            public bool RaaWriteAuthorised;
            public ushort[] Zssc3240Nvm = new ushort[54];
        }

        readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
        int channel = 1;
        byte startChannel = 1;

        /// <summary>
        /// Takes one written frame, [L] A5 5A n CMD payload [CS], and gives the reply frame
        /// A5 5A m status data…, the status echoing CMD, or 0x8F for a bad frame or command.
        /// </summary>
        public byte[] Receive(byte[] frame)
        {
            byte[] data = null;
            byte cmd = 0;
            if (frame.Length >= 6 && frame[0] == frame.Length - 2 && frame[1] == 0xA5 && frame[2] == 0x5A
                && frame[3] == frame.Length - 5 && Checksum(frame, 1, frame[0]) == frame[frame.Length - 1])
            {
                cmd = frame[4];
                byte[] payload = frame.Skip(5).Take(frame.Length - 6).ToArray();
                lock (this)
                {
                    if (!channels.ContainsKey(channel)) channels[channel] = new Channel();
                    try { data = Handle(cmd, payload, channels[channel]); }
                    catch (IndexOutOfRangeException) { data = null; }
                    catch (ArgumentException) { data = null; }
                }
            }
            byte[] body = data == null ? new[] { Fail } : new[] { cmd }.Concat(data).ToArray();
            return new byte[] { 0xA5, 0x5A, (byte)body.Length }.Concat(body).ToArray();
        }

        /// <summary>The checksum the program appends: the byte sum, its carry added back once, inverted.</summary>
        static byte Checksum(byte[] bytes, int start, int length)
        {
            int sum = 0;
            for (int i = start; i < start + length; i++) sum += bytes[i];
            if (sum > 255) sum = (sum >> 8) + (sum & 0xFF);
            return (byte)(~sum & 0xFF);
        }

        static readonly byte[] None = new byte[0];

        /// <summary>The reply data after the status byte, or null for a failure.</summary>
        byte[] Handle(byte cmd, byte[] p, Channel c)
        {
            switch (cmd)
            {
                // The board's own commands
                case 0x01: case 0x03: case 0xC0: return None;
                case 0x04: PowerCycle(c); return None;
                case 0x05: channel = p[0]; return None;
                case 0xC3: startChannel = p[0]; return None;
                case 0xC4: return new[] { startChannel };
                case 0xC5: return p.SequenceEqual(new byte[] { 0x49, 0x43, 0x45 }) ? None : null;

                // ZSC31150
                case 0x06: case 0x09: return None;
                case 0x10: return Word(c.Zsc31150Eeprom[p[0]]);
                case 0x15: return Word(0);
                case 0x18: c.Zsc31150Eeprom[p[0]] = ToWord(p, 1); return None;
                case 0x1C: c.Zsc31150Eeprom[15] = Signature(c.Zsc31150Eeprom, 15); return None;
                case 0x26: return Word(Reading("bridge"));
                case 0x27: return Word(Reading("temperature"));
                case 0x29: return Word(Reading("cmv"));
                case 0x60: return Bytes(c.Zsc31150Eeprom);
                case 0x61: c.Zsc31150Eeprom = Words(p, 0, 19); return None;

                // ZSC31050
                case 0x32: case 0x3B: return None;
                case 0x36: return Word(c.Zsc31050Eeprom[p[0]]);
                case 0x3E: c.Zsc31050Eeprom[p[0]] = ToWord(p, 1); return None;
                case 0x42: c.Zsc31050Eeprom[29] = Signature(c.Zsc31050Eeprom, 29); return None;
                case 0x4D: return Word(Reading("bridge"));
                case 0x4E: return Word(Reading("temperature"));
                case 0x50: return Word(Reading("cmv"));
                case 0x62: return Bytes(c.Zsc31050Eeprom);
                case 0x63: c.Zsc31050Eeprom = Words(p, 0, 32); return None;

                // MLX90320: one nibble and its parity bit a cell
                case 0x31: return None;
                case 0x2C: return new byte[] { 0 };
                case 0x2D: return new[] { c.MlxCells[p[0]] };
                case 0x2F: c.MlxCells[p[0]] = p[1]; return None;
                case 0x64: return (byte[])c.MlxCells.Clone();
                case 0x65: if (p.Length != 55) return null; c.MlxCells = p; return None;

                // Integrated accelerometer: the controller's own bytes and the accelerometer's registers
                case 0x67: case 0x68: return None;
                case 0x69: return Copy(c.IntaccAccel, p[0], p[1]);
                case 0x6A: Array.Copy(p, 2, c.IntaccAccel, p[0], p[1]); return None;
                case 0x6B: return Copy(c.IntaccInternal, p[0], p[1]);
                case 0x6C: Array.Copy(p, 2, c.IntaccInternal, p[0], p[1]); return None;

                // RAA2S4251B: shadow words, their non-volatile copy and the output memory
                case 0x97: case 0x9C: return None;
                case 0x6F: Measure(c); return None;
                case 0x77: c.RaaWriteAuthorised = true; return Word(0);
                case 0x7A:
                    if (!c.RaaWriteAuthorised) return null;
                    Array.Copy(c.RaaShadow, c.RaaNvm, 58);
                    c.RaaWriteAuthorised = false;
                    return None;
                case 0x7F: return Word(c.RaaShadow[ToWord(p, 0)]);
                case 0x80: c.RaaShadow[ToWord(p, 0)] = ToWord(p, 2); return Word(0);
                case 0x81: return Bytes(c.RaaShadow.Skip(p[0]).Take(Count(c.RaaShadow, p[0], p[1])));
                case 0x82: Array.Copy(Words(p, 2, p[1]), 0, c.RaaShadow, p[0], Count(c.RaaShadow, p[0], p[1])); return None;
                case 0x87: return Bytes(c.RaaOutput.Skip(p[0]).Take(Count(c.RaaOutput, p[0], p[1])));

                // ZSSC3240
                case 0xA4: return None;
                case 0x9E: return Word(c.Zssc3240Nvm[p[0]]);
                case 0x9F: c.Zssc3240Nvm[p[0]] = ToWord(p, 1); return None;
                case 0xA0: c.Zssc3240Nvm[53] = (ushort)c.Zssc3240Nvm.Take(53).Sum(w => w); return None;
                case 0xA1: return Reading24("bridge");
                case 0xA2: return Reading24("temperature");
            }
            return null;
        }

        /// <summary>Power to the chip is switched off and on: the RAA2S4251B's shadow reloads from its NVM.</summary>
        static void PowerCycle(Channel c) => Array.Copy(c.RaaNvm, c.RaaShadow, 58);

        /// <summary>A RAA2S4251B measurement cycle: the 32-bit bridge result as LSW then MSW, the temperatures.</summary>
        void Measure(Channel c)
        {
            int bridge = Reading("bridge"), temperature = Reading("temperature");
            c.RaaOutput[0] = c.RaaOutput[14] = (ushort)bridge;
            c.RaaOutput[1] = c.RaaOutput[15] = (ushort)(bridge >> 16);
            c.RaaOutput[2] = c.RaaOutput[3] = c.RaaOutput[19] = c.RaaOutput[21] = (ushort)temperature;
        }

        /// <summary>The signature the ZSC chips keep over their first words.</summary>
        static ushort Signature(ushort[] words, int count)
        {
            int sign = 0;
            for (int j = 0; j < count; j++)
            {
                sign ^= words[j];
                int data = sign & 0xA005, parity = 0;
                for (; data != 0; data >>= 1) parity ^= data & 1;
                sign = (sign << 1) + parity;
            }
            return (ushort)(~sign & 0xFFFF);
        }

        static int Reading(string name)
        {
            string path = Environment.GetEnvironmentVariable("FENROVIO_READINGS");
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return 0;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('=');
                if (parts.Length == 2 && parts[0].Trim() == name) return int.Parse(parts[1].Trim());
            }
            return 0;
        }

        static byte[] Reading24(string name)
        {
            int value = Reading(name);
            return new[] { (byte)(value >> 16), (byte)(value >> 8), (byte)value, (byte)0 };
        }

        static int Count(ushort[] memory, int start, int count)
        {
            if (start + count > memory.Length) throw new ArgumentException("beyond the memory");
            return count;
        }

        static byte[] Copy(byte[] memory, int start, int count)
        {
            if (start + count > memory.Length) throw new ArgumentException("beyond the memory");
            return memory.Skip(start).Take(count).ToArray();
        }

        static ushort ToWord(byte[] p, int at) => (ushort)((p[at] << 8) | p[at + 1]);

        static byte[] Word(int value) => new[] { (byte)(value >> 8), (byte)value };

        static byte[] Bytes(IEnumerable<ushort> words) => words.SelectMany(w => Word(w)).ToArray();

        static ushort[] Words(byte[] p, int at, int count)
        {
            if (p.Length != at + 2 * count) throw new ArgumentException("wrong length");
            return Enumerable.Range(0, count).Select(i => ToWord(p, at + 2 * i)).ToArray();
        }
    }
}
