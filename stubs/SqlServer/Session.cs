// Stand-in for one SQL Server client session (part of the TDS server in stubs/SqlServer): answers
// System.Data.SqlClient's PRELOGIN, LOGIN7, SQL batches, RPC (sp_executesql and stored procedures
// by name) and transaction-manager requests, running each statement on PostgreSQL as the login's
// role through Npgsql.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using GarveVel.SqlServer.Sql;
using GarveVel.SqlServer.Tds;
using Npgsql;

namespace GarveVel.SqlServer
{
    public sealed class Session
    {
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        static int _nextId;
        static long _nextTx;

        readonly TcpClient _client;
        readonly int _id;
        TdsTransport _io;
        NpgsqlConnection _pg;
        string _login = "", _database = "", _app = "";
        bool _inTx;
        long _txDesc;
        bool _hasSavepoint;
        TdsWriter _out;

        public Session(TcpClient client)
        {
            _client = client;
            _id = System.Threading.Interlocked.Increment(ref _nextId);
        }

        void Log(string s) => Program.Log("#" + _id + " " + s);

        public void Run()
        {
            try
            {
                _client.NoDelay = true;
                _io = new TdsTransport(_client.GetStream());
                while (true)
                {
                    var msg = _io.Read();
                    if (msg == null) break;
                    _out = new TdsWriter();
                    bool keep = true;
                    switch (msg.Type)
                    {
                        case PacketType.PreLogin: PreLogin(msg); break;
                        case PacketType.Login7: keep = Login(msg); break;
                        case PacketType.SqlBatch: ResetIfAsked(msg); Batch(msg); break;
                        case PacketType.Rpc: ResetIfAsked(msg); Rpc(msg); break;
                        case PacketType.TransactionManager: ResetIfAsked(msg); TransactionManager(msg); break;
                        // This stub answers an attention only with a DONE token that carries the
                        // attention bit and cancels nothing. SQL Server stops the request in
                        // progress before it acknowledges.
                        case PacketType.Attention: Done(DONE, DoneAttn, 0, 0); break;
                        default:
                            Error(4002, 16, "The SQL Server stand-in does not support TDS packet type 0x" + msg.Type.ToString("X2") + ".");
                            Done(DONE, DoneError, 0, 0);
                            break;
                    }
                    if (_out.Length > 0) _io.Write(PacketType.Response, _out.ToArray());
                    if (!keep) break;
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception ex) { Log("session error: " + ex); }
            finally
            {
                try { _pg?.Dispose(); } catch { }
                try { _client.Close(); } catch { }
            }
        }

        void ResetIfAsked(TdsMessage msg)
        {
            // On a reset-connection flag this stub only rolls back an open transaction. SQL Server
            // also resets the rest of the session state, such as temporary tables and SET options,
            // and that state is kept as is here.
            if (!msg.ResetConnection) return;
            if (_inTx) { try { Exec("ROLLBACK"); } catch { } _inTx = false; _hasSavepoint = false; }
        }

        // ------------------------------------------------------------------ tokens

        void Done(byte token, int status, int curCmd, long count)
        {
            _out.Byte(token);
            _out.UShort(status);
            _out.UShort(curCmd);
            _out.Long(count);
        }

        void Error(int number, int cls, string message)
        {
            _out.LengthPrefixed(0xAA, w =>
            {
                w.Int(number);
                w.Byte(1);       // state
                w.Byte(cls);
                w.UsVarChar(message);
                w.BVarChar("GARVEVEL");
                w.BVarChar("");
                w.Int(1);        // line
            });
        }

        void Info(int number, string message)
        {
            _out.LengthPrefixed(0xAB, w =>
            {
                w.Int(number); w.Byte(1); w.Byte(0);
                w.UsVarChar(message); w.BVarChar("GARVEVEL"); w.BVarChar(""); w.Int(1);
            });
        }

        void EnvChange(int type, string newValue, string oldValue)
        {
            _out.LengthPrefixed(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
        }

        void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            _out.LengthPrefixed(0xE3, w => { w.Byte(type); w.BVarByte(newValue); w.BVarByte(oldValue); });
        }

        // ------------------------------------------------------------------ PRELOGIN / LOGIN7

        void PreLogin(TdsMessage msg)
        {
            // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; offsets are big-endian
            var opts = new List<(byte type, byte[] data)>
            {
                (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (0x01, new byte[] { 0x02 }),
                (0x02, new byte[] { 0x00 }),
                (0x03, new byte[0]),
                (0x04, new byte[] { 0x00 }),
            };
            // The ENCRYPTION option below is answered as not supported, so the client never starts
            // TLS on this connection. SQL Server can offer encryption at this step.
            var w = new TdsWriter();
            int off = opts.Count * 5 + 1;
            foreach (var o in opts)
            {
                w.Byte(o.type); w.Byte(off >> 8); w.Byte(off & 0xFF); w.Byte(o.data.Length >> 8); w.Byte(o.data.Length & 0xFF);
                off += o.data.Length;
            }
            w.Byte(0xFF);
            foreach (var o in opts) w.Bytes(o.data);
            _io.Write(PacketType.Response, w.ToArray());
        }

        static string LoginString(byte[] p, int at)
        {
            int off = BitConverter.ToUInt16(p, at), len = BitConverter.ToUInt16(p, at + 2);
            if (len == 0 || off + len * 2 > p.Length) return "";
            return Encoding.Unicode.GetString(p, off, len * 2);
        }

        bool Login(TdsMessage msg)
        {
            var p = msg.Payload;
            int packetSize = BitConverter.ToInt32(p, 8);
            byte flags3 = p[27];
            _login = LoginString(p, 40);
            _app = LoginString(p, 48);
            _database = LoginString(p, 68);
            // When the login record names no database, this stub uses a fixed database name. SQL
            // Server uses the login's default database instead.
            if (string.IsNullOrEmpty(_database)) _database = "DRARARO_TOPO_PLANS";
            try
            {
                _pg = new NpgsqlConnection(Program.PgConnectionString(_login.ToLowerInvariant(), _app));
                _pg.Open();
            }
            catch (Exception ex)
            {
                Log("login '" + _login + "' failed: " + ex.Message);
                Error(18456, 14, "Login failed for user '" + _login + "'. " + ex.Message);
                Done(DONE, DoneError, 0, 0);
                return false;
            }
            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;

            EnvChange(1, _database, "master");
            Info(5701, "Changed database context to '" + _database + "'.");
            EnvChangeBytes(7, TdsTypes.Collation, Array.Empty<byte>());
            // The language is always reported as русский here, and any language the login record
            // asks for is ignored. SQL Server applies the requested language.
            EnvChange(2, "русский", "us_english");
            Info(5703, "Changed language setting to русский.");
            _out.LengthPrefixed(0xAD, w =>
            {
                w.Byte(1);                                   // SQL_TSQL
                w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                w.BVarChar("Microsoft SQL Server");
                w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });      // 15.0.2000
            });
            if ((flags3 & 0x10) != 0) { _out.Byte(0xAE); _out.Byte(0xFF); } // FEATUREEXTACK: none
            EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            Done(DONE, 0, 0, 0);
            _io.Write(PacketType.Response, _out.ToArray());
            _out = new TdsWriter();
            _io.PacketSize = packetSize;
            if (Program.Trace) Log("login '" + _login + "' db " + _database + " app '" + _app + "'");
            return true;
        }

