/*
 * Reads and writes fund-out records in the Main.FUND_OUT table, links boreholes to them through
 * Main.BOREHOLL_FUND_OUT, and builds the lists and counts used by fund-out reports. A FundOut
 * instance holds one record: FO_ID is its key, 0 meaning not yet saved, and LoadFundOut,
 * SaveFundOut and the delete and link methods all act on that key. Callers set FO_ID, call
 * LoadFundOut, edit the properties and call SaveFundOut, which inserts or updates and stores the
 * new key. The static members read single settings from Classif.CL_TERMIN rows with CL_ID = 7.
 * GetUserIDExecForReports returns a comma-separated list of executor user ids, and the report
 * queries and the bill-number generator limit their rows to that list.
 */
using System;
using System.Data;
using DRARARO_Utils;
using System.Windows.Forms;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses
{
    /// <summary>
    /// One fund-out record held in memory, plus queries that are keyed on it or are independent of
    /// it. The instance methods need FO_ID to be set first, and the borehole deletion also needs
    /// BH_ID.
    /// </summary>
    public class FundOut
    {
        #region fields
        /// <summary>
        /// Key of the record in Main.FUND_OUT. It is 0 until SaveFundOut inserts the row, and
        /// several methods return 0 without doing anything while it is 0.
        /// </summary>
        public int FO_ID;
        /// <summary>
        /// Only checked by DeleteBHFundOut, which does nothing while it is 0; the ids actually
        /// deleted come from that method's argument.
        /// </summary>
        public int BH_ID;
        /// <summary>
        /// Held as an enum in memory and converted to and from the single-letter STATUS code in the
        /// table by Consts.GetProcessingStatus.
        /// </summary>
        public Consts.ProcessingStatus FO_STATUS { get; set; }
        public Consts.BorehollKind BH_KIND { get; set; }
        public int? CLT_ID_OUT_REC { get; set; }
        public string FO_REQ_NMB { get; set; }
        public DateTime FO_REQ_DATE { get; set; }
        public int? CLT_ID_PURP { get; set; }
        public string FO_GML { get; set; }
        public string FO_LOCATION { get; set; }
        public int? USER_ID_EXEC { get; set; }
        public int? CLT_ID_CUST_TYPE { get; set; }
        public int? CLT_ID_MAT_TYPE { get; set; }
        public int? FO_DOC_COUNT { get; set; }
        public int? FO_MAP_COUNT { get; set; }
        public double? FO_PAY_SUMM { get; set; }
        public string FO_PAY_BILL { get; set; }
        public DateTime? FO_PAY_DATE { get; set; }
        public DateTime? FO_DATE_OUT { get; set; }
        public string FO_BILL_REF_NMB { get; set; }
        public string FO_NOTE { get; set; }
        #endregion

        #region constructors
        /// <summary>
        /// FO_ID is still 0 at this point, so this call only sets FO_REQ_DATE to today. To read a
        /// stored record, set FO_ID afterwards and call LoadFundOut again.
        /// </summary>
        public FundOut()
        {
            LoadFundOut();
        }
        #endregion

        #region methods
        /// <summary>
        /// Fills the properties from the Main.FUND_OUT row whose key is FO_ID. With FO_ID = 0 it
        /// only sets the request date to today's date, with no time part.
        /// </summary>
        public void LoadFundOut()
        {
            if (FO_ID == 0)
            {
                FO_REQ_DATE = DateTime.Now.Date;
                return;
            }
            // The key is an int, so concatenating it only adds digits to the query text. ExecQuery
            // returns a set of tables and the row is read from the first one.
            var dt = DBEngine.ExecQuery(string.Format(@"SELECT CLT_ID_OUT_REC, FO_REQ_NMB, FO_REQ_DATE, CLT_ID_PURP, 
																		   FO_GML, FO_LOCATION, USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE, 
																		   FO_DOC_COUNT, FO_MAP_COUNT, FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE, FO_DATE_OUT, STATUS,
																		   FO_BILL_REF_NMB, FO_NOTE 
                                           FROM Main.FUND_OUT 
																		   where FO_ID = " + FO_ID.ToString())).Tables[0];

            // If no row has this key, the properties keep the values they already had.
            if (dt.Rows.Count == 0) return;

            var row = dt.Rows[0];

            // Nullable columns are assigned only when the database value is not DBNull. A NULL
            // column therefore leaves the property's current value in place instead of resetting
            // it to null.
            if (row["CLT_ID_OUT_REC"] != DBNull.Value)
                CLT_ID_OUT_REC = Convert.ToInt32(row["CLT_ID_OUT_REC"]);

            // Text columns go through ToString, so a NULL becomes an empty string rather than
            // null.
            FO_REQ_NMB = row["FO_REQ_NMB"].ToString();
            FO_GML = row["FO_GML"].ToString();
            FO_LOCATION = row["FO_LOCATION"].ToString();
            FO_REQ_DATE = Convert.ToDateTime(row["FO_REQ_DATE"]);
            if (row["CLT_ID_PURP"] != DBNull.Value)
                CLT_ID_PURP = Convert.ToInt32(row["CLT_ID_PURP"]);
            if (row["USER_ID_EXEC"] != DBNull.Value)
                USER_ID_EXEC = Convert.ToInt32(row["USER_ID_EXEC"]);
            if (row["CLT_ID_CUST_TYPE"] != DBNull.Value)
                CLT_ID_CUST_TYPE = Convert.ToInt32(row["CLT_ID_CUST_TYPE"]);
            if (row["CLT_ID_MAT_TYPE"] != DBNull.Value)
                CLT_ID_MAT_TYPE = Convert.ToInt32(row["CLT_ID_MAT_TYPE"]);
            if (row["FO_DOC_COUNT"] != DBNull.Value)
                FO_DOC_COUNT = Convert.ToInt32(row["FO_DOC_COUNT"]);
            if (row["FO_MAP_COUNT"] != DBNull.Value)
                FO_MAP_COUNT = Convert.ToInt32(row["FO_MAP_COUNT"]);
            if (row["FO_PAY_SUMM"] != DBNull.Value)
                FO_PAY_SUMM = Convert.ToDouble(row["FO_PAY_SUMM"]);
            FO_PAY_BILL = row["FO_PAY_BILL"].ToString();
            if (row["FO_PAY_DATE"] != DBNull.Value)
                FO_PAY_DATE = Convert.ToDateTime(row["FO_PAY_DATE"]);
            if (row["FO_DATE_OUT"] != DBNull.Value)
                FO_DATE_OUT = Convert.ToDateTime(row["FO_DATE_OUT"]);
            // Converts the stored status code back to the enum; the opposite conversion is done in
            // SaveFundOut.
            FO_STATUS = (Consts.ProcessingStatus)Consts.GetProcessingStatus(row["STATUS"].ToString());
            FO_BILL_REF_NMB = row["FO_BILL_REF_NMB"].ToString();
            FO_NOTE = row["FO_NOTE"].ToString();
        }

        /// <summary>
        /// Lists fund-out rows with FO_TYPE = 1. A non-empty sSqlWhere is added as raw SQL after
        /// "and": for example "STATUS = 'H'" gives "... WHERE FO_TYPE = 1 and STATUS = 'H'".
        /// </summary>
        public DataTable GetFundOuts(string sSqlWhere)
        {
            string strSql = @"SELECT FO_ID, CLT_ID_OUT_REC, FO_REQ_NMB, FO_REQ_DATE, STATUS, CLT_ID_PURP, 
                            FO_GML, FO_LOCATION, USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE, 
							FO_DOC_COUNT, FO_MAP_COUNT, FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE, FO_DATE_OUT, FO_BILL_REF_NMB,
							FO_NOTE 
							FROM Main.FUND_OUT 
                            WHERE FO_TYPE = 1";
            // Only the empty string is treated as "no filter", so the base query is run as it is.
            if (sSqlWhere != String.Empty)
                strSql = strSql + " and " + sSqlWhere;

            return DBEngine.GetDataTable(strSql);
        }

        /// <summary>
        /// Builds the monthly report with one row per request number. With received set, it filters
        /// by request date and by the created, formed and issued codes (F, A, H). Otherwise it
        /// filters by issue date and by the cancelled and issued codes (B, H), and requires an
        /// issue date. When allUsers is false, only the configured executors are included.
        /// </summary>
        public DataTable GetFundOutsForReport(DateTime startDate, DateTime endDate, bool allUsers, bool received)
        {
            string strFilterUsers = String.Empty;
            MainDBHelper mainDBHelper = new MainDBHelper();
            // Reads the configured executor list. Blank entries are dropped and each entry is
            // trimmed: " 5, ,7 " becomes "5,7".
            var strUserID = GetUserIDExecForReports();
            var usersForReportsID = strUserID.Split(',');
            string user_ids = String.Empty;

            for (int i = 0; i < usersForReportsID.Length; i++)
            {
                string uID = usersForReportsID[i].Trim();
                if (uID != String.Empty)
                    user_ids = user_ids + uID + ",";
            }

            // Removes the comma left after the last id, so the list can be placed directly inside
            // IN (...).
            user_ids = user_ids.Trim(',');

            //0000322: Добавить отчет по отправленным работам
            if (!allUsers)
                strFilterUsers = " and USER_ID_EXEC in (" + user_ids + ")";

            // The same two date parameters filter whichever column is chosen here. Their names say
            // FO_DATE_OUT even when the request date is the one being filtered.
            string indDate = received ? "FO_REQ_DATE" : "FO_DATE_OUT";
            string statusStr = received ? "'F', 'A', 'H'" : "'B', 'H'";
            string downloadedStr = received ? String.Empty : " and FO_DATE_OUT is not null";

            // The inner query groups all rows that share a request number. It sums the document,
            // map and payment amounts, takes MAX of the other columns, and maps the status code
            // and the month number to display text. The outer ROW_NUMBER restarts at 1 for each
            // month number and orders by request date, so rows are numbered within each month.
            string strSql = @"SELECT ROW_NUMBER() OVER(partition by MONNUM ORDER BY FO_REQ_DATE) AS NUM, * from
						   (SELECT fo.FO_REQ_NMB, MAX(t1.CLT_NAME) as CLT_NAME_OUT_REC, MAX(t2.CLT_NAME) as CLT_NAME_CUST_TYPE, 
								SUM(fo.FO_DOC_COUNT) as FO_DOC_COUNT, SUM(fo.FO_MAP_COUNT) as FO_MAP_COUNT, MAX(fo.FO_REQ_DATE) as FO_REQ_DATE,
								MAX(fo.FO_PAY_BILL) as FO_PAY_BILL, MAX(fo.FO_PAY_DATE) as FO_PAY_DATE, SUM(fo.FO_PAY_SUMM) as FO_PAY_SUMM, 
								/*dbo.ufnGetOrderCost(fo.FO_MAP_COUNT, fo.FO_DOC_COUNT) as SUM, */MAX(fo.FO_BILL_REF_NMB) as FO_BILL_REF_NMB,
								MAX(fo.FO_NOTE) as FO_NOTE,
								CASE MAX(fo.STATUS) WHEN 'U' then 'не определено'
														 WHEN 'F' then 'создан'
														 WHEN 'A' then 'сформирован'
														 WHEN 'B' then 'аннулирован'
														 WHEN 'H' then 'выдан'
								END as STATUS, 
								MAX(fo.FO_DATE_OUT) as FO_DATE_OUT,
								CASE MAX(month(FO_REQ_DATE)) WHEN 1 then 'Январь'
														WHEN 2 then 'Февраль'
														WHEN 3 then 'Март'
														WHEN 4 then 'Апрель'
														WHEN 5 then 'Май'
														WHEN 6 then 'Июнь'
														WHEN 7 then 'Июль'
														WHEN 8 then 'Август'
														WHEN 9 then 'Сентябрь'
														WHEN 10 then 'Октябрь'
														WHEN 11 then 'Ноябрь'
														WHEN 12 then 'Декабрь'
								END as MON, MAX(month(FO_REQ_DATE)) as MONNUM
							FROM Main.FUND_OUT fo left join Classif.CL_TERMIN t1
							on fo.CLT_ID_OUT_REC = t1.CLT_ID
							left join Classif.CL_TERMIN t2
							on fo.CLT_ID_CUST_TYPE = t2.CLT_ID
                            WHERE fo.FO_TYPE = 1 AND fo.STATUS in (" + statusStr + @")" + downloadedStr + @" and 
							convert(date, " + indDate + @") >= @FO_DATE_OUT_START and convert(date, " + indDate + @") <= @FO_DATE_OUT_END " + strFilterUsers + @" GROUP BY fo.FO_REQ_NMB
							) as t";

            // The bounds are inclusive, and convert(date, ...) drops the time. A record issued
            // late on endDate is therefore still included.
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                                new string[] { "FO_DATE_OUT_START", "FO_DATE_OUT_END" },
                                new object[] { startDate, endDate });
        }

        /// <summary>
        /// Asks the database function dbo.ufnGetOrderCost for the price of the given map and
        /// document counts. The select of a scalar function always returns one row.
        /// </summary>
        public double GetOrderCost(int map_count, int doc_count)
        {
            string strSql = "select dbo.ufnGetOrderCost(@IN_FO_MAP_COUNT, @IN_FO_DOC_COUNT) as SUM";
            var dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                                new string[] { "IN_FO_MAP_COUNT", "IN_FO_DOC_COUNT" },
                                new object[] { map_count, doc_count });

            if (dt.Rows[0][0] != DBNull.Value)
                return Convert.ToDouble(dt.Rows[0][0]);

            // -1 signals that the function returned NULL, so callers can tell that from a real
            // cost.
            return -1;
        }

        /// <summary>
        /// Returns the Main.Boreholl rows whose ids appear in the comma-separated IDs and whose
        /// status is not the deleted code.
        /// </summary>
        public DataTable GetBoreholls(string IDs)
        {
            // An empty list becomes "0", which keeps the IN (...) clause valid SQL.
            if (IDs == String.Empty) IDs = "0";
            return
                DBEngine.GetDataTable(
                    string.Format(
                        @"select 
BH_ID, PL_ID, BH_NAME, BH_KIND, BH_TYPE, BH_NUM_FIELD, BH_NUM_ALL, BH_NUM_PL, BH_DATE_BORE, 
BH_COORD_X, BH_COORD_Y, BH_DATE_LAB, BH_COORD_Z, BH_DEPTH, BH_NOTE, BH_EQUIOMENT, STATUS, BH_DATA_VERIFIED
from Main.Boreholl where status<>'{0}' and BH_ID in ({1})", Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Deleted), ToIdList(IDs)));
        }

        /// <summary>
        /// Turns a comma-separated id string into a normalised list of integers. It trims each
        /// part, skips empty parts and reformats each number with the invariant culture: " 3,,04 "
        /// gives "3,4". A part that is not an integer throws FormatException, and one beyond the
        /// int range throws OverflowException.
        /// </summary>
        private static string ToIdList(string IDs)
        {
            var ids = new System.Collections.Generic.List<string>();
            // Because each part is parsed as an int before it is written back, only digits, an
            // optional sign and commas reach the SQL that this result is placed in.
            foreach (var part in IDs.Split(','))
            {
                var s = part.Trim();
                if (s != String.Empty)
                    ids.Add(int.Parse(s, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Returns only the BH_ID of each borehole linked to this fund-out.
        /// </summary>
        public DataTable GetBorehollIDs()
        {
            string strSql =
                @"select b.BH_ID from Main.Boreholl b
                            INNER JOIN Main.BOREHOLL_FUND_OUT f ON b.BH_ID = f.BH_ID
                            where f.FO_ID = @FO_ID";

            return DBEngine.GetDataTable(CommandType.Text, strSql,
                                    new string[] { "FO_ID" }, new object[] { FO_ID });
        }

        /// <summary>
        /// Returns the boreholes linked to this fund-out together with their order and result
        /// numbers, planshet number and executor name. Boreholes without a main order-result link
        /// (OSB_IS_MAIN = 1), or without an order or executor row, are dropped by the inner joins.
        /// </summary>
        public DataTable GetBoreholls()
        {
            // LabExists shows whether lab data exists. For kind 1 it is '+' only when BH_TYPE is
            // 2. For kinds 2 to 6 it is '+' when the matching probing table has a row for the
            // borehole; kinds 4 and 6 both use the press table. For any other kind it is NULL.
            // FileExists is 1 when the separate files database has at least one file in a group
            // for the borehole's OSB_ID. BH_DATA_VERIFIED is read as 0 when it is NULL.
            string strSql = string.Format(@"select b.BH_ID, b.PL_ID, b.BH_NAME, b.BH_KIND, b.BH_TYPE, b.BH_NUM_FIELD, 
b.BH_NUM_ALL, b.BH_NUM_PL, b.BH_DATE_BORE, b.BH_DATE_LAB, 
b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z, b.BH_DEPTH, b.BH_EQUIOMENT, b.BH_NOTE, b.STATUS,
coalesce(b.BH_DATA_VERIFIED,0) BH_DATA_VERIFIED, 
orr.OR_INV_NUM, ord.ORDER_PERM_NUM, p.PL_NUM, b.CLU_ID_HEADR, b.CLU_ID_LATR, orr.OR_ID,
case when b.BH_KIND = 1 then
        case when b.BH_TYPE = 2 then '+'
            when b.BH_TYPE = 1 then  '-'
            else '-'
        end
     when b.BH_KIND = 2 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_STATIC ss where ss.BH_ID = b.BH_ID), '-') 
     when b.BH_KIND = 3 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_DYNAMIC ss where ss.BH_ID = b.BH_ID), '-')
     when b.BH_KIND = 4 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_PRESS pr where pr.BH_ID = b.BH_ID), '-')	 
	 when b.BH_KIND = 5 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_GIDRO gi where gi.BH_ID = b.BH_ID), '-')
	 when b.BH_KIND = 6 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_PRESS pr where pr.BH_ID = b.BH_ID), '-')	 
