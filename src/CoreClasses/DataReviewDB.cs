/*
 * Manages one data review record in Main.Data_Review and its member rows in Main.DATA_REVIEW_STR.
 * Each member row links the review to one borehole (through its main order-result link), one
 * stratum or one sample. DR_ID is the shared state: zero means the review is not stored yet, and
 * the membership, status and delete methods return 0 when it is zero. SaveDataReview must run
 * before anything is added, because an insert is what assigns DR_ID. The list and report methods
 * pass DR_ID as a query parameter and return DataTables whose column aliases serve as printed
 * headings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DRARARO_Utils;

namespace GarveVel.CoreClasses
{
    public class DataReviewDB
    {
        // Данные объекта: Обзор работ
        public int DR_ID;
        /// <summary>
        /// Set to EditProcessing by LoadDataReview for an unsaved object. toWorkDataReview and
        /// toHistoryDataReview decide from this field but change only the database column, so it
        /// keeps its old value until the object is loaded again.
        /// </summary>
        public Consts.ProcessingStatus DR_STATUS;
        /// <summary>
        /// Stays null when the USER_ID column is DBNull, and is passed unchanged as the USER_ID
        /// parameter on both insert and update.
        /// </summary>
        public int? USER_ID_EXEC;
        public string DR_NAME;
        public string DR_NOTE;
        
        /// <summary>
        /// CREATOR and DATE_CR are only filled by LoadDataReview; SaveDataReview never writes them.
        /// </summary>
        public string CREATOR;
        public DateTime DATE_CR;
        /// <summary>
        /// Filled on load only; an update writes MODIFIER from CommonUtils.CurrentUserLogin, not
        /// from this field.
        /// </summary>
        public string MODIFIER;
        public DateTime DATE_MODIF;

        public int BH_ID;
        public int BHStr_ID;
        public int BS_ID;
        public int BHSam_ID;
        public int SS_ID;

        /// <summary>
        /// Загрузка данных Обзор работ
        /// </summary>
        public void LoadDataReview()
        {
            // A zero ID means a new review: no query runs, only the status is set, and the other
            // fields keep whatever the caller assigned.
            if (this.DR_ID == 0)
            {
                this.DR_STATUS = Consts.ProcessingStatus.EditProcessing;
                return;
            }

            // DR_ID is an int, so formatting it into the SQL text adds only digits.
            DataTable provFundInfo = DBEngine.ExecQuery(string.Format(@"SELECT DR_ID, USER_ID, DR_NAME, DR_NOTE, STATUS, CREATOR, DATE_CR, MODIFIER, DATE_MODIF
										FROM Main.Data_Review 
										where DR_ID = {0}", this.DR_ID)).Tables[0];
            // When no row matches, every field, DR_STATUS included, is left unchanged and no error
            // is raised.
            if (provFundInfo.Rows.Count == 0)
                return;

            DataRow dr = provFundInfo.Rows[0];

            // Nullable columns are checked for DBNull; DATE_CR and DATE_MODIF keep
            // default(DateTime), which is DateTime.MinValue, when the column is null.
            if (dr["USER_ID"] != DBNull.Value)
                this.USER_ID_EXEC = Convert.ToInt32(dr["USER_ID"]);
            // DBNull.ToString() returns an empty string, so null text columns come back as ""
            // rather than null.
            this.DR_NAME = dr["DR_NAME"].ToString();
            this.DR_NOTE = dr["DR_NOTE"].ToString();
            this.CREATOR = dr["CREATOR"].ToString();
            if (dr["DATE_CR"] != DBNull.Value)
                this.DATE_CR = Convert.ToDateTime(dr["DATE_CR"]);
            this.MODIFIER = dr["MODIFIER"].ToString();
            if (dr["DATE_MODIF"] != DBNull.Value)
                this.DATE_MODIF = Convert.ToDateTime(dr["DATE_MODIF"]);
            // The stored status text goes through the string overload of
            // Consts.GetProcessingStatus, and the result is cast to the enum.
            this.DR_STATUS = (Consts.ProcessingStatus)Consts.GetProcessingStatus(dr["STATUS"].ToString());
        }

        /// <summary>
        /// Получение списка объектов Обзор работ по заданному фильтру
        /// </summary>
        /// <param name="sSqlWhere">фильтр</param>
        /// <returns>пока таблица с параметрами</returns>
        public DataTable GetDataReviewList(string sSqlWhere)
        {
            // WHERE (1 = 1) lets the filter be appended with a leading "and" whether or not other
            // conditions exist.
            string query = @"SELECT DR_ID, USER_ID, DR_NAME, DR_NOTE, STATUS, CREATOR, DATE_CR, MODIFIER, DATE_MODIF
							FROM Main.Data_Review
                            WHERE (1 = 1)";
            // The filter text is appended as raw SQL, so it must be a complete boolean condition;
            // an empty string returns every row.
            if (sSqlWhere != string.Empty)
                query += " and " + sSqlWhere;
            return DBEngine.GetDataTable(query);
        }

        /// <summary>
        /// Сохранение данных объекта Обзор работ
        /// </summary>
        /// <returns>ID записи об объекте</returns>
        public int SaveDataReview()
        {
            // The status text is used only by the insert; the update leaves STATUS alone, and
            // status changes go through toWorkDataReview and toHistoryDataReview.
            string stat = Consts.GetProcessingStatus(this.DR_STATUS);
            string query;

            #region modifying

            if (this.DR_ID == 0)
            {
                #region inserting

                // Only four columns are supplied here; CREATOR, DATE_CR, MODIFIER and DATE_MODIF
                // are not part of the insert.
                query = @"insert Main.DATA_REVIEW (USER_ID, DR_NAME, DR_NOTE, STATUS)
                        values(@USER_ID, @DR_NAME, @DR_NOTE, @STATUS)";

                DRARARO_Utils.DBEngine.ExecCommand(CommandType.Text, query,
                                            new string[] { "USER_ID", "DR_NAME", "DR_NOTE", "STATUS" },
                                            new object[] { this.USER_ID_EXEC, this.DR_NAME, this.DR_NOTE, stat });
                // The new identity is stored in DR_ID so that a second call to SaveDataReview
                // takes the update branch instead of inserting another row.
                this.DR_ID = Convert.ToInt32(DRARARO_Utils.DBEngine.GetCurrentIdentity("Main.DATA_REVIEW"));
            }
                #endregion

            else
            {
                #region updating

                // DR_ID is concatenated as digits; the modification date comes from the server's
                // sysdatetime(), not from the client clock.
                query = @"update Main.DATA_REVIEW set
                        USER_ID = @USER_ID,
                        DR_NAME = @DR_NAME,
                        DR_NOTE = @DR_NOTE,
						MODIFIER = @MODIFIER,
						DATE_MODIF = sysdatetime()
                        where DR_ID = " + this.DR_ID.ToString();
                DRARARO_Utils.DBEngine.ExecCommand(CommandType.Text, query,
                                            new string[] { "USER_ID", "DR_NAME", "DR_NOTE", "MODIFIER" },
                                            new object[] { this.USER_ID_EXEC, this.DR_NAME, this.DR_NOTE, CommonUtils.CurrentUserLogin });

                #endregion
            }

            #endregion

            // For a new review this is the identity just assigned; for an existing one it is the
            // unchanged ID.
            return this.DR_ID;
        }
        /// <summary>
        /// Moves a review out of history. It returns 0 when the object is unsaved or when the
        /// in-memory status is not HISTORY; otherwise it writes the EditProcessing text to STATUS
        /// and returns 1. Since the in-memory field is not updated, a second call without reloading
        /// passes the check again and repeats the update.
        /// </summary>
        public int toWorkDataReview()
        {
            if (this.DR_ID == 0 || this.DR_STATUS != Consts.ProcessingStatus.HISTORY)
                return 0;

            // The status text is taken from the int overload of GetProcessingStatus and quoted
            // into the SQL. Unlike SaveDataReview, the modifier here is the server's
            // ORIGINAL_LOGIN() and the date comes from GetDate().
            DBEngine.ExecCommand(System.Data.CommandType.Text, "Update Main.DATA_REVIEW set STATUS = '" + Consts.GetProcessingStatus((int)Consts.ProcessingStatus.EditProcessing) + "', MODIFIER=ORIGINAL_LOGIN(), DATE_MODIF=GetDate() where DR_ID = @DR_ID", new string[] { "DR_ID" }, new object[] { DR_ID });
            return 1;
        }
        /// <summary>
        /// The mirror of toWorkDataReview: it returns 0 for an unsaved review or one already marked
        /// HISTORY in memory, otherwise it writes the HISTORY text and returns 1.
        /// </summary>
        public int toHistoryDataReview()
        {
            if (this.DR_ID == 0 || this.DR_STATUS == Consts.ProcessingStatus.HISTORY)
                return 0;

            DBEngine.ExecCommand(System.Data.CommandType.Text, "Update Main.DATA_REVIEW set STATUS = '" + Consts.GetProcessingStatus((int)Consts.ProcessingStatus.HISTORY) + "', MODIFIER=ORIGINAL_LOGIN(), DATE_MODIF=GetDate() where DR_ID = @DR_ID", new string[] { "DR_ID" }, new object[] { DR_ID });
            return 1;
        }

        /// <summary>
        /// Удаление Обзора работ
        /// </summary>
        public int DeleteDataReview()
        {
            // Returns 0 for an unsaved review and 1 once both deletes have been issued.
            if (this.DR_ID == 0)
                return 0;

            // Member rows are deleted first so that no DATA_REVIEW_STR rows remain that point at
            // the removed DR_ID.
            DBEngine.ExecCommand(System.Data.CommandType.Text, "delete from main.data_review_str where dr_id = @DR_ID",
                                                new string[] { "DR_ID" }, new object[] { this.DR_ID });


            DBEngine.ExecCommand(System.Data.CommandType.Text, "delete from main.data_review where dr_id = @DR_ID",
                                                new string[] { "DR_ID" }, new object[] { this.DR_ID });
            return 1;
        }

        /// <summary>
        /// Получение списка Выработок выборки
        /// </summary>
        /// <returns>Выборка</returns>
        public DataTable GetBorehollsOld()
        {
            // Lists the review's boreholes through their main order-result link (OSB_IS_MAIN = 1).
            // LabExists is '+' for kind 1 only when BH_TYPE is 2; for kinds 2 to 6 it is '+' when
            // the matching probing table has at least one row; other kinds give NULL. FileExists
            // is 1 when the file database holds any file for the OSB_ID. CLT_NAME joins the
            // executor term with a parent term found through the clt_data XML type node. The first
            // format argument fills {0} and the second fills {1}.
            string sQuery = string.Format(@"select b.BH_ID, b.PL_ID, b.BH_NAME, b.BH_KIND, b.BH_TYPE, b.BH_NUM_FIELD, 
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
(case when coalesce(xfiles.numFiles,0)=0 then 0 else 1 end) FileExists,
(case when  not(t2.CLT_ID  in ({0})) and not (t.CLT_ID in ({1})) then coalesce(t2.CLT_NAME,'')  
     else ' '
end
+ 
case when not (t.CLT_ID in ({1})) then ' ""' + LTRIM(RTRIM(t.CLT_NAME)) + '""' 
    else t.CLT_NAME
end) as CLT_NAME, orb.OSB_ID


from
	Main.Boreholl b
	inner join main.order_result_boreholl orb on b.BH_ID = orb.bh_id and orb.OSB_IS_MAIN = 1
	inner join main.data_review_str drs on orb.osb_id = drs.osb_id
	inner join Main.ORDER_RESULT orr on orr.or_id = orb.or_id
	inner join Main.ORDERS ord on ord.ORDER_ID = orr.ORDER_ID
	inner join Classif.CL_TERMIN t ON ord.CLT_ID_EXECUTOR = t.CLT_ID 
	left outer join Classif.CL_TERMIN t2 on CAST(t2.CLT_ID as varchar(12)) = cast(t.clt_data.query('(type/text())') as varchar(12))
	left outer join geo.PLANSHET p on p.PL_ID = b.PL_ID
	left outer join 
		(
		select count(*) numFiles, DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.OSB_ID
			from 
			DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP
			inner join DRARARO_TOPO_FILES.Main.BOREHOLL_FILE on  DRARARO_TOPO_FILES.Main.BOREHOLL_FILE.FG_ID = DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.FG_ID 
		group by DRARARO_TOPO_FILES.Main.BOREHOLL_FILE_GROUP.OSB_ID
		) xfiles on xfiles.OSB_ID = orb.OSB_ID
where drs.dr_id = @DR_ID",
                    "120",
                    "121,343,10534");
            // String.Format only inserts the fixed ID lists; DR_ID goes in as the @DR_ID
            // parameter.
            return DBEngine.GetDataTable(System.Data.CommandType.Text,
                                        sQuery,
                                        new string[] { "DR_ID" },
                                        new object[] { this.DR_ID });
        }

        /// <summary>
        /// A member row matches here only if its OSB_ID column is set, so strata and samples in the
        /// same review are not returned.
        /// </summary>
        public DataTable GetBoreholls()
        {
            string sQuery = "select vd.* from main.vDataReviewBH vd inner join main.data_review_str drs on vd.osb_id = drs.osb_id where drs.dr_id = @DR_ID";
            return DBEngine.GetDataTable(
                        System.Data.CommandType.Text,
                        sQuery,
                        new string[] { "DR_ID" },
                        new object[] { this.DR_ID });
        }

        /// <summary>
        /// Rows join on BS_ID, so only stratum members are returned; borehole and sample rows have
        /// a different ID column filled.
        /// </summary>
        public DataTable GetStratums()
        {
            string sQuery = "select vd.* from main.vDataReviewStratum vd inner join main.data_review_str drs on vd.bs_id = drs.bs_id where drs.dr_id = @DR_ID";
            return DBEngine.GetDataTable(
                        System.Data.CommandType.Text,
                        sQuery,
                        new string[] { "DR_ID" },
                        new object[] { this.DR_ID });
        }

        public DataTable GetSamples()
        {
            // Rows join on SS_ID, so only sample members are returned.
            string sQuery = "select vd.* from main.vdatareviewsample vd inner join main.data_review_str drs on vd.ss_id = drs.ss_id where drs.dr_id = @DR_ID";
            return DBEngine.GetDataTable(
                        System.Data.CommandType.Text,
                        sQuery,
                        new string[] { "DR_ID" },
                        new object[] { this.DR_ID });
        }

        /// <summary>
        /// Добавление Выработки в выборку
        /// </summary>
        /// <returns>1 в случае успеха</returns>
        public int AddBorehollToDateReview(int pBH_ID)
        {
            // Takes a borehole ID but stores its main OSB_ID. It returns 0 when the review is
            // unsaved, when the borehole does not have exactly one main link, or when that link is
            // already a member. Otherwise it returns the result of ExecCommand. For example,
            // adding the same borehole twice gives 0 on the second call.
            if (this.DR_ID == 0)
                return 0;
            string sQuery = "select osb_id from main.order_result_boreholl where osb_is_main = 1 and bh_id = @BH_ID";
            DataTable dt = DBEngine.GetDataTable(System.Data.CommandType.Text, sQuery, new string[] { "BH_ID" }, new object[] { pBH_ID });
            // Zero main links, or more than one, are both rejected, so there is never a choice of
            // which OSB_ID to store.
            if (dt.Rows.Count != 1)
                return 0;
            int osb_id = Convert.ToInt32(dt.Rows[0][0]);
            sQuery = "select count(*) from main.data_review_str where osb_id = @OSB_ID and dr_id = @DR_ID";
            dt = DBEngine.GetDataTable(System.Data.CommandType.Text, sQuery, new string[] { "OSB_ID", "DR_ID" }, new object[] { osb_id, DR_ID });
            // count(*) always returns one row, so Rows[0] exists; any non-zero count means the
            // borehole is already present.
            if (dt.Rows[0][0].ToString() != "0")
                return 0;

            sQuery = "insert Main.DATA_REVIEW_STR(DR_ID, OSB_ID) select @DR_ID, @OSB_ID";
            return DBEngine.ExecCommand(System.Data.CommandType.Text, sQuery, new string[] { "DR_ID", "OSB_ID" }, new object[] { this.DR_ID, osb_id });
        }

        /// <summary>
        /// Удаление Выработок из выборки
        /// </summary>
        /// <returns>1 в случае успеха</returns>
        public int DeleteBorehollsFromDataReview(string IDs)
        {
            if (this.DR_ID == 0)
                return 0;

            // IDs are borehole IDs that are mapped to their main OSB_IDs, the same way as in
            // AddBorehollToDateReview. The result is 1 whether or not any row was removed.
            string sSql = string.Format("DELETE from Main.DATA_REVIEW_STR where DR_ID = @DR_ID and " +
            " OSB_ID in (select osb_id from main.order_result_boreholl where osb_is_main = 1 and bh_id in ({0}))", ToIdList(IDs));
            DBEngine.ExecCommand(System.Data.CommandType.Text, sSql, new string[] { "DR_ID" }, new object[] { this.DR_ID });
            return 1;
        }

        /// <summary>
        /// Добавление Слоя в выборку
        /// </summary>
        /// <returns>1 в случае успеха</returns>
        public int AddStratumToDateReview(int pBS_ID)
        {
            if (this.DR_ID == 0)
                return 0;
            // Only duplicates are checked; it does not verify that the stratum exists before
            // inserting it.
            string sQuery = "select count(*) from main.data_review_str where BS_ID = @BS_ID and dr_id = @DR_ID";
            DataTable dt = DBEngine.GetDataTable(System.Data.CommandType.Text, sQuery, new string[] { "BS_ID", "DR_ID" }, new object[] { pBS_ID, DR_ID });
            if (dt.Rows[0][0].ToString() != "0")
                return 0;

            sQuery = "insert Main.DATA_REVIEW_STR(DR_ID, BS_ID) select @DR_ID, @BS_ID";
            return DBEngine.ExecCommand(System.Data.CommandType.Text, sQuery, new string[] { "DR_ID", "BS_ID" }, new object[] { this.DR_ID, pBS_ID });
        }

        /// <summary>
        /// Удаление Слоев из выборки
        /// </summary>
        /// <returns>1 в случае успеха</returns>
        public int DeleteStratumsFromDataReview(string IDs)
        {
            if (this.DR_ID == 0)
                return 0;

            // ToIdList reduces IDs to integers before they are formatted into the IN list; the
            // return value is 1 however many rows were deleted.
            string sSql = string.Format("DELETE from Main.DATA_REVIEW_STR where DR_ID = @DR_ID and BS_ID in ({0})", ToIdList(IDs));
            DBEngine.ExecCommand(System.Data.CommandType.Text, sSql, new string[] { "DR_ID" }, new object[] { this.DR_ID });
            return 1;
        }

        /// <summary>
        /// Добавление Пробы в выборку
        /// </summary>
        /// <returns>1 в случае успеха</returns>
        public int AddSampleToDateReview(int pSS_ID)
        {
            if (this.DR_ID == 0)
                return 0;
            // Same duplicate check as for strata; a sample already in the review gives 0.
            string sQuery = "select count(*) from main.data_review_str where SS_ID = @SS_ID and dr_id = @DR_ID";
            DataTable dt = DBEngine.GetDataTable(System.Data.CommandType.Text, sQuery, new string[] { "SS_ID", "DR_ID" }, new object[] { pSS_ID, DR_ID });
            if (dt.Rows[0][0].ToString() != "0")
                return 0;

            sQuery = "insert Main.DATA_REVIEW_STR(DR_ID, SS_ID) select @DR_ID, @SS_ID";
            return DBEngine.ExecCommand(System.Data.CommandType.Text, sQuery, new string[] { "DR_ID", "SS_ID" }, new object[] { this.DR_ID, pSS_ID });
        }

        /// <summary>
        /// Удаление Проб из выборки
        /// </summary>
        /// <returns>1 в случае успеха</returns>
        public int DeleteSamplesFromDataReview(string IDs)
        {
            if (this.DR_ID == 0)
                return 0;

            // Only member rows with a matching SS_ID are removed, so boreholes and strata with the
            // same numeric ID are left in place.
            string sSql = string.Format("DELETE from Main.DATA_REVIEW_STR where DR_ID = @DR_ID and SS_ID in ({0})", ToIdList(IDs));
            DBEngine.ExecCommand(System.Data.CommandType.Text, sSql, new string[] { "DR_ID" }, new object[] { this.DR_ID });
            return 1;
        }

        /// <summary>
        /// Список идентификаторов через запятую, содержащий только целые числа
        /// </summary>
        private static string ToIdList(string IDs)
        {
            // Splits on commas, trims each part and keeps only parts that int.TryParse accepts,
            // then writes them back in canonical form. For example "5, x,07,,-3" becomes "5,7,-3",
            // a value too large for int is dropped, and null gives "".
            List<string> ids = new List<string>();
            if (IDs != null)
            {
                foreach (string part in IDs.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), out id))
                        ids.Add(id.ToString());
                }
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// Получение Физических характеристик грунтов
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getPhysicalReport()
        {
            // The report methods below call table-valued functions that take the review ID; where
            // _order is used, it fixes the row order for printing.
            string sql = "select * from [dbo].[ufnGetPhysicalReportForDataReview](@DR_ID) order by _order";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Получение данных для графы 15 (Химические характеристики грунтов (агрессивность по отношению к бетону))
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getChemicalType1Report()
        {
            string sql = "select * from [dbo].[ufnGetChemicalType1ReportForDataReview](@DR_ID) order by _order";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Получение данных для графы 16 (Химические характеристики грунтов (агрессивность по отношению к арматуре))
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getChemicalType2Report()
        {
            string sql = "select * from [dbo].[ufnGetChemicalType2ReportForDataReview](@DR_ID) order by _order";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для графы 17
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getCorrosiveReport()
        {
            // No ORDER BY here, so rows come back in whatever order the function yields them.
            string sql = "select * from [dbo].[ufnGetCorrosiveReportForDataReview](@DR_ID)";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для графы 18
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getCompressiveReport()
        {
            string sql = "select * from [dbo].[ufnGetCompressiveReportForDataReview](@DR_ID) order by '_подпараметр', 'параметр'";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для графы 19
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getShearingReport()
        {
            string sql = "select * from [dbo].[ufnGetShearingReportForDataReview](@DR_ID) order by _order";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для таблицы 13 (Геоиндексы)
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getGeoIndexReport()
        {
            // Counts the review's strata by the geo-index of their soil description. allCount
            // counts every stratum row in the review from the view, so strata that have no soil
            // description still count in the denominator, and the percentages can add up to less
            // than 100. For example, 3 of 8 strata gives "37.5%".
            string sql = @"select ROW_NUMBER() OVER(ORDER BY cgi.gi_name ) AS '№ п/п',
	cgi.gi_name + ' ('+cast(cgi.gi_code as varchar)+')' 'Геоиндекс', table1.lCount 'Частота (количество)', cast(round(cast(lCount as float)/table1.allCount*100, 3) as varchar) + '%' 'Частота (проценты)'
from(
select sd.gi_id gi_id, count(sd.gi_id) lCount, (select count(*) from main.vdatareviewstratum t11 inner join main.data_review_str t12 on t11.bs_id = t12.bs_id where t12.dr_id = @DR_ID) allCount
from main.vdatareviewstratum t1 inner join main.data_review_str t2 on t1.bs_id = t2.bs_id
	inner join main.boreholl_stratum bs on bs.bs_id = t1.bs_id
	inner join main.soil_description sd on sd.sd_id = bs.sd_id
where t2.dr_id = @DR_ID
group by (sd.gi_id)
) table1
inner join classif.cl_geo_index cgi on cgi.gi_id = table1.gi_id
order by 'Геоиндекс'";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для таблицы 14 (грунты по основе)
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getSoilBaseReport()
        {
            // Groups the review's strata by the "base" part of their description text. When the
            // text contains both labels (compared in upper case), it takes the text from position
            // 8 up to the filler label, which assumes the base label opens the text; otherwise it
            // keeps the whole text. For example, "Основа: песок. Заполнитель: глина" has the
            // filler label at 16, so substring(8, 8) gives " песок. ", which trims to "песок." and
            // is shown as "Песок". Empty texts are dropped before count(*) over() takes the total.
            string sql = @"select ROW_NUMBER() OVER(ORDER BY t5.lName ) AS '№ п/п',
case when right(lName, 1) = '.' then left(lName, len(lName)-1) else lName end 'Основа грунта', lCount 'Частота (количество)', cast(round(cast(lCount as float)/allCount*100, 3) as varchar) + '%' 'Частота (проценты)'
from
(
	select 
		upper(left(SOILDESCR, 1)) + right(SOILDESCR, len(SOILDESCR)-1) lName,
		count(*) lCount,
		reccount allCount
		from 
		(
			select ltrim(rtrim(SoilDescr)) SoilDescr, count(*) over() reccount
			from
			(
				select 
					(case when (charindex('ОСНОВА:', upper(t3.SoilDescr))>0) and (charindex('ЗАПОЛНИТЕЛЬ:', upper(t3.SoilDescr))>0) then
						substring(t3.SoilDescr, 8, charindex('ЗАПОЛНИТЕЛЬ:', upper(t3.SoilDescr))-8)
					else
						t3.SoilDescr
					end) SOILDESCR
				from
				(
					select dbo.usfGetSoilDescriptionText(t2.sd_id) SOILDESCR
					from main.data_review_str t1 inner join main.boreholl_stratum t2 on t1.bs_id = t2.bs_id
					where t1.bs_id is not null and dr_id = @DR_ID
				) t3
			)t6
			where len(SOILDESCR)>0
		) t4
		group by reccount, SOILDESCR
) t5
order by 'Основа грунта'";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для таблицы 15 (грунты по заполнителю)
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getSoilFillerReport()
        {
            // Takes the text after the filler label (+12 skips its 12 characters). Texts lacking
            // either label become NULL; len(NULL) > 0 is not true, so they are filtered out before
            // the total is counted. The percentages are therefore shares of the strata that have a
            // filler only. In the same example, text from position 28 gives " глина", shown as
            // "Глина".
            string sql = @"select ROW_NUMBER() OVER(ORDER BY t5.lName ) AS '№ п/п',
case when right(lName, 1) = '.' then left(lName, len(lName)-1) else lName end 'Заполнитель грунта', lCount 'Частота (количество)', cast(round(cast(lCount as float)/allCount*100, 3) as varchar) + '%' 'Частота (проценты)'
from
(
	select 
		upper(left(SOILDESCR, 1)) + right(SOILDESCR, len(SOILDESCR)-1) lName,
		count(*) lCount,
		reccount allCount
		from 
		(
			select ltrim(rtrim(SoilDescr)) SoilDescr, count(*) over() reccount
			from
			(
				select
					(case when (charindex('ОСНОВА:', upper(t3.SoilDescr))>0) and (charindex('ЗАПОЛНИТЕЛЬ:', upper(t3.SoilDescr))>0) then
						substring(t3.SoilDescr, charindex('ЗАПОЛНИТЕЛЬ:', upper(t3.SoilDescr))+12, len(t3.SoilDescr))
					end) SOILDESCR
				from
				(
					select dbo.usfGetSoilDescriptionText(t2.sd_id) SOILDESCR
					from main.data_review_str t1 inner join main.boreholl_stratum t2 on t1.bs_id = t2.bs_id
					where t1.bs_id is not null and dr_id = @DR_ID
				) t3
			) t6
			where len(SOILDESCR)>0
		) t4
		group by reccount, SOILDESCR
) t5
order by 'Заполнитель грунта'";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для таблицы 16 (мощности слоев)
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getThicknessReport()
        {
            // Thickness is rounded to whole units. The share is a fraction, not multiplied by 100,
            // so 3 of 8 gives 0.375. Null thicknesses form one group with count 0, because
            // count(bs_thickness) skips nulls, yet they still add to the total.
            string sql = @"select lName 'Мощность слоя', lCount 'Частота (количество)' , round(cast(lCount as float)/allCount, 3) 'Частота (проценты)'
from
(
	select bs_thickness lName, count(bs_thickness) lCount, reccount allCount
	from
	(
		select round(bs_thickness, 0) bs_thickness, count(*) over() reccount
		from main.boreholl_stratum t1
			inner join main.data_review_str t2 on t2.bs_id = t1.bs_id
		where t2.dr_id = @DR_ID
	) tab1
	group by reccount, bs_thickness
)tab2
order by lName";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для таблицы 17 (типы инж. выработок)
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getTypesReport()
        {
            // Only kind 1 boreholes are counted. Types 1 and 2 are named, and every other value is
            // shown as 'Не определен' and sorted last. Grouping is by the raw type, so several
            // unknown values produce several rows with the same label. The share is a fraction of
            // all kind 1 boreholes in the review.
            string sql = @"select lName 'Тип выработки', round(cast(lCount as float)/allCount, 3) 'Частота (проценты)'
from
(
	select case when (type = 1) then 'Простая' when (type = 2) then 'Геотехническая' else 'Не определен' end lName, count(*) lCount, allcount,
		case when (type = 1) then 1 when (type = 2) then 2 else 3 end lOrder
	from
	(
		select bh_type type, count(*) over() allcount
		from Main.Boreholl t1 inner join main.order_result_boreholl t2 on t2.BH_ID = t1.bh_id and t2.OSB_IS_MAIN = 1 
			inner join main.data_review_str t3 on t3.osb_id = t2.osb_id
		where 
			t1.bh_kind = 1 and
			t3.dr_id = @DR_ID
	) tab1
	group by allcount, type
)tab2
order by lOrder
";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }


        /// <summary>
        /// Формирование данных для таблицы 18 (глубина)
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getDepthReport()
        {
            // Depths are rounded to whole units and null depths are excluded from the total; there
            // is no ORDER BY, so row order is not fixed.
            string sql = @"select lName 'Глубина выработки', round(cast(lCount as float)/allCount, 3) 'Частота (проценты)'
from
(
	select depth lName, count(*) lCount, allcount
	from
	(
		select round(bh_depth,0) depth, count(*) over() allcount
		from Main.Boreholl t1 inner join main.order_result_boreholl t2 on t2.BH_ID = t1.bh_id and t2.OSB_IS_MAIN = 1 
			inner join main.data_review_str t3 on t3.osb_id = t2.osb_id
		where bh_depth is not null and t3.dr_id = @DR_ID
	) tab1
	group by allcount, depth
)tab2";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для таблицы 19 (дата бурения)
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getDateBoreReport()
        {
            // Style 104 formats the date as dd.mm.yyyy for display. Grouping and sorting use the
            // raw date value, so the rows appear in date order rather than in text order.
            string sql = @"select lName 'Дата бурения', round(cast(lCount as float)/allCount, 3) 'Частота (проценты)'
from
(
	select date_bore lName, count(*) lCount, allcount, dateb
	from
	(
		select convert(nvarchar(MAX), bh_date_bore, 104) date_bore, count(*) over() allcount, bh_date_bore dateb
		from Main.Boreholl t1 inner join main.order_result_boreholl t2 on t2.BH_ID = t1.bh_id and t2.OSB_IS_MAIN = 1 
			inner join main.data_review_str t3 on t3.osb_id = t2.osb_id
		where bh_date_bore is not null and t3.dr_id = @DR_ID
	) tab1
	group by allcount, dateb, date_bore
)tab2
order by dateb";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }

        /// <summary>
        /// Формирование данных для бланка 4.1
        /// </summary>
        /// <returns>данные для печати</returns>
        public DataTable getCountBHbyKind()
        {
            // Raw counts per borehole kind, for main links in the review only; no share is
            // computed here.
            string sql = @"select bh_kind lkind, count(bh_kind) lcount
		from Main.Boreholl t1 inner join main.order_result_boreholl t2 on t2.BH_ID = t1.bh_id and t2.OSB_IS_MAIN = 1 
			inner join main.data_review_str t3 on t3.osb_id = t2.osb_id
		where t3.dr_id = @DR_ID
group by bh_kind
order by bh_kind";
            return DBEngine.GetDataTable(System.Data.CommandType.Text, sql, new[] { "DR_ID" }, new object[] { this.DR_ID });
        }
    }
}
