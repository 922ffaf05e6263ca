// Stand-in for DevExpress (DevExpress.Utils): internal helper of the stand-in. DevExpress editors match
// an EditValue against item values and lookup keys; the code feeds them short/byte/int/decimal/string
// for the same key, so matching is type-tolerant: numerically when both sides are numbers, else by text.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    internal static class ValueMatch
    {
        internal static bool IsNull(object v) { return v == null || v is DBNull; }

        static bool IsNumber(object v)
        {
            return v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long
                || v is ulong || v is float || v is double || v is decimal || v is bool || v is Enum;
        }

        static bool TryNumber(object v, out decimal d)
        {
            d = 0;
            try
            {
                if (v is Enum) { d = Convert.ToInt64(v); return true; }
                if (v is bool) { d = (bool)v ? 1 : 0; return true; }
                if (IsNumber(v)) { d = Convert.ToDecimal(v, CultureInfo.InvariantCulture); return true; }
                string s = v as string;
                if (s != null)
                {
                    s = s.Trim();
                    return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                        || decimal.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d);
                }
            }
            catch (OverflowException) { }
            return false;
        }

        /// <summary>True when a and b stand for the same value (null equals DBNull).</summary>
        internal static bool Same(object a, object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            if (a.Equals(b)) return true;
            if (IsNumber(a) || IsNumber(b))
            {
                decimal x, y;
                if (TryNumber(a, out x) && TryNumber(b, out y)) return x == y;
                return false;
            }
            if (a is DateTime && b is DateTime) return ((DateTime)a) == ((DateTime)b);
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }
    }
}