end LabExists,
(case when coalesce(xfiles.numFiles,0)=0 then 0 else 1 end) FileExists, t.CLT_NAME as CLT_NAME, orb.OSB_ID
from Main.Boreholl b
INNER JOIN Main.BOREHOLL_FUND_OUT f ON b.BH_ID = f.BH_ID
inner join Main.ORDER_RESULT_BOREHOLL orb on orb.BH_ID = b.BH_ID and orb.OSB_IS_MAIN = 1
inner join Main.ORDER_RESULT orr on orr.or_id = orb.or_id
inner join Main.ORDERS ord on ord.ORDER_ID = orr.ORDER_ID
INNER JOIN  Classif.CL_TERMIN t ON ord.CLT_ID_EXECUTOR = t.CLT_ID left outer join geo.PLANSHET p on p.PL_ID = b.PL_ID
left outer join 
(select count(*) numFiles, DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.OSB_ID
from DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP         
inner join DRARARO_TOPO_FILES.Main.BOREHOLL_FILE 
                on  DRARARO_TOPO_FILES.Main.BOREHOLL_FILE.FG_ID = DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.FG_ID 
group by DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.OSB_ID) xfiles on xfiles.OSB_ID = orb.OSB_ID
where f.FO_ID = @FO_ID",
                                      Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Deleted),
                                      Consts.GetProcessingStatus((int)Consts.ProcessingStatusNeedsRealized.NeedsClose,
                                                                 (int)Consts.ProcessingStatusNeedsRealized.NeedsProcess,
                                                                 (int)Consts.ProcessingStatusNeedsRealized.InProcess));

            // FO_ID is passed as a parameter; for an unsaved record it is 0 and the query returns
            // no rows.
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                                    new string[] { "FO_ID" }, new object[] { FO_ID });
        }

        /// <summary>
        /// Same result columns as GetBoreholls(), limited to one borehole kind and ordered by
        /// planshet number and then by number on the planshet.
        /// </summary>
        public DataTable GetBorehollsForExportOrdered(Consts.BorehollKind BH_KIND)
        {
            // Here a kind-1 borehole gets '+' when BH_TYPE is 2 or when stratum rows exist for its
            // OSB_ID. The kind filter is the enum's underlying integer, placed into the text as
            // {2}.
            string strSql = string.Format(@"select b.BH_ID, b.PL_ID, b.BH_NAME, b.BH_KIND, b.BH_TYPE, b.BH_NUM_FIELD, 
b.BH_NUM_ALL, b.BH_NUM_PL, b.BH_DATE_BORE, b.BH_DATE_LAB, 
b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z, b.BH_DEPTH, b.BH_EQUIOMENT, b.BH_NOTE, b.STATUS,
coalesce(b.BH_DATA_VERIFIED,0) BH_DATA_VERIFIED, 
orr.OR_INV_NUM, ord.ORDER_PERM_NUM, p.PL_NUM, b.CLU_ID_HEADR, b.CLU_ID_LATR, orr.OR_ID,
case when b.BH_KIND = 1 then
        case when exists(select 1 from Main.BOREHOLL_STRATUM bs where bs.OSB_ID = orb.OSB_ID) or b.BH_TYPE = 2 then '+' 
             else '-'
        end
     when b.BH_KIND = 2 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_STATIC ss where ss.BH_ID = b.BH_ID), '-') 
     when b.BH_KIND = 3 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_DYNAMIC ss where ss.BH_ID = b.BH_ID), '-') 
     when b.BH_KIND = 4 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_PRESS pr where pr.BH_ID = b.BH_ID), '-')	 
	 when b.BH_KIND = 5 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_GIDRO gi where gi.BH_ID = b.BH_ID), '-')
	 when b.BH_KIND = 6 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_PRESS pr where pr.BH_ID = b.BH_ID), '-')
