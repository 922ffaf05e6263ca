// Stand-in for DevExpress (the in-memory evaluator of DevExpress.Data.Filtering criteria): computes
// a criteria tree against one row, whose field values come from a callback. Used by the grid for
// its filter, find panel, format conditions and unbound-column expressions. String comparisons ignore
// case, as grid filtering does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    internal sealed class CriteriaEvaluator
    {
        readonly Func<string, object> _getValue;

        public CriteriaEvaluator(Func<string, object> getValue)
        {
            _getValue = getValue;
        }

        public bool Fit(CriteriaOperator criteria)
        {
            if (ReferenceEquals(criteria, null)) return true;
            return ToBool(Evaluate(criteria));
        }

        public object Evaluate(CriteriaOperator op)
        {
            if (ReferenceEquals(op, null)) return null;
            switch (op)
            {
                case OperandValue v: return v.Value;
                case OperandProperty p:
                    {
                        object value = _getValue(p.PropertyName);
                        return value is DBNull ? null : value;
                    }
                case GroupOperator g:
                    if (g.OperatorType == GroupOperatorType.And)
                    {
                        foreach (var o in g.Operands) if (!ToBool(Evaluate(o))) return false;
                        return true;
                    }
                    foreach (var o in g.Operands) if (ToBool(Evaluate(o))) return true;
                    return false;
                case UnaryOperator u: return EvalUnary(u);
                case BinaryOperator b: return EvalBinary(b);
                case InOperator i:
                    {
                        object left = Evaluate(i.LeftOperand);
                        foreach (var o in i.Operands)
                            if (AreEqual(left, Evaluate(o))) return true;
                        return false;
                    }
                case BetweenOperator bt:
                    {
                        object t = Evaluate(bt.TestExpression);
                        object a = Evaluate(bt.BeginExpression);
                        object z = Evaluate(bt.EndExpression);
                        if (t == null || a == null || z == null) return false;
                        return Compare(t, a) >= 0 && Compare(t, z) <= 0;
                    }
                case FunctionOperator f: return EvalFunction(f);
            }
            // Node types not matched above, such as aggregate operands over collections, throw
            // here, while the DevExpress evaluator computes them.
            throw new InvalidOperationException("Неизвестный узел выражения: " + op.GetType().Name);
        }

        object EvalUnary(UnaryOperator u)
        {
            object v = Evaluate(u.Operand);
            switch (u.OperatorType)
            {
                case UnaryOperatorType.IsNull: return v == null;
                case UnaryOperatorType.Not: return v == null ? (object)null : !ToBool(v);
                case UnaryOperatorType.Plus: return v;
                // Minus and every other unary type land here, so BitwiseNot also negates: 5 gives
                // -5 in this stub, while DevExpress gives the bitwise complement -6.
                default:
                    if (v == null) return null;
                    return Arithmetic(0, v, BinaryOperatorType.Minus);
            }
        }

        object EvalBinary(BinaryOperator b)
        {
            object l = Evaluate(b.Left);
            object r = Evaluate(b.Right);
            switch (b.OperatorType)
            {
                case BinaryOperatorType.Equal: return AreEqual(l, r);
                case BinaryOperatorType.NotEqual: return !AreEqual(l, r);
                case BinaryOperatorType.Greater: return l != null && r != null && Compare(l, r) > 0;
                case BinaryOperatorType.Less: return l != null && r != null && Compare(l, r) < 0;
                case BinaryOperatorType.GreaterOrEqual: return l != null && r != null && Compare(l, r) >= 0;
                case BinaryOperatorType.LessOrEqual: return l != null && r != null && Compare(l, r) <= 0;
                case BinaryOperatorType.Like:
                    if (l == null || r == null) return false;
                    return LikeRegex(ToText(r)).IsMatch(ToText(l));
                // Plus, Minus, Multiply, Divide and Modulo reach Arithmetic, but so do BitwiseAnd,
                // BitwiseOr and BitwiseXor, which fall to its remainder case: 6 BitwiseAnd 4 gives
                // 2 here, not the 4 DevExpress computes.
                default:
                    if (l == null || r == null) return null;
                    return Arithmetic(l, r, b.OperatorType);
            }
        }

        object EvalFunction(FunctionOperator f)
        {
            var a = f.Operands;
            Func<int, object> arg = i => i < a.Count ? Evaluate(a[i]) : null;
            switch (f.Name)
            {
                case "Iif":
                    {
                        int i = 0;
                        for (; i + 1 < a.Count; i += 2)
                            if (ToBool(Evaluate(a[i]))) return Evaluate(a[i + 1]);
                        return i < a.Count ? Evaluate(a[i]) : null;
                    }
                case "IsNull":
                    {
                        object v = arg(0);
                        if (a.Count >= 2) return v ?? arg(1);
                        return v == null;
                    }
                case "IsNullOrEmpty":
                    {
                        object v = arg(0);
                        return v == null || (v is string && ((string)v).Length == 0);
                    }
                case "Contains":
                case "StartsWith":
                case "EndsWith":
                    {
                        object s = arg(0), sub = arg(1);
                        if (s == null || sub == null) return false;
                        string text = ToText(s), part = ToText(sub);
                        var cmp = StringComparison.CurrentCultureIgnoreCase;
                        if (f.Name == "Contains") return text.IndexOf(part, cmp) >= 0;
                        if (f.Name == "StartsWith") return text.StartsWith(part, cmp);
                        return text.EndsWith(part, cmp);
                    }
                case "Len": { object v = arg(0); return v == null ? null : (object)ToText(v).Length; }
                case "Upper": { object v = arg(0); return v == null ? null : ToText(v).ToUpper(); }
                case "Lower": { object v = arg(0); return v == null ? null : ToText(v).ToLower(); }
                case "Trim": { object v = arg(0); return v == null ? null : ToText(v).Trim(); }
                case "ToStr": { object v = arg(0); return v == null ? null : ToText(v); }
                case "Concat":
                    {
                        var sb = new StringBuilder();
                        for (int i = 0; i < a.Count; i++) { object v = arg(i); if (v != null) sb.Append(ToText(v)); }
                        return sb.ToString();
                    }
                case "Substring":
                    {
                        object v = arg(0);
                        if (v == null) return null;
                        string s = ToText(v);
                        int start = Math.Max(0, Math.Min(s.Length, Convert.ToInt32(arg(1))));
                        if (a.Count < 3) return s.Substring(start);
                        int len = Math.Max(0, Math.Min(s.Length - start, Convert.ToInt32(arg(2))));
                        return s.Substring(start, len);
                    }
                case "Abs":
                    {
                        object v = arg(0);
                        if (v == null) return null;
                        return Compare(v, 0) < 0 ? Arithmetic(0, v, BinaryOperatorType.Minus) : v;
                    }
                case "Round":
                    {
                        object v = arg(0);
                        if (v == null) return null;
                        int digits = a.Count > 1 ? Convert.ToInt32(arg(1)) : 0;
                        if (v is decimal) return Math.Round((decimal)v, digits, MidpointRounding.AwayFromZero);
                        return Math.Round(Convert.ToDouble(v, CultureInfo.InvariantCulture), digits, MidpointRounding.AwayFromZero);
                    }
                case "Floor": { object v = arg(0); return v == null ? null : (object)Math.Floor(Convert.ToDouble(v)); }
                case "Ceiling": { object v = arg(0); return v == null ? null : (object)Math.Ceiling(Convert.ToDouble(v)); }
                case "ToInt": { object v = arg(0); return v == null ? null : (object)Convert.ToInt32(v, CultureInfo.InvariantCulture); }
                case "ToLong": { object v = arg(0); return v == null ? null : (object)Convert.ToInt64(v, CultureInfo.InvariantCulture); }
                case "ToDouble": { object v = arg(0); return v == null ? null : (object)Convert.ToDouble(v, CultureInfo.InvariantCulture); }
                case "ToFloat": { object v = arg(0); return v == null ? null : (object)Convert.ToSingle(v, CultureInfo.InvariantCulture); }
                case "ToDecimal": { object v = arg(0); return v == null ? null : (object)Convert.ToDecimal(v, CultureInfo.InvariantCulture); }
                case "Now":
                case "LocalDateTimeNow": return DateTime.Now;
                case "Today":
                case "LocalDateTimeToday": return DateTime.Today;
                case "GetDate": { object v = arg(0); return v == null ? null : (object)Convert.ToDateTime(v).Date; }
                case "GetYear": { object v = arg(0); return v == null ? null : (object)Convert.ToDateTime(v).Year; }
                case "GetMonth": { object v = arg(0); return v == null ? null : (object)Convert.ToDateTime(v).Month; }
                case "GetDay": { object v = arg(0); return v == null ? null : (object)Convert.ToDateTime(v).Day; }
                case "Max":
                case "Min":
                    {
                        object x = arg(0), y = arg(1);
                        if (x == null) return y;
                        if (y == null) return x;
                        int c = Compare(x, y);
                        return f.Name == "Max" ? (c >= 0 ? x : y) : (c <= 0 ? x : y);
                    }
            }
            // Only the function names above are evaluated; others that DevExpress criteria
            // support, such as AddDays or GetHour, throw here.
            throw new InvalidOperationException("Неизвестная функция: " + f.Name);
        }

        // ---- value helpers ----

        internal static bool ToBool(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is bool) return (bool)v;
            if (IsNumeric(v)) return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
            if (v is string)
            {
                bool b;
                return bool.TryParse((string)v, out b) && b;
            }
            return false;
        }

        internal static bool IsNumeric(object v)
        {
            return v is int || v is long || v is short || v is byte || v is sbyte || v is ushort || v is uint
                || v is ulong || v is double || v is float || v is decimal;
        }

        static bool IsFloating(object v) { return v is double || v is float; }

        static string ToText(object v)
        {
            if (v is string) return (string)v;
            if (v is bool) return (bool)v ? "True" : "False";
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        bool AreEqual(object l, object r)
        {
            if (l == null || r == null) return l == null && r == null;
            try { return Compare(l, r) == 0; }
            catch { return Equals(l, r); }
        }

        static bool TryNumber(object v, out double d)
        {
            d = 0;
            if (IsNumeric(v)) { d = Convert.ToDouble(v, CultureInfo.InvariantCulture); return true; }
            if (v is bool) { d = (bool)v ? 1 : 0; return true; }
            if (v is Enum) { d = Convert.ToInt64(v, CultureInfo.InvariantCulture); return true; }
            var s = v as string;
            if (s != null)
            {
                s = s.Trim();
                return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                    || double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d);
            }
            return false;
        }

        /// <summary>Compares two non-null values: numbers numerically, strings as text, dates as dates.</summary>
        internal int Compare(object l, object r)
        {
            if ((IsNumeric(l) || l is Enum) && (IsNumeric(r) || r is Enum))
            {
                if (!IsFloating(l) && !IsFloating(r))
                {
                    try { return Convert.ToDecimal(l, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(r, CultureInfo.InvariantCulture)); }
                    catch (OverflowException) { }
                }
                return Convert.ToDouble(l, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(r, CultureInfo.InvariantCulture));
            }
            if (l is string && r is string)
                return string.Compare((string)l, (string)r, StringComparison.CurrentCultureIgnoreCase);
            if (l is DateTime || r is DateTime)
            {
                DateTime a, b;
                if (TryDate(l, out a) && TryDate(r, out b)) return a.CompareTo(b);
            }
            if (l is bool && r is bool) return ((bool)l).CompareTo((bool)r);
            if (IsNumeric(l) || IsNumeric(r) || l is bool || r is bool)
            {
                double a, b;
                if (TryNumber(l, out a) && TryNumber(r, out b)) return a.CompareTo(b);
            }
            if (l.GetType() == r.GetType() && l is IComparable) return ((IComparable)l).CompareTo(r);
            return string.Compare(ToText(l), ToText(r), StringComparison.CurrentCultureIgnoreCase);
        }

        static bool TryDate(object v, out DateTime d)
        {
            if (v is DateTime) { d = (DateTime)v; return true; }
            var s = v as string;
            d = DateTime.MinValue;
            return s != null && (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d));
        }

        static object Arithmetic(object l, object r, BinaryOperatorType op)
        {
            if (op == BinaryOperatorType.Plus && (l is string || r is string))
                return ToText(l) + ToText(r);
            if (l is DateTime && r is DateTime && op == BinaryOperatorType.Minus)
                return (DateTime)l - (DateTime)r;
            if (l is DateTime && r is TimeSpan)
                return op == BinaryOperatorType.Plus ? (DateTime)l + (TimeSpan)r : (DateTime)l - (TimeSpan)r;
            double dl, dr;
            if (!TryNumber(l, out dl) || !TryNumber(r, out dr))
                throw new InvalidOperationException("Арифметика над нечисловыми значениями");
            bool floating = IsFloating(l) || IsFloating(r) || !(IsNumeric(l) && IsNumeric(r));
            bool dec = !floating && (l is decimal || r is decimal);
            if (dec)
            {
                decimal a = Convert.ToDecimal(l, CultureInfo.InvariantCulture), b = Convert.ToDecimal(r, CultureInfo.InvariantCulture);
                switch (op)
                {
                    case BinaryOperatorType.Plus: return a + b;
                    case BinaryOperatorType.Minus: return a - b;
                    case BinaryOperatorType.Multiply: return a * b;
                    case BinaryOperatorType.Divide: return a / b;
                    default: return a % b;
                }
            }
            if (!floating)
            {
                long a = Convert.ToInt64(l, CultureInfo.InvariantCulture), b = Convert.ToInt64(r, CultureInfo.InvariantCulture);
                bool wide = l is long || r is long;
                long res;
                switch (op)
                {
                    case BinaryOperatorType.Plus: res = a + b; break;
                    case BinaryOperatorType.Minus: res = a - b; break;
                    case BinaryOperatorType.Multiply: res = a * b; break;
                    case BinaryOperatorType.Divide:
                        if (b == 0 || a % b != 0) return (double)a / b;
                        res = a / b; break;
                    default: res = a % b; break;
                }
                if (!wide && res >= int.MinValue && res <= int.MaxValue) return (int)res;
                return res;
            }
            switch (op)
            {
                case BinaryOperatorType.Plus: return dl + dr;
                case BinaryOperatorType.Minus: return dl - dr;
                case BinaryOperatorType.Multiply: return dl * dr;
                case BinaryOperatorType.Divide: return dl / dr;
                default: return dl % dr;
            }
        }

        static readonly Dictionary<string, Regex> LikeCache = new Dictionary<string, Regex>();

        static Regex LikeRegex(string pattern)
        {
            lock (LikeCache)
            {
                Regex rx;
                if (LikeCache.TryGetValue(pattern, out rx)) return rx;
                var sb = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char c = pattern[i];
                    if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[')
                    {
                        int j = pattern.IndexOf(']', i + 1);
                        if (j > i)
                        {
                            string set = pattern.Substring(i + 1, j - i - 1);
                            if (set.Length == 1) sb.Append(Regex.Escape(set));
                            else sb.Append('[').Append(set.Replace("\\", "\\\\")).Append(']');
                            i = j;
                        }
                        else sb.Append("\\[");
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                sb.Append('$');
                rx = new Regex(sb.ToString(), RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                if (LikeCache.Count > 500) LikeCache.Clear();
                LikeCache[pattern] = rx;
                return rx;
            }
        }
    }
}
