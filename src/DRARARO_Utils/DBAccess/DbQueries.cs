using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>Read-only queries (and the automatic directives) that need no DataSet.</summary>
    public static class DbQueries
    {
        /// <summary>Comma list of soil subkind ids set up for a directive (setting such as "dir07_mv"); "" if none.</summary>
        public static string GetDirectiveSubkindIDs(string text)
        {
            return DbSql.GetSetting(text) ?? string.Empty;
        }

        /// <summary>Administrative districts (ADM_ID, ADM_NAME).</summary>
        public static DataTable Get_CL_ADM_DISTRICT()
        {
            return DbSql.Table("SELECT ADM_ID, ADM_NAME FROM Classif.CL_ADM_DISTRICT ORDER BY ADM_NAME");
        }

        /// <summary>Name of a borehole (BH_NAME), DBNull if there is none.</summary>
        public static object GetBorehollName(int BH_ID_CHILD)
        {
            return DbSql.Scalar("SELECT BH_NAME FROM Main.BOREHOLL WHERE BH_ID = @BH_ID", "BH_ID", BH_ID_CHILD) ?? DBNull.Value;
        }

        static DataTable GeoIndexes()
        {
            DataTable dt = DbSql.Table("SELECT GI_ID, GI_CODE, GI_NAME, GI_COLOR, GI_NOTE, CLT_ID FROM Classif.CL_GEO_INDEX ORDER BY GI_CODE");
            dt.PrimaryKey = new[] { dt.Columns["GI_ID"] };
            return dt;
        }

        /// <summary>Geo-indexes to pick from for the geotechnical elements of an order result (all of the classifier, GI_ID first).</summary>
        public static DataTable GetGeoIndexesByOrderResult(int _or_id)
        {
            return GeoIndexes();
        }

        /// <summary>Geo-indexes to pick from for the strata of an order-result borehole (all of the classifier, GI_ID first).</summary>
        public static DataTable GetGeoIndexesByOrderResultBoreholl(int _osb_id)
        {
            return GeoIndexes();
        }

        /// <summary>
        /// Number of the geotechnical element of the stratum of the borehole (in the order result) that
        /// reaches down to the given absolute mark; DBNull if none.
        /// </summary>
        public static object GetGeotechNumberbyDepth(int OR_ID, int BH_PARENT_ID, double value)
        {
            return DbSql.Scalar(@"SELECT TOP 1 gb.GB_NMB FROM Main.BOREHOLL_STRATUM bs
                INNER JOIN Main.ORDER_RESULT_BOREHOLL orb ON orb.OSB_ID = bs.OSB_ID
                INNER JOIN Main.BOREHOLL b ON b.BH_ID = orb.BH_ID
                INNER JOIN Main.GEOTECH_BODY gb ON gb.GB_ID = bs.GB_ID
                WHERE orb.OR_ID = @OR_ID AND orb.BH_ID = @BH_ID
                  AND COALESCE(bs.BS_MARK, b.BH_COORD_Z - bs.BS_DEPTH) <= @MARK
                ORDER BY bs.BS_NMB", "OR_ID", OR_ID, "BH_ID", BH_PARENT_ID, "MARK", value) ?? DBNull.Value;
        }

        /// <summary>Groundwater levels of the borehole of an order-result link.</summary>
        public static DataTable GetGroundWaters(int OSB_ID)
        {
            return DbSql.Table(@"SELECT gw.* FROM Main.GROUNDWATER gw
                INNER JOIN Main.ORDER_RESULT_BOREHOLL orb ON orb.BH_ID = gw.BH_ID
                WHERE orb.OSB_ID = @OSB_ID ORDER BY gw.GW_DEPTH_AP", "OSB_ID", OSB_ID);
        }

        /// <summary>Active users (USER_ID, FIO, DEP_NAME, POS_NAME).</summary>
        public static DataTable GetUsers()
        {
            return DbSql.Table(@"select u.USER_ID,
                    coalesce(u.surname,'') + coalesce(' ' + u.name,'') + coalesce(' ' + u.patronymic,'') as FIO,
                    coalesce(d.sname, d.name) as DEP_NAME,
                    p.name as POS_NAME
                from Admin.Users u
                inner join Admin.Department d on d.dep_id = u.dep_id
                inner join Admin.CL_Position p on p.position_id = u.position_id
                where u.status = 'A'
                order by u.surname");
        }

        /// <summary>Deletes the automatic directives of one type of an order-result link.</summary>
        public static void DeleteAutoDirectives(int OSB_ID, Consts.DirectiveTypes directiveType)
        {
            DbSql.Exec("DELETE FROM Main.BOREHOLL_DIRECTIVE WHERE OSB_ID = @OSB_ID AND CLT_ID_TYPE = @CLT_ID_TYPE AND BD_IS_AUTO = 1",
                "OSB_ID", OSB_ID, "CLT_ID_TYPE", Convert.ToInt32(directiveType));
        }

        /// <summary>Stores one automatically generated directive.</summary>
        public static void InsertAutoDirective(IDirectiveInfo cmdInfo)
        {
            DbSql.Exec(@"INSERT INTO Main.BOREHOLL_DIRECTIVE (OSB_ID, CLT_ID_TYPE, BD_Z_TOP, BD_Z_BOTTOM, BD_TEXT, BD_IS_AUTO, BD_DISPLAY)
                VALUES (@OSB_ID, @CLT_ID_TYPE, @BD_Z_TOP, @BD_Z_BOTTOM, @BD_TEXT, @BD_IS_AUTO, @BD_DISPLAY)",
                "OSB_ID", cmdInfo.OSB_ID, "CLT_ID_TYPE", cmdInfo.CLT_ID_TYPE, "BD_Z_TOP", cmdInfo.BD_Z_TOP,
                "BD_Z_BOTTOM", cmdInfo.BD_Z_BOTTOM, "BD_TEXT", cmdInfo.BD_TEXT, "BD_IS_AUTO", cmdInfo.BD_IS_AUTO,
                "BD_DISPLAY", cmdInfo.BD_DISPLAY);
        }

        /// <summary>True if the order has an ORDER_INFO row.</summary>
        public static bool ExistsOrderInfo(int orderId)
        {
            return DbSql.Table("SELECT 1 FROM Main.ORDER_INFO WHERE ORDER_ID = @ORDER_ID", "ORDER_ID", orderId).Rows.Count > 0;
        }

        /// <summary>The stored borehole row (a fresh Main); null if there is none.</summary>
        public static Main.BOREHOLLRow GetBoreholl(int BH_ID)
        {
            return (Main.BOREHOLLRow)OneRow("BOREHOLL", "SELECT * FROM Main.BOREHOLL WHERE BH_ID = @ID", BH_ID);
        }

        /// <summary>The stored order result row (a fresh Main); null if there is none.</summary>
        public static Main.ORDER_RESULTRow GetOrderResult(int OR_ID)
        {
            return (Main.ORDER_RESULTRow)OneRow("ORDER_RESULT", "SELECT * FROM Main.ORDER_RESULT WHERE OR_ID = @ID", OR_ID);
        }

        static DataRow OneRow(string table, string sql, int id)
        {
            var ds = new Main { EnforceConstraints = false };
            MainDBHelper.MergeRows(ds.Tables[table], DbSql.Table(sql, "ID", id));
            return ds.Tables[table].Rows.Count > 0 ? ds.Tables[table].Rows[0] : null;
        }

        /// <summary>
        /// The other borehole of a pair in an order result (column BH_ID): for a child its parent,
        /// for a parent its child.
        /// </summary>
        public static DataTable GetBorehollLinkByChild(bool isChild, int OR_ID, int BH_ID)
        {
            return DbSql.Table(isChild
                    ? "SELECT BH_ID_PARENT as BH_ID FROM Main.BOREHOLL_LINK WHERE OR_ID = @OR_ID AND BH_ID_CHILD = @BH_ID"
                    : "SELECT BH_ID_CHILD as BH_ID FROM Main.BOREHOLL_LINK WHERE OR_ID = @OR_ID AND BH_ID_PARENT = @BH_ID",
                "OR_ID", OR_ID, "BH_ID", BH_ID);
        }

        /// <summary>
        /// The main link (OSB_ID of ORDER_RESULT_BOREHOLL) of the borehole with this name, 0 if there is
        /// none; the borehole's file groups (BorehollFiles) hang on it.
        /// </summary>
        public static int GetMainOrbByBorehollName(string BH_NAME)
        {
            return DbSql.ScalarInt(@"SELECT TOP 1 orb.OSB_ID FROM Main.BOREHOLL b
                INNER JOIN Main.ORDER_RESULT_BOREHOLL orb ON orb.BH_ID = b.BH_ID AND orb.OSB_IS_MAIN = 1
                WHERE LTRIM(RTRIM(b.BH_NAME)) = LTRIM(RTRIM(@BH_NAME))
                ORDER BY b.BH_ID DESC", 0, "BH_NAME", BH_NAME ?? "");
        }

        /// <summary>Highest numeric inventory number of the order results (0 if none).</summary>
        public static int GetMaxInvNum()
        {
            int max = 0;
            foreach (DataRow r in DbSql.Table("SELECT DISTINCT OR_INV_NUM FROM Main.ORDER_RESULT WHERE OR_INV_NUM IS NOT NULL").Rows)
            {
                int n;
                if (int.TryParse(r[0].ToString().Trim(), out n) && n > max)
                    max = n;
            }
            return max;
        }

        /// <summary>Act types (ID from the term data, TypeName) of classifier 99.</summary>
        public static DataTable GetOrderActTypesList()
        {
            var dt = new DataTable("ActTypes");
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("TypeName", typeof(string));
            dt.Columns.Add("CLT_ID", typeof(int));
            foreach (DataRow r in DbSql.Table("SELECT CLT_ID, CLT_NAME, CLT_DATA FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID AND STATUS = 'A' ORDER BY CLT_ID",
                         "CL_ID", 99).Rows)
            {
                Dictionary<string, string> data = DbSql.ParseTerminData(r["CLT_DATA"] == DBNull.Value ? null : r["CLT_DATA"].ToString());
                string id;
                int n;
                if (data.TryGetValue("id", out id) && int.TryParse(id.Trim(), out n))
                    dt.Rows.Add(n, r["CLT_NAME"].ToString(), r["CLT_ID"]);
            }
            dt.DefaultView.Sort = "ID";
            return dt.DefaultView.ToTable();
        }
    }
}
