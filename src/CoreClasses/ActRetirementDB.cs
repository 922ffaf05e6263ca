/*
 * Reads and writes retirement acts in Main.ORDER_RESULT_RETIREMENT and their links to order
 * results in Main.ORDER_RESULT_RETIREMENT_LINK, all through DBEngine. An act is created with
 * status 'F', filled by linking order results, then activated, which sets the act to 'A' and flags
 * each linked order result with OR_RET = 1; HistorizeRetirementAct later sets it to 'H'. Unlinking
 * an order result clears that flag again, so results with no OR_RET or OR_RET = 0 show up once
 * more in GetOrderResultsSelectionData. Per-link fields are edited separately from the act header,
 * and the signer names for the act come from the CL_TERMIN classifier.
 */
using DRARARO_Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GarveVel.CoreClasses
{
    public static class ActRetirementDB
    {
        /// <summary>
        /// Returns every column of the acts. The caller's filter is first passed to
        /// CommonUtils.FilterDate_Correct along with the RET_ACT_DATE column name. An empty or null
        /// filter returns all acts.
        /// </summary>
        public static DataTable GetRetirementActs(string flt)
        {
            // The "1=1" condition lets the optional filter always be appended with a leading AND.
            string sql =
                "SELECT * from Main.ORDER_RESULT_RETIREMENT WHERE 1=1 ";

            if (!String.IsNullOrEmpty(flt))
            {
                flt = CommonUtils.FilterDate_Correct("datetime", "\"RET_ACT_DATE\"", flt);
                sql = sql + " AND " + flt;
            }

            return DBEngine.GetDataTable(sql);
        }

        /// <summary>
        /// Inserts an act numbered "N-YY", where N is one more than the largest numeric prefix
        /// among this year's acts and YY is the last two digits of the act year. Existing "5-yy"
        /// and "12-yy" give MAX = 12, so the new number is "13-yy". The INSERT ... SELECT uses an
        /// aggregate with no GROUP BY, so it always yields exactly one row: with no matching acts,
        /// MAX is null, COALESCE gives 0, and the number becomes "1-yy".
        /// </summary>
        public static string InsertRetirementAct(DateTime actDate, string regNum)
        {
            // SUBSTRING with start 0 and length LEN-2 returns the first LEN-3 characters, which
            // strips the "-YY" suffix. For "12-yy", LEN is 5, so it returns "12". The WHERE clause
            // skips numbers without a dash or with a non-numeric prefix.
            string sql =
                        @"insert into Main.ORDER_RESULT_RETIREMENT (RET_ACT_NMB, RET_ACT_DATE, RET_ACT_REG_NUM, STATUS) 
						   select 
							   cast((coalesce(max(cast(SUBSTRING(RET_ACT_NMB,0,LEN(RET_ACT_NMB)-2) as int)), 0) + 1) as varchar(10))
							   + '-' + SUBSTRING(cast(DATEPART(YEAR, @RET_ACT_DATE) as varchar(4)), 3,2),
							   @RET_ACT_DATE, @RET_ACT_REG_NUM, 'F'
							   from Main.ORDER_RESULT_RETIREMENT
						   where DATEPART(YEAR, @RET_ACT_DATE) = DATEPART(YEAR, RET_ACT_DATE)
							   and LEN(RET_ACT_NMB) > 2 
							   and CHARINDEX('-', RET_ACT_NMB,  0) > 0
							   and ISNUMERIC(SUBSTRING(RET_ACT_NMB,0,LEN(RET_ACT_NMB)-2))= 1";

            DBEngine.ExecCommand
                (
                    CommandType.Text,
                    sql,
                    new string[] { "RET_ACT_DATE", "RET_ACT_REG_NUM" },
                    new object[] { actDate, regNum }
                );

            // Returns the value DBEngine.GetCurrentIdentity reports for the table after the
            // insert, as a string.
            return DBEngine.GetCurrentIdentity("Main.ORDER_RESULT_RETIREMENT");
        }

        /// <summary>
        /// Changes only the date and registration number. RET_ACT_NMB is left untouched, even if
        /// the year changes.
        /// </summary>
        public static void UpdateRetirementAct(int retId, DateTime actDate, string regNum)
        {
            string sql =
                        @"update Main.ORDER_RESULT_RETIREMENT set RET_ACT_DATE = @RET_ACT_DATE,
																   RET_ACT_REG_NUM = @RET_ACT_REG_NUM
						   where RET_ID = @RET_ID";
            DBEngine.ExecCommand
                (
                    CommandType.Text,
                    sql,
                    new string[] { "RET_ACT_DATE", "RET_ACT_REG_NUM", "RET_ID" },
                    new object[] { actDate, regNum, retId }
                );
        }

        public static void DeleteRetirementAct(int ret_act_id)
        {
            string sql = "DELETE from Main.ORDER_RESULT_RETIREMENT where RET_ID = @RET_ID";

            DBEngine.ExecCommand
                (
                    CommandType.Text,
                    sql,
                    new string[] { "RET_ID" },
                    new object[] { ret_act_id }
                );
        }

        public static void HistorizeRetirementAct(int ret_act_id)
        {
            string sql = "UPDATE Main.ORDER_RESULT_RETIREMENT set STATUS = 'H' where RET_ID = @RET_ID";
            DBEngine.ExecCommand
                (
                    CommandType.Text,
                    sql,
                    new string[] { "RET_ID" },
                    new object[] { ret_act_id }
                );
        }

        /// <summary>
        /// Compares the act's STATUS with the HISTORY processing status from Consts. If no act has
        /// this id, Rows[0] throws instead of returning false.
        /// </summary>
        public static bool IsRetirementActHist(int ret_act_id)
        {
            string sql = "SELECT STATUS FROM Main.ORDER_RESULT_RETIREMENT where RET_ID = @RET_ID";

            return
                DBEngine.GetDataTable
                (
                    CommandType.Text,
                    sql,
                    new string[] { "RET_ID" },
                    new object[] { ret_act_id }
                ).Rows[0][0].ToString() == Consts.GetProcessingStatus(Consts.ProcessingStatus.HISTORY);
        }

        /// <summary>
        /// Lists the order results linked to the act through inner joins written in the WHERE
        /// clause. Each row carries the link's editable ORRL_ fields that UpdateORInActValues
        /// writes back.
        /// </summary>
        public static DataTable GetOrdersInRetAct(int ret_act_id)
        {
            string sql = "select orr.OR_ID, o.ORDER_PERM_NUM, orr.OR_INV_NUM, orrl.ORRL_HEADER, orrl.ORRL_NUMBER, \r\n\t\t\t\t\t\t\t\torrl.ORRL_BORDER_DATE, orrl.ORRL_STORE_AND_ARTICLE, orrl.ORRL_DESC \r\n\t\t\t\t\t\t   from Main.ORDERS o, Main.ORDER_RESULT orr, Main.ORDER_RESULT_RETIREMENT_LINK orrl \r\n\t\t\t\t\t\t   where orr.ORDER_ID = o.ORDER_ID and orr.OR_ID = orrl.OR_ID and orrl.RET_ID = @RET_ID";
            return DBEngine.GetDataTable(
                CommandType.Text, 
                sql, 
                new string[] { "RET_ID" },
                new object[] { ret_act_id });
        }

        /// <summary>
        /// Offers only order results with OR_STATUS 'H' that are not yet flagged as retired. Unlike
        /// GetRetirementActs, the filter is appended as given, with no date rewriting.
        /// </summary>
        public static DataTable GetOrderResultsSelectionData(string flt)
        {
            string sql =
                        @"select orr.OR_ID, o.ORDER_PERM_NUM, orr.OR_FIELD_NUM, orr.OR_DATE_CR, orr.OR_INV_NUM, orr.OR_INV_DATE
						   from Main.ORDER_RESULT orr, Main.ORDERS o where orr.ORDER_ID = o.ORDER_ID and orr.OR_STATUS = 'H'
						   and (orr.OR_RET is null or orr.OR_RET = 0)";
            if (!String.IsNullOrEmpty(flt))
            {
                sql = sql + " AND " + flt;
            }

            return DBEngine.GetDataTable(sql);
        }

        /// <summary>
        /// Builds one link INSERT per id and hands them all to DBEngine.ExecTran in a single call.
        /// An empty list passes an empty command list.
        /// </summary>
        public static void AddORsToRetirementAct(List<int> ORIds, int ret_id)
        {
            List<SqlCommand> cmds = new List<SqlCommand>();

            foreach (int i in ORIds)
            {
                SqlCommand cmd = new SqlCommand("insert into Main.ORDER_RESULT_RETIREMENT_LINK (OR_ID, RET_ID) values (" + i + "," + ret_id + ")");
                cmds.Add(cmd);
            }

            DBEngine.ExecTran(cmds);
        }

        /// <summary>
        /// Flags each order result and then sets the act to 'A'. The status update is added last,
        /// so all commands go to one ExecTran call together.
        /// </summary>
        public static void ActivateRetAct(List<int> ORIds, int ret_id)
        {
            List<SqlCommand> cmds = new List<SqlCommand>();
            foreach (int i in ORIds)
            {
                SqlCommand cmd = new SqlCommand("update Main.ORDER_RESULT set OR_RET = 1 where OR_ID = " + i);
                cmds.Add(cmd);
            }

            SqlCommand cmd1 = new SqlCommand("update Main.ORDER_RESULT_RETIREMENT set STATUS = 'A' where RET_ID = " + ret_id);
            cmds.Add(cmd1);

            DBEngine.ExecTran(cmds);
        }

        /// <summary>
        /// Each id gets its own ExecTran call, which removes the link and resets OR_RET to 0. The
        /// list is cleared after each call, so an id's commands are never resent. A failure on a
        /// later id does not reach ids already processed.
        /// </summary>
        public static void DeleteORFromRetAct(List<int> or_ids, int ret_id)
        {
            List<SqlCommand> cmds = new List<SqlCommand>();
            foreach (int id in or_ids)
            {
                SqlCommand cmd = new SqlCommand("delete from Main.ORDER_RESULT_RETIREMENT_LINK where OR_ID = " + id + " and RET_ID = " + ret_id);
                cmds.Add(cmd);

                SqlCommand cmd1 = new SqlCommand("update Main.ORDER_RESULT set OR_RET = 0 where OR_ID = " + id);
                cmds.Add(cmd1);
                DBEngine.ExecTran(cmds);
                cmds.Clear();
            }
        }

        /// <summary>
        /// The row must have the five ORRL_ columns and OR_ID. The act id comes from the argument,
        /// not from the row.
        /// </summary>
        public static void UpdateORInActValues(DataRow dr, int ret_id)
        {
            string sql = @"update Main.ORDER_RESULT_RETIREMENT_LINK set 
						   ORRL_HEADER = @ORRL_HEADER, 
				           ORRL_NUMBER = @ORRL_NUMBER,
						   ORRL_BORDER_DATE = @ORRL_BORDER_DATE,
						   ORRL_STORE_AND_ARTICLE = @ORRL_STORE_AND_ARTICLE,
						   ORRL_DESC = @ORRL_DESC where OR_ID = @OR_ID and RET_ID = @RET_ID";

            DBEngine.ExecCommand
                (
                    CommandType.Text,
                    sql,
                    new string[] { "ORRL_HEADER", "ORRL_NUMBER", "ORRL_BORDER_DATE", "ORRL_STORE_AND_ARTICLE", "ORRL_DESC", "OR_ID", "RET_ID" },
                    new object[] { dr["ORRL_HEADER"], dr["ORRL_NUMBER"], dr["ORRL_BORDER_DATE"], dr["ORRL_STORE_AND_ARTICLE"], dr["ORRL_DESC"], dr["OR_ID"], ret_id } 
                );
        }

        /// <summary>
        /// Reads four names from classifier 7, one query per Unid key. Each query takes val_str
        /// from the XML column of an active entry. An output stays empty when no entry matches, and
        /// only the first row is used when several match.
        /// </summary>
        public static void GetDRARAROStaffNames(out string DRARARODir, out string GGOKGADir, out string GGOKGAMainSpec, out string GGOKGALeadSpec)
        {
            DRARARODir = string.Empty;
            GGOKGADir = string.Empty;
            GGOKGAMainSpec = string.Empty;
            GGOKGALeadSpec = string.Empty;

            DataTable dt = DBEngine.GetDataTable
                    (@"SELECT CLT_DATA.value('(val_str)[1]', 'varchar(200)') from Classif.CL_TERMIN 
							WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'DRARARODirector'
							and STATUS = 'A'");

            if (dt.Rows.Count > 0) DRARARODir = dt.Rows[0][0].ToString();

            dt = DBEngine.GetDataTable
                   (@"SELECT CLT_DATA.value('(val_str)[1]', 'varchar(200)') from Classif.CL_TERMIN 
							WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'GGOKGADirector'
							and STATUS = 'A'");

            if (dt.Rows.Count > 0) GGOKGADir = dt.Rows[0][0].ToString();

            dt = DBEngine.GetDataTable
                   (@"SELECT CLT_DATA.value('(val_str)[1]', 'varchar(200)') from Classif.CL_TERMIN 
							WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'GGOKGAMainSpec'
							and STATUS = 'A'");

            if (dt.Rows.Count > 0) GGOKGAMainSpec = dt.Rows[0][0].ToString();

            dt = DBEngine.GetDataTable
                   (@"SELECT CLT_DATA.value('(val_str)[1]', 'varchar(200)') from Classif.CL_TERMIN 
							WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'DRARAROLeadingSpec'
							and STATUS = 'A'");

            if (dt.Rows.Count > 0) GGOKGALeadSpec = dt.Rows[0][0].ToString();
        }
    }
}
