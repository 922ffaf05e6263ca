// Stand-in for SQL Server parameter values (part of the TDS server in stubs/SqlServer): a typed
// value received from SqlClient, written into the PostgreSQL text as a literal.
using System;
using System.Globalization;
using System.Text;

namespace GarveVel.SqlServer.Sql
{
    public enum ValKind { Null, String, Int, Bit, Float, Decimal, DateTime, Binary, Xml }

    public sealed class SqlValue
    {
        public ValKind Kind;
        public object Value;      // string, long, bool, double, decimal, DateTime, byte[]

        public SqlValue(ValKind kind, object value) { Kind = value == null ? ValKind.Null : kind; Value = value; }
        public static readonly SqlValue Null = new SqlValue(ValKind.Null, null);

        public static string Quote(string s) => "'" + s.Replace("\0", "").Replace("'", "''") + "'";

        /// <summary>The value as a PostgreSQL literal. Strings stay untyped ('..') so that PostgreSQL
        /// resolves them from the context, as SQL Server's implicit conversions do.</summary>
        public string ToLiteral()
        {
            var ci = CultureInfo.InvariantCulture;
            switch (Kind)
            {
                case ValKind.Null: return "NULL";
                case ValKind.String:
                case ValKind.Xml: return Quote((string)Value);
                case ValKind.Int:
                    {
                        long v = Convert.ToInt64(Value, ci);
                        return v < 0 ? "(" + v.ToString(ci) + ")" : v.ToString(ci);
                    }
                case ValKind.Bit: return (bool)Value ? "'1'" : "'0'";
                case ValKind.Float:
                    {
                        double d = Convert.ToDouble(Value, ci);
                        if (double.IsNaN(d) || double.IsInfinity(d)) return "'" + d.ToString(ci) + "'::float8";
                        string s = d.ToString("R", ci);
                        return d < 0 ? "(" + s + ")" : s;
                    }
                case ValKind.Decimal:
                    {
                        decimal m = (decimal)Value;
                        string s = m.ToString(ci);
                        return m < 0 ? "(" + s + ")" : s;
                    }
                case ValKind.DateTime: return "'" + ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", ci).TrimEnd('.') + "'::timestamp";
                case ValKind.Binary:
                    {
                        var b = (byte[])Value;
                        var sb = new StringBuilder(b.Length * 2 + 16);
                        sb.Append("'\\x");
                        sb.Append(Convert.ToHexString(b));
                        sb.Append("'::bytea");
                        return sb.ToString();
                    }
            }
            return "NULL";
        }

        public override string ToString() => Kind + ":" + (Value is byte[] b ? "byte[" + b.Length + "]" : Convert.ToString(Value, CultureInfo.InvariantCulture));
    }
}
