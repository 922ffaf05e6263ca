/*
 * Keeps the typed DataSet Main in step with the SQL Server tables it mirrors. A static map, built
 * once in the type constructor, gives each DataSet table its schema-qualified name, identity
 * column and key. It also lists which child columns refer to which parent identity, and SaveOrder
 * fixes the parent-before-child sequence. Reads go through LoadRows and MergeRows, which merge
 * query results into DS without overwriting pending edits. Saves go through SaveTables, which
 * builds INSERT, UPDATE and DELETE text per row inside one transaction, reads back the identity of
 * each inserted row and, through ChangeKey, passes every key change on to the referring rows of
 * DS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>
    /// Data access around the typed DataSet Main: fills it with orders, order results, boreholes and
    /// everything that hangs on a borehole, hands out new rows with temporary (negative) keys and saves
    /// the changes back with the keys the database gives.
    /// This file holds the constructors and the generic read/save machinery; the other
    /// MainDBHelper.*.cs files hold the members by area.
    /// </summary>
    public partial class MainDBHelper
    {
        #region ctor

        private readonly Main _ds;

        /// <summary>Typed DataSet this helper fills and saves.</summary>
        public Main DS
        {
            get { return _ds; }
        }

        /// <summary>Text of the last error caught by the helper (shown to the user).</summary>
        public string LastErrorMessage { get; private set; }

        public MainDBHelper()
            : this(new Main())
        {
        }

        public MainDBHelper(Main ds)
        {
            // A null DataSet is replaced by a new empty Main, so DS is never null.
            _ds = ds ?? new Main();
            LastErrorMessage = string.Empty;
        }

        #endregion

        #region table map

        /// <summary>Schema-qualified DB name, identity column (null = key given by the program).</summary>
        internal class TableInfo
        {
            /// <summary>
            /// Name is the DataSet table name. Key lists the columns that identify one row in the
            /// database; for a table with an identity it is just that column.
            /// </summary>
            public string Name;
            public string DbName;
            public string Identity;
            public string[] Key;
        }

        /// <summary>
        /// Lookups ignore case, as do the table name sets in SaveTables.
        /// </summary>
        static readonly Dictionary<string, TableInfo> TableMap = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Example: T("ORDERS", "Main", "ORDER_ID") maps ORDERS to Main.ORDERS with key {ORDER_ID};
        /// T("BOREHOLL_LINK", "Main", null, "OR_ID", "BH_ID_PARENT", "BH_ID_CHILD") gives no
        /// identity and a three-column key. Registering a name a second time replaces the earlier
        /// entry.
        /// </summary>
        static void T(string name, string schema, string identity, params string[] key)
        {
            TableMap[name] = new TableInfo
            {
                Name = name,
                DbName = schema + "." + name,
                Identity = identity,
                Key = key.Length > 0 ? key : new[] { identity }
            };
        }

        /// <summary>Parent table (identity column) -> child table.column that refer to it.</summary>
        static readonly List<KeyValuePair<string, string>> ForeignKeys = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Each entry pairs a parent table with a child "TABLE.COLUMN" text that ChangeKey splits
        /// at the dot. One call may list several children, and one child table may appear under
        /// several parents.
        /// </summary>
        static void FK(string parent, params string[] children)
        {
            foreach (string c in children)
                ForeignKeys.Add(new KeyValuePair<string, string>(parent, c));
        }

        /// <summary>Order in which tables are written: parents before children (deletes run in reverse).</summary>
        static readonly string[] SaveOrder =
        {
            "ORDERS", "ADDRESS", "ORDER_RESULT", "BOREHOLL", "ORDER_RESULT_BOREHOLL", "BOREHOLL_LINK",
            "SOIL_DESCRIPTION", "SOIL_DESCR_SUBKIND_BASE", "SOIL_DESCR_SUBKIND_FILLER",
            "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER",
            "GEOTECH_BODY", "BOREHOLL_STRATUM", "BOREHOLL_DIRECTIVE", "BOREHOLL_CHAIN", "BOREHOLL_CHAIN_LINK",
            "GROUNDWATER", "BOREHOLL_PROBING_STATIC", "BOREHOLL_PROBING_DYNAMIC", "BOREHOLL_PROBING_PRESS",
            "BOREHOLL_PROBING_GIDRO", "BOREHOLL_PROBING_STAMP",
            "SOIL_SAMPLE", "SOIL_FACTOR_PHYSICAL", "SOIL_FACTOR_CHEMICAL", "SOIL_FACTOR_COMPRESSIVE_TEST",
            "SOIL_FACTOR_SHEARING_TEST", "SOIL_FACTOR_CORROSIVE", "SOIL_FACTOR_MOISTURE", "SOIL_FACTOR_FILTRATION",
            "SOIL_FACTOR_VALUE"
        };

        /// <summary>Tables of a borehole and its children (SaveBorehollToDB).</summary>
        static readonly string[] BorehollTables =
        {
            "BOREHOLL", "ORDER_RESULT_BOREHOLL", "BOREHOLL_LINK",
            "SOIL_DESCRIPTION", "SOIL_DESCR_SUBKIND_BASE", "SOIL_DESCR_SUBKIND_FILLER",
            "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER",
            "GEOTECH_BODY", "BOREHOLL_STRATUM", "BOREHOLL_DIRECTIVE",
            "GROUNDWATER", "BOREHOLL_PROBING_STATIC", "BOREHOLL_PROBING_DYNAMIC", "BOREHOLL_PROBING_PRESS",
            "BOREHOLL_PROBING_GIDRO", "BOREHOLL_PROBING_STAMP",
            "SOIL_SAMPLE", "SOIL_FACTOR_PHYSICAL", "SOIL_FACTOR_CHEMICAL", "SOIL_FACTOR_COMPRESSIVE_TEST",
            "SOIL_FACTOR_SHEARING_TEST", "SOIL_FACTOR_CORROSIVE", "SOIL_FACTOR_MOISTURE", "SOIL_FACTOR_FILTRATION",
            "SOIL_FACTOR_VALUE"
        };

        /// <summary>Soil descriptions and geotechnical elements (SaveGeotechToDB).</summary>
        static readonly string[] GeotechTables =
        {
            "SOIL_DESCRIPTION", "SOIL_DESCR_SUBKIND_BASE", "SOIL_DESCR_SUBKIND_FILLER",
            "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER", "GEOTECH_BODY"
        };

        static MainDBHelper()
        {
            T("ORDERS", "Main", "ORDER_ID");
            T("ADDRESS", "Main", "ADR_ID");
            T("ORDER_RESULT", "Main", "OR_ID");
            T("BOREHOLL", "Main", "BH_ID");
            T("ORDER_RESULT_BOREHOLL", "Main", "OSB_ID");
            // With a null identity the program sets the key itself; InsertRow then sends the key
            // columns as ordinary values and reads nothing back.
            T("BOREHOLL_LINK", "Main", null, "OR_ID", "BH_ID_PARENT", "BH_ID_CHILD");
            T("BOREHOLL_CHAIN", "Main", "BC_ID");
            T("BOREHOLL_CHAIN_LINK", "Main", null, "BC_ID", "OSB_ID");
            T("BOREHOLL_STRATUM", "Main", "BS_ID");
            T("BOREHOLL_DIRECTIVE", "Main", "BD_ID");
            T("BOREHOLL_PROBING_STATIC", "Main", "PS_ID");
            T("BOREHOLL_PROBING_DYNAMIC", "Main", "PD_ID");
            T("BOREHOLL_PROBING_PRESS", "Main", "BPP_ID");
            T("BOREHOLL_PROBING_GIDRO", "Main", "BPG_ID");
            T("BOREHOLL_PROBING_STAMP", "Main", "PSP_ID");
            T("GROUNDWATER", "Main", "GW_ID");
            T("GEOTECH_BODY", "Main", "GB_ID");
            T("SOIL_DESCRIPTION", "Main", "SD_ID");
            T("SOIL_DESCR_SUBKIND_BASE", "Main", null, "SD_ID", "SS_ID");
            T("SOIL_DESCR_SUBKIND_FILLER", "Main", null, "SD_ID", "SS_ID");
            T("SOIL_DESCRIPTION_SUBKIND_ADJ", "Main", null, "SD_ID", "SSA_ID");
            T("SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER", "Main", null, "SD_ID", "SSA_ID");
            T("SOIL_SAMPLE", "Main", "SS_ID");
            T("SOIL_FACTOR_PHYSICAL", "Main", "FP_ID");
            T("SOIL_FACTOR_CHEMICAL", "Main", "FC_ID");
            T("SOIL_FACTOR_COMPRESSIVE_TEST", "Main", "CT_ID");
            T("SOIL_FACTOR_SHEARING_TEST", "Main", "ST_ID");
            T("SOIL_FACTOR_CORROSIVE", "Main", "CO_ID");
            T("SOIL_FACTOR_MOISTURE", "Main", "SM_ID");
            T("SOIL_FACTOR_FILTRATION", "Main", "FF_ID");
            T("SOIL_FACTOR_VALUE", "Main", "FV_ID");
            // The Classif tables are mapped but are not in SaveOrder, so SaveTables never writes
            // them.
            T("CL_GEO_INDEX", "Classif", null, "GI_ID");
            T("CL_SOIL_KIND", "Classif", null, "SK_ID");
            T("CL_SOIL_SUBKIND", "Classif", null, "SS_ID");
            T("CL_SOIL_SUBKIND_ADJ", "Classif", null, "SSA_ID");
            T("CL_SOIL_GROUP", "Classif", null, "SG_ID");
            T("CL_SOIL_GROUP_TYPE", "Classif", null, "SGT_ID");

            // Only direct parent-child links are listed. ChangeKey follows each link one level,
            // which is enough because a child keeps its own key when its parent's key changes.
            FK("ORDERS", "ADDRESS.ORDER_ID", "ORDER_RESULT.ORDER_ID");
            FK("ORDER_RESULT", "ORDER_RESULT_BOREHOLL.OR_ID", "GEOTECH_BODY.OR_ID", "BOREHOLL_CHAIN.OR_ID", "BOREHOLL_LINK.OR_ID");
            FK("BOREHOLL", "ORDER_RESULT_BOREHOLL.BH_ID", "BOREHOLL_LINK.BH_ID_PARENT", "BOREHOLL_LINK.BH_ID_CHILD",
                "GROUNDWATER.BH_ID", "SOIL_SAMPLE.BH_ID", "BOREHOLL_PROBING_STATIC.BH_ID", "BOREHOLL_PROBING_DYNAMIC.BH_ID",
                "BOREHOLL_PROBING_PRESS.BH_ID", "BOREHOLL_PROBING_GIDRO.BH_ID", "BOREHOLL_PROBING_STAMP.BH_ID");
            FK("ORDER_RESULT_BOREHOLL", "BOREHOLL_STRATUM.OSB_ID", "BOREHOLL_DIRECTIVE.OSB_ID", "BOREHOLL_CHAIN_LINK.OSB_ID");
            FK("SOIL_DESCRIPTION", "BOREHOLL_STRATUM.SD_ID", "GEOTECH_BODY.SD_ID", "SOIL_DESCR_SUBKIND_BASE.SD_ID",
                "SOIL_DESCR_SUBKIND_FILLER.SD_ID", "SOIL_DESCRIPTION_SUBKIND_ADJ.SD_ID", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.SD_ID");
            FK("GEOTECH_BODY", "BOREHOLL_STRATUM.GB_ID");
            FK("BOREHOLL_STRATUM", "BOREHOLL_DIRECTIVE.BS_ID");
            FK("BOREHOLL_CHAIN", "BOREHOLL_CHAIN_LINK.BC_ID");
            FK("SOIL_SAMPLE", "SOIL_FACTOR_PHYSICAL.SS_ID", "SOIL_FACTOR_CHEMICAL.SS_ID", "SOIL_FACTOR_COMPRESSIVE_TEST.SS_ID",
                "SOIL_FACTOR_SHEARING_TEST.SS_ID", "SOIL_FACTOR_CORROSIVE.SS_ID", "SOIL_FACTOR_MOISTURE.SS_ID",
                "SOIL_FACTOR_FILTRATION.SS_ID");
            FK("SOIL_FACTOR_PHYSICAL", "SOIL_FACTOR_VALUE.FP_ID");
            FK("SOIL_FACTOR_CHEMICAL", "SOIL_FACTOR_VALUE.FC_ID");
            FK("SOIL_FACTOR_COMPRESSIVE_TEST", "SOIL_FACTOR_VALUE.CT_ID");
            FK("SOIL_FACTOR_SHEARING_TEST", "SOIL_FACTOR_VALUE.ST_ID");
            FK("SOIL_FACTOR_FILTRATION", "SOIL_FACTOR_VALUE.FF_ID");
        }

        #endregion

        #region reading into DS

        /// <summary>
        /// Runs a select and merges its rows into DS.Tables[table] by primary key. A row already in DS that
        /// has pending changes is left as it is; an unchanged one is refreshed.
        /// </summary>
        internal void LoadRows(string table, string sql, params object[] pairs)
        {
            // The query text and its name, value pairs go to DbSql.Table. A table name missing
            // from DS gives a null destination, which MergeRows ignores.
            DataTable src = DbSql.Table(sql, pairs);
            MergeRows(_ds.Tables[table], src);
        }

        internal static void MergeRows(DataTable dest, DataTable src)
        {
            if (dest == null || src == null)
                return;
            // Rows are matched by the table's primary key or, failing that, by the TableMap key if
            // all its columns exist in the table; with neither, every source row is added as new.
            DataColumn[] key = dest.PrimaryKey;
            if (key.Length == 0)
            {
                TableInfo ti;
                if (TableMap.TryGetValue(dest.TableName, out ti) && ti.Key.All(k => dest.Columns.Contains(k)))
                    key = ti.Key.Select(k => dest.Columns[k]).ToArray();
            }
            // Only columns present in both tables are copied, matched by name; all other columns
            // keep their values in existing rows and their defaults in new ones.
            var common = new List<KeyValuePair<DataColumn, DataColumn>>();
            foreach (DataColumn c in src.Columns)
                if (dest.Columns.Contains(c.ColumnName))
                    common.Add(new KeyValuePair<DataColumn, DataColumn>(dest.Columns[c.ColumnName], c));

            // Constraint checks are off during the merge so child rows can arrive before their
            // parents; RestoreConstraints turns them back on afterwards.
            bool enforce = dest.DataSet != null && dest.DataSet.EnforceConstraints;
            if (enforce)
                dest.DataSet.EnforceConstraints = false;
            dest.BeginLoadData();
            try
            {
                foreach (DataRow s in src.Rows)
                {
                    DataRow existing = null;
                    // A source row that lacks a key column or has a null key value is never
                    // matched, so it is always added as a new row.
                    if (key.Length > 0 && key.All(k => src.Columns.Contains(k.ColumnName)))
                    {
                        object[] kv = key.Select(k => s[k.ColumnName]).ToArray();
                        if (kv.All(v => v != DBNull.Value))
                            existing = FindRow(dest, key, kv);
                    }
                    if (existing != null)
                    {
                        if (existing.RowState != DataRowState.Unchanged)
                            continue;
                        // Read-only key columns keep their values; every other column, read-only
                        // or not, takes the source value through SetValue.
                        foreach (var c in common)
                            if (!c.Key.ReadOnly || !key.Contains(c.Key))
                                SetValue(existing, c.Key, s[c.Value]);
                        // Marks the refreshed row Unchanged, so the merge itself never shows up as
                        // an edit to save.
                        existing.AcceptChanges();
                    }
                    else
                    {
                        DataRow n = dest.NewRow();
                        foreach (var c in common)
                            SetValue(n, c.Key, s[c.Value]);
                        dest.Rows.Add(n);
                        // The new row is Unchanged as well, so SaveTables will not insert it.
                        n.AcceptChanges();
                    }
                }
            }
            finally
            {
                dest.EndLoadData();
                if (enforce)
                    RestoreConstraints(dest.DataSet);
            }
        }

        static DataRow FindRow(DataTable t, DataColumn[] key, object[] values)
        {
            // When the key columns are exactly the table's primary key, the indexed Find is used;
            // otherwise rows are scanned in order and the first match wins.
            if (t.PrimaryKey.Length == key.Length && t.PrimaryKey.SequenceEqual(key))
                return t.Rows.Find(values);
            foreach (DataRow r in t.Rows)
            {
                // Deleted rows are skipped because their current values cannot be read.
                if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
                    continue;
                bool eq = true;
                // Values are compared as text, so an int 12 in DS matches a long 12 from the
                // query.
                for (int i = 0; i < key.Length && eq; i++)
                    eq = Equals(Convert.ToString(r[key[i]]), Convert.ToString(values[i]));
                if (eq)
                    return r;
            }
            return null;
        }

        /// <summary>Sets a column, converting the DB type to the column type (and lifting ReadOnly for the moment).</summary>
        internal static void SetValue(DataRow row, DataColumn col, object value)
        {
            if (value == null)
                value = DBNull.Value;
            // Conversion is tried only when the types differ. If it fails, the original value is
            // kept and the assignment below decides whether it fits.
            if (value != DBNull.Value && col.DataType != value.GetType())
            {
                try
                {
                    // Example: for a bool column, "1" or "True" gives true and any other text
                    // gives false; for an int column, a decimal 3 becomes 3 through
                    // Convert.ChangeType with the invariant culture.
                    if (col.DataType == typeof(string))
                        value = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    else if (col.DataType == typeof(bool) && value is string)
                        value = ((string)value) == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
                    else if (value is IConvertible && col.DataType != typeof(object) && typeof(IConvertible).IsAssignableFrom(col.DataType))
                        value = Convert.ChangeType(value, col.DataType, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    // leave the value as it is; the column reports the mismatch itself
                }
            }
            // ReadOnly is lifted for the assignment and set back even if it throws, so merges and
            // key changes can still fill read-only columns.
            bool ro = col.ReadOnly;
            if (ro) col.ReadOnly = false;
            try
            {
                row[col] = value;
            }
            finally
            {
                if (ro) col.ReadOnly = true;
            }
        }

        internal static void RestoreConstraints(DataSet ds)
        {
            try
            {
                ds.EnforceConstraints = true;
            }
            catch (ConstraintException)
            {
                // rows of other parents are not loaded (e.g. a borehole without its order): keep going unchecked
                ds.EnforceConstraints = false;
            }
        }

        /// <summary>Runs an action with constraints off and turns them back on (if they were on).</summary>
        internal void WithoutConstraints(Action action)
        {
            // If constraints were already off, they stay off after the action.
            bool enforce = _ds.EnforceConstraints;
            if (enforce)
                _ds.EnforceConstraints = false;
            try
            {
                action();
            }
            finally
            {
                if (enforce)
                    RestoreConstraints(_ds);
            }
        }

        /// <summary>Drops rows of a table from DS without touching the database (AcceptChanges-safe removal).</summary>
        internal static void RemoveRows(DataTable t, IEnumerable<DataRow> rows)
        {
            // The rows are copied to a list first because removing them changes the collection
            // being enumerated.
            foreach (DataRow r in rows.ToList())
            {
                if (r.RowState == DataRowState.Detached)
                    continue;
                // AcceptChanges on a deleted row detaches it, and Remove drops any other row;
                // either way the row leaves DS with no pending delete, so nothing is sent to the
                // database.
                if (r.RowState == DataRowState.Deleted)
                    r.AcceptChanges();
                else
                    t.Rows.Remove(r);
            }
        }

        /// <summary>Next free temporary key: below every key of the table and below zero.</summary>
        internal static int NewTempId(DataTable t, string column)
        {
            // Starts at 0, so the result is always negative and one below the smallest key in the
            // table. Example: keys 14, -1 and -3 give -4; with only positive keys the result is
            // -1.
            int min = 0;
            foreach (DataRow r in t.Rows)
            {
                // A deleted row has only its original version. It still counts, so its temporary
                // key is not handed out again while the row is in the table.
                DataRowVersion v = r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                object o = r[column, v];
                if (o != DBNull.Value && Convert.ToInt32(o) < min)
                    min = Convert.ToInt32(o);
            }
            int next = min - 1;
            DataColumn c = t.Columns[column];
            if (c.AutoIncrement && c.AutoIncrementStep < 0 && c.AutoIncrementSeed <= next)
                c.AutoIncrementSeed = next - 1;
            return next;
        }

        /// <summary>New row with a temporary key; the key column is set before the row is added.</summary>
        internal DataRow NewRowWithTempId(string table)
        {
            // The row is created but not added; the caller adds it. The table must be in TableMap
            // with an identity column.
            DataTable t = _ds.Tables[table];
            DataRow r = t.NewRow();
            string id = TableMap[table].Identity;
            SetValue(r, t.Columns[id], NewTempId(t, id));
            return r;
        }

        #endregion

        #region saving DS

        /// <summary>
        /// Column names per DB table, shared by all instances and guarded by a lock.
        /// </summary>
        static readonly Dictionary<string, HashSet<string>> DbColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Columns the DB table has (read once with an empty select).</summary>
        internal static HashSet<string> GetDbColumns(string dbName)
        {
            HashSet<string> cols;
            lock (DbColumns)
            {
                if (DbColumns.TryGetValue(dbName, out cols))
                    return cols;
            }
            // The lock covers only the dictionary, so the schema query runs outside it; TOP 0
            // returns the columns without any rows.
            DataTable dt = DbSql.Table("SELECT TOP 0 * FROM " + dbName);
            cols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn c in dt.Columns)
                cols.Add(c.ColumnName);
            lock (DbColumns)
                DbColumns[dbName] = cols;
            return cols;
        }

        /// <summary>
        /// The server always sets these in InsertRow and UpdateRow, with ORIGINAL_LOGIN() and
        /// GETDATE(); values in DS are never sent for them.
        /// </summary>
        static readonly string[] AuditColumns = { "MODIFIER", "DATE_MODIF" };

        /// <summary>
        /// Writes the changed rows of the given tables (all when none are given) in one transaction.
        /// Rows added with positive keys (merged from a FOD file) are renumbered first, so every new
        /// row gets its key from the database. Keys coming back are carried into the child rows.
        /// </summary>
        internal void SaveTables(params string[] tables)
        {
            // Requested names that are not in SaveOrder or not in DS are ignored, and the save
            // follows SaveOrder whatever order the names come in.
            HashSet<string> wanted = new HashSet<string>(tables != null && tables.Length > 0 ? tables : SaveOrder, StringComparer.OrdinalIgnoreCase);
            List<string> order = SaveOrder.Where(t => wanted.Contains(t) && _ds.Tables.Contains(t)).ToList();

            bool enforce = _ds.EnforceConstraints;
            // Checks stay off for the whole save, because key changes briefly leave child rows
            // pointing at keys their parents no longer hold.
            _ds.EnforceConstraints = false;
            // keyChanges logs every identity a successful insert wrote into DS, with the row's old
            // key, so a rollback can put the temporary keys back. saved collects the rows whose
            // changes are accepted after the commit.
            var keyChanges = new List<Tuple<DataRow, string, object>>();
            var saved = new List<DataRow>();
            try
            {
                // rows brought in with foreign keys get temporary ones first
                foreach (string t in order)
                {
                    TableInfo ti = TableMap[t];
                    if (ti.Identity == null)
                        continue;
                    DataTable dt = _ds.Tables[t];
                    foreach (DataRow r in dt.Rows.Cast<DataRow>().Where(x => x.RowState == DataRowState.Added).ToList())
                    {
                        object k = r[ti.Identity];
                        // Example: a BOREHOLL row added with BH_ID 12 gets the next temporary key,
                        // for example -5, and every referring row in DS moves from 12 to -5; the
                        // insert later replaces -5 with the database value. This change is not
                        // logged, so a failed save keeps the negative key.
                        if (k != DBNull.Value && Convert.ToInt32(k) > 0)
                            ChangeKey(r, t, ti.Identity, NewTempId(dt, ti.Identity), null);
                    }
                }

                // A connection of its own, separate from the adapters' connections, holding one
                // transaction for the whole save.
                using (var con = new SqlConnection(DBEngine.connectionString))
                {
                    con.Open();
                    using (SqlTransaction tran = con.BeginTransaction())
                    {
                        try
                        {
                            // children first for deletes
                            for (int i = order.Count - 1; i >= 0; i--)
                                foreach (DataRow r in _ds.Tables[order[i]].Rows.Cast<DataRow>().Where(x => x.RowState == DataRowState.Deleted).ToList())
                                {
                                    // Deletes go from the last table in order back to the first,
                                    // so child rows are removed before their parents.
                                    DeleteRow(con, tran, r, TableMap[order[i]]);
                                    saved.Add(r);
                                }
                            // parents first for inserts and updates
                            foreach (string t in order)
                                foreach (DataRow r in _ds.Tables[t].Rows.Cast<DataRow>()
                                             .Where(x => x.RowState == DataRowState.Added || x.RowState == DataRowState.Modified).ToList())
                                {
                                    // Inserts and updates share one pass in parent order. A child
                                    // is therefore written after its parent has its database key,
                                    // and ChangeKey has already put that key into the child's
                                    // column.
                                    if (r.RowState == DataRowState.Added)
                                        InsertRow(con, tran, r, TableMap[t], keyChanges);
                                    else
                                        UpdateRow(con, tran, r, TableMap[t]);
                                    saved.Add(r);
                                }
                            tran.Commit();
                        }
                        catch
                        {
                            // A failing rollback is ignored so that the original exception is the
                            // one rethrown.
                            try { tran.Rollback(); } catch (Exception) { }
                            // the rows keep their temporary keys, so the save can be repeated
                            for (int i = keyChanges.Count - 1; i >= 0; i--)
                                ChangeKey(keyChanges[i].Item1, keyChanges[i].Item1.Table.TableName, keyChanges[i].Item2, keyChanges[i].Item3, null);
                            throw;
                        }
                    }
                }
                // Deleted rows leave DS here and the others become Unchanged; rows no longer in a
                // table are skipped.
                foreach (DataRow r in saved)
                    if (r.RowState != DataRowState.Detached)
                        r.AcceptChanges();
            }
            finally
            {
                if (enforce)
                    RestoreConstraints(_ds);
            }
        }

        /// <summary>Sets a new key on a row and on the rows of DS that refer to the old one.</summary>
        void ChangeKey(DataRow row, string table, string column, object newKey, List<Tuple<DataRow, string, object>> log)
        {
            // The log entry lets SaveTables put the old key back after a failed save; with a null
            // log the change stays.
            object oldKey = row[column];
            if (Equals(oldKey, newKey))
                return;
            if (log != null)
                log.Add(Tuple.Create(row, column, oldKey));
            SetValue(row, row.Table.Columns[column], newKey);
            // Children are matched on the text of the old key, so a child column typed differently
            // from the parent key still matches.
            string old = Convert.ToString(oldKey);
            foreach (var fk in ForeignKeys.Where(f => f.Key.Equals(table, StringComparison.OrdinalIgnoreCase)))
            {
                string[] p = fk.Value.Split('.');
                if (!_ds.Tables.Contains(p[0]) || !_ds.Tables[p[0]].Columns.Contains(p[1]))
                    continue;
                DataTable child = _ds.Tables[p[0]];
                DataColumn cc = child.Columns[p[1]];
                foreach (DataRow cr in child.Rows)
                {
                    // Deleted children are skipped, so a deleted child keeps the old key in its
                    // original version for its DELETE.
                    if (cr.RowState == DataRowState.Deleted || cr.RowState == DataRowState.Detached)
                        continue;
                    if (cr[cc] != DBNull.Value && Convert.ToString(cr[cc]) == old)
                        SetValue(cr, cc, newKey);
                }
            }
        }

        /// <summary>
        /// A DS column is written only if the DB table has a column with that name and it is not an
        /// expression column; audit columns are left to the server.
        /// </summary>
        List<DataColumn> WritableColumns(DataRow r, TableInfo ti)
        {
            HashSet<string> dbCols = GetDbColumns(ti.DbName);
            var cols = new List<DataColumn>();
            foreach (DataColumn c in r.Table.Columns)
            {
                if (!dbCols.Contains(c.ColumnName) || c.Expression.Length > 0)
                    continue;
                if (AuditColumns.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase))
                    continue;
                cols.Add(c);
            }
            return cols;
        }

        /// <summary>
        /// A null becomes DBNull and a char is sent as a one-character string; all other values
        /// pass unchanged.
        /// </summary>
        static object DbValue(object v)
        {
            if (v == null)
                return DBNull.Value;
            if (v is char)
                return v.ToString();
            return v;
        }

        void InsertRow(SqlConnection con, SqlTransaction tran, DataRow r, TableInfo ti, List<Tuple<DataRow, string, object>> keyChanges)
        {
            HashSet<string> dbCols = GetDbColumns(ti.DbName);
            var names = new List<string>();
            var vals = new List<string>();
            var cmd = new SqlCommand { Connection = con, Transaction = tran, CommandTimeout = DBEngine.CommandTimeout };
            int n = 0;
            foreach (DataColumn c in WritableColumns(r, ti))
            {
                // The identity column is never sent; the server assigns it.
                if (ti.Identity != null && c.ColumnName.Equals(ti.Identity, StringComparison.OrdinalIgnoreCase))
                    continue;
                object v = r[c];
                // an empty column is left to the database default (STATUS, DATE_CR ...)
                if (v == DBNull.Value && !c.ColumnName.Equals("CREATOR", StringComparison.OrdinalIgnoreCase)
                    && !c.ColumnName.Equals("DATE_CR", StringComparison.OrdinalIgnoreCase))
                    continue;
                // Parameter numbers count every listed column, so a CREATOR or DATE_CR filled by a
                // server function leaves a gap in the numbering.
                string p = "@p" + (n++);
                names.Add(c.ColumnName);
                // A null CREATOR or DATE_CR is filled by the server with ORIGINAL_LOGIN() or
                // GETDATE() rather than left to the table default.
                if (v == DBNull.Value && c.ColumnName.Equals("CREATOR", StringComparison.OrdinalIgnoreCase))
                    vals.Add("ORIGINAL_LOGIN()");
                else if (v == DBNull.Value && c.ColumnName.Equals("DATE_CR", StringComparison.OrdinalIgnoreCase))
                    vals.Add("GETDATE()");
                else
                {
                    vals.Add(p);
                    cmd.Parameters.AddWithValue(p, DbValue(v));
                }
            }
            // Both audit columns are appended whenever the DB table has them.
            foreach (string a in AuditColumns)
                if (dbCols.Contains(a))
                {
                    names.Add(a);
                    vals.Add(a.Equals("MODIFIER", StringComparison.OrdinalIgnoreCase) ? "ORIGINAL_LOGIN()" : "GETDATE()");
                }
            // With no columns to send, DEFAULT VALUES still creates the row. Example: an ADDRESS
            // row whose only filled column is ORDER_ID, in a DB table with both audit columns and
            // no CREATOR or DATE_CR, gives INSERT INTO Main.ADDRESS (ORDER_ID, MODIFIER,
            // DATE_MODIF) VALUES (@p0, ORIGINAL_LOGIN(), GETDATE()).
            cmd.CommandText = names.Count == 0
                ? "INSERT INTO " + ti.DbName + " DEFAULT VALUES"
                : "INSERT INTO " + ti.DbName + " (" + string.Join(", ", names.ToArray()) + ") VALUES (" + string.Join(", ", vals.ToArray()) + ")";
            if (ti.Identity != null)
            {
                // the stored row comes back, so the key and the database defaults reach DS
                cmd.CommandText += "; SELECT * FROM " + ti.DbName + " WHERE " + ti.Identity + " = SCOPE_IDENTITY()";
                // SCOPE_IDENTITY() returns the identity created by this INSERT in the same batch;
                // the first row read back is copied into a dictionary by column name.
                var stored = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                        for (int i = 0; i < rd.FieldCount; i++)
                            stored[rd.GetName(i)] = rd.GetValue(i);
                }
                object id;
                // If no identity comes back, the save fails and SaveTables rolls everything back.
                if (!stored.TryGetValue(ti.Identity, out id) || id == null || id == DBNull.Value)
                    throw new DataException("Не получен идентификатор новой записи " + ti.DbName);
                // Logged in keyChanges and passed on to every referring row in DS, so children
                // inserted later send the database key.
                ChangeKey(r, ti.Name, ti.Identity, Convert.ToInt32(id), keyChanges);
                // Only columns that are still null in DS take the stored value, so database
                // defaults and server-set values arrive without overwriting anything the program
                // set.
                foreach (DataColumn c in r.Table.Columns)
                {
                    object v;
                    if (r[c] == DBNull.Value && stored.TryGetValue(c.ColumnName, out v) && v != DBNull.Value)
                        SetValue(r, c, v);
                }
            }
            else
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes every writable column, changed or not, so the DB row ends up matching the DS row.
        /// </summary>
        void UpdateRow(SqlConnection con, SqlTransaction tran, DataRow r, TableInfo ti)
        {
            HashSet<string> dbCols = GetDbColumns(ti.DbName);
            var sets = new List<string>();
            var cmd = new SqlCommand { Connection = con, Transaction = tran, CommandTimeout = DBEngine.CommandTimeout };
            int n = 0;
            foreach (DataColumn c in WritableColumns(r, ti))
            {
                // For a table without an identity, the key columns are in the SET too, so a
                // changed composite key is written while the WHERE still finds the row by its
                // original values.
                if (ti.Identity != null && c.ColumnName.Equals(ti.Identity, StringComparison.OrdinalIgnoreCase))
                    continue;
                string p = "@p" + (n++);
                sets.Add(c.ColumnName + " = " + p);
                cmd.Parameters.AddWithValue(p, DbValue(r[c]));
            }
            foreach (string a in AuditColumns)
                if (dbCols.Contains(a))
                    sets.Add(a + (a.Equals("MODIFIER", StringComparison.OrdinalIgnoreCase) ? " = ORIGINAL_LOGIN()" : " = GETDATE()"));
            // With no writable columns and no audit columns, no statement is sent.
            if (sets.Count == 0)
                return;
            cmd.CommandText = "UPDATE " + ti.DbName + " SET " + string.Join(", ", sets.ToArray()) + " WHERE " + KeyWhere(cmd, r, ti, DataRowVersion.Original);
            cmd.ExecuteNonQuery();
        }

        void DeleteRow(SqlConnection con, SqlTransaction tran, DataRow r, TableInfo ti)
        {
            // A deleted row has only its original version; when the table has an identity, the
            // first key column is that identity.
            object k = r[ti.Key[0], DataRowVersion.Original];
            // a row that never reached the database has nothing to delete
            if (ti.Identity != null && (k == DBNull.Value || Convert.ToInt32(k) <= 0))
                return;
            var cmd = new SqlCommand { Connection = con, Transaction = tran, CommandTimeout = DBEngine.CommandTimeout };
            cmd.CommandText = "DELETE FROM " + ti.DbName + " WHERE " + KeyWhere(cmd, r, ti, DataRowVersion.Original);
            cmd.ExecuteNonQuery();
        }

        static string KeyWhere(SqlCommand cmd, DataRow r, TableInfo ti, DataRowVersion version)
        {
            var parts = new List<string>();
            for (int i = 0; i < ti.Key.Length; i++)
            {
                string p = "@k" + i;
                // An added row has no original version, so its current value is used. Example:
                // BOREHOLL_LINK gives OR_ID = @k0 AND BH_ID_PARENT = @k1 AND BH_ID_CHILD = @k2;
                // the @k names do not clash with the @p names of the SET.
                object v = r.HasVersion(version) ? r[ti.Key[i], version] : r[ti.Key[i]];
                parts.Add(ti.Key[i] + " = " + p);
                cmd.Parameters.AddWithValue(p, DbValue(v));
            }
            return string.Join(" AND ", parts.ToArray());
        }

        #endregion
    }
}
