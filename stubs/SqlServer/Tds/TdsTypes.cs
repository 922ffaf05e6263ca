// Stand-in for SQL Server's data types on the wire (part of the TDS server in stubs/SqlServer):
// decodes typed RPC parameter values and encodes result-set columns (COLMETADATA and ROW values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text;
using GarveVel.SqlServer.Sql;

namespace GarveVel.SqlServer.Tds
{
    public sealed class RpcParam
    {
        public string Name;         // with '@', may be empty
        public byte Status;         // 0x01 = output (by reference)
        public SqlValue Value;
        public byte[] TypeInfo;     // raw TYPE_INFO bytes, to echo output parameters back
        public byte[] RawValue;     // raw value bytes
        public bool IsOutput => (Status & 0x01) != 0;
    }

    public static class TdsTypes
    {
        // Cyrillic_General_CI_AS: LCID 0x0419, IgnoreCase|IgnoreKana|IgnoreWidth, sort id 0
        public static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 };

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        static Encoding EncodingFor(byte[] collation)
        {
            try
            {
                int lcid = collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
                int sortId = collation[4];
                int cp = 0;
                if (sortId != 0)
                {
                    if (sortId >= 104 && sortId <= 110) cp = 1251;
                    else if (sortId >= 51 && sortId <= 61) cp = 1252;
                }
                if (cp == 0)
                {
                    if (lcid == 0x0419 || lcid == 0x0422 || lcid == 0x0423 || lcid == 0x0402 || lcid == 0x0C1A) cp = 1251;
                    else if (lcid != 0)
                    {
                        try { cp = new CultureInfo(lcid).TextInfo.ANSICodePage; } catch { cp = 1252; }
                    }
                    else cp = 1252;
                }
                return Encoding.GetEncoding(cp);
            }
            catch { return Encoding.GetEncoding(1252); }
        }

