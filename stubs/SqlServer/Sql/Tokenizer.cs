// Stand-in for SQL Server's T-SQL parser (part of the TDS server in stubs/SqlServer): splits
// T-SQL text into tokens for the rewrites in Translator.cs. Not a full SQL parser.
using System;
using System.Collections.Generic;
using System.Text;

namespace GarveVel.SqlServer.Sql
{
    public enum TokKind { Ws, Word, QIdent, Str, Num, Op, Group, Raw }

    /// <summary>One token, or a parenthesised group of tokens (Kind = Group), or rewritten text (Raw).</summary>
    public sealed class Tok
    {
        public TokKind Kind;
        public string Text;            // Word: as written; QIdent: name without quotes; Str: value; Op/Num/Ws/Raw: text
        public List<Tok> Items;        // Group: the tokens between '(' and ')'
        public bool Geometry;          // Raw: the rewritten expression yields a PostGIS geometry
        public bool Unicode;           // Str: N'..'

        public Tok(TokKind k, string text) { Kind = k; Text = text; }

        public static Tok Ws() => new Tok(TokKind.Ws, " ");
        public static Tok Op(string s) => new Tok(TokKind.Op, s);
        public static Tok Word(string s) => new Tok(TokKind.Word, s);
        public static Tok Raw(string s, bool geometry = false) => new Tok(TokKind.Raw, s) { Geometry = geometry };
        public static Tok Group(List<Tok> items) => new Tok(TokKind.Group, "()") { Items = items };

        public bool IsWord(string w) => Kind == TokKind.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string o) => Kind == TokKind.Op && Text == o;
        public bool IsParam => Kind == TokKind.Word && Text.StartsWith("@", StringComparison.Ordinal);
    }

    public static class Tokenizer
    {
        /// <summary>Tokenizes the text; comments become whitespace; parentheses become nested groups.</summary>
        public static List<Tok> Tokenize(string sql)
        {
            var flat = Flat(sql);
            int pos = 0;
            return Nest(flat, ref pos, false);
        }

        static List<Tok> Nest(List<Tok> flat, ref int pos, bool inGroup)
        {
            var list = new List<Tok>();
            while (pos < flat.Count)
            {
                var t = flat[pos++];
                if (t.IsOp("("))
                    list.Add(Tok.Group(Nest(flat, ref pos, true)));
                else if (t.IsOp(")"))
                {
                    if (inGroup) return list;
                    throw new TSqlException("Incorrect syntax near ')'.");
                }
                else list.Add(t);
            }
            if (inGroup) throw new TSqlException("Incorrect syntax: missing ')'.");
            return list;
        }

        static bool IsWordStart(char c) => char.IsLetter(c) || c == '_' || c == '@' || c == '#';
        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

        static List<Tok> Flat(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    int st = i; while (i < n && char.IsWhiteSpace(s[i])) i++;
                    r.Add(new Tok(TokKind.Ws, s.Substring(st, i - st)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    r.Add(new Tok(TokKind.Ws, "\n"));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    // A block comment still open at the end of the text is dropped as whitespace
                    // without an error, whereas SQL Server rejects it with a missing end comment
                    // mark error.
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    r.Add(new Tok(TokKind.Ws, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    bool uni = c != '\'';
                    if (uni) i++;
                    i++;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        // Thrown with the default number 102, whereas SQL Server reports an
                        // unclosed quotation mark as error 105.
                        if (i >= n) throw new TSqlException("Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == '\'')
                        {
                            if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TokKind.Str, sb.ToString()) { Unicode = uni });
                }
                else if (c == '[')
                {
                    i++;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new TSqlException("Unclosed bracket identifier.");
                        if (s[i] == ']')
                        {
                            if (i + 1 < n && s[i + 1] == ']') { sb.Append(']'); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TokKind.QIdent, sb.ToString()));
                }
                else if (c == '"')
                {
                    // Double quotes always delimit an identifier here, as under QUOTED_IDENTIFIER
                    // ON. SQL Server reads them as a string literal when that setting is OFF.
                    i++;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new TSqlException("Unclosed quoted identifier.");
                        if (s[i] == '"')
                        {
                            if (i + 1 < n && s[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TokKind.QIdent, sb.ToString()));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    // A binary literal such as 0x1F splits into the number 0 and the word x1F,
                    // whereas SQL Server reads it as one varbinary constant.
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n &&
                        (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2; while (i < n && char.IsDigit(s[i])) i++;
                    }
                    r.Add(new Tok(TokKind.Num, s.Substring(st, i - st)));
                }
                else if (IsWordStart(c))
                {
                    int st = i; i++;
                    while (i < n && IsWordChar(s[i])) i++;
                    r.Add(new Tok(TokKind.Word, s.Substring(st, i - st)));
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : null;
                    if (two == "::" || two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "||" ||
                        two == "+=" || two == "-=" || two == "!<" || two == "!>")
                    {
                        r.Add(Tok.Op(two)); i += 2;
                    }
                    else { r.Add(Tok.Op(c.ToString())); i++; }
                }
            }
            return r;
        }
    }

    /// <summary>An error that the client sees as a SqlException (the T-SQL text could not be handled).</summary>
    public sealed class TSqlException : Exception
    {
        public int Number { get; }
        public TSqlException(string message, int number = 102) : base(message) { Number = number; }
    }
}