end LabExists,
(case when coalesce(xfiles.numFiles,0)=0 then 0 else 1 end) FileExists,  t.CLT_NAME as CLT_NAME, orb.OSB_ID
from Main.Boreholl b
INNER JOIN Main.BOREHOLL_FUND_OUT f ON b.BH_ID = f.BH_ID
inner join Main.ORDER_RESULT_BOREHOLL orb on orb.BH_ID = b.BH_ID and orb.OSB_IS_MAIN = 1
inner join Main.ORDER_RESULT orr on orr.or_id = orb.or_id
inner join Main.ORDERS ord on ord.ORDER_ID = orr.ORDER_ID
INNER JOIN  Classif.CL_TERMIN t ON ord.CLT_ID_EXECUTOR = t.CLT_ID left outer join geo.PLANSHET p on p.PL_ID = b.PL_ID
left outer join 
(select count(*) numFiles, DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.OSB_ID
from DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP         
inner join DRARARO_TOPO_FILES.Main.BOREHOLL_FILE 
                on  DRARARO_TOPO_FILES.Main.BOREHOLL_FILE.FG_ID = DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.FG_ID 
group by DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.OSB_ID) xfiles on xfiles.OSB_ID = orb.OSB_ID
where f.FO_ID = @FO_ID and b.BH_KIND = {2}
Order by PL_NUM, b.BH_NUM_PL",
                                      Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Deleted),
                                      Consts.GetProcessingStatus((int)Consts.ProcessingStatusNeedsRealized.NeedsClose,
                                                                 (int)Consts.ProcessingStatusNeedsRealized.NeedsProcess,
                                                                 (int)Consts.ProcessingStatusNeedsRealized.InProcess), Convert.ToInt32(BH_KIND));

            return DBEngine.GetDataTable(CommandType.Text, strSql,
                                    new string[] { "FO_ID" }, new object[] { FO_ID });
        }

        /// <summary>
        /// A shorter variant that filters by kind and uses the same ordering. It has no FileExists
        /// or OSB_ID columns and returns BH_DATA_VERIFIED as stored. Both FO_ID and the kind are
        /// placed into the text as integers.
        /// </summary>
        public DataTable GetBoreholls(Consts.BorehollKind BH_KIND)
        {
            // For kind 1, LabExists here is '+' for BH_TYPE 2, '-' for BH_TYPE 1 and a single
            // space for any other type.
            return
                DBEngine.ExecQuery(string.Format(
                        @"select b.BH_ID, b.PL_ID, b.BH_NAME, b.BH_KIND, b.BH_TYPE, b.BH_NUM_FIELD, 
b.BH_NUM_ALL, b.BH_NUM_PL, b.BH_DATE_BORE, b.BH_DATE_LAB, 
b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z, b.BH_DEPTH, b.BH_EQUIOMENT, b.BH_NOTE, b.STATUS, b.BH_DATA_VERIFIED,
orr.OR_INV_NUM, ord.ORDER_PERM_NUM, PL_NUM, b.CLU_ID_HEADR, b.CLU_ID_LATR, orr.OR_ID,
case when b.BH_KIND = 1 then
        case when b.BH_TYPE = 2 then '+'
            when b.BH_TYPE = 1 then  '-'
            else ' '
        end
     when b.BH_KIND = 2 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_STATIC ss where ss.BH_ID = b.BH_ID), '-') 
     when b.BH_KIND = 3 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_DYNAMIC ss where ss.BH_ID = b.BH_ID), '-') 
     when b.BH_KIND = 4 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_PRESS pr where pr.BH_ID = b.BH_ID), '-')	 
	 when b.BH_KIND = 5 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_GIDRO gi where gi.BH_ID = b.BH_ID), '-')
	 when b.BH_KIND = 6 then
        coalesce((select top 1 '+' from Main.BOREHOLL_PROBING_PRESS pr where pr.BH_ID = b.BH_ID), '-')
