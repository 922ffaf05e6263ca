/*
 * Lets typed DataSet tables be read from and written to SQL Server or ODBC through generic adapter
 * bases. SqlTableAdapter builds one SqlDataAdapter lazily from the SQL strings and column lists a
 * derived class sets. Just before each use it puts its own connection, transaction and timeout
 * onto every command, and around each insert it copies a changed primary key into the matching
 * child rows. TableAdapterManagerBase drives several such adapters through ISqlTableAdapter: it
 * lends them one shared connection and transaction, writes inserts and updates in the given table
 * order and deletes in reverse, then gives each adapter back its own connection and transaction.
 * The ODBC and stored-procedure bases only read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Linq;

namespace DRARARO_Utils.DBAccess.DataSets
{
    /// <summary>
    /// What TableAdapterManager needs of a TableAdapter.
    /// </summary>
    public interface ISqlTableAdapter
    {
        /// <summary>
        /// TableAdapterManagerBase replaces this and Transaction for the length of UpdateAll and
        /// sets both back afterwards.
        /// </summary>
        SqlConnection Connection { get; set; }
        SqlTransaction Transaction { get; set; }
        /// <summary>
        /// UpdateAll turns off AcceptChangesDuringUpdate on this adapter, so row states stay
        /// pending until its transaction commits.
        /// </summary>
        SqlDataAdapter Adapter { get; }
        /// <summary>
        /// Called with the rows of one row state at a time; returns the number of rows the adapter
        /// reports as written.
        /// </summary>
        int Update(DataRow[] dataRows);
    }

    /// <summary>
    /// Base of the TableAdapters of the DB-backed typed DataSets: one table, read with SelectSql
    /// (plus a WHERE for the FillBy… queries), written with INSERT/UPDATE/DELETE by primary key.
    /// An INSERT reads the row back, so an identity key replaces the negative temporary one; the
    /// new key is then carried to the child rows of the DataSet's relations.
    /// </summary>
    [DesignerCategory("code")]
    public abstract class SqlTableAdapter<TTable> : Component, ISqlTableAdapter where TTable : DataTable, new()
    {
        /// <summary>
        /// Built on the first read of Adapter and kept, so the SQL strings and parameter lists must
        /// already be set by then; later changes to them do not reach the adapter's commands.
        /// </summary>
        private SqlDataAdapter _adapter;
        private SqlConnection _connection;

        /// <summary>
        /// A null InsertSql, UpdateSql or DeleteSql leaves that command off the adapter; SelectSql
        /// is also the base that FillWhere and GetDataWhere extend with a WHERE.
        /// </summary>
        protected string SelectSql;
        protected string InsertSql;
        protected string UpdateSql;
        protected string DeleteSql;
        protected string[] InsertParams = new string[0];
        protected string[] UpdateParams = new string[0];
        protected string[] KeyParams = new string[0];
        /// <summary>
        /// Optional SqlDbType per column name; a column without an entry gets a parameter with no
        /// explicit type.
        /// </summary>
        protected Dictionary<string, SqlDbType> ParamTypes = new Dictionary<string, SqlDbType>();

        protected SqlTableAdapter()
        {
            // By default every fill empties the table first, so it holds only the rows of the
            // latest query.
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>Seconds; 0 leaves the SqlCommand default.</summary>
        public int CommandTimeout { get; set; }

        /// <summary>
        /// Attach copies this onto each command at the time of use, so it must belong to
        /// Connection; null runs the commands without a transaction.
        /// </summary>
        public SqlTransaction Transaction { get; set; }

        /// <summary>
        /// The connection; made on first use with the program's connection string.
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                // The DBEngine connection string is read only on first use; a connection given
                // through the setter takes its place.
                if (_connection == null)
                    _connection = new SqlConnection(DBEngine.connectionString);
                return _connection;
            }
            set { _connection = value; }
        }

        public SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    InitAdapter();
                return _adapter;
            }
        }

        private void InitAdapter()
        {
            _adapter = new SqlDataAdapter();
            // FillBy replaces this select on every fill, so it only matters for code that calls
            // Adapter.Fill directly.
            _adapter.SelectCommand = NewCommand(SelectSql);
            if (InsertSql != null)
            {
                _adapter.InsertCommand = NewCommand(InsertSql);
                foreach (string c in InsertParams)
                    _adapter.InsertCommand.Parameters.Add(Param("@" + c, c, DataRowVersion.Current));
            }
            if (UpdateSql != null)
            {
                _adapter.UpdateCommand = NewCommand(UpdateSql);
                foreach (string c in UpdateParams)
                    _adapter.UpdateCommand.Parameters.Add(Param("@" + c, c, DataRowVersion.Current));
                // The update finds the row by its original key (@Original_x). A key column that is
                // not in UpdateParams still gets @x with its current value, so the statement can
                // also set a changed key. Example: UpdateParams {NAME} and KeyParams {ID} give
                // @NAME, @Original_ID and @ID.
                foreach (string c in KeyParams)
                {
                    _adapter.UpdateCommand.Parameters.Add(Param("@Original_" + c, c, DataRowVersion.Original));
                    if (!UpdateParams.Contains(c))
                        _adapter.UpdateCommand.Parameters.Add(Param("@" + c, c, DataRowVersion.Current));
                }
            }
            if (DeleteSql != null)
            {
                _adapter.DeleteCommand = NewCommand(DeleteSql);
                // A deleted row has only its original version, so the delete is bound to
                // @Original_ names only.
                foreach (string c in KeyParams)
                    _adapter.DeleteCommand.Parameters.Add(Param("@Original_" + c, c, DataRowVersion.Original));
            }
            // Attached once, when the adapter is built; together they carry a key changed by an
            // insert on to the child rows.
            _adapter.RowUpdating += OnRowUpdating;
            _adapter.RowUpdated += OnRowUpdated;
        }

        private SqlParameter Param(string name, string column, DataRowVersion version)
        {
            SqlDbType t;
            // With no entry in ParamTypes, SqlClient infers the type from the value put on the
            // parameter.
            var p = ParamTypes.TryGetValue(column, out t) ? new SqlParameter(name, t) : new SqlParameter { ParameterName = name };
            p.SourceColumn = column;
            p.SourceVersion = version;
            p.IsNullable = true;
            return p;
        }

        private SqlCommand NewCommand(string sql)
        {
            return new SqlCommand(sql) { CommandType = CommandType.Text };
        }

        /// <summary>Connection, transaction and timeout of this adapter onto its commands.</summary>
        private void Attach(params SqlCommand[] commands)
        {
            // Runs right before each use, so a connection or transaction assigned after the
            // adapter was built, as UpdateAll does, still reaches the commands. Null commands,
            // such as an absent InsertCommand, are skipped.
            foreach (var cmd in commands)
            {
                if (cmd == null) continue;
                cmd.Connection = Connection;
                cmd.Transaction = Transaction;
                if (CommandTimeout > 0) cmd.CommandTimeout = CommandTimeout;
            }
        }

        private static DataColumn[] KeyOf(DataTable t)
        {
            // Empty when the table has no primary key; the insert handlers then have nothing to
            // carry.
            return t.PrimaryKey;
        }

        /// <summary>
        /// Key values of the row whose insert is under way. OnRowUpdating sets them and the
        /// following OnRowUpdated for the same row reads them.
        /// </summary>
        private object[] _keyBefore;

        private void OnRowUpdating(object sender, SqlRowUpdatingEventArgs e)
        {
            // Reset for every row, so a non-insert statement never sees a key left over from an
            // earlier insert.
            _keyBefore = null;
            if (e.StatementType == StatementType.Insert && e.Row != null)
                _keyBefore = KeyOf(e.Row.Table).Select(c => e.Row[c]).ToArray();
        }

        // The refreshed key of an inserted row goes to the child rows that still hold the
        // temporary one (the relations of the typed DataSets carry no cascading constraints).
        private void OnRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            // Only a successful insert with a captured key goes on; rows that failed or were
            // skipped leave their children as they are.
            if (e.StatementType != StatementType.Insert || e.Row == null || _keyBefore == null || e.Status != UpdateStatus.Continue)
                return;
            DataRow row = e.Row;
            DataColumn[] key = KeyOf(row.Table);
            for (int i = 0; i < key.Length; i++)
            {
                object oldVal = _keyBefore[i];
                object newVal = row[key[i]];
                // A key that did not change, or that was null before the insert, gives no old
                // value to look for in the children.
                if (Equals(oldVal, newVal) || oldVal == DBNull.Value)
                    continue;
                foreach (DataRelation rel in row.Table.ChildRelations)
                {
                    // A relation may join on several columns; the child column paired with this
                    // key column sits at the same position. Example: the insert turns ID -1 into
                    // 57, and each child holding -1 in the paired column gets 57.
                    int k = Array.IndexOf(rel.ParentColumns, key[i]);
                    if (k < 0) continue;
                    DataColumn childCol = rel.ChildColumns[k];
                    foreach (DataRow child in rel.ChildTable.Rows)
                    {
                        // Deleted children are skipped because their current values can be neither
                        // read nor written.
                        if (child.RowState != DataRowState.Deleted && Equals(child[childCol], oldVal))
                            child[childCol] = newVal;
                    }
                }
            }
        }

        /// <summary>Fills the table with the rows of the source table.</summary>
        public virtual int Fill(TTable dataTable)
        {
            // Goes through FillBy, so even the plain fill gets a fresh command with the current
            // connection, transaction and timeout.
            return FillBy(dataTable, SelectSql);
        }

        public virtual TTable GetData()
        {
            var t = new TTable();
            Fill(t);
            return t;
        }

        /// <summary>Runs a select (with its parameters as name, value pairs) into the table.</summary>
        protected int FillBy(TTable dataTable, string sql, params object[] nameValues)
        {
            var cmd = NewCommand(sql);
            AddValues(cmd, nameValues);
            Attach(cmd);
            // Replaces the adapter's select on every call; the insert, update and delete commands
            // stay as they were built.
            Adapter.SelectCommand = cmd;
            if (ClearBeforeFill)
                dataTable.Clear();
            // DataAdapter.Fill opens a closed connection itself and closes it again; the result is
            // the number of rows added or refreshed.
            return Adapter.Fill(dataTable);
        }

        /// <summary>Fills with SelectSql narrowed by a WHERE condition.</summary>
        protected int FillWhere(TTable dataTable, string where, params object[] nameValues)
        {
            // The condition is appended as text right after SelectSql, so a SelectSql that already
            // has a WHERE or ends in ORDER BY would give invalid SQL. Values go in as parameters,
            // e.g. FillWhere(t, "BH_ID = @id", "@id", 5).
            return FillBy(dataTable, SelectSql + " WHERE " + where, nameValues);
        }

        protected TTable GetDataWhere(string where, params object[] nameValues)
        {
            var t = new TTable();
            // The result is a fresh table, so ClearBeforeFill makes no difference here.
            FillBy(t, SelectSql + " WHERE " + where, nameValues);
            return t;
        }

        private static void AddValues(SqlCommand cmd, object[] nameValues)
        {
            // Reads pairs: even positions hold parameter names (cast to string), odd positions
            // their values. A null value is sent as DBNull and an unpaired last name is ignored.
            // Example: ("@a", 1, "@b", null) adds @a = 1 and @b = NULL.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
        }

        /// <summary>Runs a statement with its parameters; returns the rows affected.</summary>
        protected int Execute(string sql, params object[] nameValues)
        {
            var cmd = NewCommand(sql);
            AddValues(cmd, nameValues);
            Attach(cmd);
            return ExecOpen(cmd);
        }

        private int ExecOpen(SqlCommand cmd)
        {
            // The connection is closed again only if this call opened it, so a connection the
            // caller already opened, for example for a transaction, stays open.
            bool close = cmd.Connection.State != ConnectionState.Open;
            if (close) cmd.Connection.Open();
            try
            {
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                if (close) cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Inserts one row outside the adapter. Values are matched to InsertParams by position and
        /// null goes in as DBNull; no child row is touched, and the result is the number of rows
        /// affected.
        /// </summary>
        protected int ExecInsert(object[] values)
        {
            var cmd = NewCommand(InsertSql);
            for (int i = 0; i < InsertParams.Length; i++)
            {
                var p = Param("@" + InsertParams[i], InsertParams[i], DataRowVersion.Current);
                p.Value = values[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            Attach(cmd);
            return ExecOpen(cmd);
        }

        protected int ExecDelete(object[] keys)
        {
            var cmd = NewCommand(DeleteSql);
            for (int i = 0; i < KeyParams.Length; i++)
            {
                var p = Param("@Original_" + KeyParams[i], KeyParams[i], DataRowVersion.Original);
                p.Value = keys[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            Attach(cmd);
            return ExecOpen(cmd);
        }

        /// <summary>
        /// Every Update overload goes through here, so the write commands get the current
        /// connection, transaction and timeout before they run.
        /// </summary>
        private int DoUpdate(Func<SqlDataAdapter, int> update)
        {
            var a = Adapter;
            Attach(a.InsertCommand, a.UpdateCommand, a.DeleteCommand);
            return update(a);
        }

        public virtual int Update(TTable dataTable)
        {
            return DoUpdate(a => a.Update(dataTable));
        }

        public virtual int Update(DataSet dataSet)
        {
            // The table is found in the DataSet under the default name of TTable, taken from a new
            // instance.
            return DoUpdate(a => a.Update(dataSet, new TTable().TableName));
        }

        public virtual int Update(DataRow dataRow)
        {
            return DoUpdate(a => a.Update(new DataRow[] { dataRow }));
        }

        public virtual int Update(DataRow[] dataRows)
        {
            return DoUpdate(a => a.Update(dataRows));
        }
    }

    /// <summary>
    /// Base of the generated TableAdapterManagers: UpdateAll in one transaction, inserts and
    /// updates parents first, deletes children first; tables without an adapter are left as they are.
    /// </summary>
    [DesignerCategory("code")]
    public abstract class TableAdapterManagerBase : Component
    {
        /// <summary>
        /// order pairs each adapter with its table, parents before children. An entry with a null
        /// adapter is dropped, so its table is not written. Returns the sum of the rows the
        /// adapters report, or 0 when nothing is pending.
        /// </summary>
        protected int UpdateAll(DataSet dataSet, Tuple<ISqlTableAdapter, DataTable>[] order)
        {
            if (dataSet == null)
                throw new ArgumentNullException("dataSet");
            if (!dataSet.HasChanges())
                return 0;
            var used = order.Where(x => x.Item1 != null).ToList();
            if (used.Count == 0)
                return 0;

            // Every adapter is switched onto the first adapter's connection, so all connection
            // strings must match; if one differs, nothing is written.
            SqlConnection conn = used[0].Item1.Connection;
            string cs = conn.ConnectionString;
            foreach (var x in used)
                if (x.Item1.Connection.ConnectionString != cs)
                    throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection string.");

            // Each adapter's own connection and transaction, put back in the finally block whether
            // the save succeeds or fails.
            var saved = used.Select(x => Tuple.Create(x.Item1.Connection, x.Item1.Transaction)).ToList();
            bool opened = false;
            SqlTransaction tran = null;
            var changed = new List<DataRow>();
            try
            {
                // A connection that was already open stays open at the end; only one opened here
                // is closed.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    opened = true;
                }
                tran = conn.BeginTransaction();
                foreach (var x in used)
                {
                    x.Item1.Connection = conn;
                    x.Item1.Transaction = tran;
                    // With AcceptChangesDuringUpdate off, rows keep their Added, Modified or
                    // Deleted state after their statement runs, so after a rollback the same
                    // changes can be saved again.
                    x.Item1.Adapter.AcceptChangesDuringUpdate = false;
                }

                int result = 0;
                // An inserted row may come back from its INSERT as Modified (refreshed values), so
                // the update pass leaves out the rows the insert pass has written.
                var inserted = new HashSet<DataRow>();
                // Two passes over all tables: first every table's inserts in parent order, then
                // every table's updates. A modified child that refers to a newly inserted parent
                // therefore finds that parent already in the database.
                foreach (var state in new[] { DataViewRowState.Added, DataViewRowState.ModifiedCurrent })
                    foreach (var x in used)
                    {
                        // Select(null, null, state) returns only rows in that state;
                        // ModifiedCurrent gives the current version of modified rows.
                        DataRow[] rows = x.Item2.Select(null, null, state).Where(r => !inserted.Contains(r)).ToArray();
                        if (rows.Length == 0) continue;
                        result += x.Item1.Update(rows);
                        changed.AddRange(rows);
                        if (state == DataViewRowState.Added)
                            inserted.UnionWith(rows);
                    }
                // Deletes run from the last table back to the first, so children go before the
                // parents they refer to.
                for (int i = used.Count - 1; i >= 0; i--)
                {
                    DataRow[] rows = used[i].Item2.Select(null, null, DataViewRowState.Deleted);
                    if (rows.Length == 0) continue;
                    result += used[i].Item1.Update(rows);
                    changed.AddRange(rows);
                }
                tran.Commit();
                // Row states are accepted only after the commit; a failure before it leaves every
                // row pending.
                foreach (DataRow r in changed)
                    r.AcceptChanges();
                return result;
            }
            catch
            {
                // SqlTransaction.Connection is null once the transaction has committed or rolled
                // back, so a failure after the commit, for example in AcceptChanges, does not roll
                // back a finished transaction.
                if (tran != null && tran.Connection != null)
                    tran.Rollback();
                throw;
            }
            finally
            {
                for (int i = 0; i < used.Count; i++)
                {
                    used[i].Item1.Connection = saved[i].Item1;
                    used[i].Item1.Transaction = saved[i].Item2;
                    // Restores the default, so later single-table Update calls accept their rows
                    // again.
                    used[i].Item1.Adapter.AcceptChangesDuringUpdate = true;
                }
                if (opened)
                    conn.Close();
            }
        }
    }

    /// <summary>
    /// Base of the TableAdapters that read a table of a file database through ODBC (Paradox).
    /// </summary>
    [DesignerCategory("code")]
    public abstract class OdbcTableAdapter<TTable> : Component where TTable : DataTable, new()
    {
        /// <summary>
        /// Base select; each Fill runs it as it is, with no parameters.
        /// </summary>
        protected string SelectSql;

        protected OdbcTableAdapter()
        {
            ClearBeforeFill = true;
        }

        /// <summary>
        /// Nothing here creates a connection, so one must be set before Fill.
        /// </summary>
        public OdbcConnection Connection { get; set; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(TTable dataTable)
        {
            // A new OdbcDataAdapter for every call; its Fill opens and closes Connection when it
            // is closed.
            var a = new OdbcDataAdapter(new OdbcCommand(SelectSql, Connection));
            if (ClearBeforeFill)
                dataTable.Clear();
            return a.Fill(dataTable);
        }

        public virtual TTable GetData()
        {
            var t = new TTable();
            Fill(t);
            return t;
        }
    }

    /// <summary>
    /// Base of the TableAdapters that return the result of a stored procedure.
    /// </summary>
    [DesignerCategory("code")]
    public abstract class StoredProcedureAdapter : Component
    {
        private SqlConnection _connection;

        public SqlConnection Connection
        {
            get
            {
                if (_connection == null)
                    _connection = new SqlConnection(DBEngine.connectionString);
                return _connection;
            }
            set { _connection = value; }
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>Runs the procedure with its parameters (name, value pairs) into the table.</summary>
        protected T Run<T>(T table, string procedure, params object[] nameValues) where T : DataTable
        {
            // The procedure name is the command text, with type StoredProcedure. Parameters are
            // read as name, value pairs, and a null value becomes DBNull.
            var cmd = new SqlCommand(procedure, Connection) { CommandType = CommandType.StoredProcedure };
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
            // Rows are added to whatever the table already holds; the same table is returned so
            // the call can be chained.
            new SqlDataAdapter(cmd).Fill(table);
            return table;
        }
    }
}
