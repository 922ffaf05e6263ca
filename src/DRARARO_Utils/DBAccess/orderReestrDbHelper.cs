/*
 * Writes the pending changes of the ORDER_ACT table in a typed orderReestr DataSet to
 * Main.ORDER_ACT in one transaction, on the connection DBEngine.connectionString currently
 * selects. Callers edit DS.ORDER_ACT and then call SaveActToDB. Each changed row becomes a DELETE,
 * INSERT or UPDATE over the columns known to both the DataTable and MainDBHelper.GetDbColumns, and
 * rows are marked unchanged only after the commit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>Data access of the order register: the typed DataSet orderReestr (acts of an order, ORDER_ACT).</summary>
    public class orderReestrDbHelper
    {
        private readonly orderReestr _ds;

        public orderReestr DS
        {
            get { return _ds; }
        }

        public orderReestrDbHelper()
            : this(new orderReestr())
        {
        }

        public orderReestrDbHelper(orderReestr ds)
        {
            // A null argument yields an empty DataSet, so DS is never null.
            _ds = ds ?? new orderReestr();
        }

        /// <summary>Saves the changes of DS.ORDER_ACT; a new act gets its OA_ID from the database.</summary>
        public void SaveActToDB()
        {
            DataTable t = _ds.Tables["ORDER_ACT"];
            var cols = MainDBHelper.GetDbColumns("Main.ORDER_ACT");
            using (var con = new SqlConnection(DBEngine.connectionString))
            {
                con.Open();
                using (SqlTransaction tran = con.BeginTransaction())
                {
                    // Snapshot of the Added, Modified and Deleted rows, so exactly these rows get
                    // AcceptChanges after the commit; on failure they keep their state.
                    var done = t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Unchanged && r.RowState != DataRowState.Detached).ToList();
                    try
                    {
                        foreach (DataRow r in done)
                        {
                            // A fresh command per row keeps one row's parameters out of the next.
                            var cmd = new SqlCommand { Connection = con, Transaction = tran, CommandTimeout = DBEngine.CommandTimeout };
                            if (r.RowState == DataRowState.Deleted)
                            {
                                cmd.CommandText = "DELETE FROM Main.ORDER_ACT WHERE OA_ID = @OA_ID";
                                // Deleted rows expose only their Original version.
                                cmd.Parameters.AddWithValue("@OA_ID", r["OA_ID", DataRowVersion.Original]);
                                cmd.ExecuteNonQuery();
                                continue;
                            }
                            // OA_ID is left to the database identity and expression columns are
                            // computed locally; for kept columns A and B the parameters are @p0
                            // and @p1 in that order.
                            var names = t.Columns.Cast<DataColumn>()
                                .Where(c => cols.Contains(c.ColumnName) && c.ColumnName != "OA_ID" && c.Expression.Length == 0).ToList();
                            for (int i = 0; i < names.Count; i++)
                                cmd.Parameters.AddWithValue("@p" + i, r[names[i]] is char ? r[names[i]].ToString() : r[names[i]]);
                            if (r.RowState == DataRowState.Added)
                            {
                                cmd.CommandText = "INSERT INTO Main.ORDER_ACT (" + string.Join(", ", names.Select(c => c.ColumnName).ToArray())
                                    + ") VALUES (" + string.Join(", ", names.Select((c, i) => "@p" + i).ToArray()) + "); SELECT SCOPE_IDENTITY()";
                                // SCOPE_IDENTITY returns the key this INSERT created, which is
                                // written back into the row.
                                int id = Convert.ToInt32(cmd.ExecuteScalar());
                                DataColumn k = t.Columns["OA_ID"];
                                bool ro = k.ReadOnly;
                                // The OA_ID column may be read-only; it is unlocked only for this
                                // assignment and its flag is restored.
                                k.ReadOnly = false;
                                r["OA_ID"] = id;
                                k.ReadOnly = ro;
                            }
                            else
                            {
                                cmd.CommandText = "UPDATE Main.ORDER_ACT SET " + string.Join(", ", names.Select((c, i) => c.ColumnName + " = @p" + i).ToArray())
                                    + " WHERE OA_ID = @OA_ID";
                                // Matches by the original key, so an in-memory change of OA_ID
                                // still updates the stored row.
                                cmd.Parameters.AddWithValue("@OA_ID", r["OA_ID", DataRowVersion.Original]);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tran.Commit();
                    }
                    catch
                    {
                        // A failed rollback is ignored so the first exception is the one rethrown.
                        try { tran.Rollback(); } catch (Exception) { }
                        throw;
                    }
                    // Reached only after the commit; Deleted rows leave the table and the others
                    // become Unchanged.
                    foreach (DataRow r in done)
                        r.AcceptChanges();
                }
            }
        }
    }
}