        // ------------------------------------------------------------------ SQL batch

        void Batch(TdsMessage msg)
        {
            var r = new TdsReader(msg.Payload);
            r.AllHeaders();
            string sql = Encoding.Unicode.GetString(msg.Payload, r.Pos, msg.Payload.Length - r.Pos);
            bool ok = RunText(sql, new Dictionary<string, SqlValue>(StringComparer.OrdinalIgnoreCase), DONE);
            Done(DONE, ok ? 0 : DoneError, 0, 0);
        }

        /// <summary>Translates and runs a T-SQL text; writes results and DONE tokens; false after an error.</summary>
        bool RunText(string sql, Dictionary<string, SqlValue> pars, byte doneToken)
        {
            if (Program.Trace) Log("T-SQL: " + sql + (pars.Count > 0 ? "  params: " + string.Join(", ", pars.Select(kv => kv.Key + "=" + kv.Value)) : ""));
            List<Stmt> stmts;
            var tr = new Translator(pars);
            try { stmts = tr.TranslateBatch(sql); }
            catch (TSqlException ex)
            {
                Log("translate error: " + ex.Message + "\n  T-SQL: " + sql);
                Error(ex.Number, 15, ex.Message);
                Done(doneToken, DoneError | DoneMore, 0, 0);
                return false;
            }
            var ctx = new ExecCtx { DoneToken = doneToken, Source = sql };
            return ExecList(stmts, ctx) != Flow.Error;
        }

