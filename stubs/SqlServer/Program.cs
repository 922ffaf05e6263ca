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

        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Trace = Env("GARVEVEL_TDS_TRACE", "") == "1";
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

    /// <summary>Types that are not built into PostgreSQL (citext, geometry): resolved once by OID.</summary>
    public sealed class PgTypes
    {
        readonly ConcurrentDictionary<uint, PgKind> _cache = new ConcurrentDictionary<uint, PgKind>();

        public PgKind Resolve(NpgsqlConnection conn, uint oid)
        {
            if (_cache.TryGetValue(oid, out var k)) return k;
            using var cmd = new NpgsqlCommand("SELECT typname FROM pg_type WHERE oid = @o", conn);
            cmd.Parameters.AddWithValue("o", NpgsqlTypes.NpgsqlDbType.Oid, oid);
            k = cmd.ExecuteScalar() as string == "geometry" ? PgKind.Geometry : PgKind.Text;
            _cache[oid] = k;
            return k;
        }
    }
}
