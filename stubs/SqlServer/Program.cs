// Stand-in for Microsoft SQL Server (stubs/SqlServer): a small TDS server on 127.0.0.1 that answers
// the program's System.Data.SqlClient and runs the translated T-SQL on the local PostgreSQL with
// the database of db/. Started in the background by db/up.sh.
//
// Settings (environment):
//   GARVEVEL_TDS_PORT  TDS port on 127.0.0.1 (default 14330)
//   GARVEVEL_PG_HOST / GARVEVEL_PG_PORT / GARVEVEL_PG_DB   PostgreSQL (default 127.0.0.1 / 54330 / garvevel)
//   GARVEVEL_TDS_TRACE=1  log every statement (T-SQL and PostgreSQL) to stderr
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GarveVel.SqlServer.Tds;
using Npgsql;

namespace GarveVel.SqlServer
{
    public static class Program
    {
        public static bool Trace;
        static string _pgHost, _pgDb;
        static int _pgPort;
        public static readonly PgTypes Types = new PgTypes();
        static readonly object LogLock = new object();

        public static void Log(string s)
        {
            lock (LogLock) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);
        }

        static string Env(string name, string def)
        {
            var v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? def : v;
        }

        public static string PgConnectionString(string user, string app)
        {
            var b = new NpgsqlConnectionStringBuilder
            {
                Host = _pgHost,
                Port = _pgPort,
                Database = _pgDb,
                Username = user,
                ApplicationName = "tds " + (app ?? ""),
                Pooling = true,
                MaxPoolSize = 200,
                CommandTimeout = 0,
                IncludeErrorDetail = true,
                Timeout = 15,
            };
            return b.ConnectionString;
        }

        static void PrintStmt(Sql.Stmt st, string indent)
        {
            switch (st)
            {
                case Sql.PgStmt p: Console.WriteLine(indent + p.Sql + ";"); break;
                case Sql.IfStmt i:
                    Console.WriteLine(indent + "IF " + i.Cond); PrintStmt(i.Then, indent + "  ");
                    if (i.Else != null) { Console.WriteLine(indent + "ELSE"); PrintStmt(i.Else, indent + "  "); }
                    break;
                case Sql.BlockStmt b: foreach (var x in b.Body) PrintStmt(x, indent); break;
                case Sql.ProcCallStmt c:
                    Console.WriteLine(indent + "PROC " + (c.Schema ?? "") + "." + c.Name + "(" + string.Join(", ", c.Args.Select(a => (a.Name ?? "") + "=" + a.Literal)) + ")");
                    break;
                default: Console.WriteLine(indent + "-- " + st.GetType().Name); break;
            }
        }

        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Trace = Env("GARVEVEL_TDS_TRACE", "") == "1";
            if (args.Length > 0 && args[0] == "--translate")
            {
                // prints the PostgreSQL text for the T-SQL on stdin (a look at the translation)
                foreach (var st in new Sql.Translator(null) { KeepUnknownParams = true }.TranslateBatch(Console.In.ReadToEnd()))
                    PrintStmt(st, "");
                return 0;
            }
            int port = int.Parse(Env("GARVEVEL_TDS_PORT", "14330"));
            _pgHost = Env("GARVEVEL_PG_HOST", "127.0.0.1");
            _pgPort = int.Parse(Env("GARVEVEL_PG_PORT", "54330"));
            _pgDb = Env("GARVEVEL_PG_DB", "garvevel");

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Log("SQL Server stand-in listening on 127.0.0.1:" + port + ", PostgreSQL " + _pgHost + ":" + _pgPort + "/" + _pgDb);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var s = new Session(client);
                var th = new Thread(s.Run) { IsBackground = true, Name = "tds-session" };
                th.Start();
            }
        }
    }

    /// <summary>Types that are not built into PostgreSQL (citext, geometry, domains, enums): resolved once by OID.</summary>
    public sealed class PgTypes
    {
        readonly ConcurrentDictionary<uint, PgKind> _cache = new ConcurrentDictionary<uint, PgKind>();

        public PgKind Resolve(NpgsqlConnection conn, uint oid)
        {
            if (_cache.TryGetValue(oid, out var k)) return k;
            k = PgKind.Text;
            uint cur = oid;
            for (int depth = 0; depth < 5; depth++)
            {
                using var cmd = new NpgsqlCommand("SELECT typname, typtype, typbasetype FROM pg_type WHERE oid = @o", conn);
                cmd.Parameters.AddWithValue("o", NpgsqlTypes.NpgsqlDbType.Oid, cur);
                using var rd = cmd.ExecuteReader();
                if (!rd.Read()) break;
                string name = rd.GetString(0);
                char typtype = rd.GetChar(1);
                uint baseType = rd.GetFieldValue<uint>(2);
                if (name == "geometry" || name == "geography") { k = PgKind.Geometry; break; }
                if (typtype == 'd' && baseType != 0)
                {
                    var bk = ResultSet.KindOfOid(baseType);
                    if (bk != PgKind.Text) { k = bk; break; }
                    cur = baseType;
                    continue;
                }
                break;
            }
            _cache[oid] = k;
            return k;
        }
    }
}
