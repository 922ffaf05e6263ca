using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>
    /// SQL plumbing shared by MainDBHelper, DbQueries, orderReestrDbHelper and the classifier helpers.
    /// Values always travel as parameters: the arguments after the SQL text are name/value pairs,
    /// e.g. Table("select * from Main.BOREHOLL where BH_ID = @BH_ID", "BH_ID", 5).
    /// Reads go through DBEngine (so they follow UseMainConnect / UseLinkedFormularDBConnect),
    /// writes use their own connection on DBEngine.connectionString.
    /// </summary>
    internal static class DbSql
    {
        static void Split(object[] pairs, out string[] names, out object[] values)
        {
            int n = pairs == null ? 0 : pairs.Length / 2;
            names = new string[n];
            values = new object[n];
            for (int i = 0; i < n; i++)
            {
                names[i] = pairs[2 * i].ToString().TrimStart('@');
                values[i] = pairs[2 * i + 1] ?? DBNull.Value;
            }
        }

        public static DataTable Table(string sql, params object[] pairs)
        {
            string[] names;
            object[] values;
            Split(pairs, out names, out values);
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, sql, names, values);
            return dt ?? new DataTable();
        }

        public static DataTable Proc(string name, params object[] pairs)
        {
            string[] names;
            object[] values;
            Split(pairs, out names, out values);
            DataTable dt = DBEngine.GetDataTable(CommandType.StoredProcedure, name, names, values);
            return dt ?? new DataTable();
        }

        public static object Scalar(string sql, params object[] pairs)
        {
            DataTable dt = Table(sql, pairs);
            if (dt.Rows.Count == 0 || dt.Columns.Count == 0)
                return null;
            return dt.Rows[0][0] == DBNull.Value ? null : dt.Rows[0][0];
        }

        public static int ScalarInt(string sql, int defaultValue, params object[] pairs)
        {
            object o = Scalar(sql, pairs);
            if (o == null)
                return defaultValue;
            return Convert.ToInt32(o);
        }

        public static void AddParameters(SqlCommand cmd, object[] pairs)
        {
            if (pairs == null)
                return;
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                string name = pairs[i].ToString();
                if (!name.StartsWith("@"))
                    name = "@" + name;
                cmd.Parameters.AddWithValue(name, pairs[i + 1] ?? DBNull.Value);
            }
        }

        /// <summary>Runs a statement and returns the number of rows it touched.</summary>
        public static int Exec(string sql, params object[] pairs)
        {
            using (var con = new SqlConnection(DBEngine.connectionString))
            using (var cmd = new SqlCommand(sql, con))
            {
                cmd.CommandTimeout = DBEngine.CommandTimeout;
                AddParameters(cmd, pairs);
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A command without connection, for DBEngine.ExecTran.</summary>
        public static SqlCommand Command(string sql, params object[] pairs)
        {
            var cmd = new SqlCommand(sql) { CommandTimeout = DBEngine.CommandTimeout };
            AddParameters(cmd, pairs);
            return cmd;
        }

        /// <summary>"1,2,3" from a list of ids (parsed as ints, so nothing but numbers reaches the SQL text).</summary>
        public static string IdList(IEnumerable<int> ids)
        {
            var parts = new List<string>();
            foreach (int id in ids)
                parts.Add(id.ToString());
            return parts.Count == 0 ? "0" : string.Join(",", parts.ToArray());
        }

        /// <summary>Parses a comma (or other separator) list of ids, ignoring what is not a number.</summary>
        public static List<int> ParseIds(string list, params char[] separators)
        {
            var result = new List<int>();
            if (string.IsNullOrEmpty(list))
                return result;
            if (separators == null || separators.Length == 0)
                separators = new[] { ',' };
            foreach (string part in list.Split(separators))
            {
                int id;
                if (int.TryParse(part.Trim(), out id) && !result.Contains(id))
                    result.Add(id);
            }
            return result;
        }

        /// <summary>
        /// Value of a system setting: the active CL_TERMIN row of classifier 7 whose CLT_DATA holds
        /// &lt;Unid&gt;key&lt;/Unid&gt;; the text of its val_str, val_nmb or val_bool element (null if none).
        /// </summary>
        public static string GetSetting(string unid)
        {
            DataTable dt = Table("select CLT_DATA from Classif.CL_TERMIN where CL_ID = @CL_ID and STATUS = 'A'", "CL_ID", 7);
            foreach (DataRow r in dt.Rows)
            {
                var values = ParseTerminData(r[0] == DBNull.Value ? null : r[0].ToString());
                string key;
                if (!values.TryGetValue("Unid", out key) || !string.Equals(key, unid, StringComparison.OrdinalIgnoreCase))
                    continue;
                foreach (string name in new[] { "val_str", "val_nmb", "val_bool" })
                {
                    string v;
                    if (values.TryGetValue(name, out v))
                        return v;
                }
                return null;
            }
            return null;
        }

        /// <summary>Top-level elements of a CLT_DATA fragment as name -> text.</summary>
        public static Dictionary<string, string> ParseTerminData(string xml)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(xml))
                return result;
            try
            {
                var doc = new System.Xml.XmlDocument();
                doc.LoadXml("<root>" + xml + "</root>");
                foreach (System.Xml.XmlNode n in doc.DocumentElement.ChildNodes)
                    if (n.NodeType == System.Xml.XmlNodeType.Element && !result.ContainsKey(n.Name))
                        result[n.Name] = n.InnerText;
            }
            catch (System.Xml.XmlException)
            {
            }
            return result;
        }

        public static int ToInt(object value, int defaultValue = 0)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;
            int i;
            if (value is string)
                return int.TryParse((string)value, out i) ? i : defaultValue;
            try { return Convert.ToInt32(value); }
            catch (Exception) { return defaultValue; }
        }
    }
}
