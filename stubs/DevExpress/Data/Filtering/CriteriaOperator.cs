// Stand-in for DevExpress (DevExpress.Data.Filtering.CriteriaOperator): the criteria language
// used by filter strings, format-condition expressions and unbound-column expressions.
// CriteriaOperator.Parse builds a tree of the node classes below; ToString writes it back in the
// criteria syntax ([Field] = 'text' And Contains([F], 'x') ...).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// CriteriaOperator here offers only Parse, ToString and its own text writing. DevExpress's
    /// class also has visitor Accept methods, the &amp;, | and ! operator overloads and static
    /// And/Or helpers, and this stub provides none of them.
    /// </summary>
    public abstract class CriteriaOperator
    {
        /// <summary>Parses a criteria string; null or blank text gives null. '?' placeholders take the given parameters in order.</summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            return new CriteriaParser(criteria, parameters).ParseAll();
        }

        public static string ToString(CriteriaOperator criteria)
        {
            return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        // Precedence used when writing: a child of lower precedence than its parent is parenthesised.
        internal abstract int Precedence { get; }
        internal abstract void Write(StringBuilder sb);

        internal static void WriteChild(StringBuilder sb, CriteriaOperator child, int parentPrecedence, bool strict = false)
        {
            bool paren = child.Precedence < parentPrecedence || (strict && child.Precedence == parentPrecedence);
            if (paren) sb.Append('(');
            child.Write(sb);
            if (paren) sb.Append(')');
        }

        internal const int PrecOr = 1, PrecAnd = 2, PrecNot = 3, PrecCompare = 4, PrecAdd = 5, PrecMul = 6, PrecUnary = 7, PrecPrimary = 8;
    }

    /// <summary>
    /// The node classes and their enums are internal here, with public readonly fields. DevExpress
    /// exposes OperandProperty, OperandValue and the operator classes as public types with settable
    /// properties, so code outside this assembly cannot build or inspect these trees the way it can
    /// with the library.
    /// </summary>
    internal sealed class OperandProperty : CriteriaOperator
    {
        public readonly string PropertyName;
        public OperandProperty(string name) { PropertyName = name; }
        internal override int Precedence => PrecPrimary;
        internal override void Write(StringBuilder sb) { sb.Append('[').Append(PropertyName).Append(']'); }
    }

    internal sealed class OperandValue : CriteriaOperator
    {
        public readonly object Value;
        public OperandValue(object value) { Value = value is DBNull ? null : value; }
        internal override int Precedence => PrecPrimary;
        internal override void Write(StringBuilder sb) { sb.Append(Format(Value)); }

        internal static string Format(object v)
        {
            var ci = CultureInfo.InvariantCulture;
            switch (v)
            {
                case null: return "null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case char c: return "'" + (c == '\'' ? "''" : c.ToString()) + "'c";
                case bool b: return b ? "True" : "False";
                case DateTime d:
                    if (d.TimeOfDay == TimeSpan.Zero) return "#" + d.ToString("yyyy-MM-dd", ci) + "#";
                    return "#" + d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", ci) + "#";
                case Guid g: return "{" + g.ToString() + "}";
                case decimal m: return m.ToString(ci) + "m";
                case float f: return f.ToString("R", ci) + "f";
                case double dbl:
                    {
                        string t = dbl.ToString("R", ci);
                        if (t.IndexOfAny(new[] { '.', 'E', 'e' }) < 0 && !double.IsInfinity(dbl) && !double.IsNaN(dbl)) t += ".0";
                        return t;
                    }
                case long l: return l.ToString(ci) + "L";
                case int _:
                case short _:
                case byte _:
                case sbyte _:
                case ushort _:
                    return Convert.ToString(v, ci);
                case uint ui: return ui.ToString(ci) + "u";
                case ulong ul: return ul.ToString(ci) + "ul";
                case Enum e: return Convert.ToInt64(e, ci).ToString(ci);
                default: return "'" + Convert.ToString(v, ci).Replace("'", "''") + "'";
            }
        }
    }

    /// <summary>
    /// This enum has no bitwise members, unlike DevExpress's BinaryOperatorType, which also has
    /// BitwiseAnd, BitwiseOr and BitwiseXor. The tokenizer here likewise rejects a single '&amp;'
    /// or '|'.
    /// </summary>
    internal enum BinaryOperatorType
    {
        Equal, NotEqual, Greater, Less, GreaterOrEqual, LessOrEqual, Like,
        Plus, Minus, Multiply, Divide, Modulo
    }

    internal sealed class BinaryOperator : CriteriaOperator
    {
        public readonly CriteriaOperator Left, Right;
        public readonly BinaryOperatorType OperatorType;
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type)
        {
            Left = left; Right = right; OperatorType = type;
        }

        internal override int Precedence
        {
            get
            {
                switch (OperatorType)
                {
                    case BinaryOperatorType.Plus:
                    case BinaryOperatorType.Minus: return PrecAdd;
                    case BinaryOperatorType.Multiply:
                    case BinaryOperatorType.Divide:
                    case BinaryOperatorType.Modulo: return PrecMul;
                    default: return PrecCompare;
                }
            }
        }

        internal static string Symbol(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.Like: return "Like";
                case BinaryOperatorType.Plus: return "+";
                case BinaryOperatorType.Minus: return "-";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Divide: return "/";
                default: return "%";
            }
        }

        internal override void Write(StringBuilder sb)
        {
            int p = Precedence;
            WriteChild(sb, Left, p);
            sb.Append(' ').Append(Symbol(OperatorType)).Append(' ');
            WriteChild(sb, Right, p, true);
        }
    }

    /// <summary>
    /// DevExpress's UnaryOperatorType also has BitwiseNot, which this stub lacks.
    /// </summary>
    internal enum UnaryOperatorType { Not, Minus, Plus, IsNull }

    internal sealed class UnaryOperator : CriteriaOperator
    {
        public readonly CriteriaOperator Operand;
        public readonly UnaryOperatorType OperatorType;
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }

        internal override int Precedence
        {
            get
            {
                switch (OperatorType)
                {
                    case UnaryOperatorType.Not: return PrecNot;
                    case UnaryOperatorType.IsNull: return PrecCompare;
                    default: return PrecUnary;
                }
            }
        }

        internal override void Write(StringBuilder sb)
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.Not:
                    sb.Append("Not ");
                    WriteChild(sb, Operand, PrecNot);
                    break;
                case UnaryOperatorType.IsNull:
                    WriteChild(sb, Operand, PrecAdd);
                    sb.Append(" Is Null");
                    break;
                case UnaryOperatorType.Minus:
                    sb.Append('-');
                    WriteChild(sb, Operand, PrecUnary);
                    break;
                default:
                    sb.Append('+');
                    WriteChild(sb, Operand, PrecUnary);
                    break;
            }
        }
    }

    internal enum GroupOperatorType { And, Or }

    internal sealed class GroupOperator : CriteriaOperator
    {
        public readonly GroupOperatorType OperatorType;
        public readonly List<CriteriaOperator> Operands;
        // Set by the parser when the group stood in parentheses, so it is not merged into its parent.
        internal bool Parenthesized;
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands = operands.Where(o => !ReferenceEquals(o, null)).ToList();
        }

        /// <summary>Joins operands with And/Or, dropping nulls; one operand is returned as is.</summary>
        internal static CriteriaOperator Combine(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            var list = operands.Where(o => !ReferenceEquals(o, null)).ToList();
            if (list.Count == 0) return null;
            if (list.Count == 1) return list[0];
            return new GroupOperator(type, list);
        }

        internal override int Precedence => OperatorType == GroupOperatorType.And ? PrecAnd : PrecOr;

        internal override void Write(StringBuilder sb)
        {
            if (Operands.Count == 0) return;
            string sep = OperatorType == GroupOperatorType.And ? " And " : " Or ";
            int p = Precedence;
            for (int i = 0; i < Operands.Count; i++)
            {
                if (i > 0) sb.Append(sep);
                WriteChild(sb, Operands[i], p, true);
            }
        }
    }

    internal sealed class InOperator : CriteriaOperator
    {
        public readonly CriteriaOperator LeftOperand;
        public readonly List<CriteriaOperator> Operands;
        public InOperator(CriteriaOperator left, IEnumerable<CriteriaOperator> operands)
        {
            LeftOperand = left; Operands = operands.ToList();
        }
        internal override int Precedence => PrecCompare;
        internal override void Write(StringBuilder sb)
        {
            WriteChild(sb, LeftOperand, PrecAdd);
            sb.Append(" In (");
            for (int i = 0; i < Operands.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                Operands[i].Write(sb);
            }
            sb.Append(')');
        }
    }

    internal sealed class BetweenOperator : CriteriaOperator
    {
        public readonly CriteriaOperator TestExpression, BeginExpression, EndExpression;
        public BetweenOperator(CriteriaOperator test, CriteriaOperator begin, CriteriaOperator end)
        {
            TestExpression = test; BeginExpression = begin; EndExpression = end;
        }
        internal override int Precedence => PrecCompare;
        internal override void Write(StringBuilder sb)
        {
            WriteChild(sb, TestExpression, PrecAdd);
            sb.Append(" Between(");
            BeginExpression.Write(sb);
            sb.Append(", ");
            EndExpression.Write(sb);
            sb.Append(')');
        }
    }

    /// <summary>
    /// Functions here are keyed by a name string. DevExpress's FunctionOperator carries a
    /// FunctionOperatorType, and there a name outside the known set becomes a Custom function whose
    /// name is passed as the first operand. This stub matches the listed names case-insensitively
    /// and keeps any other name as written.
    /// </summary>
    internal sealed class FunctionOperator : CriteriaOperator
    {
        public readonly string Name;
        public readonly List<CriteriaOperator> Operands;
        public FunctionOperator(string name, IEnumerable<CriteriaOperator> operands)
        {
            Name = CanonicalName(name); Operands = operands.ToList();
        }

        internal static readonly string[] KnownFunctions =
        {
            "Iif", "IsNull", "IsNullOrEmpty", "Contains", "StartsWith", "EndsWith", "Len", "Upper", "Lower",
            "Trim", "ToStr", "Concat", "Substring", "Abs", "Round", "Floor", "Ceiling", "ToInt", "ToLong",
            "ToDouble", "ToDecimal", "ToFloat", "Now", "Today", "LocalDateTimeNow", "LocalDateTimeToday",
            "GetDate", "GetYear", "GetMonth", "GetDay", "Max", "Min"
        };

        static string CanonicalName(string name)
        {
            foreach (var k in KnownFunctions)
                if (string.Equals(k, name, StringComparison.OrdinalIgnoreCase)) return k;
            return name;
        }

        internal override int Precedence => PrecPrimary;
        internal override void Write(StringBuilder sb)
        {
            sb.Append(Name).Append('(');
            for (int i = 0; i < Operands.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                Operands[i].Write(sb);
            }
            sb.Append(')');
        }
    }

    /// <summary>Recursive-descent parser for the criteria syntax.</summary>
    internal sealed class CriteriaParser
    {
        enum Tok { End, Property, Value, Ident, Op, LParen, RParen, Comma, Param }

        struct Token
        {
            public Tok Kind;
            public string Text;
            public object Value;
            public int Pos;
        }

        readonly string _text;
        readonly object[] _parameters;
        int _paramIndex;
        readonly List<Token> _tokens = new List<Token>();
        int _pos;

        public CriteriaParser(string text, object[] parameters)
        {
            _text = text;
            _parameters = parameters ?? new object[0];
            Tokenize();
        }

        Exception Error(string message, int pos)
        {
            return new CriteriaParserException(message + " (позиция " + pos + ") в выражении: " + _text);
        }

        void Tokenize()
        {
            int i = 0;
            string s = _text;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '[')
                {
                    int j = i + 1;
                    var sb = new StringBuilder();
                    while (j < s.Length)
                    {
                        if (s[j] == ']')
                        {
                            if (j + 1 < s.Length && s[j + 1] == ']') { sb.Append(']'); j += 2; continue; }
                            break;
                        }
                        if (s[j] == '\\' && j + 1 < s.Length && s[j + 1] == ']') { sb.Append(']'); j += 2; continue; }
                        sb.Append(s[j]); j++;
                    }
                    if (j >= s.Length) throw Error("Не закрыта скобка ']'", start);
                    _tokens.Add(new Token { Kind = Tok.Property, Text = sb.ToString().Trim(), Pos = start });
                    i = j + 1;
                    continue;
                }
                if (c == '\'')
                {
                    int j = i + 1;
                    var sb = new StringBuilder();
                    bool closed = false;
                    while (j < s.Length)
                    {
                        if (s[j] == '\'')
                        {
                            if (j + 1 < s.Length && s[j + 1] == '\'') { sb.Append('\''); j += 2; continue; }
                            closed = true; break;
                        }
                        sb.Append(s[j]); j++;
                    }
                    if (!closed) throw Error("Не закрыта кавычка", start);
                    i = j + 1;
                    object val = sb.ToString();
                    if (i < s.Length && (s[i] == 'c' || s[i] == 'C') && sb.Length == 1 && (i + 1 >= s.Length || !char.IsLetterOrDigit(s[i + 1])))
                    {
                        val = sb[0]; i++;
                    }
                    _tokens.Add(new Token { Kind = Tok.Value, Value = val, Pos = start });
                    continue;
                }
                if (c == '#')
                {
                    int j = s.IndexOf('#', i + 1);
                    if (j < 0) throw Error("Не закрыт символ '#'", start);
                    string d = s.Substring(i + 1, j - i - 1).Trim();
                    DateTime dt;
                    string[] formats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss" };
                    if (!DateTime.TryParseExact(d, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                        && !DateTime.TryParse(d, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                        && !DateTime.TryParse(d, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                        throw Error("Неверная дата '" + d + "'", start);
                    _tokens.Add(new Token { Kind = Tok.Value, Value = dt, Pos = start });
                    i = j + 1;
                    continue;
                }
                if (c == '{')
                {
                    int j = s.IndexOf('}', i + 1);
                    if (j < 0) throw Error("Не закрыта скобка '}'", start);
                    Guid g;
                    if (!Guid.TryParse(s.Substring(i + 1, j - i - 1), out g)) throw Error("Неверный GUID", start);
                    _tokens.Add(new Token { Kind = Tok.Value, Value = g, Pos = start });
                    i = j + 1;
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int j = i;
                    bool isFloat = false;
                    while (j < s.Length && char.IsDigit(s[j])) j++;
                    if (j < s.Length && s[j] == '.' && j + 1 < s.Length && char.IsDigit(s[j + 1]))
                    {
                        isFloat = true; j++;
                        while (j < s.Length && char.IsDigit(s[j])) j++;
                    }
                    if (j < s.Length && (s[j] == 'e' || s[j] == 'E'))
                    {
                        int k = j + 1;
                        if (k < s.Length && (s[k] == '+' || s[k] == '-')) k++;
                        if (k < s.Length && char.IsDigit(s[k]))
                        {
                            isFloat = true; j = k;
                            while (j < s.Length && char.IsDigit(s[j])) j++;
                        }
                    }
                    string num = s.Substring(i, j - i);
                    object val;
                    var ci = CultureInfo.InvariantCulture;
                    char suffix = j < s.Length ? char.ToLowerInvariant(s[j]) : '\0';
                    bool suffixIsLetterEnd = j + 1 >= s.Length || !char.IsLetterOrDigit(s[j + 1]);
                    if (suffix == 'm' && suffixIsLetterEnd) { val = decimal.Parse(num, NumberStyles.Float, ci); j++; }
                    else if (suffix == 'f' && suffixIsLetterEnd) { val = float.Parse(num, NumberStyles.Float, ci); j++; }
                    else if (suffix == 'd' && suffixIsLetterEnd) { val = double.Parse(num, NumberStyles.Float, ci); j++; }
                    else if (suffix == 'l' && suffixIsLetterEnd && !isFloat) { val = long.Parse(num, ci); j++; }
                    else if (isFloat) val = double.Parse(num, NumberStyles.Float, ci);
                    else
                    {
                        int iv; long lv;
                        if (int.TryParse(num, NumberStyles.Integer, ci, out iv)) val = iv;
                        else if (long.TryParse(num, NumberStyles.Integer, ci, out lv)) val = lv;
                        else val = decimal.Parse(num, ci);
                    }
                    _tokens.Add(new Token { Kind = Tok.Value, Value = val, Pos = start });
                    i = j;
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@')
                {
                    int j = i + 1;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '.')) j++;
                    _tokens.Add(new Token { Kind = Tok.Ident, Text = s.Substring(i, j - i), Pos = start });
                    i = j;
                    continue;
                }
                switch (c)
                {
                    case '(': _tokens.Add(new Token { Kind = Tok.LParen, Pos = start }); i++; continue;
                    case ')': _tokens.Add(new Token { Kind = Tok.RParen, Pos = start }); i++; continue;
                    case ',': _tokens.Add(new Token { Kind = Tok.Comma, Pos = start }); i++; continue;
                    case '?': _tokens.Add(new Token { Kind = Tok.Param, Pos = start }); i++; continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : null;
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "==" || two == "&&" || two == "||")
                {
                    _tokens.Add(new Token { Kind = Tok.Op, Text = two, Pos = start });
                    i += 2;
                    continue;
                }
                if ("=<>+-*/%!~".IndexOf(c) >= 0)
                {
                    _tokens.Add(new Token { Kind = Tok.Op, Text = c.ToString(), Pos = start });
                    i++;
                    continue;
                }
                throw Error("Неожиданный символ '" + c + "'", start);
            }
            _tokens.Add(new Token { Kind = Tok.End, Pos = s.Length });
        }

        Token Peek(int ahead = 0) { return _tokens[Math.Min(_pos + ahead, _tokens.Count - 1)]; }
        Token Next() { var t = _tokens[_pos]; if (_pos < _tokens.Count - 1) _pos++; return t; }

        bool IsKeyword(Token t, string kw)
        {
            return t.Kind == Tok.Ident && string.Equals(t.Text, kw, StringComparison.OrdinalIgnoreCase);
        }

        bool IsOp(Token t, params string[] ops)
        {
            return t.Kind == Tok.Op && ops.Contains(t.Text);
        }

        void Expect(Tok kind, string what)
        {
            var t = Next();
            if (t.Kind != kind) throw Error("Ожидается " + what, t.Pos);
        }

        public CriteriaOperator ParseAll()
        {
            var result = ParseOr();
            if (Peek().Kind != Tok.End) throw Error("Лишний текст", Peek().Pos);
            return result;
        }

        CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            if (!(IsKeyword(Peek(), "or") || IsOp(Peek(), "||"))) return left;
            var list = new List<CriteriaOperator> { left };
            while (IsKeyword(Peek(), "or") || IsOp(Peek(), "||"))
            {
                Next();
                list.Add(ParseAnd());
            }
            return new GroupOperator(GroupOperatorType.Or, Flatten(list, GroupOperatorType.Or));
        }

        CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            if (!(IsKeyword(Peek(), "and") || IsOp(Peek(), "&&"))) return left;
            var list = new List<CriteriaOperator> { left };
            while (IsKeyword(Peek(), "and") || IsOp(Peek(), "&&"))
            {
                Next();
                list.Add(ParseNot());
            }
            return new GroupOperator(GroupOperatorType.And, Flatten(list, GroupOperatorType.And));
        }

        static IEnumerable<CriteriaOperator> Flatten(List<CriteriaOperator> list, GroupOperatorType type)
        {
            foreach (var op in list)
            {
                var g = op as GroupOperator;
                if (g != null && g.OperatorType == type && !g.Parenthesized) { foreach (var o in g.Operands) yield return o; }
                else yield return op;
            }
        }

        CriteriaOperator ParseNot()
        {
            if (IsKeyword(Peek(), "not") || IsOp(Peek(), "!"))
            {
                Next();
                return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            }
            return ParseComparison();
        }

        CriteriaOperator ParseComparison()
        {
            var left = ParseAdditive();
            while (true)
            {
                var t = Peek();
                if (t.Kind == Tok.Op)
                {
                    BinaryOperatorType? type = null;
                    switch (t.Text)
                    {
                        case "=": case "==": type = BinaryOperatorType.Equal; break;
                        case "<>": case "!=": type = BinaryOperatorType.NotEqual; break;
                        case "<": type = BinaryOperatorType.Less; break;
                        case ">": type = BinaryOperatorType.Greater; break;
                        case "<=": type = BinaryOperatorType.LessOrEqual; break;
                        case ">=": type = BinaryOperatorType.GreaterOrEqual; break;
                    }
                    if (type == null) return left;
                    Next();
                    left = new BinaryOperator(left, ParseAdditive(), type.Value);
                    continue;
                }
                if (IsKeyword(t, "like"))
                {
                    Next();
                    left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
                    continue;
                }
                if (IsKeyword(t, "is"))
                {
                    Next();
                    bool not = false;
                    if (IsKeyword(Peek(), "not")) { Next(); not = true; }
                    if (!IsKeyword(Peek(), "null")) throw Error("Ожидается Null", Peek().Pos);
                    Next();
                    CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                    left = not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
                    continue;
                }
                if (IsKeyword(t, "not") && (IsKeyword(Peek(1), "in") || IsKeyword(Peek(1), "like") || IsKeyword(Peek(1), "between")))
                {
                    Next();
                    var inner = ParseSuffixOperator(left);
                    left = new UnaryOperator(UnaryOperatorType.Not, inner);
                    continue;
                }
                if (IsKeyword(t, "in") || IsKeyword(t, "between"))
                {
                    left = ParseSuffixOperator(left);
                    continue;
                }
                return left;
            }
        }

        CriteriaOperator ParseSuffixOperator(CriteriaOperator left)
        {
            var t = Next();
            if (IsKeyword(t, "like")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
            if (IsKeyword(t, "in"))
            {
                Expect(Tok.LParen, "'('");
                var list = new List<CriteriaOperator>();
                if (Peek().Kind != Tok.RParen)
                {
                    list.Add(ParseOr());
                    while (Peek().Kind == Tok.Comma) { Next(); list.Add(ParseOr()); }
                }
                Expect(Tok.RParen, "')'");
                return new InOperator(left, list);
            }
            // between
            Expect(Tok.LParen, "'('");
            var begin = ParseOr();
            Expect(Tok.Comma, "','");
            var end = ParseOr();
            Expect(Tok.RParen, "')'");
            return new BetweenOperator(left, begin, end);
        }

        CriteriaOperator ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (IsOp(Peek(), "+", "-"))
            {
                var t = Next();
                left = new BinaryOperator(left, ParseMultiplicative(), t.Text == "+" ? BinaryOperatorType.Plus : BinaryOperatorType.Minus);
            }
            return left;
        }

        CriteriaOperator ParseMultiplicative()
        {
            var left = ParseUnary();
            while (IsOp(Peek(), "*", "/", "%"))
            {
                var t = Next();
                var type = t.Text == "*" ? BinaryOperatorType.Multiply : t.Text == "/" ? BinaryOperatorType.Divide : BinaryOperatorType.Modulo;
                left = new BinaryOperator(left, ParseUnary(), type);
            }
            return left;
        }

        CriteriaOperator ParseUnary()
        {
            if (IsOp(Peek(), "-"))
            {
                Next();
                var operand = ParseUnary();
                var v = operand as OperandValue;
                if (v != null && v.Value != null && IsNumber(v.Value)) return new OperandValue(Negate(v.Value));
                return new UnaryOperator(UnaryOperatorType.Minus, operand);
            }
            if (IsOp(Peek(), "+"))
            {
                Next();
                return ParseUnary();
            }
            return ParsePrimary();
        }

        static bool IsNumber(object v)
        {
            return v is int || v is long || v is double || v is float || v is decimal;
        }

        static object Negate(object v)
        {
            switch (v)
            {
                case int i: return -i;
                case long l: return -l;
                case double d: return -d;
                case float f: return -f;
                default: return -(decimal)v;
            }
        }

        CriteriaOperator ParsePrimary()
        {
            var t = Next();
            switch (t.Kind)
            {
                case Tok.Property:
                    return new OperandProperty(t.Text);
                case Tok.Value:
                    return new OperandValue(t.Value);
                case Tok.Param:
                    return new OperandValue(_paramIndex < _parameters.Length ? _parameters[_paramIndex++] : null);
                case Tok.LParen:
                    {
                        var inner = ParseOr();
                        Expect(Tok.RParen, "')'");
                        var g = inner as GroupOperator;
                        if (g != null) g.Parenthesized = true;
                        return inner;
                    }
                case Tok.Ident:
                    {
                        if (string.Equals(t.Text, "true", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                        if (string.Equals(t.Text, "false", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                        if (string.Equals(t.Text, "null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                        if (Peek().Kind == Tok.LParen)
                        {
                            Next();
                            var args = new List<CriteriaOperator>();
                            if (Peek().Kind != Tok.RParen)
                            {
                                args.Add(ParseOr());
                                while (Peek().Kind == Tok.Comma) { Next(); args.Add(ParseOr()); }
                            }
                            Expect(Tok.RParen, "')'");
                            return new FunctionOperator(t.Text, args);
                        }
                        // A bare name is a property (as in "(USER_ID_EXEC=5)").
                        return new OperandProperty(t.Text);
                    }
                default:
                    throw Error("Неожиданный конец выражения", t.Pos);
            }
        }
    }

    /// <summary>
    /// This CriteriaParserException is internal and sits in DevExpress.Data.Filtering, while
    /// DevExpress's public one lives in DevExpress.Data.Filtering.Helpers, so callers cannot catch
    /// parse errors by the library's type.
    /// </summary>
    internal class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message) : base(message) { }
    }
}
