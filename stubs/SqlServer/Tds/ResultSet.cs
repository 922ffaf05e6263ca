// Stand-in for SQL Server result sets (part of the TDS server in stubs/SqlServer): the rows that
// PostgreSQL returned (as text), typed after PostgreSQL's column types and written as TDS
// COLMETADATA + ROW tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GarveVel.SqlServer.Tds
{
    public enum PgKind { Bool, Int2, Int4, Int8, Numeric, Float4, Float8, Timestamp, Date, Text, Bytea, Xml, Geometry, Void }

    public sealed class ResultColumn
    {
        public string Name;
        public PgKind Kind;
        // decided from the values before writing:
        public byte TdsType;
        public int MaxLen;
        public byte Scale;
        public bool Max;   // nvarchar(max) / varbinary(max)
    }

    public sealed class ResultSet
    {
        public List<ResultColumn> Columns = new List<ResultColumn>();
        public List<string[]> Rows = new List<string[]>();

        static readonly CultureInfo CI = CultureInfo.InvariantCulture;

        public static PgKind KindOfOid(uint oid) => oid switch
        {
            16 => PgKind.Bool,
            20 => PgKind.Int8,
            21 => PgKind.Int2,
            23 => PgKind.Int4,
            1700 => PgKind.Numeric,
            700 => PgKind.Float4,
            701 => PgKind.Float8,
            1114 => PgKind.Timestamp,
            1082 => PgKind.Date,
            17 => PgKind.Bytea,
            142 => PgKind.Xml,
            2278 => PgKind.Void,
            _ => PgKind.Text,
        };

        /// <summary>Chooses the TDS type of each column from its PostgreSQL type and its values.</summary>
        public void DecideTypes()
        {
            for (int c = 0; c < Columns.Count; c++)
            {
                var col = Columns[c];
                // Each column's TDS type is picked from its values as well as its PostgreSQL type,
                // unlike SQL Server, which takes COLMETADATA from the column's declared type. Here
                // a smallint column whose values all lie in 0 to 255 is sent as a 1-byte tinyint.
                // A numeric column takes its scale from the longest fraction seen, or becomes
                // float when any value has an exponent, NaN or Infinity.
                switch (col.Kind)
                {
                    case PgKind.Bool: col.TdsType = 0x68; col.MaxLen = 1; break;
                    case PgKind.Int2:
                        {
                            bool tiny = true;
                            foreach (var r in Rows)
                                if (r[c] != null && (!int.TryParse(r[c], NumberStyles.Integer, CI, out var v) || v < 0 || v > 255)) { tiny = false; break; }
                            col.TdsType = 0x26; col.MaxLen = tiny ? 1 : 2;
                            break;
                        }
                    case PgKind.Int4: col.TdsType = 0x26; col.MaxLen = 4; break;
                    case PgKind.Int8: col.TdsType = 0x26; col.MaxLen = 8; break;
                    case PgKind.Float4: col.TdsType = 0x6D; col.MaxLen = 4; break;
                    case PgKind.Float8: col.TdsType = 0x6D; col.MaxLen = 8; break;
                    case PgKind.Numeric:
                        {
                            int scale = 0, intDigits = 1;
                            bool ok = true;
                            foreach (var r in Rows)
                            {
                                var s = r[c];
                                if (s == null) continue;
                                if (s.IndexOfAny(new[] { 'e', 'E', 'N', 'I' }) >= 0) { ok = false; break; }
                                s = s.TrimStart('-', '+');
                                int dot = s.IndexOf('.');
                                int sc = dot >= 0 ? s.Length - dot - 1 : 0;
                                int id = (dot >= 0 ? dot : s.Length);
                                scale = Math.Max(scale, sc);
                                intDigits = Math.Max(intDigits, id);
                            }
                            if (!ok || intDigits > 38) { col.Kind = PgKind.Float8; col.TdsType = 0x6D; col.MaxLen = 8; break; }
                            if (intDigits + scale > 38) scale = 38 - intDigits;
                            col.TdsType = 0x6A; col.MaxLen = 17; col.Scale = (byte)scale;
                            break;
                        }
                    case PgKind.Timestamp:
                    case PgKind.Date:
                        col.TdsType = 0x6F; col.MaxLen = 8; break;
                    case PgKind.Xml: col.TdsType = 0xF1; col.Max = true; break;
                    case PgKind.Bytea:
                        {
                            int max = 0;
                            foreach (var r in Rows) if (r[c] != null) max = Math.Max(max, (r[c].Length - 2) / 2);
                            col.TdsType = 0xA5; col.Max = max > 8000; col.MaxLen = col.Max ? 0xFFFF : 8000;
                            break;
                        }
                    default:
                        {
                            int max = 0;
                            foreach (var r in Rows) if (r[c] != null) max = Math.Max(max, r[c].Length);
                            // Text that is not max is always declared as 8000 bytes, whereas SQL
                            // Server sends the column's declared length.
                            col.TdsType = 0xE7; col.Max = max > 4000; col.MaxLen = col.Max ? 0xFFFF : 8000;
                            break;
                        }
                }
            }
        }

        public void WriteColMetadata(TdsWriter w)
        {
            w.Byte(0x81);
            w.UShort(Columns.Count);
            foreach (var col in Columns)
            {
                w.UInt(0);          // UserType
                // Every column is flagged nullable here, unlike SQL Server, which clears that flag
                // for NOT NULL columns.
                w.UShort(0x0009);   // nullable, updateable unknown
                w.Byte(col.TdsType);
                switch (col.TdsType)
                {
                    case 0x26: case 0x68: case 0x6D: case 0x6F: w.Byte(col.MaxLen); break;
                    // Precision is always sent as 38, unlike SQL Server, which sends the column's
                    // declared precision.
                    case 0x6A: w.Byte(17); w.Byte(38); w.Byte(col.Scale); break;
                    case 0xF1: w.Byte(0); break;
                    case 0xA5: w.UShort(col.MaxLen); break;
                    case 0xE7: w.UShort(col.MaxLen); w.Bytes(TdsTypes.Collation); break;
                }
                w.BVarChar(col.Name);
            }
        }

        public void WriteRow(TdsWriter w, string[] row)
        {
            w.Byte(0xD1);
            for (int c = 0; c < Columns.Count; c++)
                WriteValue(w, Columns[c], row[c]);
        }

        static void WriteValue(TdsWriter w, ResultColumn col, string s)
        {
            switch (col.TdsType)
            {
                case 0x26:
                    if (s == null) { w.Byte(0); return; }
                    w.Byte(col.MaxLen);
                    long v = long.Parse(s, NumberStyles.Integer, CI);
                    switch (col.MaxLen)
                    {
                        case 1: w.Byte((byte)v); break;
                        case 2: w.UShort((ushort)(short)v); break;
                        case 4: w.Int((int)v); break;
                        default: w.Long(v); break;
                    }
                    return;
                case 0x68:
                    if (s == null) { w.Byte(0); return; }
                    w.Byte(1); w.Byte(s == "t" || s == "true" || s == "1" ? 1 : 0);
                    return;
                case 0x6D:
                    {
                        if (s == null) { w.Byte(0); return; }
                        double d = ParseDouble(s);
                        if (col.MaxLen == 4) { w.Byte(4); w.Bytes(BitConverter.GetBytes((float)d)); }
                        else { w.Byte(8); w.Bytes(BitConverter.GetBytes(d)); }
                        return;
                    }
                case 0x6A:
                    {
                        if (s == null || !TdsTypes.TryDecimalBytes(s, col.Scale, out var sign, out var mag)) { w.Byte(0); return; }
                        w.Byte(17); w.Byte(sign); w.Bytes(mag);
                        return;
                    }
                case 0x6F:
                    {
                        if (s == null || !TryParseTimestamp(s, out var dt)) { w.Byte(0); return; }
                        w.Byte(8); TdsTypes.WriteDateTime(w, dt);
                        return;
                    }
                case 0xF1:
                    w.Plp(s == null ? null : Encoding.Unicode.GetBytes(s));
                    return;
                case 0xA5:
                    {
                        byte[] b = s == null ? null : ParseBytea(s);
                        if (col.Max) { w.Plp(b); return; }
                        if (b == null) { w.UShort(0xFFFF); return; }
                        w.UShort(b.Length); w.Bytes(b);
                        return;
                    }
                default:
                    {
                        byte[] b = s == null ? null : Encoding.Unicode.GetBytes(s);
                        if (col.Max) { w.Plp(b); return; }
                        if (b == null) { w.UShort(0xFFFF); return; }
                        w.UShort(b.Length); w.Bytes(b);
                        return;
                    }
            }
        }

        static double ParseDouble(string s)
        {
            switch (s)
            {
                case "NaN": return double.NaN;
                case "Infinity": return double.PositiveInfinity;
                case "-Infinity": return double.NegativeInfinity;
            }
            return double.Parse(s, NumberStyles.Float, CI);
        }

        public static bool TryParseTimestamp(string s, out DateTime dt)
        {
            dt = default;
            if (s == "infinity") { dt = new DateTime(9999, 12, 31, 23, 59, 59, 997); return true; }
            if (s == "-infinity" || s.EndsWith(" BC")) { dt = new DateTime(1753, 1, 1); return true; }
            // strip a time zone suffix (+03, +03:00, -05:30)
            int tz = -1;
            for (int i = 10; i < s.Length; i++) if (s[i] == '+' || s[i] == '-') { tz = i; break; }
            string core = tz > 0 ? s.Substring(0, tz) : s;
            return DateTime.TryParseExact(core, new[] { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" },
                CI, DateTimeStyles.None, out dt);
        }

        /// <summary>A bytea value in PostgreSQL's hex output format (\x...).</summary>
        static byte[] ParseBytea(string s) => Convert.FromHexString(s.AsSpan(2));
    }
}
