using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>Orders (ORDERS, ADDRESS) and order results (ORDER_RESULT).</summary>
    public partial class MainDBHelper
    {
        #region fill

        /// <summary>
        /// Clears DS and fills ORDERS (with their addresses) by a WHERE fragment such as
        /// "Main.ORDERS.ORDER_ID = 5"; an empty fragment takes every order.
        /// </summary>
        public void FillRecordsetWithOrders(string sSqlWhere)
        {
            _ds.Clear();
            _ds.EnforceConstraints = false;

            string where = string.IsNullOrEmpty(sSqlWhere) ? "" : " and " + sSqlWhere;
            string ids = @"SELECT Main.ORDERS.ORDER_ID FROM Main.ORDERS
                LEFT OUTER JOIN Main.ORDER_RESULT ON Main.ORDERS.ORDER_ID = Main.ORDER_RESULT.ORDER_ID
                WHERE (1 = 1)" + where;
            LoadRows("ORDERS", "SELECT * FROM Main.ORDERS WHERE ORDER_ID IN (" + ids + ")");
            LoadRows("ADDRESS", "SELECT * FROM Main.ADDRESS WHERE ORDER_ID IN (" + ids + ")");
        }

        /// <summary>Adds the order results of an order (and the order itself) to DS.</summary>
        public void FillOrderResults(int ORDER_ID)
        {
            WithoutConstraints(() =>
            {
                LoadOrder(ORDER_ID);
                LoadRows("ORDER_RESULT", "SELECT * FROM Main.ORDER_RESULT WHERE ORDER_ID = @ORDER_ID", "ORDER_ID", ORDER_ID);
            });
        }

        /// <summary>
        /// Fills DS with one order result: the result, its order and address, its borehole links and
        /// boreholes, its geotechnical elements with their soil descriptions, its chains and pairs.
        /// Rows already in DS stay (the strata and data of a borehole come with AppendBorehollToDatasetEx).
        /// </summary>
        public void FillRecordsetForOrderResult(int OR_ID)
        {
            AppendRecordsetForOrderResult(OR_ID);
        }

        public void AppendRecordsetForOrderResult(int OR_ID)
        {
            WithoutConstraints(() =>
            {
                FillClassifiersIfEmpty();
                LoadOrderResult(OR_ID);
                LoadRows("BOREHOLL", @"SELECT * FROM Main.BOREHOLL WHERE BH_ID IN
                    (SELECT BH_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE OR_ID = @OR_ID)", "OR_ID", OR_ID);
                LoadRows("ORDER_RESULT_BOREHOLL", "SELECT * FROM Main.ORDER_RESULT_BOREHOLL WHERE OR_ID = @OR_ID", "OR_ID", OR_ID);
                LoadGeotechs(OR_ID);
                LoadRows("BOREHOLL_CHAIN", "SELECT * FROM Main.BOREHOLL_CHAIN WHERE OR_ID = @OR_ID ORDER BY BC_NMB", "OR_ID", OR_ID);
                LoadRows("BOREHOLL_CHAIN_LINK", @"SELECT * FROM Main.BOREHOLL_CHAIN_LINK WHERE BC_ID IN
                    (SELECT BC_ID FROM Main.BOREHOLL_CHAIN WHERE OR_ID = @OR_ID)", "OR_ID", OR_ID);
                LoadRows("BOREHOLL_LINK", "SELECT * FROM Main.BOREHOLL_LINK WHERE OR_ID = @OR_ID", "OR_ID", OR_ID);
            });
        }

        /// <summary>Adds an order with its addresses to DS.</summary>
        public void AppendOrderToDatset(int ORDER_ID)
        {
            WithoutConstraints(() => LoadOrder(ORDER_ID));
        }

        /// <summary>Adds the order with its addresses to DS for the FOD export.</summary>
        public void ExportAddOrder(int ORDER_ID)
        {
            ExportAddOrder(ORDER_ID, true);
        }

        /// <summary>
        /// Adds the order (with its addresses) to DS. The rows come in unchanged, so what the FOD import
        /// changes on them is written by the next save; with clearOrders false the orders already in
        /// DS stay.
        /// </summary>
        public void ExportAddOrder(int orderID, bool clearOrders)
        {
            WithoutConstraints(() =>
            {
                if (clearOrders)
                    RemoveRows(_ds.Tables["ORDERS"], _ds.Tables["ORDERS"].Rows.Cast<DataRow>()
                        .Where(r => r.RowState == DataRowState.Unchanged && !Equals(r["ORDER_ID"], orderID)));
                LoadOrder(orderID);
            });
        }

        public void ExportAddOrderResult(int OR_ID)
        {
            AppendOrderResult(OR_ID);
        }

        /// <summary>Adds one order result row (and its order) to DS.</summary>
        public void AppendOrderResult(int OR_ID)
        {
            WithoutConstraints(() => LoadOrderResult(OR_ID));
        }

        /// <summary>
        /// Soil qualifiers ("уточнения", CL_SOIL_SUBKIND_ADJ) that the soil descriptions of the order
        /// result use, for the FOD export.
        /// </summary>
        public void FillNotesForOrderResult(int OR_ID)
        {
            AppendNotesForOrderResult(OR_ID);
        }

        public void AppendNotesForOrderResult(int OR_ID)
        {
            const string sds = @"SELECT SD_ID FROM Main.BOREHOLL_STRATUM WHERE OSB_ID IN
                    (SELECT OSB_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE OR_ID = @OR_ID)
                UNION SELECT SD_ID FROM Main.GEOTECH_BODY WHERE OR_ID = @OR_ID";
            WithoutConstraints(() => LoadRows("CL_SOIL_SUBKIND_ADJ",
                @"SELECT * FROM Classif.CL_SOIL_SUBKIND_ADJ WHERE SSA_ID IN
                    (SELECT SSA_ID FROM Main.SOIL_DESCRIPTION_SUBKIND_ADJ WHERE SD_ID IN (" + sds + @"))
                  OR SSA_ID IN
                    (SELECT SSA_ID FROM Main.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER WHERE SD_ID IN (" + sds + "))",
                "OR_ID", OR_ID));
        }

        void LoadOrder(int ORDER_ID)
        {
            LoadRows("ORDERS", "SELECT * FROM Main.ORDERS WHERE ORDER_ID = @ORDER_ID", "ORDER_ID", ORDER_ID);
            LoadRows("ADDRESS", "SELECT * FROM Main.ADDRESS WHERE ORDER_ID = @ORDER_ID", "ORDER_ID", ORDER_ID);
        }

        void LoadOrderResult(int OR_ID)
        {
            object orderId = DbSql.Scalar("SELECT ORDER_ID FROM Main.ORDER_RESULT WHERE OR_ID = @OR_ID", "OR_ID", OR_ID);
            if (orderId != null)
                LoadOrder(Convert.ToInt32(orderId));
            LoadRows("ORDER_RESULT", "SELECT * FROM Main.ORDER_RESULT WHERE OR_ID = @OR_ID", "OR_ID", OR_ID);
        }

        #endregion

        #region new rows and saving

        /// <summary>New order (with an empty address) in DS; the key is temporary until SaveOrderToDB.</summary>
        public Main.ORDERSRow GetNewOrder()
        {
            DataRow row = NewRowWithTempId("ORDERS");
            SetIfColumn(row, "CLT_ID_EXECUTOR", 1);
            SetIfColumn(row, "CLT_ID_OBJ_PURP", 1);
            SetIfColumn(row, "CLT_ID_WORK_KIND", 1);
            SetIfColumn(row, "ORDER_PERM_NUM", "");
            SetIfColumn(row, "ORDER_TYPE", 1);
            SetIfColumn(row, "ORDER_CUST", "");
            _ds.Tables["ORDERS"].Rows.Add(row);
            GetNewOrderAddress(Convert.ToInt32(row["ORDER_ID"]));
            return (Main.ORDERSRow)row;
        }

        /// <summary>New address row of an order ("address without prefix": PRF_ID 0).</summary>
        public Main.ADDRESSRow GetNewOrderAddress(int ORDER_ID)
        {
            DataRow row = NewRowWithTempId("ADDRESS");
            SetIfColumn(row, "ORDER_ID", ORDER_ID);
            SetIfColumn(row, "PRF_ID", 0);
            _ds.Tables["ADDRESS"].Rows.Add(row);
            return (Main.ADDRESSRow)row;
        }

        /// <summary>New order result of an order, created now.</summary>
        public Main.ORDER_RESULTRow GetNewOrderResult(int iORDERRecID)
        {
            if (_ds.Tables["ORDERS"].Rows.Find(iORDERRecID) == null)
                AppendOrderToDatset(iORDERRecID);
            DataRow row = NewRowWithTempId("ORDER_RESULT");
            SetIfColumn(row, "ORDER_ID", iORDERRecID);
            SetIfColumn(row, "OR_DATE_CR", DateTime.Now);
            _ds.Tables["ORDER_RESULT"].Rows.Add(row);
            return (Main.ORDER_RESULTRow)row;
        }

        /// <summary>Saves the changes of ORDERS and ADDRESS.</summary>
        public void SaveOrderToDB()
        {
            SaveTables("ORDERS", "ADDRESS");
        }

        static void SetIfColumn(DataRow row, string column, object value)
        {
            if (row.Table.Columns.Contains(column))
                SetValue(row, row.Table.Columns[column], value);
        }

        #endregion

        #region lookups

        /// <summary>True if another order of this type already has the permit number.</summary>
        public bool ExistsOrderPermNum(int orderId, string permNum, byte orderType)
        {
            return DbSql.ScalarInt(@"SELECT COUNT(*) FROM Main.ORDERS
                WHERE ORDER_PERM_NUM = @ORDER_PERM_NUM AND ORDER_TYPE = @ORDER_TYPE AND ORDER_ID <> @ORDER_ID",
                0, "ORDER_PERM_NUM", (permNum ?? "").Trim(), "ORDER_TYPE", (int)orderType, "ORDER_ID", orderId) > 0;
        }

        /// <summary>Printable address of an order: its addresses joined by "; ".</summary>
        public static string GetOrderAddressNAME(int orderId)
        {
            DataTable dt = DbSql.Table(@"SELECT a.ADR_PRINT, p.PRF_NAME, a.ADR_HOUSE, a.ADR_NOTE
                FROM Main.ADDRESS a LEFT OUTER JOIN Classif.PREFIKS p ON p.PRF_ID = a.PRF_ID
                WHERE a.ORDER_ID = @ORDER_ID ORDER BY a.ADR_ID", "ORDER_ID", orderId);
            var parts = new List<string>();
            foreach (DataRow r in dt.Rows)
            {
                string s;
                if (r["ADR_PRINT"] != DBNull.Value && r["ADR_PRINT"].ToString().Trim().Length > 0)
                    s = r["ADR_PRINT"].ToString().Trim();
                else
                {
                    var sb = new StringBuilder();
                    if (r["PRF_NAME"] != DBNull.Value)
                        sb.Append(r["PRF_NAME"].ToString().Trim());
                    if (r["ADR_HOUSE"] != DBNull.Value && r["ADR_HOUSE"].ToString().Trim().Length > 0)
                        sb.Append(sb.Length > 0 ? ", " : "").Append(r["ADR_HOUSE"].ToString().Trim());
                    if (r["ADR_NOTE"] != DBNull.Value && r["ADR_NOTE"].ToString().Trim().Length > 0)
                        sb.Append(sb.Length > 0 ? ", " : "").Append(r["ADR_NOTE"].ToString().Trim());
                    s = sb.ToString();
                }
                if (s.Length > 0)
                    parts.Add(s);
            }
            return string.Join("; ", parts.ToArray());
        }

        /// <summary>The stored order row (a fresh table, DS is not touched); null if there is none.</summary>
        public DataRow GetOrderFromDB(int ORDER_ID)
        {
            DataTable dt = DbSql.Table("SELECT * FROM Main.ORDERS WHERE ORDER_ID = @ORDER_ID", "ORDER_ID", ORDER_ID);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>The main order result of a borehole (OSB_IS_MAIN), 0 if it has none.</summary>
        public int GetMainOR_ID(int pBH_ID)
        {
            return DbSql.ScalarInt(@"SELECT TOP 1 OR_ID FROM Main.ORDER_RESULT_BOREHOLL
                WHERE BH_ID = @BH_ID AND OSB_IS_MAIN = 1 ORDER BY OR_ID DESC", 0, "BH_ID", pBH_ID);
        }

        /// <summary>Any order result the borehole belongs to (the latest), 0 if none.</summary>
        public int GetAnyOR_ID(int pBH_ID)
        {
            return DbSql.ScalarInt("SELECT TOP 1 OR_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID ORDER BY OR_ID DESC", 0, "BH_ID", pBH_ID);
        }

        /// <summary>Order result of a borehole: the main one, else any; -1 if none.</summary>
        public int GetORIdByBHId(int bhIDvalue)
        {
            int or = GetMainOR_ID(bhIDvalue);
            if (or == 0)
                or = GetAnyOR_ID(bhIDvalue);
            return or == 0 ? -1 : or;
        }

        /// <summary>Order of the borehole's order result; -1 if none.</summary>
        public int GetOrderIdByBHId(int bhIDvalue)
        {
            int or = GetORIdByBHId(bhIDvalue);
            if (or < 0)
                return -1;
            return DbSql.ScalarInt("SELECT ORDER_ID FROM Main.ORDER_RESULT WHERE OR_ID = @OR_ID", -1, "OR_ID", or);
        }

        /// <summary>Outline of the object (GML) of an order result, null if none.</summary>
        public string GetORGml(int _or_id)
        {
            object o = DbSql.Scalar("SELECT OR_GML FROM Main.ORDER_RESULT WHERE OR_ID = @OR_ID", "OR_ID", _or_id);
            return o == null ? null : o.ToString();
        }

        /// <summary>True if the order result has at least one file.</summary>
        public bool OrderResultHasFiles(int _or_id)
        {
            return DbSql.ScalarInt(@"SELECT COUNT(*) FROM Main.ORDER_RESULT_FILE f
                INNER JOIN Main.ORDER_RESULT_FILE_GROUP g ON g.FG_ID = f.FG_ID
                WHERE g.OR_ID = @OR_ID", 0, "OR_ID", _or_id) > 0;
        }

        /// <summary>Id of the database user of this connection (Admin.USERS by login), 0 if unknown.</summary>
        public int GetCurrentUserID()
        {
            int id = DbSql.ScalarInt("SELECT TOP 1 USER_ID FROM Admin.USERS WHERE LOGIN = ORIGINAL_LOGIN() ORDER BY USER_ID", 0);
            return id != 0 ? id : CommonUtils.CurrentUserID;
        }

        /// <summary>Administrative district by name (case-insensitive), 0 if unknown.</summary>
        public int GetAdmDistrictIDByName(string sRayon)
        {
            return DbSql.ScalarInt("SELECT TOP 1 ADM_ID FROM Classif.CL_ADM_DISTRICT WHERE UPPER(LTRIM(RTRIM(ADM_NAME))) = UPPER(LTRIM(RTRIM(@ADM_NAME)))",
                0, "ADM_NAME", sRayon ?? "");
        }

        #endregion

        #region test types of an order result

        /// <summary>Classifier of the test types of the samples ("типы испытаний").</summary>
        internal const int TestTypesClassifier = 24;

        /// <summary>Test types (clt_id, clt_name) that can be given to an order result.</summary>
        public DataTable GetTestTypes()
        {
            return DbSql.Table(@"SELECT CLT_ID as clt_id, CLT_NAME as clt_name FROM Classif.CL_TERMIN
                WHERE CL_ID = @CL_ID AND STATUS = 'A' ORDER BY CLT_NAME", "CL_ID", TestTypesClassifier);
        }

        /// <summary>Test types of an order result for the FOD (one column CLT_NAME).</summary>
        public DataTable GetOrderTestTypeForExport(int OR_ID)
        {
            return DbSql.Table(@"SELECT t.CLT_NAME as CLT_NAME FROM Main.ORDER_RESULT_TEST_TYPE ot
                INNER JOIN Classif.CL_TERMIN t ON t.CLT_ID = ot.CLT_ID
                WHERE ot.OR_ID = @OR_ID ORDER BY t.CLT_NAME", "OR_ID", OR_ID);
        }

        /// <summary>Links a test type, found (or added) by name, to an order result.</summary>
        public void InsertOrderTestTypeFromFOD(int OR_ID, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            int cltId = DbSql.ScalarInt("SELECT TOP 1 CLT_ID FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID AND CLT_NAME = @CLT_NAME ORDER BY CLT_ID",
                0, "CL_ID", TestTypesClassifier, "CLT_NAME", text.Trim());
            if (cltId == 0)
                cltId = DbSql.ScalarInt(@"INSERT INTO Classif.CL_TERMIN (CL_ID, CLT_NAME, STATUS, CREATOR, DATE_CR)
                    VALUES (@CL_ID, @CLT_NAME, 'A', ORIGINAL_LOGIN(), GETDATE()); SELECT SCOPE_IDENTITY()",
                    0, "CL_ID", TestTypesClassifier, "CLT_NAME", text.Trim());
            if (cltId == 0)
                return;
            DbSql.Exec(@"IF NOT EXISTS (SELECT 1 FROM Main.ORDER_RESULT_TEST_TYPE WHERE OR_ID = @OR_ID AND CLT_ID = @CLT_ID)
                INSERT INTO Main.ORDER_RESULT_TEST_TYPE (OR_ID, CLT_ID) VALUES (@OR_ID, @CLT_ID)", "OR_ID", OR_ID, "CLT_ID", cltId);
        }

        #endregion

        #region lists for the FOD export and the Formular DB import

        /// <summary>Order results that can be written to FOD files (SEL = tick box of the grid).</summary>
        public DataTable GetORForFODExport()
        {
            DataTable dt = DbSql.Table(@"SELECT 0 as SEL, o.ORDER_PERM_NUM, r.OR_FIELD_NUM, r.OR_DATE_PERF, o.ORDER_ID, r.OR_ID
                FROM Main.ORDER_RESULT r INNER JOIN Main.ORDERS o ON o.ORDER_ID = r.ORDER_ID
                ORDER BY o.ORDER_PERM_NUM, r.OR_ID");
            if (dt.Columns.Contains("SEL"))
            {
                // the check box writes 1 / 0 into the column
                DataTable res = dt.Clone();
                res.Columns["SEL"].DataType = typeof(int);
                foreach (DataRow r in dt.Rows)
                    res.ImportRow(r);
                return res;
            }
            return dt;
        }

        /// <summary>Orders of the attached Formular database that have order results.</summary>
        public DataTable GetOrdersForFormularDBImport()
        {
            return DbSql.Table(@"SELECT o.ORDER_ID, o.ORDER_PERM_NUM FROM Main.ORDERS o
                WHERE EXISTS (SELECT 1 FROM Main.ORDER_RESULT r WHERE r.ORDER_ID = o.ORDER_ID)
                ORDER BY o.ORDER_ID");
        }

        /// <summary>The (latest) order result of an order in the attached Formular database, 0 if none.</summary>
        public int GetORForFormularDBImport(int orderId)
        {
            return DbSql.ScalarInt("SELECT TOP 1 OR_ID FROM Main.ORDER_RESULT WHERE ORDER_ID = @ORDER_ID ORDER BY OR_ID DESC", 0, "ORDER_ID", orderId);
        }

        #endregion
    }
}
