/*
 * Gives the program static access to SQL Server: connection strings and the command timeout are
 * read from App.config on first use, or set through Init, and two switches choose the main, files
 * or Formular database, with Formular taking precedence. Every query method goes through Run,
 * which gets a connection from OpenConnection, builds the command with CreateCommand, runs the
 * supplied delegate and disposes the connection only when it owns it. In files mode one static
 * connection stays open across calls until a switch changes. ExecTran runs caller-built commands
 * in one transaction and reports failure as false after logging.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DRARARO_Utils
{
    /// <summary>
    /// Доступ к БД SQL Server через System.Data.SqlClient. Строки подключения берутся из секции
    /// connectionStrings файла App.config: Main (основная БД), Files (БД файлов), Formular (БД ПК "Формуляр").
    /// UseMainConnect = false направляет команды в БД файлов (одно соединение на всю серию команд),
    /// UseLinkedFormularDBConnect = true - в БД "Формуляр". Имена параметров передаются без "@" (можно и с ним),
    /// null передается как DBNull.
    /// </summary>
    public class DBEngine
    {
        /// <summary>
        /// The protected constructor stops direct creation but still allows derived classes; every
        /// member is static.
        /// </summary>
        protected DBEngine() { }

        public const string MainConnectionName = "Main";
        public const string FilesConnectionName = "Files";
        public const string FormularConnectionName = "Formular";

        /// <summary>
        /// Lock taken by both Init overloads and by the two switch setters.
        /// </summary>
        private static readonly object sync = new object();
        private static bool initialized;
        private static string mainConnectionString;
        private static string filesConnectionString;
        private static string formularConnectionString;
        /// <summary>
        /// Default in seconds, kept when appSettings has no usable CommandTimeout.
        /// </summary>
        private static int commandTimeout = 300;
        private static bool useMainConnect = true;
        private static bool useLinkedFormular;
        /// <summary>
        /// Shared connection for files mode; reused by OpenConnection and closed by
        /// CloseBatchConnection whenever a switch changes.
        /// </summary>
        private static SqlConnection batchConnection;

        /// <summary>Читает строки подключения и таймаут (appSettings "CommandTimeout") из App.config.</summary>
        public static void Init()
        {
            lock (sync)
            {
                ConnectionStringSettings main = ConfigurationManager.ConnectionStrings[MainConnectionName];
                // Only the Main string is required; Files and Formular fall back to it.
                if (main == null)
                    throw new ConfigurationErrorsException("В App.config нет строки подключения \"" + MainConnectionName + "\"");
                ConnectionStringSettings files = ConfigurationManager.ConnectionStrings[FilesConnectionName];
                ConnectionStringSettings formular = ConfigurationManager.ConnectionStrings[FormularConnectionName];
                int timeout;
                string sTimeout = ConfigurationManager.AppSettings["CommandTimeout"];
                // A missing or non-numeric value, for example "abc", keeps the current timeout,
                // which is 300 on the first load.
                if (sTimeout == null || !int.TryParse(sTimeout, out timeout)) timeout = commandTimeout;
                Init(main.ConnectionString, files == null ? null : files.ConnectionString,
                     formular == null ? null : formular.ConnectionString, timeout);
            }
        }

        /// <summary>Задает строки подключения явно (files/formular = null - та же БД, что main).</summary>
        public static void Init(string main, string files, string formular, int timeout)
        {
            lock (sync)
            {
                mainConnectionString = main;
                // A null or empty files or formular string, for example files = "", makes that
                // database the same as main.
                filesConnectionString = string.IsNullOrEmpty(files) ? main : files;
                formularConnectionString = string.IsNullOrEmpty(formular) ? main : formular;
                commandTimeout = timeout;
                // Once set, EnsureInit stops reading App.config; an explicit Init call before
                // first use means App.config is never read.
                initialized = true;
            }
        }

        private static void EnsureInit()
        {
            // Lazy load: the first access to connectionString or CommandTimeout reads App.config,
            // so a missing Main string surfaces there as ConfigurationErrorsException.
            if (!initialized) Init();
        }

        /// <summary>Строка подключения, выбранная переключателями UseMainConnect / UseLinkedFormularDBConnect.</summary>
        public static string connectionString
        {
            get
            {
                EnsureInit();
                // Formular wins over UseMainConnect: UseMainConnect = false together with
                // UseLinkedFormularDBConnect = true still returns the Formular string.
                if (useLinkedFormular) return formularConnectionString;
                return useMainConnect ? mainConnectionString : filesConnectionString;
            }
        }

        /// <summary>Таймаут команд в секундах.</summary>
        public static int CommandTimeout
        {
            get { EnsureInit(); return commandTimeout; }
        }

        /// <summary>false - команды идут в БД файлов через одно открытое соединение, true - снова в основную БД.</summary>
        public static bool UseMainConnect
        {
            get { return useMainConnect; }
            set
            {
                lock (sync)
                {
                    // Setting the same value again does nothing and keeps any open shared
                    // connection.
                    if (useMainConnect == value) return;
                    useMainConnect = value;
                    // The shared connection belongs to the previous target, so any switch change
                    // drops it.
                    CloseBatchConnection();
                }
            }
        }

        /// <summary>true - команды идут в присоединенную БД ПК "Формуляр", false - обратно.</summary>
        public static bool UseLinkedFormularDBConnect
        {
            get { return useLinkedFormular; }
            set
            {
                lock (sync)
                {
                    if (useLinkedFormular == value) return;
                    useLinkedFormular = value;
                    CloseBatchConnection();
                }
            }
        }

        private static void CloseBatchConnection()
        {
            if (batchConnection != null)
            {
                // Errors while closing are ignored, so a switch change does not throw from here.
                try { batchConnection.Dispose(); }
                catch { }
                batchConnection = null;
            }
        }

        /// <summary>
        /// Соединение для одной команды. Для БД файлов (UseMainConnect = false) соединение одно на всю
        /// серию команд и закрывается при возврате UseMainConnect = true; тогда ownsConnection = false.
        /// </summary>
        private static SqlConnection OpenConnection(out bool ownsConnection)
        {
            string cs = connectionString;
            // Only files mode, with main off and Formular off, shares a connection; the other
            // modes open a new one per call.
            if (!useMainConnect && !useLinkedFormular)
            {
                // Reopens when there is no connection, it is not open, or it points at a different
                // string than the one now selected.
                if (batchConnection == null || batchConnection.State != ConnectionState.Open
                    || batchConnection.ConnectionString != cs)
                {
                    CloseBatchConnection();
                    batchConnection = new SqlConnection(cs);
                    batchConnection.Open();
                }
                // The caller must not dispose this connection; Run and ExecTran check this flag.
                ownsConnection = false;
                return batchConnection;
            }
            var con = new SqlConnection(cs);
            con.Open();
            ownsConnection = true;
            return con;
        }

        private static SqlCommand CreateCommand(SqlConnection con, CommandType type, string text, string[] names, object[] values)
        {
            var cmd = new SqlCommand(text, con) { CommandType = type, CommandTimeout = CommandTimeout };
            if (names != null)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    // The names drive the loop; missing values become null and then DBNull, e.g.
                    // names {"A","B"} with values {1} give @A = 1 and @B = DBNull, and extra
                    // values are ignored.
                    object v = values != null && i < values.Length ? values[i] : null;
                    cmd.Parameters.Add(CreateParameter(names[i], v));
                }
            }
            return cmd;
        }

        private static SqlParameter CreateParameter(string name, object value)
        {
            // "Id" and "@Id" both become "@Id".
            if (!name.StartsWith("@")) name = "@" + name;
            var p = new SqlParameter(name, value ?? DBNull.Value);
            // Byte arrays are typed VarBinary explicitly; other values keep the type SqlParameter
            // infers.
            if (value is byte[])
                p.SqlDbType = SqlDbType.VarBinary;
            return p;
        }

        private static void FixNullParameters(SqlParameterCollection parameters)
        {
            foreach (SqlParameter p in parameters)
            {
                // Caller-built parameters get the same treatment as in CreateParameter: the prefix
                // is added and null becomes DBNull.
                if (!p.ParameterName.StartsWith("@")) p.ParameterName = "@" + p.ParameterName;
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }

        private static T Run<T>(CommandType type, string text, string[] names, object[] values, Func<SqlCommand, T> action)
        {
            bool owns;
            SqlConnection con = OpenConnection(out owns);
            try
            {
                using (SqlCommand cmd = CreateCommand(con, type, text, names, values))
                    return action(cmd);
            }
            finally
            {
                // In files mode the shared connection stays open for the next call.
                if (owns) con.Dispose();
            }
        }

        private static DataTable Fill(SqlCommand cmd)
        {
            var table = new DataTable();
            using (var da = new SqlDataAdapter(cmd))
                da.Fill(table);
            return table;
        }

        #region GetDataTable

        public static DataTable GetDataTable(string strSql)
        {
            return Run(CommandType.Text, strSql, null, null, Fill);
        }

        public static DataTable GetDataTable(string strSql, SqlParameter parameter)
        {
            return GetDataTable(strSql, parameter == null ? null : new[] { parameter });
        }

        public static DataTable GetDataTable(string strSql, SqlParameter[] parameters)
        {
            return Run(CommandType.Text, strSql, null, null, cmd =>
            {
                if (parameters != null)
                {
                    foreach (SqlParameter p in parameters)
                        cmd.Parameters.Add(p);
                    // The caller's SqlParameter objects are attached directly, so their null
                    // values are converted in place.
                    FixNullParameters(cmd.Parameters);
                }
                // The finally clear detaches the caller's parameters, because a SqlParameter can
                // belong to only one collection at a time, so they can be passed again later.
                try { return Fill(cmd); }
                finally { cmd.Parameters.Clear(); }
            });
        }

        /// <summary>Текст или хранимая процедура без параметров.</summary>
        public static DataTable GetDataTable(CommandType commandType, string strSql)
        {
            return Run(commandType, strSql, null, null, Fill);
        }

        /// <summary>Текст или хранимая процедура; имена параметров без "@" сопоставляются значениям по индексу.</summary>
        public static DataTable GetDataTable(CommandType commandType, string strSql, string[] names, object[] values)
        {
            return Run(commandType, strSql, names, values, Fill);
        }

        #endregion

        #region ExecCommand

        public static int ExecCommand(string strSql)
        {
            return ExecCommand(CommandType.Text, strSql, null, null);
        }

        /// <summary>Выполняет команду и возвращает число затронутых строк.</summary>
        public static int ExecCommand(CommandType commandType, string strSql, string[] names, object[] values)
        {
            return Run(commandType, strSql, names, values, cmd => cmd.ExecuteNonQuery());
        }

        #endregion

        #region ExecQuery

        /// <summary>Выполняет текст и возвращает все наборы результатов.</summary>
        public static DataSet ExecQuery(string strSql)
        {
            return Run(CommandType.Text, strSql, null, null, cmd =>
            {
                var ds = new DataSet();
                using (var da = new SqlDataAdapter(cmd))
                    da.Fill(ds);
                // A statement that returns no result set still yields a DataSet with one empty
                // table, so Tables[0] always exists.
                if (ds.Tables.Count == 0) ds.Tables.Add(new DataTable());
                return ds;
            });
        }

        /// <summary>Выполняет текст и отображает каждую строку результата функцией map.</summary>
        public static List<T> ExecQuery<T>(string strSql, Func<IDataReader, T> map)
        {
            return Run(CommandType.Text, strSql, null, null, cmd =>
            {
                var result = new List<T>();
                // map is called once per row while the reader is positioned on it; the reader is
                // closed before the list is returned.
                using (SqlDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(map(reader));
                return result;
            });
        }

        #endregion

        /// <summary>IDENT_CURRENT таблицы на соединении, выбранном UseMainConnect; "" если значения нет.</summary>
        public static string GetCurrentIdentity(string tableName)
        {
            object id = Run(CommandType.Text, "SELECT IDENT_CURRENT(@TableName)", new[] { "TableName" },
                            new object[] { tableName }, cmd => cmd.ExecuteScalar());
            // IDENT_CURRENT returns a decimal, so 42 becomes "42"; NULL, as for a table name it
            // cannot resolve, becomes "".
            return id == null || id == DBNull.Value ? string.Empty : Convert.ToInt64(id).ToString();
        }

        /// <summary>
        /// Выполняет список команд (без соединения) в одной транзакции на текущем соединении.
        /// true - транзакция подтверждена, false - откат (ошибка записывается в журнал).
        /// </summary>
        public static bool ExecTran(List<SqlCommand> commands)
        {
            // A null or empty list counts as success without opening a connection.
            if (commands == null || commands.Count == 0) return true;
            bool owns;
            SqlConnection con = OpenConnection(out owns);
            SqlTransaction tran = null;
            try
            {
                // BeginTransaction is inside the try, so a failure there also ends in false.
                tran = con.BeginTransaction();
                foreach (SqlCommand cmd in commands)
                {
                    if (cmd == null) continue;
                    // Each command is bound to this connection and transaction and gets the shared
                    // timeout, overriding what the caller set.
                    cmd.Connection = con;
                    cmd.Transaction = tran;
                    cmd.CommandTimeout = CommandTimeout;
                    FixNullParameters(cmd.Parameters);
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // A failing command rolls back all earlier ones; a rollback error is ignored so
                // logging still happens.
                try { if (tran != null) tran.Rollback(); }
                catch { }
                new ErrorLog().LogError(ex);
                return false;
            }
            finally
            {
                // Commands are unbound again so the caller can reuse or dispose them after the
                // call.
                foreach (SqlCommand cmd in commands)
                    if (cmd != null) { cmd.Transaction = null; cmd.Connection = null; }
                if (tran != null) tran.Dispose();
                if (owns) con.Dispose();
            }
        }

        /// <summary>Проверяет, что выбранная БД доступна.</summary>
        public static bool TestConnection()
        {
            try
            {
                using (var con = new SqlConnection(connectionString))
                {
                    con.Open();
                    // Uses a short fixed timeout instead of CommandTimeout and always opens its
                    // own connection, even in files mode.
                    using (var cmd = new SqlCommand("SELECT 1", con) { CommandTimeout = 15 })
                        cmd.ExecuteScalar();
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a missing Main connection string found by the lazy load,
                // gives false.
                return false;
            }
        }
    }
}