end LabExists,  t.CLT_NAME as CLT_NAME 
from Main.Boreholl b
INNER JOIN Main.BOREHOLL_FUND_OUT f ON b.BH_ID = f.BH_ID
inner join Main.ORDER_RESULT_BOREHOLL orb on orb.BH_ID = b.BH_ID and orb.OSB_IS_MAIN = 1
inner join Main.ORDER_RESULT orr on orr.or_id = orb.or_id
inner join Main.ORDERS ord on ord.ORDER_ID = orr.ORDER_ID
INNER JOIN  Classif.CL_TERMIN t ON ord.CLT_ID_EXECUTOR = t.CLT_ID left outer join geo.PLANSHET p on p.PL_ID = b.PL_ID
where f.FO_ID = {2} and b.BH_KIND = {3}
Order by PL_NUM, b.BH_NUM_PL",
                                      Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Deleted),
                                      Consts.GetProcessingStatus((int)Consts.ProcessingStatusNeedsRealized.NeedsClose,
                                                                 (int)Consts.ProcessingStatusNeedsRealized.NeedsProcess,
                                                                 (int)Consts.ProcessingStatusNeedsRealized.InProcess), FO_ID, Convert.ToInt32(BH_KIND)))
                    .Tables[0];
        }

        /// <summary>
        /// Links one borehole to this fund-out. It returns 0 when the record is unsaved or the link
        /// already exists, and otherwise returns what ExecCommand returns for the insert.
        /// </summary>
        public int AddBorehollToFundOut(int pBH_ID)
        {
            // The link needs a stored FO_ID, so callers must call SaveFundOut first.
            if (FO_ID == 0) return 0;

            string strSql = "select count(*) from Main.BOREHOLL_FUND_OUT where FO_ID= @FO_ID and BH_ID= @BH_ID";
            var dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                        new string[] { "BH_ID", "FO_ID" }, new object[] { pBH_ID, FO_ID });

            // The count comes back as text; a result of "1" means the pair is already linked, so
            // no second row is added.
            if (dt.Rows[0][0].ToString() == "1") return 0;

            // The parameter names and values are listed in the same order as in the count query
            // above, so each value is bound to the right name.
            strSql = "insert Main.BOREHOLL_FUND_OUT(BH_ID, FO_ID) select @BH_ID, @FO_ID";

            return DBEngine.ExecCommand(CommandType.Text, strSql, new string[] { "BH_ID", "FO_ID" },
                                 new object[] { pBH_ID, FO_ID });
        }

        /// <summary>
        /// Marks the record as deleted instead of removing the row, and stamps the server login and
        /// time into MODIFIER and DATE_MODIF. It returns 0 when the record is unsaved, already
        /// deleted or in history status, and 1 otherwise.
        /// </summary>
        public int DeleteFundOut()
        {
            if (FO_ID == 0 || FO_STATUS == Consts.ProcessingStatus.HISTORY ||
                FO_STATUS == Consts.ProcessingStatus.Deleted) return 0;

            // Only the table is changed; the in-memory FO_STATUS keeps its previous value.
            DBEngine.ExecCommand(CommandType.Text,
                                 "Update Main.FUND_OUT set STATUS='" + Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Deleted) + @"', 
                                  MODIFIER=ORIGINAL_LOGIN(), DATE_MODIF=GetDate() 
                                  where FO_ID = @FO_ID", new string[] { "FO_ID" }, new object[] { FO_ID });

            return 1;
        }

        /// <summary>
        /// Removes the links between this fund-out and the listed borehole ids; the borehole rows
        /// themselves are kept. It returns 1 whether or not any links existed.
        /// </summary>
        public int DeleteBHFundOut(string IDs)
        {
            // Both keys must be nonzero, even though the ids removed come from IDs and not from
            // BH_ID.
            if (FO_ID == 0 || BH_ID == 0) return 0;

            // ToIdList turns IDs into a list of integers before it goes into IN (...). A list with
            // no ids leaves the clause empty.
            DBEngine.ExecCommand(CommandType.Text,
                                 string.Format(
                                     @"DELETE from Main.BOREHOLL_FUND_OUT where FO_ID = @FO_ID and BH_ID in ({0})", ToIdList(IDs)),
                                 new string[] { "FO_ID" }, new object[] { FO_ID });

            return 1;
        }

        /// <summary>
        /// Writes the properties to Main.FUND_OUT, inserting when FO_ID is 0 and updating
        /// otherwise, and returns the key.
        /// </summary>
        public int SaveFundOut()
        {
            // The table stores the status as a code, so the enum is converted before either
            // statement runs.
            var status = Consts.GetProcessingStatus(FO_STATUS);

            string strSql;

            // New rows always get FO_TYPE = 1, which is the type that every list and report in
            // this class filters on.
            if (FO_ID == 0)
            {
                strSql =
                    @"insert Main.FUND_OUT (CLT_ID_OUT_REC, FO_REQ_NMB, FO_REQ_DATE,CLT_ID_PURP, 
                            FO_GML, FO_LOCATION, USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE, FO_DOC_COUNT, FO_MAP_COUNT, 
					        FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE, FO_DATE_OUT, STATUS, FO_BILL_REF_NMB, FO_NOTE, FO_TYPE )
                        values(@CLT_ID_OUT_REC, @FO_REQ_NMB, @FO_REQ_DATE, @CLT_ID_PURP, 
                            @FO_GML, @FO_LOCATION, @USER_ID_EXEC, @CLT_ID_CUST_TYPE, @CLT_ID_MAT_TYPE, @FO_DOC_COUNT, @FO_MAP_COUNT,
					        @FO_PAY_SUMM, @FO_PAY_BILL, @FO_PAY_DATE, @FO_DATE_OUT, @STATUS, @FO_BILL_REF_NMB, @FO_NOTE, 1 )";
                // The name array and the value array are matched by position. Adding a column
                // means adding it to both arrays at the same place and to the SQL text.
                DBEngine.ExecCommand(CommandType.Text, strSql,
                                     new string[]
                                             {
                                                 "CLT_ID_OUT_REC", "FO_REQ_NMB", "FO_REQ_DATE", "CLT_ID_PURP", "FO_GML",
                                                 "FO_LOCATION", "USER_ID_EXEC", "CLT_ID_CUST_TYPE", "CLT_ID_MAT_TYPE",
                                                 "FO_DOC_COUNT", "FO_MAP_COUNT", "FO_PAY_SUMM", "FO_PAY_BILL",
                                                 "FO_PAY_DATE", "FO_DATE_OUT", "STATUS", "FO_BILL_REF_NMB", "FO_NOTE"
                                             },
                                     new object[]
                                             {
                                                 CLT_ID_OUT_REC, FO_REQ_NMB, FO_REQ_DATE, CLT_ID_PURP, FO_GML,
                                                 FO_LOCATION, USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE,
                                                 FO_DOC_COUNT, FO_MAP_COUNT, FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE,
                                                 FO_DATE_OUT, status, FO_BILL_REF_NMB, FO_NOTE
                                             });

                // Takes the new key from GetCurrentIdentity for the table, so later calls on this
                // instance update this row instead of inserting another one.
                FO_ID = Convert.ToInt32(DBEngine.GetCurrentIdentity(@"Main.FUND_OUT"));
            }
            else
            {
                // The key is an int placed into the text; every other value is passed as a
                // parameter.
                strSql = @"update Main.FUND_OUT set CLT_ID_OUT_REC = @CLT_ID_OUT_REC, 
                        FO_REQ_NMB = @FO_REQ_NMB, FO_REQ_DATE = @FO_REQ_DATE,
                        CLT_ID_PURP = @CLT_ID_PURP,
                        FO_GML = @FO_GML,
                        FO_LOCATION = @FO_LOCATION,
                        USER_ID_EXEC = @USER_ID_EXEC,
						CLT_ID_CUST_TYPE = @CLT_ID_CUST_TYPE, 
						CLT_ID_MAT_TYPE = @CLT_ID_MAT_TYPE, 
						FO_DOC_COUNT = @FO_DOC_COUNT,
						FO_MAP_COUNT = @FO_MAP_COUNT, 
					    FO_PAY_SUMM = @FO_PAY_SUMM, 
						FO_PAY_BILL = @FO_PAY_BILL, 
						FO_PAY_DATE = @FO_PAY_DATE, 
						FO_DATE_OUT = @FO_DATE_OUT,
						STATUS = @STATUS,
						FO_BILL_REF_NMB = @FO_BILL_REF_NMB,
						FO_NOTE = @FO_NOTE 
                        where FO_ID = " + FO_ID;
                DBEngine.ExecCommand(CommandType.Text, strSql,
                                     new string[]
                                             {
                                                 "CLT_ID_OUT_REC", "FO_REQ_NMB", "FO_REQ_DATE", "CLT_ID_PURP", "FO_GML",
                                                 "FO_LOCATION", "USER_ID_EXEC", "CLT_ID_CUST_TYPE", "CLT_ID_MAT_TYPE",
                                                 "FO_DOC_COUNT", "FO_MAP_COUNT", "FO_PAY_SUMM", "FO_PAY_BILL",
                                                 "FO_PAY_DATE", "FO_DATE_OUT", "STATUS", "FO_BILL_REF_NMB", "FO_NOTE"
                                             },
                                     new object[]
                                             {
                                                 CLT_ID_OUT_REC, FO_REQ_NMB, FO_REQ_DATE, CLT_ID_PURP, FO_GML,
                                                 FO_LOCATION, USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE,
                                                 FO_DOC_COUNT, FO_MAP_COUNT, FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE,
                                                 FO_DATE_OUT, status, FO_BILL_REF_NMB, FO_NOTE
                                             });
            }
            // For an insert this is the newly read key; for an update it is unchanged.
            return FO_ID;
        }

        /// <summary>
        /// Returns the login of the executing user, or an empty string when no user has that id.
        /// </summary>
        public string GetUserExecLogin()
        {
            string strSql = "select LOGIN from Admin.USERS where USER_ID = @USER_ID";

            // USER_ID_EXEC must be set: calling .Value on a null int? throws
            // InvalidOperationException.
            var dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                                new string[] { "USER_ID" }, new object[] { USER_ID_EXEC.Value });

            if (dt.Rows.Count > 0) return dt.Rows[0][0].ToString();

            return string.Empty;
        }

        /// <summary>
        /// Proposes the next bill reference number for the configured executors in a year. It
        /// returns an empty string when the executor list is missing or blank, or when the current
        /// user is not in it.
        /// </summary>
        public string GetNextBillRefNmb(int recYear)
        {
            var userID = GetUserIDExecForReports();

            // IsUserExecForReports reads the same setting again, so the list is read twice on each
            // call.
            if (String.IsNullOrWhiteSpace(userID) || !IsUserExecForReports()) 
                return string.Empty;

            // A year of 0 means the current year.
            string recYearStr = (recYear == 0) ? DateTime.Now.Year.ToString() : recYear.ToString();

            // Looks only at values longer than two characters whose first two characters equal the
            // prefix in the query and whose remainder is numeric. It takes the largest remainder
            // plus 1, or 1 when none match: remainders 7 and 12 give 13. Only the number is
            // returned, without the prefix.
            var dt = DBEngine.GetDataTable(@"select   
							 COALESCE(MAX(CAST(SUBSTRING(FO_BILL_REF_NMB, 3, LEN(FO_BILL_REF_NMB) - 2) as INT)), 0) + 1 
						   from Main.FUND_OUT 
						   where LEN(FO_BILL_REF_NMB) > 2 
							     and ISNUMERIC(SUBSTRING(FO_BILL_REF_NMB, 3, LEN(FO_BILL_REF_NMB) - 2)) = 1 
							     and UPPER(SUBSTRING(FO_BILL_REF_NMB, 1, 2)) = 'И/'
								 and USER_ID_EXEC in (" + userID + @")
								 and year(FO_REQ_DATE) = " + recYearStr);

            if (dt.Rows.Count > 0) return dt.Rows[0][0].ToString();

            return string.Empty;
        }

        /// <summary>
        /// Returns the comma-separated executor ids stored as val_str under the key
        /// UserIDExecForFundOutReps, from active (STATUS 'A') rows with CL_ID = 7.
        /// </summary>
        public static string GetUserIDExecForReports()
        {
            var dt = DBEngine.GetDataTable(@"SELECT CLT_DATA.value('(val_str)[1]', 'varchar(200)') from Classif.CL_TERMIN 
						   WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'UserIDExecForFundOutReps' and STATUS = 'A'");

            // Exactly one active row is required. With none or with several, the user sees a
            // warning and the method returns null.
            if (dt.Rows.Count != 1)
            {
                ShowMessage.ShowWarning("Невозможно получить сведения из таблицы классификаторов.");
                return null;
            }

            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Checks whether the current user's id appears in the configured executor list.
        /// </summary>
        public static bool IsUserExecForReports()
        {
            var userLogin = GetUserIDExecForReports();

            string[] users = userLogin.Split(',');

            foreach (var uName in users)
            {
                // The match is on exact text after trimming, so an entry written as "05" does not
                // match user 5.
                if (uName.Trim() == CommonUtils.CurrentUserID.ToString())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Computes the summary counts for issued fund-outs (status H) whose issue date falls in
        /// the range. These are the distinct request numbers, the document and map totals, and the
        /// request numbers also received within the range. Each result stays 0 when its value is
        /// missing.
        /// </summary>
        public static void GetReportParams(DateTime dateStart, DateTime dateEnd, bool allUsers, out int countReqAll, out int countDoc, out int countMap, out int countReqInPeriod)
        {
            // All out parameters must be assigned before the method returns, so they start at 0
            // and later steps only overwrite them.
            countReqAll = 0; countMap = 0; countDoc = 0; countReqInPeriod = 0;

            string strFilterUsers = String.Empty;

            var strUserID = GetUserIDExecForReports();
            var usersForReportsID = strUserID.Split(',');
            string user_ids = String.Empty;

            for (int i = 0; i < usersForReportsID.Length; i++)
            {
                string uID = usersForReportsID[i].Trim();
                if (uID != String.Empty)
                    user_ids = user_ids + uID + ",";
            }

            user_ids = user_ids.Trim(',');

            // The same executor filter text is passed to both queries below, so both counts cover
            // the same users.
            if (!allUsers)
                strFilterUsers = " and USER_ID_EXEC in (" + user_ids + ")";

            var dt = SelectAllActs(dateStart, dateEnd, strFilterUsers);
            // SUM over no rows returns NULL, so each column is checked for DBNull and left at 0 in
            // that case.
            if (dt.Rows.Count > 0)
            {
                countReqAll = (dt.Rows[0][0] != DBNull.Value ? Convert.ToInt32(dt.Rows[0][0]) : 0);
                countDoc = (dt.Rows[0][1] != DBNull.Value ? Convert.ToInt32(dt.Rows[0][1]) : 0);
                countMap = (dt.Rows[0][2] != DBNull.Value ? Convert.ToInt32(dt.Rows[0][2]) : 0);
            }

            // This count is the subset of the first count whose request date is on or after
            // dateStart.
            dt = SelectActsInPeriod(dateStart, dateEnd, strFilterUsers);
            if (dt.Rows.Count > 0)
                countReqInPeriod = (dt.Rows[0][0] != DBNull.Value ? Convert.ToInt32(dt.Rows[0][0]) : 0);
        }

        /// <summary>
        /// Counts distinct request numbers and sums document and map counts for issued records
        /// whose issue date lies in the range; the time part is ignored. The strFilterUsers text is
        /// appended as raw SQL.
        /// </summary>
        private static DataTable SelectAllActs(DateTime dateStart, DateTime dateEnd, string strFilterUsers)
        {
            string strSql = @"select count(distinct FO_REQ_NMB), sum(FO_DOC_COUNT), sum(FO_MAP_COUNT) from Main.FUND_OUT WHERE [FO_TYPE] = 1 AND [STATUS] = 'H' and FO_DATE_OUT is not null and 
							convert(date, FO_DATE_OUT) >= @FO_DATE_OUT_START and convert(date, FO_DATE_OUT) <= @FO_DATE_OUT_END " + strFilterUsers;

            return DBEngine.GetDataTable(CommandType.Text, strSql,
                                    new string[] { "FO_DATE_OUT_START", "FO_DATE_OUT_END" },
                                    new object[] { dateStart, dateEnd });
        }

        /// <summary>
        /// Same filter as SelectAllActs plus FO_REQ_DATE &gt;= start, so only requests both
        /// received and issued within the range are counted.
        /// </summary>
        private static DataTable SelectActsInPeriod(DateTime dateStart, DateTime dateEnd, string strFilterUsers)
        {
            string strSql = @"select count(distinct FO_REQ_NMB) from Main.FUND_OUT WHERE [FO_TYPE] = 1 AND [STATUS] = 'H' and FO_DATE_OUT is not null and 
							convert(date, FO_DATE_OUT) >= @FO_DATE_OUT_START and convert(date, FO_DATE_OUT) <= @FO_DATE_OUT_END and FO_REQ_DATE >= @FO_DATE_OUT_START " + strFilterUsers;

            return DBEngine.GetDataTable(CommandType.Text, strSql,
                                    new string[] { "FO_DATE_OUT_START", "FO_DATE_OUT_END" },
                                    new object[] { dateStart, dateEnd });
        }

        /// <summary>
        /// Looks up a setting whose val_nmb holds a CLT_ID and returns the name of that term. For
        /// example, a setting holding 42 returns the CLT_NAME of term 42.
        /// </summary>
        public static string GetTerminTextByIdinSysOptions(string sysOpId)
        {
            var dt = DBEngine.GetDataTable(CommandType.Text, @"SELECT CLT_NAME FROM Classif.CL_TERMIN where CLT_ID = 
				(
				SELECT CLT_DATA.value('(val_nmb)[1]', 'decimal') from Classif.CL_TERMIN 
				WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = @SYS_OP_ID and STATUS = 'A'
				)",
                                    new string[] { "SYS_OP_ID" },
                                    new object[] { sysOpId ?? string.Empty });

            // A null argument has already become an empty string. Zero matching rows, including
            // the case where the setting points to a missing term, give a warning and null.
            if (dt.Rows.Count != 1)
            {
                ShowMessage.ShowWarning("Невозможно получить сведения из таблицы классификаторов.");
                return null;
            }

            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Returns the val_str of the active setting with key IGSDirector, or null after a warning
        /// when there is not exactly one such row.
        /// </summary>
        public static string GetIGSDir()
        {
            var dt = DBEngine.GetDataTable(@"SELECT CLT_DATA.value('(val_str)[1]', 'varchar(200)') from Classif.CL_TERMIN 
						   WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'IGSDirector' and STATUS = 'A'");

            if (dt.Rows.Count != 1)
            {
                ShowMessage.ShowWarning("Невозможно получить сведения из таблицы классификаторов.");
                return null;
            }

            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Same pattern as GetIGSDir, for the setting with key GGOKGADirector.
        /// </summary>
        public static string GetGGOKGADir()
        {
            var dt = DBEngine.GetDataTable(@"SELECT CLT_DATA.value('(val_str)[1]', 'varchar(200)') from Classif.CL_TERMIN 
						   WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'GGOKGADirector' and STATUS = 'A'");

            if (dt.Rows.Count != 1)
            {
                ShowMessage.ShowWarning("Невозможно получить сведения из таблицы классификаторов.");
                return null;
            }

            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Returns the numeric FOMapCost setting as text, so callers must parse it. It returns null
        /// after a warning when there is not exactly one active row.
        /// </summary>
        public static string GetMapCost()
        {
            var dt = DBEngine.GetDataTable(@"SELECT CLT_DATA.value('(val_nmb)[1]', 'decimal') from Classif.CL_TERMIN 
							WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'FOMapCost' and STATUS = 'A'");

            if (dt.Rows.Count != 1)
            {
                ShowMessage.ShowWarning("Невозможно получить сведения из таблицы классификаторов.");
                return null;
            }

            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Same as GetMapCost, for the FODocCost setting.
        /// </summary>
        public static string GetDocCost()
        {
            var dt = DBEngine.GetDataTable(@"SELECT CLT_DATA.value('(val_nmb)[1]', 'decimal') from Classif.CL_TERMIN 
							WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'FODocCost' and STATUS = 'A'");

            if (dt.Rows.Count != 1)
            {
                ShowMessage.ShowWarning("Невозможно получить сведения из таблицы классификаторов.");
                return null;
            }

            return dt.Rows[0][0].ToString();
        }

        //0000396: В выделенном пользователю разделе для оформления актов необходимо предусмотреть формирование некоторого отчета
        public static DataTable GetReportParams2(DateTime dateStart, DateTime dateEnd, bool allUsers, out int countAll, out int countInPeriod)
        {
            //получаем текст для целей перспективного планирования
            string purpPPlan = GetTerminTextByIdinSysOptions("FundOutPurpPPlanID");

            // The executor filter is built in the same way as in GetReportParams and applies to
            // all three queries below.
            string strFilterUsers = String.Empty;

            var strUserID = GetUserIDExecForReports();
            var usersForReportsID = strUserID.Split(',');
            string user_ids = String.Empty;

            for (int i = 0; i < usersForReportsID.Length; i++)
            {
                string uID = usersForReportsID[i].Trim();
                if (uID != String.Empty)
                    user_ids = user_ids + uID + ",";
            }

            user_ids = user_ids.Trim(',');

            if (!allUsers)
                strFilterUsers = " and USER_ID_EXEC in (" + user_ids + ")";

            // count(distinct ...) never returns NULL, so these conversions read the first column
            // without a DBNull check.
            var dt = SelectAllActs(dateStart, dateEnd, strFilterUsers);
            countAll = Convert.ToInt32(dt.Rows[0][0]);

            dt = SelectActsInPeriod(dateStart, dateEnd, strFilterUsers);
            countInPeriod = Convert.ToInt32(dt.Rows[0][0]);

            // Counts distinct request numbers per group for issued records in the range. IN_PERIOD
            // is 1 when the request date is on or after dateStart and 2 otherwise: a record
            // requested before the range and issued inside it falls in group 2. The first half
            // groups by customer-type name and leaves out records whose purpose name equals the
            // planning purpose, keeping records with no purpose. The second half puts records with
            // that purpose under the purpose name, so they appear as a line of their own.
            string strSql = @"select count(distinct FO_REQ_NMB) as CNT, CLT_NAME, IN_PERIOD from
							(
							select t.CLT_NAME,
								   fo.FO_REQ_NMB,
								   CASE WHEN (fo.FO_REQ_DATE >= @FO_DATE_OUT_START) then 1
										ELSE 2 
								   END as IN_PERIOD
							from Main.FUND_OUT fo join Classif.CL_TERMIN t on fo.CLT_ID_CUST_TYPE = t.CLT_ID
													left join Classif.CL_TERMIN t2 on fo.CLT_ID_PURP = t2.CLT_ID 
							WHERE fo.[STATUS] = 'H' 
                              and fo.FO_TYPE = 1
							  and fo.FO_DATE_OUT is not null 
							  and fo.FO_REQ_DATE is not null
							  and convert(date, fo.FO_DATE_OUT) >= @FO_DATE_OUT_START and convert(date, fo.FO_DATE_OUT) <= @FO_DATE_OUT_END
							  and (t2.CLT_NAME != @PURP_DES or t2.CLT_NAME is null)
							 " + strFilterUsers + @" 
							 ) as t1
							GROUP BY CLT_NAME, IN_PERIOD   

							UNION 

							select count(distinct FO_REQ_NMB) as CNT, CLT_NAME, IN_PERIOD from
							(
							select t.CLT_NAME,
								   fo.FO_REQ_NMB,
								   CASE WHEN (fo.FO_REQ_DATE >= @FO_DATE_OUT_START) then 1
										ELSE 2 
								   END as IN_PERIOD
							from Main.FUND_OUT fo join Classif.CL_TERMIN t on fo.CLT_ID_PURP = t.CLT_ID 
							WHERE fo.[STATUS] = 'H' 
                              and fo.FO_TYPE = 1
							  and fo.FO_DATE_OUT is not null 
							  and fo.FO_REQ_DATE is not null
							  and convert(date, fo.FO_DATE_OUT) >= @FO_DATE_OUT_START and convert(date, fo.FO_DATE_OUT) <= @FO_DATE_OUT_END
							  and t.CLT_NAME = @PURP_DES
							 " + strFilterUsers + @" 
							 ) as t1
							GROUP BY CLT_NAME, IN_PERIOD 
  
							ORDER BY CLT_NAME, IN_PERIOD";

            // When the planning purpose setting cannot be read, an empty string is passed. The
            // first half then keeps every purpose with a non-empty name, and the second half
            // matches only purposes whose name is empty.
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                                    new string[] { "FO_DATE_OUT_START", "FO_DATE_OUT_END", "PURP_DES" },
                                    new object[] { dateStart, dateEnd, purpPPlan ?? string.Empty });
        }
        #endregion
    }
}
