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
        public SqlValue Value;
    }

    public static class TdsTypes
    {
        // Cyrillic_General_CI_AS: LCID 0x0419, IgnoreCase|IgnoreKana|IgnoreWidth, sort id 0
        public static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 };

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        /// <summary>Reads one RPC parameter of the types SqlClient sends for the program's values.</summary>
        public static RpcParam ReadParam(TdsReader r)
        {
            var p = new RpcParam();
            p.Name = r.BVarChar();
            // The status byte, which carries the by-reference (output) flag, is read and dropped,
            // and RpcParam has no place for it, while SQL Server sends the values of output
            // parameters back after the call.
            r.Byte(); // status
            byte t = r.Byte();
            byte scale = 0;
            bool plp = false;
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F:
                    r.Byte(); break;
                case 0x6C:
                    r.Byte(); r.Byte(); scale = r.Byte(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    plp = r.UShort() == 0xFFFF; r.Bytes(5); break; // the collation is the connection's (code page 1251)
                case 0xA5: case 0xAD:
                    plp = r.UShort() == 0xFFFF; break;
                case 0xF1:
                    {
                        byte schema = r.Byte();
                        if (schema != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
                        plp = true;
                        break;
                    }
                default:
                    // Parameter types outside these cases, such as the fixed-length int (0x38) or
                    // uniqueidentifier (0x24), end in error 8016 here, while SQL Server accepts
                    // them.
                    throw new TSqlException("Parameter type 0x" + t.ToString("X2") + " is not supported by the SQL Server stand-in.", 8016);
            }
            p.Value = ReadValue(r, t, scale, plp);
            return p;
        }

        static SqlValue ReadValue(TdsReader r, byte t, byte scale, bool plp)
        {
            if (t == 0x26 || t == 0x68 || t == 0x6D || t == 0x6F || t == 0x6C)
            {
                int len = r.Byte();
                if (len == 0) return SqlValue.Null;
                switch (t)
                {
                    case 0x26:
                        return new SqlValue(ValKind.Int, len switch { 1 => (long)r.Byte(), 2 => r.Short(), 4 => r.Int(), _ => r.Long() });
                    case 0x68: return new SqlValue(ValKind.Bit, r.Byte() != 0);
                    case 0x6D: return new SqlValue(ValKind.Float, len == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : BitConverter.ToDouble(r.Bytes(8), 0));
                    case 0x6F: return new SqlValue(ValKind.DateTime, DateTime8(r));
                    default: // numeric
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
            byte[] data;
            if (plp) data = r.Plp();
            else
            {
                int len = r.UShort();
                data = len == 0xFFFF ? null : r.Bytes(len);
            }
            if (data == null) return SqlValue.Null;
            switch (t)
            {
                case 0xE7: case 0xEF:
                    return new SqlValue(ValKind.String, Encoding.Unicode.GetString(data));
                case 0xA7: case 0xAF:
                    return new SqlValue(ValKind.String, Encoding.GetEncoding(1251).GetString(data));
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
            // Extra fraction digits are cut off, not rounded as SQL Server rounds when it converts
            // to a smaller scale: "1.239" at scale 2 gives 123 here, where SQL Server gives 1.24.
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
