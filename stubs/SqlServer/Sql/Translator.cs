// Stand-in for SQL Server's T-SQL dialect (part of the TDS server in stubs/SqlServer): turns the
// T-SQL that the program sends into PostgreSQL statements for the database in db/. It is a
// tokenizer plus rewrites, not a full SQL parser; what db/ answers natively (isnull, getdate, len,
// charindex, `+` on text, bit = 1, scope_identity, ...) is left in the text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace GarveVel.SqlServer.Sql
{
    public abstract class Stmt { }

    /// <summary>A statement for PostgreSQL (already translated).</summary>
    public sealed class PgStmt : Stmt
    {
        public string Sql;
        public byte CurCmd;               // TDS DONE CurCmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
        public Dictionary<string, string> Names; // lower-case name -> spelling in the query text
    }

    public sealed class IfStmt : Stmt { public string Cond; public Stmt Then, Else; }
    public sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public sealed class NopStmt : Stmt { }

    public sealed class ProcArg { public string Name; public string Literal; }
    public sealed class ProcCallStmt : Stmt
    {
        public string Schema, Name;
        public List<ProcArg> Args = new List<ProcArg>();
    }

    public sealed class Translator
    {
        static readonly HashSet<string> Catalogs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "DRARARO_TOPO_PLANS", "KGA_TOPO_PLANS", "DRARARO_TOPO_FILES", "KGA_TOPO_FILES", "FORMULAR", "master", "tempdb" };

        static readonly HashSet<string> PgReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "all","analyse","analyze","and","any","array","as","asc","asymmetric","both","case","cast","check","collate",
            "column","constraint","create","current_catalog","current_date","current_role","current_time",
            "current_timestamp","current_user","default","deferrable","desc","distinct","do","else","end","except",
            "false","fetch","for","foreign","from","grant","group","having","in","initially","intersect","into",
            "lateral","leading","limit","localtime","localtimestamp","not","null","offset","on","only","or","order",
            "placing","primary","references","returning","select","session_user","some","symmetric","table","then",
            "to","trailing","true","union","unique","user","using","variadic","when","where","window","with",
            "authorization","binary","collation","concurrently","cross","current_schema","freeze","full","ilike",
            "inner","is","isnull","join","left","like","natural","notnull","outer","overlaps","right","similar",
            "tablesample","verbose"
        };

        static readonly HashSet<string> StmtStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select","insert","update","delete","if","else","begin","end"
        };

        // Words that end an expression, so a following word is not an alias of it.
        static readonly HashSet<string> ExprEndWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "end", "null", "true", "false", "current_timestamp", "distinct", "all", "as" };

        readonly Dictionary<string, SqlValue> _params;
        Dictionary<string, string> _names;

        public Translator(Dictionary<string, SqlValue> parameters)
        {
            _params = parameters;
        }

        // ------------------------------------------------------------------ batch → statements

        public List<Stmt> TranslateBatch(string sql)
        {
            var toks = Tokenizer.Tokenize(sql);
            _names = CollectNames(toks);
            int pos = 0;
            var raw = ParseList(toks, ref pos, false);
            return raw;
        }

        List<Stmt> ParseList(List<Tok> t, ref int pos, bool untilEnd)
        {
            var list = new List<Stmt>();
            bool first = true;
            while (true)
            {
                SkipWsSemi(t, ref pos);
                if (pos >= t.Count) break;
                if (untilEnd && t[pos].IsWord("end")) break;
                list.Add(ParseStmt(t, ref pos, first && !untilEnd));
                first = false;
            }
            return list;
        }

        static void SkipWsSemi(List<Tok> t, ref int pos)
        {
            while (pos < t.Count && (t[pos].Kind == TokKind.Ws || t[pos].IsOp(";"))) pos++;
        }

        static int NextSig(List<Tok> t, int i)
        {
            while (i < t.Count && t[i].Kind == TokKind.Ws) i++;
            return i;
        }

        Stmt ParseStmt(List<Tok> t, ref int pos, bool firstInBatch)
        {
            var tok = t[pos];
            if (tok.IsWord("if"))
            {
                pos++;
                var cond = new List<Tok>();
                while (pos < t.Count)
                {
                    var c = t[pos];
                    if (c.Kind == TokKind.Word && StmtStart.Contains(c.Text)) break;
                    cond.Add(c); pos++;
                }
                var st = new IfStmt { Cond = RewriteExpr(cond) };
                SkipWsSemi(t, ref pos);
                if (pos >= t.Count) throw new TSqlException("Incorrect syntax near the keyword 'IF'.", 156);
                st.Then = ParseStmt(t, ref pos, false);
                int save = pos;
                SkipWsSemi(t, ref pos);
                if (pos < t.Count && t[pos].IsWord("else"))
                {
                    pos++;
                    SkipWsSemi(t, ref pos);
                    st.Else = ParseStmt(t, ref pos, false);
                }
                else pos = save;
                return st;
            }
            // Every BEGIN opens a block that must close with END, so BEGIN TRAN, BEGIN TRANSACTION
            // and BEGIN TRY are read as blocks here. SQL Server treats them as transaction and
            // error-handling statements.
            if (tok.IsWord("begin"))
            {
                pos++;
                var block = new BlockStmt();
                block.Body = ParseList(t, ref pos, true);
                if (pos >= t.Count) throw new TSqlException("Incorrect syntax: BEGIN without END.", 102);
                pos++; // END
                return block;
            }
            // a simple statement
            var toks = new List<Tok>();
            var firstWord = tok;
            int caseDepth = 0;
            bool insertHasSource = false;
            Tok prevSig = null;
            while (pos < t.Count)
            {
                var c = t[pos];
                if (c.IsOp(";")) { pos++; break; }
                if (c.Kind == TokKind.Word && toks.Count > 0)
                {
                    string w = c.Text.ToLowerInvariant();
                    if (w == "case") caseDepth++;
                    else if (w == "end")
                    {
                        if (caseDepth > 0) caseDepth--;
                        else break;
                    }
                    else if (w == "else" && caseDepth == 0) break;
                    else if (w == "values" && firstWord.IsWord("insert")) insertHasSource = true;
                    else if (StmtStart.Contains(w) && caseDepth == 0 && IsBoundary(firstWord, prevSig, c, ref insertHasSource)) break;
                }
                toks.Add(c);
                if (c.Kind != TokKind.Ws) prevSig = c;
                pos++;
            }
            return TranslateSimple(toks, firstInBatch);
        }

        static bool IsBoundary(Tok first, Tok prevSig, Tok c, ref bool insertHasSource)
        {
            string w = c.Text.ToLowerInvariant();
            switch (w)
            {
                case "select":
                    if (prevSig != null && (prevSig.IsWord("union") || prevSig.IsWord("all") || prevSig.IsWord("except") || prevSig.IsWord("intersect")))
                        return false;
                    if (first.IsWord("insert") && !insertHasSource) { insertHasSource = true; return false; }
                    return true;
                default:
                    return true;
            }
        }

        Stmt TranslateSimple(List<Tok> toks, bool firstInBatch)
        {
            int i = NextSig(toks, 0);
            if (i >= toks.Count) return new NopStmt();
            var w = toks[i];
            string kw = w.Kind == TokKind.Word ? w.Text.ToLowerInvariant() : "";
            var sig = toks.Where(x => x.Kind != TokKind.Ws).ToList();

            if (firstInBatch && (w.Kind == TokKind.Word || w.Kind == TokKind.QIdent) && !w.IsParam && !StmtStart.Contains(w.Text))
                return ParseProcCall(sig);

            var list = Rewrite(toks, true);
            if (kw == "insert") FixInsertInto(list);
            if (kw == "delete") FixDeleteFrom(list);
            string sql = Render(list).Trim();
            byte cmd = kw switch { "select" => 0xC1, "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0xFD };
            return new PgStmt { Sql = sql, CurCmd = cmd, Names = _names };
        }

        // ------------------------------------------------------------------ procedure calls

        ProcCallStmt ParseProcCall(List<Tok> sig)
        {
            int i = 0;
            var parts = new List<string>();
            while (i < sig.Count)
            {
                var t = sig[i];
                if (t.Kind == TokKind.Word || t.Kind == TokKind.QIdent) { parts.Add(t.Text); i++; }
                else if (t.IsOp(".")) { i++; continue; }
                else break;
                if (i < sig.Count && sig[i].IsOp(".")) continue;
                break;
            }
            if (parts.Count == 0) throw new TSqlException("Incorrect syntax near 'EXEC'.", 102);
            while (parts.Count > 2) parts.RemoveAt(0);
            var call = new ProcCallStmt
            {
                Schema = parts.Count == 2 ? parts[0].ToLowerInvariant() : null,
                Name = parts[parts.Count - 1].ToLowerInvariant()
            };
            // arguments separated by commas
            var cur = new List<Tok>();
            for (; i <= sig.Count; i++)
            {
                if (i == sig.Count || sig[i].IsOp(","))
                {
                    if (cur.Count > 0) call.Args.Add(MakeArg(cur));
                    cur = new List<Tok>();
                    continue;
                }
                cur.Add(sig[i]);
            }
            return call;
        }

        ProcArg MakeArg(List<Tok> a)
        {
            var spaced = new List<Tok>();
            foreach (var t in a) { if (spaced.Count > 0) spaced.Add(Tok.Ws()); spaced.Add(t); }
            return new ProcArg { Literal = Render(Rewrite(spaced, false)) };
        }

        // ------------------------------------------------------------------ expression / statement rewrites

        string RewriteExpr(List<Tok> toks) => Render(Rewrite(toks, false)).Trim();

        /// <summary>Rewrites one level of tokens (and, first, every nested group).</summary>
        List<Tok> Rewrite(List<Tok> input, bool statementLevel)
        {
            var t = new List<Tok>(input);
            StripCatalogs(t);
            for (int i = 0; i < t.Count; i++)
                if (t[i].Kind == TokKind.Group)
                {
                    var g = t[i].Items;
                    int f = NextSig(g, 0);
                    bool isSelect = f < g.Count && g[f].IsWord("select");
                    t[i] = Tok.Group(Rewrite(g, false));
                    if (isSelect) t[i] = Tok.Group(RewriteSelectLevel(t[i].Items, false));
                }
            RewriteSpecialForms(t);
            RewriteLikePatterns(t);
            RewriteFunctions(t);
            RewriteMethods(t);
            if (statementLevel) t = RewriteSelectLevel(t, true);
            return t;
        }

        void StripCatalogs(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                // A listed database name before a dot is dropped, so KGA_TOPO_PLANS.dbo.t and
                // DRARARO_TOPO_PLANS.dbo.t reach the same table in the one PostgreSQL database.
                // SQL Server resolves each three-part name in the database that it names.
                if ((x.Kind == TokKind.Word || x.Kind == TokKind.QIdent) && Catalogs.Contains(x.Text)
                    && i + 1 < t.Count && t[i + 1].IsOp(".") && (i == 0 || !t[i - 1].IsOp(".")))
                {
                    t.RemoveAt(i); t.RemoveAt(i);
                    i--;
                }
            }
        }

        // NEXT VALUE FOR seq, geometry::STGeomFromText(...) / geometry::Point(...)
        void RewriteSpecialForms(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.IsWord("next"))
                {
                    int a = NextSig(t, i + 1), b = a < t.Count ? NextSig(t, a + 1) : t.Count;
                    if (a < t.Count && t[a].IsWord("value") && b < t.Count && t[b].IsWord("for"))
                    {
                        int c = NextSig(t, b + 1);
                        var (name, end) = ReadChain(t, c);
                        t.RemoveRange(i, end - i);
                        t.Insert(i, Tok.Raw("nextval(" + SqlValue.Quote(name) + ")"));
                    }
                }
                else if (x.IsWord("geometry") && i + 2 < t.Count && t[i + 1].IsOp("::"))
                {
                    int m = NextSig(t, i + 2);
                    int g = m < t.Count ? NextSig(t, m + 1) : t.Count;
                    if (m < t.Count && t[m].Kind == TokKind.Word && g < t.Count && t[g].Kind == TokKind.Group)
                    {
                        var args = SplitArgs(t[g].Items).Select(a => Render(a).Trim()).ToList();
                        string meth = t[m].Text.ToLowerInvariant();
                        // When STGeomFromText or Point has no SRID argument, it gets SRID 0 here,
                        // whereas SQL Server requires the SRID for both methods.
                        string srid = args.Count > 1 ? args[1] : "0";
                        string r = meth switch
                        {
                            "stgeomfromtext" => "ST_GeomFromText(" + args[0] + ", " + srid + ")",
                            "point" => "ST_SetSRID(ST_MakePoint(" + args[0] + ", " + args[1] + "), " + (args.Count > 2 ? args[2] : "0") + ")",
                            _ => throw new TSqlException("geometry::" + t[m].Text + " is not supported by the SQL Server stand-in.", 137)
                        };
                        t.RemoveRange(i, g - i + 1);
                        t.Insert(i, Tok.Raw(r, true));
                    }
                }
            }
        }

        /// <summary>T-SQL LIKE patterns: [x] escapes a single character, '\' is an ordinary character;
        /// PostgreSQL escapes with '\'.</summary>
        static void RewriteLikePatterns(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].IsWord("like")) continue;
                int j = NextSig(t, i + 1);
                if (j >= t.Count || t[j].Kind != TokKind.Str) continue;
                string p = t[j].Text;
                if (p.IndexOf('[') < 0 && p.IndexOf('\\') < 0) continue;
                var sb = new StringBuilder();
                for (int k = 0; k < p.Length; k++)
                {
                    // Only a bracket around exactly one character becomes an escape. Sets and
                    // ranges such as [abc] or [a-z] stay as written, and PostgreSQL LIKE matches
                    // them as literal characters, whereas SQL Server treats them as a character
                    // class.
                    char c = p[k];
                    if (c == '\\') sb.Append("\\\\");
                    else if (c == '[' && k + 2 < p.Length && p[k + 2] == ']') { sb.Append('\\').Append(p[k + 1]); k += 2; }
                    else sb.Append(c);
                }
                t[j] = new Tok(TokKind.Str, sb.ToString());
            }
        }

        static (string name, int end) ReadChain(List<Tok> t, int i)
        {
            var sb = new StringBuilder();
            while (i < t.Count && (t[i].Kind == TokKind.Word || t[i].Kind == TokKind.QIdent))
            {
                sb.Append(t[i].Text.ToLowerInvariant());
                i++;
                if (i < t.Count && t[i].IsOp(".")) { sb.Append('.'); i++; } else break;
            }
            return (sb.ToString(), i);
        }

        static List<List<Tok>> SplitArgs(List<Tok> items)
        {
            var r = new List<List<Tok>>();
            var cur = new List<Tok>();
            foreach (var x in items)
            {
                if (x.IsOp(",")) { r.Add(cur); cur = new List<Tok>(); }
                else cur.Add(x);
            }
            if (cur.Any(x => x.Kind != TokKind.Ws) || r.Count > 0) r.Add(cur);
            return r;
        }

        static readonly Dictionary<string, string> DateUnits = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["year"] = "year", ["yyyy"] = "year", ["mm"] = "month", ["dd"] = "day",
        };

        void RewriteFunctions(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.Kind != TokKind.Word || x.IsParam) continue;
                int g = NextSig(t, i + 1);
                if (g >= t.Count || t[g].Kind != TokKind.Group) continue;
                int p = PrevSig(t, i);
                if (p >= 0 && (t[p].IsOp(".") || t[p].IsWord("as"))) continue; // method call / type name
                string name = x.Text.ToLowerInvariant();
                var items = t[g].Items;
                string r = null; bool geom = false;
                switch (name)
                {
                    case "cast":
                        {
                            int asIdx = -1;
                            for (int k = 0; k < items.Count; k++) if (items[k].IsWord("as")) asIdx = k;
                            if (asIdx < 0) break;
                            var operand = items.Take(asIdx).ToList();
                            string type = MapType(items.Skip(asIdx + 1).ToList());
                            r = CastText(operand, type);
                            break;
                        }
                    case "convert":
                        {
                            var args = SplitArgs(items);
                            if (args.Count < 2) break;
                            string type = MapType(args[0]);
                            string style = args.Count > 2 ? Render(args[2]).Trim() : null;
                            r = ConvertText(args[1], type, style);
                            break;
                        }
                    case "datepart":
                        {
                            var args = SplitArgs(items);
                            if (args.Count < 2) break;
                            var u = args[0].Where(k => k.Kind != TokKind.Ws).ToList();
                            if (u.Count == 1 && (u[0].Kind == TokKind.Word || u[0].Kind == TokKind.Str) && DateUnits.TryGetValue(u[0].Text, out var unit))
                                r = "datepart('" + unit + "', " + string.Join(", ", args.Skip(1).Select(a => Render(a).Trim())) + ")";
                            break;
                        }
                    case "coalesce":
                    case "isnull":
                        {
                            // COALESCE(bit_column, 0): PostgreSQL's COALESCE cannot mix boolean and integer,
                            // db/'s isnull(boolean, integer) can. Any other ISNULL becomes COALESCE, which
                            // also takes untyped literals (ISNULL(@p, '')).
                            var args = SplitArgs(items);
                            if (args.Count != 2) break;
                            var first = args[0].Where(k => k.Kind != TokKind.Ws).ToList();
                            var last = args[1].Where(k => k.Kind != TokKind.Ws).ToList();
                            bool column = first.Count % 2 == 1 && first.Count > 0;
                            for (int k = 0; k < first.Count && column; k++)
                                column = k % 2 == 1 ? first[k].IsOp(".") : ((first[k].Kind == TokKind.Word && !first[k].IsParam && !first[k].IsWord("null")) || first[k].Kind == TokKind.QIdent);
                            bool bitDefault = column && last.Count == 1 && last[0].Kind == TokKind.Num && (last[0].Text == "0" || last[0].Text == "1");
                            if (bitDefault) r = "isnull(" + Render(args[0]).Trim() + ", " + last[0].Text + ")";
                            else if (name == "isnull") r = "coalesce(" + Render(items) + ")";
                            break;
                        }
                    case "count":
                        {
                            // T-SQL COUNT is int (PostgreSQL: bigint); a window call keeps its OVER (...)
                            int o = NextSig(t, g + 1);
                            int og = o < t.Count && t[o].IsWord("over") ? NextSig(t, o + 1) : -1;
                            if (og > 0 && og < t.Count && t[og].Kind == TokKind.Group)
                            {
                                string cr = "CAST(count(" + Render(items) + ") OVER (" + Render(t[og].Items) + ") AS integer)";
                                t.RemoveRange(i, og - i + 1);
                                t.Insert(i, Tok.Raw(cr));
                                continue;
                            }
                            r = "CAST(count(" + Render(items) + ") AS integer)";
                            break;
                        }
                }
                if (r != null)
                {
                    t.RemoveRange(i, g - i + 1);
                    t.Insert(i, Tok.Raw(r, geom));
                }
            }
        }

        static int PrevSig(List<Tok> t, int i)
        {
            i--;
            while (i >= 0 && t[i].Kind == TokKind.Ws) i--;
            return i;
        }

        string CastText(List<Tok> operand, string type)
        {
            var sig = operand.Where(k => k.Kind != TokKind.Ws).ToList();
            string op = Render(operand).Trim();
            bool toText = type.StartsWith("varchar") || type == "text";
            if (toText && sig.Count == 1 && sig[0].Kind == TokKind.Raw && sig[0].Geometry)
                return "ST_AsText(" + op + ")";
            return "CAST(" + op + " AS " + type + ")";
        }

        string ConvertText(List<Tok> expr, string type, string style)
        {
            // Style 104 into a character type is the only style honoured. Any other style is
            // dropped and the value is cast plainly, whereas SQL Server formats by each style code
            // (103 gives dd/mm/yyyy, for example).
            if (style == "104" && (type.StartsWith("varchar") || type == "text"))
            {
                // a date in style 104 (dd.MM.yyyy)
                string r = "to_char((" + Render(expr).Trim() + ")::timestamp, 'DD.MM.YYYY')";
                return type == "text" ? r : "CAST(" + r + " AS " + type + ")";
            }
            return CastText(expr, type);
        }

        /// <summary>Maps a T-SQL type (tokens such as varchar (200) or decimal) to a PostgreSQL type.</summary>
        public static string MapType(List<Tok> typeToks)
        {
            var sig = typeToks.Where(k => k.Kind != TokKind.Ws).ToList();
            if (sig.Count == 0) return "text";
            string name = sig[0].Text.ToLowerInvariant();
            string args = null;
            if (sig.Count > 1 && sig[1].Kind == TokKind.Group)
                args = string.Concat(sig[1].Items.Where(k => k.Kind != TokKind.Ws).Select(k => k.Text)).ToLowerInvariant();
            return MapType(name, args);
        }

        public static string MapType(string name, string args)
        {
            switch (name)
            {
                case "varchar": case "nvarchar":
                    // A varchar or nvarchar without a length becomes unbounded text. In CAST and
                    // CONVERT, SQL Server gives such a type 30 characters and cuts longer values.
                    if (args == null || args == "max") return "text";
                    return "varchar(" + args + ")";
                case "int": return "integer";
                case "bit": return "boolean";
                case "float": return "double precision";
                case "decimal": return "numeric(" + (args ?? "18,0") + ")";
                case "money": return "numeric(19,4)";
                case "datetime": return "timestamp";
                default: return name + (args != null ? "(" + args + ")" : "");
            }
        }

        static readonly HashSet<string> GeomProps = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "stx", "sty" };
        static readonly HashSet<string> GeomMethods = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "stx","sty","stisvalid","stpointn","stintersects"
        };

        // X.value('p','t'), X.query('p'), X.STxxx(...), X.STX
        void RewriteMethods(List<Tok> t)
        {
            for (int i = 1; i < t.Count; i++)
            {
                if (!t[i].IsOp(".") || i + 1 >= t.Count || t[i + 1].Kind != TokKind.Word) continue;
                string meth = t[i + 1].Text;
                string ml = meth.ToLowerInvariant();
                bool xml = ml == "value" || ml == "query";
                bool geo = GeomMethods.Contains(ml);
                if (!xml && !geo) continue;
                int g = i + 2 < t.Count && t[i + 2].Kind == TokKind.Group ? i + 2 : -1;
                if (g < 0 && !GeomProps.Contains(ml)) continue;
                // receiver
                int rs = ReceiverStart(t, i - 1);
                if (rs < 0) continue;
                string recv = Render(t.GetRange(rs, i - rs)).Trim();
                var args = g > 0 ? SplitArgs(t[g].Items).Select(a => Render(a).Trim()).ToList() : new List<string>();
                string r; bool geom = false;
                if (ml == "value")
                {
                    string type = args.Count > 1 ? MapTypeString(UnquoteSql(args[1])) : "text";
                    r = "CAST(xml_value(" + recv + ", " + args[0] + ") AS " + type + ")";
                }
                else if (ml == "query") r = "xml_query(" + recv + ", " + args[0] + ")";
                else
                {
                    geom = ml == "stpointn";
                    switch (ml)
                    {
                        case "stx": r = "ST_X(" + recv + ")"; break;
                        case "sty": r = "ST_Y(" + recv + ")"; break;
                        case "stpointn":
                            // For a polygon only the exterior ring is numbered, so an index past
                            // its points gives NULL here, whereas SQL Server goes on counting
                            // through the interior rings.
                            r = "ST_PointN(CASE WHEN ST_GeometryType(" + recv + ") = 'ST_Polygon' THEN ST_ExteriorRing(" + recv + ") ELSE " + recv + " END, " + args[0] + ")";
                            break;
                        default:
                            r = "ST_" + meth.Substring(2) + "(" + recv + (args.Count > 0 ? ", " + string.Join(", ", args) : "") + ")";
                            break;
                    }
                }
                int end = g > 0 ? g : i + 1;
                t.RemoveRange(rs, end - rs + 1);
                t.Insert(rs, Tok.Raw(r, geom));
                i = rs;
            }
        }

        static string UnquoteSql(string s)
        {
            s = s.Trim();
            if (s.StartsWith("'") && s.EndsWith("'") && s.Length >= 2) return s.Substring(1, s.Length - 2).Replace("''", "'");
            return s;
        }

        static string MapTypeString(string tsqlType)
        {
            try { return MapType(Tokenizer.Tokenize(tsqlType)); }
            catch (TSqlException) { return "text"; }
        }

        /// <summary>Start index of the receiver that ends at index e (a chain a.b.c or a Raw).</summary>
        static int ReceiverStart(List<Tok> t, int e)
        {
            if (e < 0) return -1;
            var x = t[e];
            if (x.Kind == TokKind.Raw) return e;
            if (x.Kind == TokKind.Word || x.Kind == TokKind.QIdent)
            {
                int s = e;
                while (s - 2 >= 0 && t[s - 1].IsOp(".") && (t[s - 2].Kind == TokKind.Word || t[s - 2].Kind == TokKind.QIdent)) s -= 2;
                return s;
            }
            return -1;
        }

        // ------------------------------------------------------------------ SELECT-level rewrites

        static readonly HashSet<string> SelectListEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "from", "where", "group", "order", "having", "union", "except", "intersect", "into", "option", "for" };

        List<Tok> RewriteSelectLevel(List<Tok> t, bool statementLevel)
        {
            bool firstSelect = true;
            string limit = null;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].IsWord("select"))
                {
                    int j = NextSig(t, i + 1);
                    if (j < t.Count && (t[j].IsWord("distinct") || t[j].IsWord("all"))) j = NextSig(t, j + 1);
                    if (j < t.Count && t[j].IsWord("top"))
                    {
                        int k = NextSig(t, j + 1);
                        string n = k < t.Count ? Render(new List<Tok> { t[k] }).Trim() : "1";
                        t.RemoveRange(j, k + 1 - j);
                        limit = n;
                    }
                    // the select list: from j to the first clause word
                    int listEnd = j;
                    while (listEnd < t.Count && !(t[listEnd].Kind == TokKind.Word && SelectListEnd.Contains(t[listEnd].Text))) listEnd++;
                    var items = t.GetRange(j, listEnd - j);
                    var newItems = RewriteSelectList(items, statementLevel && firstSelect);
                    t.RemoveRange(j, listEnd - j);
                    t.InsertRange(j, newItems);
                    i = j + newItems.Count - 1;
                    firstSelect = false;
                }
                else if (t[i].IsWord("order"))
                {
                    int by = NextSig(t, i + 1);
                    if (by < t.Count && t[by].IsWord("by"))
                    {
                        bool itemStart = true;
                        for (int k = by + 1; k < t.Count; k++)
                        {
                            var x = t[k];
                            if (x.Kind == TokKind.Ws) continue;
                            if (x.Kind == TokKind.Word && (SelectListEnd.Contains(x.Text) || x.IsWord("limit") || x.IsWord("offset"))) break;
                            // A string as an ORDER BY item is taken as a column name here, whereas
                            // SQL Server rejects a constant in the ORDER BY list with error 408.
                            if (itemStart && x.Kind == TokKind.Str) t[k] = new Tok(TokKind.QIdent, x.Text) { Unicode = true };
                            itemStart = x.IsOp(",");
                        }
                    }
                }
            }
            // One LIMIT is appended after the whole level, taken from the last TOP seen, so
            // alongside UNION it limits the combined result. SQL Server applies TOP only to the
            // SELECT that carries it.
            if (limit != null)
            {
                t.Add(Tok.Ws());
                t.Add(Tok.Raw("LIMIT " + limit));
            }
            return t;
        }

        List<Tok> RewriteSelectList(List<Tok> items, bool markUnnamed)
        {
            var parts = SplitArgs(items);
            var result = new List<Tok>();
            for (int p = 0; p < parts.Count; p++)
            {
                if (p > 0) result.Add(Tok.Op(","));
                var part = parts[p];
                var sig = part.Where(k => k.Kind != TokKind.Ws).ToList();
                if (sig.Count == 0) { result.AddRange(part); continue; }
                var last = sig[sig.Count - 1];
                if (last.Kind == TokKind.Str && sig.Count >= 2)
                {
                    // expr 'alias'  /  expr AS 'alias'
                    int idx = part.LastIndexOf(last);
                    var np = new List<Tok>(part);
                    np[idx] = new Tok(TokKind.QIdent, last.Text) { Unicode = true };
                    if (!sig[sig.Count - 2].IsWord("as")) np.Insert(idx, Tok.Raw(" AS "));
                    result.AddRange(np);
                    continue;
                }
                if (markUnnamed && !HasName(sig))
                {
                    result.AddRange(part);
                    result.Add(Tok.Raw(" AS \"?column?\" "));
                    continue;
                }
                result.AddRange(part);
            }
            return result;
        }

        static bool HasName(List<Tok> sig)
        {
            // a column (chain), *, t.*, or an expression with an alias
            bool chain = true;
            for (int k = 0; k < sig.Count; k++)
            {
                bool even = k % 2 == 0;
                if (even && !((sig[k].Kind == TokKind.Word && !sig[k].IsParam) || sig[k].Kind == TokKind.QIdent || sig[k].IsOp("*"))) { chain = false; break; }
                if (!even && !sig[k].IsOp(".")) { chain = false; break; }
            }
            if (chain && sig.Count % 2 == 1)
            {
                if (sig.Count == 1 && sig[0].Kind == TokKind.Word && ExprEndWords.Contains(sig[0].Text)) return false;
                return true;
            }
            if (sig.Count >= 2)
            {
                var last = sig[sig.Count - 1];
                var prev = sig[sig.Count - 2];
                if ((last.Kind == TokKind.QIdent || (last.Kind == TokKind.Word && !last.IsParam && !ExprEndWords.Contains(last.Text)))
                    && !prev.IsOp(".") && !prev.IsOp("::"))
                    return true;
            }
            return false;
        }

        static void FixInsertInto(List<Tok> t)
        {
            int i = NextSig(t, 0);
            int j = NextSig(t, i + 1);
            if (j < t.Count && !t[j].IsWord("into")) { t.Insert(j, Tok.Ws()); t.Insert(j, Tok.Word("INTO")); }
        }

        static void FixDeleteFrom(List<Tok> t)
        {
            int i = NextSig(t, 0);
            int j = NextSig(t, i + 1);
            if (j < t.Count && !t[j].IsWord("from")) { t.Insert(j, Tok.Ws()); t.Insert(j, Tok.Word("FROM")); }
        }

        // ------------------------------------------------------------------ rendering

        public static string QuoteIdent(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";

        static bool IsPlainAscii(string s)
        {
            if (s.Length == 0 || !(char.IsAsciiLetter(s[0]) || s[0] == '_')) return false;
            foreach (char c in s) if (!(char.IsAsciiLetterOrDigit(c) || c == '_' || c == '$')) return false;
            return true;
        }

        static string RenderIdent(Tok t)
        {
            if (t.Kind == TokKind.Word) return t.Text;
            if (!t.Unicode && IsPlainAscii(t.Text))
            {
                string l = t.Text.ToLowerInvariant();
                return PgReserved.Contains(l) ? QuoteIdent(l) : l;
            }
            return QuoteIdent(t.Text);
        }

        string Render(List<Tok> toks)
        {
            var sb = new StringBuilder();
            Render(toks, sb);
            return sb.ToString();
        }

        void Render(List<Tok> toks, StringBuilder sb)
        {
            Tok prev = null;
            foreach (var t in toks)
            {
                // keep words apart where a rewrite removed the whitespace between them
                if (prev != null && NeedsSpace(prev, t)) sb.Append(' ');
                switch (t.Kind)
                {
                    case TokKind.Ws: sb.Append(t.Text); break;
                    case TokKind.Word:
                        if (t.IsParam)
                        {
                            if (!_params.TryGetValue(t.Text, out var v))
                                throw new TSqlException("Must declare the scalar variable \"" + t.Text + "\".", 137);
                            sb.Append(v.ToLiteral());
                        }
                        else sb.Append(t.Text);
                        break;
                    case TokKind.QIdent: sb.Append(RenderIdent(t)); break;
                    case TokKind.Str: sb.Append(SqlValue.Quote(t.Text)); break;
                    case TokKind.Group: sb.Append('('); Render(t.Items, sb); sb.Append(')'); break;
                    default: sb.Append(t.Text); break;
                }
                prev = t;
            }
        }

        static bool NeedsSpace(Tok a, Tok b)
        {
            if (a.Kind == TokKind.Ws || b.Kind == TokKind.Ws) return false;
            bool aw = a.Kind == TokKind.Word || a.Kind == TokKind.Num || a.Kind == TokKind.QIdent || a.Kind == TokKind.Raw || a.Kind == TokKind.Str;
            bool bw = b.Kind == TokKind.Word || b.Kind == TokKind.Num || b.Kind == TokKind.QIdent || b.Kind == TokKind.Raw || b.Kind == TokKind.Str;
            return aw && bw;
        }

        // ------------------------------------------------------------------ column names

        /// <summary>lower-case name -> the spelling the query uses (an alias spelling wins).</summary>
        static Dictionary<string, string> CollectNames(List<Tok> toks)
        {
            var d = new Dictionary<string, string>(StringComparer.Ordinal);
            var aliases = new Dictionary<string, string>(StringComparer.Ordinal);
            Collect(toks, d, aliases);
            foreach (var kv in aliases) d[kv.Key] = kv.Value;
            return d;
        }

        static void Collect(List<Tok> toks, Dictionary<string, string> d, Dictionary<string, string> aliases)
        {
            Tok prevSig = null;
            foreach (var t in toks)
            {
                if (t.Kind == TokKind.Group) Collect(t.Items, d, aliases);
                else if ((t.Kind == TokKind.Word && !t.IsParam) || t.Kind == TokKind.QIdent)
                {
                    string l = t.Text.ToLowerInvariant();
                    if (!d.ContainsKey(l)) d[l] = t.Text;
                    if (prevSig != null && prevSig.IsWord("as") && !aliases.ContainsKey(l)) aliases[l] = t.Text;
                }
                if (t.Kind != TokKind.Ws) prevSig = t;
            }
        }
    }
}