        public static RpcParam ReadParam(TdsReader r)
        {
            var p = new RpcParam();
            p.Name = r.BVarChar();
            p.Status = r.Byte();
            int typeStart = r.Pos;
            byte t = r.Byte();
            int maxLen = 0; byte prec = 0, scale = 0; byte[] coll = null;
            bool plp = false;
            switch (t)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x3A: case 0x3B: case 0x3C: case 0x3D: case 0x3E:
                case 0x7A: case 0x7F: case 0x1F:
                    break;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                case 0x27: case 0x2F: case 0x25: case 0x2D:
                    maxLen = r.Byte(); break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    maxLen = r.Byte(); prec = r.Byte(); scale = r.Byte(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: scale = r.Byte(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    maxLen = r.UShort(); coll = r.Bytes(5); plp = maxLen == 0xFFFF; break;
                case 0xA5: case 0xAD:
                    maxLen = r.UShort(); plp = maxLen == 0xFFFF; break;
                case 0x23: case 0x63:
                    maxLen = r.Int(); coll = r.Bytes(5); break;
                case 0x22:
                    maxLen = r.Int(); break;
                case 0xF1:
                    {
                        byte schema = r.Byte();
                        if (schema != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
                        plp = true;
                        break;
                    }
                default:
                    throw new TSqlException("Parameter type 0x" + t.ToString("X2") + " is not supported by the SQL Server stand-in.", 8016);
            }
            int valueStart = r.Pos;
            p.TypeInfo = Slice(r.Buffer, typeStart, valueStart - typeStart);
            p.Value = ReadValue(r, t, maxLen, prec, scale, coll, plp);
            p.RawValue = Slice(r.Buffer, valueStart, r.Pos - valueStart);
            return p;
        }

        static byte[] Slice(byte[] b, int start, int len) { var x = new byte[len]; Array.Copy(b, start, x, 0, len); return x; }

        static SqlValue ReadValue(TdsReader r, byte t, int maxLen, byte prec, byte scale, byte[] coll, bool plp)
        {
            switch (t)
            {
                case 0x1F: return SqlValue.Null;
                case 0x30: return new SqlValue(ValKind.Int, (long)r.Byte());
                case 0x32: return new SqlValue(ValKind.Bit, r.Byte() != 0);
                case 0x34: return new SqlValue(ValKind.Int, (long)r.Short());
                case 0x38: return new SqlValue(ValKind.Int, (long)r.Int());
                case 0x7F: return new SqlValue(ValKind.Int, r.Long());
                case 0x3B: return new SqlValue(ValKind.Float, (double)BitConverter.ToSingle(r.Bytes(4), 0));
                case 0x3E: return new SqlValue(ValKind.Float, BitConverter.ToDouble(r.Bytes(8), 0));
                case 0x3D: return new SqlValue(ValKind.DateTime, DateTime8(r));
                case 0x3A: return new SqlValue(ValKind.DateTime, DateTime4(r));
                case 0x3C: return new SqlValue(ValKind.Decimal, Money8(r));
                case 0x7A: return new SqlValue(ValKind.Decimal, (decimal)r.Int() / 10000m);
            }
            if (t == 0x26 || t == 0x68 || t == 0x6D || t == 0x6E || t == 0x6F || t == 0x24 || t == 0x28 ||
                t == 0x29 || t == 0x2A || t == 0x2B || t == 0x6A || t == 0x6C || t == 0x37 || t == 0x3F)
            {
                int len = r.Byte();
                if (len == 0) return SqlValue.Null;
                switch (t)
                {
                    case 0x26:
                        return new SqlValue(ValKind.Int, len switch { 1 => (long)r.Byte(), 2 => r.Short(), 4 => r.Int(), _ => r.Long() });
                    case 0x68: return new SqlValue(ValKind.Bit, r.Byte() != 0);
                    case 0x6D: return new SqlValue(ValKind.Float, len == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : BitConverter.ToDouble(r.Bytes(8), 0));
                    case 0x6E: return new SqlValue(ValKind.Decimal, len == 4 ? (decimal)r.Int() / 10000m : Money8(r));
                    case 0x6F: return new SqlValue(ValKind.DateTime, len == 4 ? DateTime4(r) : DateTime8(r));
                    case 0x24: return new SqlValue(ValKind.Guid, new Guid(r.Bytes(16)));
                    case 0x28: return new SqlValue(ValKind.Date, DateN(r));
                    case 0x29: return new SqlValue(ValKind.Time, TimeN(r, len, scale));
                    case 0x2A:
                        {
                            var time = TimeN(r, len - 3, scale);
                            var date = DateN(r);
                            return new SqlValue(ValKind.DateTime, date + time);
                        }
                    case 0x2B:
                        {
                            var time = TimeN(r, len - 5, scale);
                            var date = DateN(r);
                            short off = r.Short();
                            var utc = DateTime.SpecifyKind(date + time, DateTimeKind.Unspecified);
                            return new SqlValue(ValKind.DateTimeOffset, new DateTimeOffset(utc.AddMinutes(off), TimeSpan.FromMinutes(off)));
                        }
                    default: // decimal / numeric
                        {
                            byte sign = r.Byte();
                            var mag = r.Bytes(len - 1);
                            var bi = new BigInteger(mag, isUnsigned: true, isBigEndian: false);
                            decimal d = (decimal)bi;
                            for (int i = 0; i < scale; i++) d /= 10m;
                            if (sign == 0) d = -d;
                            return new SqlValue(ValKind.Decimal, d);
                        }
                }
            }
            if (t == 0x27 || t == 0x2F || t == 0x25 || t == 0x2D)
            {
                int len = r.Byte();
                if (len == 0xFF) return SqlValue.Null;
                var b = r.Bytes(len);
                return (t == 0x25 || t == 0x2D) ? new SqlValue(ValKind.Binary, b) : new SqlValue(ValKind.String, Encoding.GetEncoding(1252).GetString(b));
            }
            byte[] data;
            if (plp) data = r.Plp();
            else if (t == 0x23 || t == 0x63 || t == 0x22)
            {
                int len = r.Int();
                data = len < 0 ? null : r.Bytes(len);
            }
            else
            {
                int len = r.UShort();
                data = len == 0xFFFF ? null : r.Bytes(len);
            }
            if (data == null) return SqlValue.Null;
            switch (t)
            {
                case 0xE7: case 0xEF: case 0x63:
                    return new SqlValue(ValKind.String, Encoding.Unicode.GetString(data));
                case 0xA7: case 0xAF: case 0x23:
                    return new SqlValue(ValKind.String, EncodingFor(coll).GetString(data));
                case 0xF1:
                    {
                        string s = Encoding.Unicode.GetString(data);
                        if (s.Length > 0 && s[0] == '\uFEFF') s = s.Substring(1);
                        return new SqlValue(ValKind.Xml, s);
                    }
                default:
                    return new SqlValue(ValKind.Binary, data);
            }
        }

        static DateTime DateTime8(TdsReader r)
        {
            int days = r.Int();
            uint ticks = r.UInt();
            return Base1900.AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
        }

        static DateTime DateTime4(TdsReader r)
        {
            ushort days = r.UShort();
            ushort mins = r.UShort();
            return Base1900.AddDays(days).AddMinutes(mins);
        }

        static decimal Money8(TdsReader r)
        {
            int hi = r.Int();
            uint lo = r.UInt();
            long v = ((long)hi << 32) | lo;
            return v / 10000m;
        }

        static DateTime DateN(TdsReader r)
        {
            int days = r.Byte() | (r.Byte() << 8) | (r.Byte() << 16);
            return DateTime.MinValue.AddDays(days);
        }

        static TimeSpan TimeN(TdsReader r, int len, byte scale)
        {
            long v = 0;
            for (int i = 0; i < len; i++) v |= (long)r.Byte() << (8 * i);
            for (int i = scale; i < 7; i++) v *= 10;
            return TimeSpan.FromTicks(v);
        }

        // ------------------------------------------------------------------ result columns

        public static void WriteDateTime(TdsWriter w, DateTime d)
        {
            if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
            int days = (int)(d.Date - Base1900).TotalDays;
            long ticks = (long)Math.Round(d.TimeOfDay.Ticks / 10000.0 * 0.3);
            if (ticks >= 25920000) { days++; ticks = 0; }
            w.Int(days);
            w.UInt((uint)ticks);
        }

        /// <summary>A decimal text (e.g. "-12.340") as TDS DECIMALN bytes with the given scale.</summary>
        public static bool TryDecimalBytes(string text, int scale, out byte sign, out byte[] mag16)
        {
            sign = 1; mag16 = null;
            string s = text.Trim();
            if (s.StartsWith("-")) { sign = 0; s = s.Substring(1); }
            else if (s.StartsWith("+")) s = s.Substring(1);
            int e = s.IndexOfAny(new[] { 'e', 'E' });
            if (e >= 0) return false;
            int dot = s.IndexOf('.');
            string ip = dot >= 0 ? s.Substring(0, dot) : s;
            string fp = dot >= 0 ? s.Substring(dot + 1) : "";
            if (fp.Length > scale) fp = fp.Substring(0, scale);
            fp = fp.PadRight(scale, '0');
            string digits = (ip + fp).TrimStart('0');
            if (digits.Length == 0) digits = "0";
            if (digits.Length > 38) return false;
            foreach (char c in digits) if (c < '0' || c > '9') return false;
            var bi = BigInteger.Parse(digits, CultureInfo.InvariantCulture);
            var b = bi.ToByteArray(isUnsigned: true, isBigEndian: false);
            mag16 = new byte[16];
            Array.Copy(b, mag16, Math.Min(16, b.Length));
            return true;
        }
    }
}
