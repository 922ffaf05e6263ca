// Stand-in for DevExpress (DevExpress.Data.Filtering.CriteriaToWhereClauseHelper): turns a criteria
// tree into the text of a WHERE clause.
// GetMsSqlWhere writes T-SQL in the style of DevExpress's MS SQL generator: field names in double
// quotes ("FIELD"), strings as N'...', dates as Cast('yyyyMMdd[ HH:mm:ss[.fff]]' as datetime),
// booleans as 1/0, every comparison in parentheses, groups joined with lower-case and/or.
// GetDataSetWhere writes DataColumn-expression syntax for DataView.RowFilter / DataTable.Select.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public static class CriteriaToWhereClauseHelper
    {
        public static string GetMsSqlWhere(CriteriaOperator op)
        {
            if (ReferenceEquals(op, null)) return string.Empty;
            return new MsSqlWriter().Write(op);
        }

        public static string GetDataSetWhere(CriteriaOperator op)
        {
            if (ReferenceEquals(op, null)) return string.Empty;
            return new DataSetWriter().Write(op);
        }

        sealed class MsSqlWriter
        {
            static readonly CultureInfo Ci = CultureInfo.InvariantCulture;

            public string Write(CriteriaOperator op)
            {
                switch (op)
                {
                    case OperandProperty p: return "\"" + p.PropertyName.Replace("\"", "\"\"") + "\"";
                    case OperandValue v: return Value(v.Value);
                    case GroupOperator g:
                        if (g.Operands.Count == 0) return "(1=1)";
                        if (g.Operands.Count == 1) return Write(g.Operands[0]);
                        return "(" + string.Join(g.OperatorType == GroupOperatorType.And ? " and " : " or ", g.Operands.Select(Write)) + ")";
                    case UnaryOperator u:
                        switch (u.OperatorType)
                        {
                            case UnaryOperatorType.Not: return "not (" + Write(u.Operand) + ")";
                            case UnaryOperatorType.IsNull: return "(" + Write(u.Operand) + " is null)";
                            case UnaryOperatorType.Minus: return "(-" + Write(u.Operand) + ")";
                            default: return Write(u.Operand);
                        }
                    case BinaryOperator b:
                        {
                            // Comparing with null becomes "is null" / "is not null".
                            var rv = b.Right as OperandValue;
                            if (rv != null && rv.Value == null)
                            {
                                if (b.OperatorType == BinaryOperatorType.Equal) return "(" + Write(b.Left) + " is null)";
                                if (b.OperatorType == BinaryOperatorType.NotEqual) return "(" + Write(b.Left) + " is not null)";
                            }
                            string sym = b.OperatorType == BinaryOperatorType.Like ? "like" : BinaryOperator.Symbol(b.OperatorType);
                            return "(" + Write(b.Left) + " " + sym + " " + Write(b.Right) + ")";
                        }
                    case InOperator i:
                        if (i.Operands.Count == 0) return "(1=0)";
                        return Write(i.LeftOperand) + " in (" + string.Join(",", i.Operands.Select(Write)) + ")";
                    case BetweenOperator bt:
                        return "(" + Write(bt.TestExpression) + " between " + Write(bt.BeginExpression) + " and " + Write(bt.EndExpression) + ")";
                    case FunctionOperator f: return Function(f);
                }
                throw new NotSupportedException(op.GetType().Name);
            }

            string LikePattern(CriteriaOperator op, string prefix, string suffix)
            {
                var v = op as OperandValue;
                if (v != null && v.Value != null)
                {
                    string s = Convert.ToString(v.Value, Ci).Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
                    return Value(prefix + s + suffix);
                }
                return "(N'" + prefix + "' + " + Write(op) + " + N'" + suffix + "')";
            }

            string Function(FunctionOperator f)
            {
                var a = f.Operands;
                switch (f.Name)
                {
                    case "Iif":
                        {
                            var sb = new StringBuilder("case");
                            int i = 0;
                            for (; i + 1 < a.Count; i += 2) sb.Append(" when ").Append(Write(a[i])).Append(" then ").Append(Write(a[i + 1]));
                            if (i < a.Count) sb.Append(" else ").Append(Write(a[i]));
                            return sb.Append(" end").ToString();
                        }
                    case "IsNull":
                        if (a.Count >= 2) return "isnull(" + Write(a[0]) + ", " + Write(a[1]) + ")";
                        return "(" + Write(a[0]) + " is null)";
                    case "IsNullOrEmpty": return "((" + Write(a[0]) + ") is null or len(" + Write(a[0]) + ") = 0)";
                    case "Contains": return "(" + Write(a[0]) + " like " + LikePattern(a[1], "%", "%") + ")";
                    case "StartsWith": return "(" + Write(a[0]) + " like " + LikePattern(a[1], "", "%") + ")";
                    case "EndsWith": return "(" + Write(a[0]) + " like " + LikePattern(a[1], "%", "") + ")";
                    case "Len": return "len(" + Write(a[0]) + ")";
                    case "Upper": return "upper(" + Write(a[0]) + ")";
                    case "Lower": return "lower(" + Write(a[0]) + ")";
                    case "Trim": return "ltrim(rtrim(" + Write(a[0]) + "))";
                    case "ToStr": return "convert(nvarchar(max), " + Write(a[0]) + ")";
                    case "Concat": return "(" + string.Join(" + ", a.Select(Write)) + ")";
                    case "Substring":
                        return "substring(" + Write(a[0]) + ", (" + Write(a[1]) + ") + 1, " + (a.Count > 2 ? Write(a[2]) : "8000") + ")";
                    case "Abs": return "abs(" + Write(a[0]) + ")";
                    case "Round": return "round(" + Write(a[0]) + ", " + (a.Count > 1 ? Write(a[1]) : "0") + ")";
                    case "Floor": return "floor(" + Write(a[0]) + ")";
                    case "Ceiling": return "ceiling(" + Write(a[0]) + ")";
                    case "ToInt": return "convert(int, " + Write(a[0]) + ")";
                    case "ToLong": return "convert(bigint, " + Write(a[0]) + ")";
                    case "ToDouble": return "convert(float, " + Write(a[0]) + ")";
                    case "ToFloat": return "convert(real, " + Write(a[0]) + ")";
                    case "ToDecimal": return "convert(money, " + Write(a[0]) + ")";
                    case "Now":
                    case "LocalDateTimeNow": return "getdate()";
                    case "Today":
                    case "LocalDateTimeToday": return "cast(cast(getdate() as date) as datetime)";
                    case "GetDate": return "cast(cast(" + Write(a[0]) + " as date) as datetime)";
                    case "GetYear": return "datepart(yyyy, " + Write(a[0]) + ")";
                    case "GetMonth": return "datepart(mm, " + Write(a[0]) + ")";
                    case "GetDay": return "datepart(dd, " + Write(a[0]) + ")";
                }
                // Only the function names listed above are translated here, and any other name
                // throws NotSupportedException, whereas DevExpress's MS SQL formatter also
                // translates further functions such as AddDays.
                throw new NotSupportedException("Функция " + f.Name + " не переводится в SQL");
            }

            static string Value(object v)
            {
                switch (v)
                {
                    case null: return "null";
                    case string s: return "N'" + s.Replace("'", "''") + "'";
                    case char c: return "N'" + (c == '\'' ? "''" : c.ToString()) + "'";
                    case bool b: return b ? "1" : "0";
                    case DateTime d:
                        {
                            string fmt = d.TimeOfDay == TimeSpan.Zero ? "yyyyMMdd" : d.Millisecond == 0 ? "yyyyMMdd HH:mm:ss" : "yyyyMMdd HH:mm:ss.fff";
                            return "Cast('" + d.ToString(fmt, Ci) + "' as datetime)";
                        }
                    case Guid g: return "'" + g.ToString() + "'";
                    case double dbl: return dbl.ToString("R", Ci);
                    case float f: return f.ToString("R", Ci);
                    case Enum e: return Convert.ToInt64(e, Ci).ToString(Ci);
                    default:
                        if (CriteriaEvaluator.IsNumeric(v)) return Convert.ToString(v, Ci);
                        return "N'" + Convert.ToString(v, Ci).Replace("'", "''") + "'";
                }
            }
        }

        sealed class DataSetWriter
        {
            static readonly CultureInfo Ci = CultureInfo.InvariantCulture;

            public string Write(CriteriaOperator op)
            {
                switch (op)
                {
                    case OperandProperty p: return "[" + p.PropertyName.Replace("\\", "\\\\").Replace("]", "\\]") + "]";
                    case OperandValue v: return Value(v.Value);
                    case GroupOperator g:
                        if (g.Operands.Count == 0) return "(1 = 1)";
                        if (g.Operands.Count == 1) return Write(g.Operands[0]);
                        return "(" + string.Join(g.OperatorType == GroupOperatorType.And ? " And " : " Or ", g.Operands.Select(Write)) + ")";
                    case UnaryOperator u:
                        switch (u.OperatorType)
                        {
                            case UnaryOperatorType.Not: return "Not (" + Write(u.Operand) + ")";
                            case UnaryOperatorType.IsNull: return "(" + Write(u.Operand) + " Is Null)";
                            case UnaryOperatorType.Minus: return "(-" + Write(u.Operand) + ")";
                            default: return Write(u.Operand);
                        }
                    case BinaryOperator b:
                        {
                            var rv = b.Right as OperandValue;
                            if (rv != null && rv.Value == null)
                            {
                                if (b.OperatorType == BinaryOperatorType.Equal) return "(" + Write(b.Left) + " Is Null)";
                                if (b.OperatorType == BinaryOperatorType.NotEqual) return "(" + Write(b.Left) + " Is Not Null)";
                            }
                            if (b.OperatorType == BinaryOperatorType.Like)
                                return "(" + AsString(b.Left) + " Like " + Write(b.Right) + ")";
                            return "(" + Write(b.Left) + " " + BinaryOperator.Symbol(b.OperatorType) + " " + Write(b.Right) + ")";
                        }
                    case InOperator i:
                        if (i.Operands.Count == 0) return "(1 = 0)";
                        return "(" + Write(i.LeftOperand) + " In (" + string.Join(", ", i.Operands.Select(Write)) + "))";
                    case BetweenOperator bt:
                        return "(" + Write(bt.TestExpression) + " >= " + Write(bt.BeginExpression) + " And " + Write(bt.TestExpression) + " <= " + Write(bt.EndExpression) + ")";
                    case FunctionOperator f: return Function(f);
                }
                throw new NotSupportedException(op.GetType().Name);
            }

            // Like works on strings only, so a property is converted to text first.
            string AsString(CriteriaOperator op)
            {
                if (op is OperandProperty) return "Convert(" + Write(op) + ", 'System.String')";
                return Write(op);
            }

            static string LikeEscape(string s)
            {
                var sb = new StringBuilder();
                foreach (char c in s)
                {
                    if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                    else if (c == '\'') sb.Append("''");
                    else sb.Append(c);
                }
                return sb.ToString();
            }

            string Like(CriteriaOperator text, CriteriaOperator part, string prefix, string suffix)
            {
                var v = part as OperandValue;
                if (v == null || v.Value == null) throw new NotSupportedException("Шаблон поиска должен быть значением");
                return "(" + AsString(text) + " Like '" + prefix + LikeEscape(Convert.ToString(v.Value, CultureInfo.CurrentCulture)) + suffix + "')";
            }

            string Function(FunctionOperator f)
            {
                var a = f.Operands;
                switch (f.Name)
                {
                    case "Iif":
                        {
                            // IIF(c1, v1, IIF(c2, v2, else))
                            int i = 0;
                            var sb = new StringBuilder();
                            int open = 0;
                            for (; i + 1 < a.Count; i += 2)
                            {
                                sb.Append("IIF(").Append(Write(a[i])).Append(", ").Append(Write(a[i + 1])).Append(", ");
                                open++;
                            }
                            sb.Append(i < a.Count ? Write(a[i]) : "Null");
                            sb.Append(')', open);
                            return sb.ToString();
                        }
                    case "IsNull":
                        if (a.Count >= 2) return "IsNull(" + Write(a[0]) + ", " + Write(a[1]) + ")";
                        return "(" + Write(a[0]) + " Is Null)";
                    case "IsNullOrEmpty": return "(" + Write(a[0]) + " Is Null Or Len(" + Write(a[0]) + ") = 0)";
                    case "Contains": return Like(a[0], a[1], "%", "%");
                    case "StartsWith": return Like(a[0], a[1], "", "%");
                    case "EndsWith": return Like(a[0], a[1], "%", "");
                    case "Len": return "Len(" + Write(a[0]) + ")";
                    case "Trim": return "Trim(" + Write(a[0]) + ")";
                    case "ToStr": return "Convert(" + Write(a[0]) + ", 'System.String')";
                    case "Concat": return "(" + string.Join(" + ", a.Select(AsString)) + ")";
                    case "Substring":
                        return "Substring(" + Write(a[0]) + ", (" + Write(a[1]) + ") + 1, " + (a.Count > 2 ? Write(a[2]) : "2147483647") + ")";
                    case "ToInt": return "Convert(" + Write(a[0]) + ", 'System.Int32')";
                    case "ToLong": return "Convert(" + Write(a[0]) + ", 'System.Int64')";
                    case "ToDouble": return "Convert(" + Write(a[0]) + ", 'System.Double')";
                    case "ToFloat": return "Convert(" + Write(a[0]) + ", 'System.Single')";
                    case "ToDecimal": return "Convert(" + Write(a[0]) + ", 'System.Decimal')";
                    case "Now":
                    case "LocalDateTimeNow": return Value(DateTime.Now);
                    case "Today":
                    case "LocalDateTimeToday": return Value(DateTime.Today);
                }
                throw new NotSupportedException("Функция " + f.Name + " не переводится в фильтр DataSet");
            }

            static string Value(object v)
            {
                switch (v)
                {
                    case null: return "Null";
                    case string s: return "'" + s.Replace("'", "''") + "'";
                    case char c: return "'" + (c == '\'' ? "''" : c.ToString()) + "'";
                    case bool b: return b ? "True" : "False";
                    case DateTime d: return "#" + d.ToString("MM/dd/yyyy HH:mm:ss", Ci) + "#";
                    case Guid g: return "'" + g.ToString() + "'";
                    case double dbl: return dbl.ToString("R", Ci);
                    case float f: return f.ToString("R", Ci);
                    case Enum e: return Convert.ToInt64(e, Ci).ToString(Ci);
                    default:
                        if (CriteriaEvaluator.IsNumeric(v)) return Convert.ToString(v, Ci);
                        return "'" + Convert.ToString(v, Ci).Replace("'", "''") + "'";
                }
            }
        }
    }
}
