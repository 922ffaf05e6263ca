// Stand-in for SQL Server's network layer (part of the TDS server in stubs/SqlServer): TDS packet
// framing and the little-endian readers/writers that the protocol tokens are built with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace GarveVel.SqlServer.Tds
{
    public static class PacketType
    {
        public const byte SqlBatch = 0x01, Rpc = 0x03, Response = 0x04, Attention = 0x06, BulkLoad = 0x07,
            TransactionManager = 0x0E, Login7 = 0x10, Sspi = 0x11, PreLogin = 0x12;
    }

    public sealed class TdsMessage
    {
        public byte Type;
        public byte Status;
        public byte[] Payload;
        public bool ResetConnection => (Status & 0x18) != 0;
    }

    /// <summary>Reads and writes whole TDS messages (split into packets) on one client socket.</summary>
    public sealed class TdsTransport
    {
        readonly Stream _s;
        public int PacketSize = 4096;
        byte _packetId;

        public TdsTransport(Stream s) { _s = s; }

        bool ReadExact(byte[] buf, int off, int count)
        {
            while (count > 0)
            {
                int n = _s.Read(buf, off, count);
                if (n <= 0) return false;
                off += n; count -= n;
            }
            return true;
        }

        /// <summary>The next message, or null when the client closed the connection.</summary>
        public TdsMessage Read()
        {
            var ms = new MemoryStream();
            var hdr = new byte[8];
            TdsMessage m = null;
            while (true)
            {
                if (!ReadExact(hdr, 0, 8)) return null;
                int len = (hdr[2] << 8) | hdr[3];
                if (len < 8) throw new IOException("Bad TDS packet length " + len);
                var body = new byte[len - 8];
                if (!ReadExact(body, 0, body.Length)) return null;
                if (m == null) m = new TdsMessage { Type = hdr[0], Status = hdr[1] };
                ms.Write(body, 0, body.Length);
                // Only the end-of-message bit of the status is tested, so a message the client
                // marks with the ignore bit (0x02) is still returned here, while SQL Server
                // discards such a message.
                if ((hdr[1] & 0x01) != 0) break;
            }
            m.Payload = ms.ToArray();
            return m;
        }

        public void Write(byte type, byte[] payload)
        {
            int max = PacketSize - 8;
            int off = 0;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var hdr = new byte[8];
                hdr[0] = type;
                hdr[1] = (byte)(last ? 0x01 : 0x00);
                hdr[2] = (byte)((n + 8) >> 8);
                hdr[3] = (byte)((n + 8) & 0xFF);
                // Every packet goes out with SPID 0 in this stub, while SQL Server writes the
                // session's server process id here in its responses.
                hdr[4] = 0; hdr[5] = 0; // SPID
                hdr[6] = ++_packetId;
                hdr[7] = 0;
                _s.Write(hdr, 0, 8);
                _s.Write(payload, off, n);
                off += n;
            } while (off < payload.Length);
            _s.Flush();
        }
    }

    /// <summary>Little-endian builder for TDS tokens.</summary>
    public sealed class TdsWriter
    {
        readonly MemoryStream _ms = new MemoryStream();
        public long Length => _ms.Length;
        public byte[] ToArray() => _ms.ToArray();

        public void Byte(int b) => _ms.WriteByte((byte)b);
        public void Bytes(byte[] b) => _ms.Write(b, 0, b.Length);
        public void UShort(int v) { Byte(v & 0xFF); Byte((v >> 8) & 0xFF); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void UInt(uint v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void ULong(ulong v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { s ??= ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void BVarByte(byte[] b) { b ??= Array.Empty<byte>(); Byte(b.Length); Bytes(b); }

        /// <summary>A token whose body starts with a USHORT length.</summary>
        public void LengthPrefixed(byte token, Action<TdsWriter> body)
        {
            var w = new TdsWriter();
            body(w);
            var b = w.ToArray();
            Byte(token);
            UShort(b.Length);
            Bytes(b);
        }

        /// <summary>PLP (partially length-prefixed) value: total length, one chunk, terminator.</summary>
        public void Plp(byte[] data)
        {
            if (data == null) { ULong(0xFFFFFFFFFFFFFFFFUL); return; }
            ULong((ulong)data.Length);
            if (data.Length > 0) { Int(data.Length); Bytes(data); }
            Int(0);
        }
    }

    /// <summary>Little-endian reader over a message payload.</summary>
    public sealed class TdsReader
    {
        readonly byte[] _b;
        public int Pos;
        public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
        public bool Eof => Pos >= _b.Length;
        public int Remaining => _b.Length - Pos;
        public byte[] Buffer => _b;

        public byte Byte() => _b[Pos++];
        public ushort UShort() { ushort v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
        public short Short() { short v = BitConverter.ToInt16(_b, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
        public uint UInt() { uint v = BitConverter.ToUInt32(_b, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
        public ulong ULong() { ulong v = BitConverter.ToUInt64(_b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(_b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(_b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(Byte());
        public string UsVarChar() => Unicode(UShort());

        /// <summary>A PLP value; null for the PLP NULL.</summary>
        public byte[] Plp()
        {
            ulong total = ULong();
            if (total == 0xFFFFFFFFFFFFFFFFUL) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = Int();
                if (n == 0) break;
                ms.Write(_b, Pos, n);
                Pos += n;
            }
            return ms.ToArray();
        }

        /// <summary>Skips ALL_HEADERS and returns the transaction descriptor found there (0 if none).</summary>
        public long AllHeaders()
        {
            long tx = 0;
            int start = Pos;
            int total = Int();
            if (total < 4 || total > _b.Length) { Pos = start; return 0; }
            while (Pos < start + total)
            {
                int hs = Pos;
                int len = Int();
                ushort type = UShort();
                if (type == 2) tx = Long();
                Pos = hs + len;
            }
            Pos = start + total;
            return tx;
        }
    }
}