        enum Flow { Next, Error }

        sealed class ExecCtx { public byte DoneToken; public string Source; }

        Flow ExecList(List<Stmt> list, ExecCtx ctx)
        {
            foreach (var s in list)
            {
                var f = ExecStmt(s, ctx);
                if (f != Flow.Next) return f;
            }
            return Flow.Next;
        }

        Flow ExecStmt(Stmt s, ExecCtx ctx)
        {
            try
            {
                switch (s)
                {
                    case PgStmt p: return RunPg(p.Sql, p.CurCmd, p.Names, ctx) ? Flow.Next : Flow.Error;
                    case BlockStmt b: return ExecList(b.Body, ctx);
                    case IfStmt i:
                        {
                            bool cond = Convert.ToInt32(Scalar("SELECT CASE WHEN " + i.Cond + " THEN 1 ELSE 0 END")) == 1;
                            var branch = cond ? i.Then : i.Else;
                            return branch == null ? Flow.Next : ExecStmt(branch, ctx);
                        }
                    case NopStmt _:
                        Done(ctx.DoneToken, DoneMore, 0xB9, 0);
                        return Flow.Next;
                    case ProcCallStmt c:
                        return RunProc(c, ctx, null) ? Flow.Next : Flow.Error;
                }
            }
            catch (PostgresException ex) { return Fail(ex.MessageText, 50000, null, ctx, ex); }
            catch (TSqlException ex) { return Fail(ex.Message, ex.Number, null, ctx, ex); }
            catch (NpgsqlException ex) { return Fail(ex.Message, 50000, null, ctx, ex); }
            return Flow.Next;
        }

        Flow Fail(string message, int number, string sql, ExecCtx ctx, Exception ex)
        {
            Log("error: " + message + "\n  T-SQL: " + ctx.Source);
            RecoverAfterError();
            Error(number, 16, message);
            Done(ctx.DoneToken, DoneError | DoneMore, 0, 0);
            return Flow.Error;
        }

        void RecoverAfterError()
        {
            if (_inTx && _hasSavepoint)
            {
                try { Exec("ROLLBACK TO SAVEPOINT tds_sp"); } catch (Exception e) { Log("rollback to savepoint failed: " + e.Message); }
            }
            if (_pg.FullState == System.Data.ConnectionState.Broken || _pg.State == System.Data.ConnectionState.Closed)
            {
                try { _pg.Dispose(); } catch { }
                NpgsqlConnection.ClearAllPools();
                _pg = new NpgsqlConnection(Program.PgConnectionString(_login.ToLowerInvariant(), _app));
                _pg.Open();
                _inTx = false; _hasSavepoint = false;
            }
        }

        void Exec(string sql)
        {
            using var cmd = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 };
            cmd.ExecuteNonQuery();
        }

