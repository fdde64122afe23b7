/*
 * Stand-in for the VL3051 / VL2051 board: the HART side that src/FenvoVel/Hart.cs and the window's
 * HartCmd* methods talk to, each reply computed from the request and from what the board holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace HartBoard
{
    /// <summary>
    /// The board's HART side: the identity it answers command 0 with, and the serial numbers that
    /// command 130 reads back; the other values it is sent are only logged.
    /// </summary>
    class Board
    {
        const byte ManufacturerId = 0x26, DeviceType = 0x51, Preambles = 5, HartRevision = 7;
        const byte DeviceRevision = 1, SoftwareRevision = 2, HardwareRevision = 3, Flags = 0;
        static readonly byte[] DeviceId = { 0x00, 0x30, 0x51 };
        const int BuildVersion = 20240101;

        readonly Stream output;
        readonly List<byte> received = new List<byte>();
        string deviceSN = "", boardSN = "", sensorSN = "S00000000001";

        public Board(Stream output)
        {
            this.output = output;
        }

        public void Run(Stream input)
        {
            var buffer = new byte[512];
            int n;
            while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                received.AddRange(buffer.Take(n));
                while (TakeRequest()) { }
            }
        }

        /// <summary>
        /// Finds the first whole request (two or more 0xFF, delimiter 0x02 or 0x82, address, command,
        /// count, data, checksum); answers it if its checksum is good and it is addressed to this
        /// board. Returns false while the request is still incomplete.
        /// </summary>
        bool TakeRequest()
        {
            for (int start = 2; start < received.Count; start++)
            {
                byte delimiter = received[start];
                if ((delimiter != 0x02 && delimiter != 0x82) || received[start - 1] != 0xFF || received[start - 2] != 0xFF) continue;
                int addressLength = delimiter == 0x82 ? 5 : 1;
                int countAt = start + 1 + addressLength + 1;
                if (countAt >= received.Count || countAt + received[countAt] + 1 >= received.Count) return false;
                byte[] frame = received.Skip(start).Take(countAt + received[countAt] + 2 - start).ToArray();
                received.RemoveRange(0, start + frame.Length);
                if (Checksum(frame, frame.Length - 1) == frame[frame.Length - 1] && IsMine(frame, addressLength))
                    Answer(frame, addressLength);
                return true;
            }
            return false;
        }

        static byte Checksum(byte[] bytes, int length)
        {
            byte sum = 0;
            for (int i = 0; i < length; i++) sum ^= bytes[i];
            return sum;
        }

        static bool IsMine(byte[] frame, int addressLength)
        {
            // A short frame is answered only at polling address 0. A HART field device instead
            // answers at whatever polling address it has been given, which command 6 writes.
            if (addressLength == 1) return (frame[1] & 0x3F) == 0;
            return (frame[1] & 0x3F) == (ManufacturerId & 0x3F) && frame[2] == DeviceType && frame.Skip(3).Take(3).SequenceEqual(DeviceId);
        }

        void Answer(byte[] frame, int addressLength)
        {
            byte command = frame[1 + addressLength];
            byte[] data = frame.Skip(3 + addressLength).Take(frame[2 + addressLength]).ToArray();
            byte[] reply = Execute(command, data);
            byte responseCode = reply == null ? (byte)64 : (byte)0;
            reply = reply ?? new byte[0];

            var answer = new List<byte>(Enumerable.Repeat((byte)0xFF, Preambles));
            answer.Add(addressLength == 5 ? (byte)0x86 : (byte)0x06);
            answer.AddRange(frame.Skip(1).Take(addressLength));
            answer.Add(command);
            answer.Add((byte)(2 + reply.Length));
            answer.Add(responseCode);
            // The device status byte is 0 in every reply here. A HART field device reports its
            // status bits in this byte, for example configuration changed after a write such as
            // command 18.
            answer.Add(0);
            answer.AddRange(reply);
            byte[] bytes = answer.ToArray();
            output.Write(bytes, 0, bytes.Length);
            output.WriteByte(Checksum(bytes.Skip(Preambles).ToArray(), bytes.Length - Preambles));
            output.Flush();
        }

        /// <summary>Carries out one command; null for a command the board does not know.</summary>
        byte[] Execute(byte command, byte[] data)
        {
            switch (command)
            {
                case 0:
                    return new byte[] { 254, ManufacturerId, DeviceType, Preambles, HartRevision, DeviceRevision, SoftwareRevision, HardwareRevision << 3, Flags }
                        .Concat(DeviceId).ToArray();
                case 130:
                    return Ascii(deviceSN, 24).Concat(BitConverter.GetBytes(BuildVersion).Reverse()).Concat(Ascii(boardSN, 12)).Concat(Ascii(sensorSN, 12)).ToArray();
                case 131:
                    deviceSN = Text(data, 0, 24);
                    boardSN = Text(data, 24, 12);
                    sensorSN = Text(data, 36, 12);
                    Log("device SN = " + deviceSN + ", board SN = " + boardSN + ", sensor SN = " + sensorSN);
                    return data;
                case 125:
                    Log("user SN = " + Text(data, 0, 24));
                    return data;
                case 18:
                    Log("tag = " + Unpack(data, 0, 6) + ", descriptor = " + Unpack(data, 6, 12)
                        + ", date = " + (data[20] + 1900) + "-" + data[19].ToString("D2") + "-" + data[18].ToString("D2"));
                    return data;
                case 170:
                    Log("work mode = " + data[0] + ", value = " + BitConverter.ToSingle(data.Skip(1).Take(4).Reverse().ToArray(), 0));
                    return data;
                case 241:
                    Log("LCD type = " + data[0]);
                    return data;
                case 247:
                    return data;
            }
            return null;
        }

        static byte[] Ascii(string text, int length)
        {
            var bytes = new byte[length];
            Encoding.ASCII.GetBytes(text, 0, text.Length, bytes, 0);
            return bytes;
        }

        static string Text(byte[] data, int offset, int length)
        {
            return Encoding.ASCII.GetString(data, offset, length).TrimEnd('\0');
        }

        /// <summary>HART packed ASCII: every three bytes hold four 6-bit characters.</summary>
        static string Unpack(byte[] data, int offset, int length)
        {
            var text = new StringBuilder();
            for (int i = offset; i + 2 < offset + length; i += 3)
            {
                int bits = data[i] << 16 | data[i + 1] << 8 | data[i + 2];
                for (int shift = 18; shift >= 0; shift -= 6)
                {
                    int c = (bits >> shift) & 0x3F;
                    text.Append((char)(c < 0x20 ? c + 0x40 : c));
                }
            }
            return text.ToString().TrimEnd(' ');
        }

        static void Log(string text)
        {
            Console.Error.WriteLine("board: " + text);
        }
    }
}