        object Scalar(string sql)
        {
            if (Program.Trace) Log("PG: " + sql);
            BeforeStatement();
            using var cmd = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 };
            return cmd.ExecuteScalar();
        }

        void BeforeStatement()
        {
            if (!_inTx) return;
            Exec((_hasSavepoint ? "RELEASE SAVEPOINT tds_sp; " : "") + "SAVEPOINT tds_sp");
            _hasSavepoint = true;
        }

        /// <summary>Runs one PostgreSQL statement; writes its result set (if any) and its DONE token.</summary>
        bool RunPg(string sql, byte curCmd, Dictionary<string, string> names, ExecCtx ctx)
        {
            if (Program.Trace) Log("PG: " + sql);
            BeforeStatement();
            var sets = new List<ResultSet>();
            var oids = new List<uint[]>();
            long affected;
            using (var cmd = new NpgsqlCommand(sql, _pg) { AllResultTypesAreUnknown = true, CommandTimeout = 0 })
            {
                using (var rd = cmd.ExecuteReader())
                {
                    do
                    {
                        if (rd.FieldCount == 0) continue;
                        var rs = new ResultSet();
                        var o = new uint[rd.FieldCount];
                        for (int i = 0; i < rd.FieldCount; i++)
                        {
                            o[i] = rd.GetDataTypeOID(i);
                            rs.Columns.Add(new ResultColumn { Name = ColumnName(rd.GetName(i), names), Kind = ResultSet.KindOfOid(o[i]) });
                        }
                        while (rd.Read())
                        {
                            var row = new string[rd.FieldCount];
                            for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetString(i);
                            rs.Rows.Add(row);
                        }
                        sets.Add(rs);
                        oids.Add(o);
                    } while (rd.NextResult());
                    rd.Close();
                    affected = rd.RecordsAffected;
                }
                if (sets.Count > 0) curCmd = 0xC1;
            }
            for (int k = 0; k < sets.Count; k++)
            {
                var rs = sets[k];
                for (int i = 0; i < rs.Columns.Count; i++)
                    if (ResultSet.KindOfOid(oids[k][i]) == PgKind.Text && !IsBuiltinText(oids[k][i]))
                        rs.Columns[i].Kind = Program.Types.Resolve(_pg, oids[k][i]);
                ConvertGeometry(rs);
                if (rs.Columns.Count == 1 && rs.Columns[0].Kind == PgKind.Void) { continue; }
                rs.DecideTypes();
                rs.WriteColMetadata(_out);
                foreach (var row in rs.Rows) rs.WriteRow(_out, row);
                affected = rs.Rows.Count;
            }
            Done(ctx.DoneToken, DoneMore | DoneCount, curCmd, affected < 0 ? 0 : affected);
            return true;
        }

        static bool IsBuiltinText(uint oid) => oid == 25 || oid == 1043 || oid == 1042 || oid == 19 || oid == 18 || oid == 705 || oid == 114 || oid == 3802;

        void ConvertGeometry(ResultSet rs)
        {
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                if (rs.Columns[i].Kind != PgKind.Geometry) continue;
                rs.Columns[i].Kind = PgKind.Text;
                var vals = rs.Rows.Select(r => r[i]).ToArray();
                if (vals.All(v => v == null)) continue;
                using var cmd = new NpgsqlCommand("SELECT CASE WHEN v IS NULL THEN NULL ELSE ST_AsText(v::geometry) END FROM unnest(@a) WITH ORDINALITY u(v, n) ORDER BY n", _pg);
                cmd.Parameters.AddWithValue("a", vals);
                using var rd = cmd.ExecuteReader();
                int k = 0;
                while (rd.Read()) rs.Rows[k++][i] = rd.IsDBNull(0) ? null : rd.GetString(0);
            }
        }

        static string ColumnName(string pgName, Dictionary<string, string> names)
        {
            if (pgName == "?column?") return "";
            bool lowerAscii = pgName.Length > 0 && pgName.All(c => (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_' || c == '$');
            if (!lowerAscii) return pgName;
            if (names != null && names.TryGetValue(pgName, out var sp)) return sp;
            return pgName.ToUpperInvariant();
        }

        // ------------------------------------------------------------------ procedures

        sealed class ProcInfo
        {
            public string Schema, Name;
            public char Kind;            // f function, p procedure
            public bool RetSet;
            public string RetType;
            public List<(string name, string type)> Inputs = new List<(string, string)>();
        }

        ProcInfo LookupProc(string schema, string name)
        {
            const string q = @"SELECT n.nspname, p.proname, p.prokind, p.proretset, format_type(p.prorettype, NULL),
                       coalesce(p.proargnames, '{}'::text[]), coalesce(p.proargmodes::text[], '{}'::text[]),
                       (SELECT coalesce(array_agg(format_type(x, NULL) ORDER BY o), '{}') FROM unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY u(x, o))
                FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
                WHERE lower(p.proname) = @name AND ((@schema = '' AND n.nspname = ANY(current_schemas(false))) OR n.nspname = @schema)
                ORDER BY array_position(current_schemas(false), n.nspname::name), p.pronargs DESC LIMIT 1";
            using var cmd = new NpgsqlCommand(q, _pg);
            cmd.Parameters.AddWithValue("name", name.ToLowerInvariant());
            cmd.Parameters.AddWithValue("schema", (schema ?? "").ToLowerInvariant());
            using var rd = cmd.ExecuteReader();
            if (!rd.Read()) return null;
            var pi = new ProcInfo
            {
                Schema = rd.GetString(0),
                Name = rd.GetString(1),
                Kind = rd.GetChar(2),
                RetSet = rd.GetBoolean(3),
                RetType = rd.GetString(4),
            };
            var argNames = rd.GetFieldValue<string[]>(5);
            var modes = rd.GetFieldValue<string[]>(6);
            var types = rd.GetFieldValue<string[]>(7);
            for (int i = 0; i < types.Length; i++)
            {
                string mode = modes.Length > i ? modes[i] : "i";
                if (mode == "i" || mode == "b" || mode == "v")
                    pi.Inputs.Add((argNames.Length > i ? argNames[i] : "", types[i]));
            }
            return pi;
        }

        bool RunProc(ProcCallStmt call, ExecCtx ctx, List<RpcParam> rpcParams)
        {
            var pi = LookupProc(call.Schema, call.Name);
            if (pi == null)
                throw new TSqlException("Could not find stored procedure '" + (call.Schema != null ? call.Schema + "." : "") + call.Name + "'.", 2812);
            var args = new List<string>();
            int positional = 0;
            foreach (var a in call.Args)
            {
                string argName = a.Name;
                if (argName == null)
                {
                    if (positional >= pi.Inputs.Count) throw new TSqlException("Procedure or function " + call.Name + " has too many arguments specified.", 8144);
                    argName = pi.Inputs[positional++].name;
                }
                int idx = pi.Inputs.FindIndex(x => string.Equals(x.name, argName, StringComparison.OrdinalIgnoreCase));
                if (idx < 0) continue; // the function does not declare it
                args.Add(Translator.QuoteIdent(pi.Inputs[idx].name) + " => (" + a.Literal + ")::" + pi.Inputs[idx].type);
            }
            string fn = Translator.QuoteIdent(pi.Schema) + "." + Translator.QuoteIdent(pi.Name) + "(" + string.Join(", ", args) + ")";
            string sql;
            if (pi.Kind == 'p') sql = "CALL " + fn;
            else if (pi.RetType == "void") sql = "SELECT " + fn;
            else sql = "SELECT * FROM " + fn;
            return RunPg(sql, 0xC1, null, ctx);
        }

        // ------------------------------------------------------------------ RPC

        void Rpc(TdsMessage msg)
        {
            var r = new TdsReader(msg.Payload);
            r.AllHeaders();
            while (!r.Eof)
            {
                string procName = null;
                int procId = 0;
                int nameLen = r.UShort();
                if (nameLen == 0xFFFF) procId = r.UShort();
                else procName = r.Unicode(nameLen);
                r.UShort(); // option flags
                var pars = new List<RpcParam>();
                string error = null;
                try
                {
                    while (!r.Eof && r.Buffer[r.Pos] != 0x80 && r.Buffer[r.Pos] != 0xFF && r.Buffer[r.Pos] != 0xFE)
                        pars.Add(TdsTypes.ReadParam(r));
                }
                catch (TSqlException ex) { error = ex.Message; }
                if (!r.Eof) r.Byte(); // batch separator

                if (error != null)
                {
                    Error(8016, 16, error);
                    Done(DONEPROC, DoneError, 0, 0);
                    return;
                }
                if (procName != null)
                {
                    string ln = procName.Trim().ToLowerInvariant().Replace("[", "").Replace("]", "");
                    if (ln.EndsWith("sp_executesql")) procId = 10;
                }
                bool ok = true;
                var ctx = new ExecCtx { DoneToken = DONEINPROC, Source = procName ?? ("proc id " + procId) };
                switch (procId)
                {
                    case 10: // sp_executesql @stmt, @params, values...
                        {
                            string stmt = pars.Count > 0 ? (string)pars[0].Value.Value ?? "" : "";
                            ok = RunText(stmt, ValuesOf(pars.Skip(2)), DONEINPROC);
                            break;
                        }
                    case 0:
                        {
                            var call = ParseProcName(procName);
                            foreach (var p in pars)
                            {
                                call.Args.Add(new ProcArg
                                {
                                    Name = string.IsNullOrEmpty(p.Name) ? null : p.Name.TrimStart('@').ToLowerInvariant(),
                                    Literal = p.Value.ToLiteral()
                                });
                            }
                            if (Program.Trace) Log("RPC " + procName + "(" + string.Join(", ", pars.Select(p => p.Name + "=" + p.Value)) + ")");
                            try { ok = RunProc(call, ctx, pars); }
                            catch (PostgresException ex) { Fail(ex.MessageText, 50000, null, ctx, ex); ok = false; }
                            catch (TSqlException ex) { Fail(ex.Message, ex.Number, null, ctx, ex); ok = false; }
                            catch (NpgsqlException ex) { Fail(ex.Message, 50000, null, ctx, ex); ok = false; }
                            break;
                        }
                    // Only sp_executesql, matched by id 10 or by name, is run here. Other system
                    // procedure ids such as sp_prepare or sp_execute are rejected with error 2812,
                    // while SQL Server supports them.
                    default:
                        Error(2812, 16, "The SQL Server stand-in does not support system procedure id " + procId + ".");
                        ok = false;
                        break;
                }
                // The return status is always 0 in this stub. SQL Server sends the value that the
                // procedure returns.
                ReturnStatus(0);
                Done(DONEPROC, ok ? 0 : DoneError, 0, 0);
            }
        }

        static Dictionary<string, SqlValue> ValuesOf(IEnumerable<RpcParam> pars)
        {
            var d = new Dictionary<string, SqlValue>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in pars)
                if (!string.IsNullOrEmpty(p.Name)) d[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = p.Value;
            return d;
        }

        static ProcCallStmt ParseProcName(string name)
        {
            var parts = name.Split('.').Select(s => s.Trim().Trim('[', ']', '"')).ToList();
            if (parts.Count >= 2 && parts[parts.Count - 2] == "" && parts.Count >= 3) parts[parts.Count - 2] = "dbo";
            parts = parts.Where(s => s.Length > 0).ToList();
            while (parts.Count > 2) parts.RemoveAt(0);
            return new ProcCallStmt
            {
                Schema = parts.Count == 2 ? parts[0].ToLowerInvariant() : null,
                Name = parts[parts.Count - 1].ToLowerInvariant()
            };
        }

        void ReturnStatus(int v) { _out.Byte(0x79); _out.Int(v); }

        // ------------------------------------------------------------------ transactions

        void TransactionManager(TdsMessage msg)
        {
            var r = new TdsReader(msg.Payload);
            r.AllHeaders();
            int type = r.UShort();
            try
            {
                switch (type)
                {
                    case 5: // begin
                        {
                            // The requested isolation level is read and ignored, so the PostgreSQL
                            // transaction runs at the connection's default level. SQL Server
                            // applies the level the client asks for.
                            r.Byte(); // isolation level
                            if (_inTx) throw new TSqlException("A transaction is already active.", 3902);
                            Exec("BEGIN");
                            _inTx = true; _hasSavepoint = false;
                            _txDesc = System.Threading.Interlocked.Increment(ref _nextTx);
                            EnvChangeBytes(8, BitConverter.GetBytes(_txDesc), Array.Empty<byte>());
                            break;
                        }
                    case 7: // commit
                        EndTx("COMMIT", 9);
                        break;
                    case 8: // rollback
                        EndTx("ROLLBACK", 10);
                        break;
                    // Only begin, commit and rollback requests are handled. SQL Server also
                    // accepts others, such as distributed-transaction enlistment and
                    // save-transaction requests, which raise error 8501 here.
                    default:
                        throw new TSqlException("Distributed transactions are not supported by the SQL Server stand-in.", 8501);
                }
                Done(DONE, 0, 0, 0);
            }
            catch (Exception ex) when (ex is PostgresException || ex is TSqlException || ex is NpgsqlException)
            {
                string m = ex is PostgresException pe ? pe.MessageText : ex.Message;
                Log("transaction error: " + m);
                Error(ex is TSqlException te ? te.Number : 50000, 16, m);
                Done(DONE, DoneError, 0, 0);
            }
        }

        void EndTx(string sql, int envType)
        {
            if (!_inTx) throw new TSqlException("The " + sql + " TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
            try { Exec(sql); }
            finally
            {
                _inTx = false; _hasSavepoint = false;
                EnvChangeBytes(envType, Array.Empty<byte>(), BitConverter.GetBytes(_txDesc));
            }
        }
    }
}
