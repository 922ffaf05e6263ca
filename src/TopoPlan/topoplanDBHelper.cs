/*
 * Reads and writes topographic plans, their planshet sheets, order results and stored files, with
 * all database access going through DBEngine. Each method builds SQL text, passes values as named
 * parameters where it can, and returns a DataTable, a scalar or a sentinel. Several small lookups
 * forward to GeoItem.geoPointsDBHelper. SaveFile, UpdateORFileGroup, GetTopoFileGroups and
 * GetTopoFiles switch the shared DBEngine.UseMainConnect flag off for their queries and set it
 * back to true afterwards. Lookups that find nothing return -1, 0, null, an empty string or an
 * empty table instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRARARO_Utils;
using System.Data;

namespace GarveVel.TopoPlan
{
    public static class topoplanDBHelper
    {
        /// <summary>
        /// получить привязанного юзера
        /// </summary>
        public static string GetUserExecLogin(string USER_ID_EXEC)
        {
            // Forwards unchanged, so the result and its empty-case behaviour are those of
            // geoPointsDBHelper.GetUserExecLogin.
            return GeoItem.geoPointsDBHelper.GetUserExecLogin(USER_ID_EXEC);
        }

        /// <summary>
        /// xml со значениями для CL_TERMIN 
        /// </summary>
        /// <param name="typev"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static string Get_CL_TERMIN_xml(string typev, string v)
        {
            return GarveVel.GeoItem.geoPointsDBHelper.Get_CL_TERMIN_xml(typev, v);
        }


        /// <summary>
        /// получить стоимость заявки расчетную
        /// </summary>
        public static double GetOrderCost_ForFundOut_Topo(int FO_RASTER_500_count, int FO_VECTOR_500_count, int FO_PAPER_500_count, int FO_EXPLICATION_500_count,
            int FO_RASTER_2000_count, int FO_VECTOR_2000_count, int FO_PAPER_2000_count, int FO_SET_2000_count, int FO_SET_500_count)
        {

            // The database scalar function dbo.ufnGetPlanCost computes the cost from the nine
            // counts. The names array and the values array are matched by position, so a new count
            // must be added at the same index in both.
            System.Data.DataTable dt = DBEngine.GetDataTable(CommandType.Text,
                    @"select dbo.ufnGetPlanCost(@FO_RASTER_500_count, @FO_VECTOR_500_count, @FO_PAPER_500_count,
            @FO_EXPLICATION_500_count, @FO_RASTER_2000_count, @FO_VECTOR_2000_count, @FO_PAPER_2000_count, @FO_SET_2000_count, @FO_SET_500_count) as SUM",
                                                                        new string[] { "FO_RASTER_500_count", "FO_VECTOR_500_count", "FO_PAPER_500_count", "FO_EXPLICATION_500_count",
            "FO_RASTER_2000_count", "FO_VECTOR_2000_count", "FO_PAPER_2000_count", "FO_SET_2000_count", "FO_SET_500_count"}
                , new object[] { FO_RASTER_500_count, FO_VECTOR_500_count, FO_PAPER_500_count, FO_EXPLICATION_500_count,
            FO_RASTER_2000_count, FO_VECTOR_2000_count, FO_PAPER_2000_count, FO_SET_2000_count, FO_SET_500_count});

            // A scalar SELECT always yields one row, so Rows[0] exists. A NULL from the function
            // is returned as -1, which lets callers tell "no cost" apart from a real cost of 0.
            if (dt.Rows[0][0] != System.DBNull.Value)
            {
                return Convert.ToDouble(dt.Rows[0][0]);
            }
            return -1;
        }


        /// <summary>
        /// получить пользователей
        /// </summary>
        public static System.Data.DataTable GetUsers()
        { return GarveVel.GeoItem.geoPointsDBHelper.GetUsers(); }


        /// <summary>
        /// получить все записи с CL_TERMIN по имени
        /// </summary>
        /// <param name="nameofcombo"></param>
        /// <returns></returns>
        public static System.Data.DataTable GetCombo(string nameofcombo)
        {
            return GarveVel.GeoItem.geoPointsDBHelper.GetCombo(nameofcombo);
        }


        /// <summary>
        /// получить все записи из Консолидированных планов
        /// </summary>
        /// <param name="add"></param>
        /// <returns></returns>
        public static DataTable GetPlanReestr(string add)
        {
            //нужны данные из заявок т.к. есть фильтр на колонку с заявками

            string strsql = @"SELECT [TOPO_PLAN].[TP_ID]
                          ,[PLANSHET].[PL_NUM]--номер планшета
                          ,[PLANSHET].[SCALE_ID]--масштаб планшета
                          ,[PLANSHET].[YEAR_STR]--год планшета
	                      ,[TP_DATE]--дата съемки
	                      ,[TOPO_PLAN].[STATUS]--статус
	                      ,[TOPO_PLAN].[CREATOR]--Создатель
	                      ,[TOPO_PLAN].[DATE_CR]--Дата создания
	                      ,[TP_STORAGE_PATH]--Место хранения
	                      ,[TP_EXECUTOR]--Исполнитель
	                      ,[TP_CHECKER]--Проверяющий
	                      ,[TP_MANAGER]--Руководитель
                          ,[CLT_TOPO_TYPE] -- Тип съёмки
                          ,[ORDERS].[ORDER_PERM_NUM] -- номер уведомления
                          ,[CL_TERMIN].[CLT_NAME] -- организация-исполнитель
                      FROM [DRARARO_TOPO_PLANS].[Main].[TOPO_PLAN]
                      inner join [DRARARO_TOPO_PLANS].geo.PLANSHET on [TOPO_PLAN].[PL_ID] = [PLANSHET].PL_ID
                      LEFT JOIN
                      Main.ORDER_RESULT_TOPO ON Main.ORDER_RESULT_TOPO.TP_ID = [Main].[TOPO_PLAN].[TP_ID]
                      LEFT JOIN
                      Main.ORDER_RESULT_GEODESY ON Main.ORDER_RESULT_GEODESY.OR_ID = Main.ORDER_RESULT_TOPO.OR_ID
                      LEFT JOIN 
                      Main.ORDERS ON Main.ORDERS.ORDER_ID = Main.ORDER_RESULT_GEODESY.ORDER_ID
                      LEFT JOIN 
                      Classif.CL_TERMIN ON Classif.CL_TERMIN.CLT_ID = ORDERS.CLT_ID_EXECUTOR
							WHERE (1=1)";

            // The caller's filter is raw SQL appended after WHERE (1=1). The (1=1) lets every
            // added condition start with "and". Because the left joins pass through order results,
            // a plan linked to several results appears once per result.
            if (!string.IsNullOrEmpty(add))
            {
                // Quoted column names are rewritten to TOPO_PLAN columns, because the joined
                // CL_TERMIN table also has a STATUS column and an unqualified name could be
                // ambiguous. For example, "STATUS" = 'A' becomes Main.TOPO_PLAN.STATUS = 'A'.
                add = add.Replace("\"STATUS\"", "Main.TOPO_PLAN.STATUS");
                add = add.Replace("\"CREATOR\"", "Main.TOPO_PLAN.CREATOR");
                add = add.Replace("\"DATE_CR\"", "Main.TOPO_PLAN.DATE_CR");
                // Every occurrence of "datetime" becomes "date" first. FilterDate_Correct then
                // receives that word together with the qualified DATE_CR column, so the two steps
                // must stay in this order.
                add = add.Replace("datetime", "date");

                add = DRARARO_Utils.CommonUtils.FilterDate_Correct("date", "Main.TOPO_PLAN.DATE_CR", add);

                strsql = strsql + " and " + add;
            }

            return DRARARO_Utils.DBEngine.GetDataTable(strsql);
        }


        /// <summary>
        /// получить все записи для выборки в матчинге
        /// </summary>
        /// <param name="add"></param>
        /// <returns></returns>
        public static DataTable GetPlanSelect(string add, string notShown, bool onlyActive)
        {
            // Unlike GetPlanReestr, this query has no order joins and uses a left join to
            // PLANSHET. As a result there is one row per plan, and a plan without a planshet still
            // appears with null planshet columns.
            string strsql = @"SELECT [TP_ID]
                          ,[PLANSHET].[PL_NUM]--номер планшета
                          ,[PLANSHET].[SCALE_ID]--масштаб планшета
                          ,[PLANSHET].[YEAR_STR]--год планшета
	                      ,[TP_DATE]--дата съемки
	                      ,[TOPO_PLAN].[STATUS]--статус
	                      ,[TOPO_PLAN].[CREATOR]--Создатель
	                      ,[TOPO_PLAN].[DATE_CR]--Дата создания
	                      ,[TP_STORAGE_PATH]--Место хранения
	                      ,[TP_EXECUTOR]--Исполнитель
	                      ,[TP_CHECKER]--Проверяющий
	                      ,[TP_MANAGER]--Руководитель
                          ,[TP_NOTE]--Примечание

                      FROM [DRARARO_TOPO_PLANS].[Main].[TOPO_PLAN]
                      left join [DRARARO_TOPO_PLANS].geo.PLANSHET on [Main].[TOPO_PLAN].[PL_ID] = [geo].[PLANSHET].PL_ID
							WHERE (1=1)";

            // All conditions are ANDed, so it does not matter that the status condition comes
            // before the caller's filters.
            if (onlyActive)
            {
                strsql += " AND Main.TOPO_PLAN.STATUS = 'A'";
            }

            if (!string.IsNullOrEmpty(add))
            {
                add = add.Replace("\"STATUS\"", "Main.TOPO_PLAN.STATUS");
                add = add.Replace("\"CREATOR\"", "Main.TOPO_PLAN.CREATOR");
                add = add.Replace("\"DATE_CR\"", "Main.TOPO_PLAN.DATE_CR");
                add = add.Replace("datetime", "date");

                add = DRARARO_Utils.CommonUtils.FilterDate_Correct("date", "Main.TOPO_PLAN.DATE_CR", add);

                strsql = strsql + " and " + add;
            }

            // notShown is appended as written, without the column rewrites applied to add, so it
            // must use names that are valid against this query.
            if (!string.IsNullOrEmpty(notShown))
            {
                strsql = strsql + " and " + notShown;
            }


            return DRARARO_Utils.DBEngine.GetDataTable(strsql);
        }


        /// <summary>
        /// получить плдробности выдачи ПУ
        /// </summary>
        public static DataTable GetPlanFundOut(int FO_ID)
        {
            // The inner join to TOPO_PLAN_FUND_OUT keeps only the plans listed for the given
            // FO_ID. RASTER, VECTOR, PAPER, EXPLICATION and SET_COUNT are that table's per-plan
            // counts.
            string strsql = @"SELECT [TOPO_PLAN].[TP_ID]
                          ,[PLANSHET].[PL_NUM]--номер планшета
                          ,[PLANSHET].[SCALE_ID]--масштаб планшета
                          ,[PLANSHET].[YEAR_STR]--год планшета
	                      ,[TP_DATE]--дата съемки
	                      ,[TOPO_PLAN].[STATUS]--статус
	                      ,[TOPO_PLAN].[CREATOR]--Создатель
	                      ,[TOPO_PLAN].[DATE_CR]--Дата создания
	                      ,[TP_STORAGE_PATH]--Место хранения
	                      ,[TP_EXECUTOR]--Исполнитель
	                      ,[TP_CHECKER]--Проверяющий
	                      ,[TP_MANAGER]--Руководитель

		                  ,[RASTER]--кол-во растров
		                  ,[VECTOR]--вектор
		                  ,[PAPER]--бумага
		                  ,[EXPLICATION]--экспликации
		                  ,[SET_COUNT]--комплект

                      FROM [DRARARO_TOPO_PLANS].[Main].[TOPO_PLAN]
                      left join [DRARARO_TOPO_PLANS].geo.PLANSHET on [Main].[TOPO_PLAN].[PL_ID] = [geo].[PLANSHET].PL_ID
                      inner join [DRARARO_TOPO_PLANS].[Main].[TOPO_PLAN_FUND_OUT] on [Main].[TOPO_PLAN].[TP_ID] = [Main].[TOPO_PLAN_FUND_OUT].[TP_ID]
							WHERE [Main].[TOPO_PLAN_FUND_OUT].[FO_ID] = @FO_ID";

            return DRARARO_Utils.DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "FO_ID" }, new object[] { FO_ID });
        }


        /// <summary>
        /// обновление информации о выдаче ПУ
        /// </summary>
        /// <param name="FO_ID"></param>
        /// <param name="TP_ID"></param>
        /// <param name="p"></param>
        public static void UpdatePlanFundOutRASTER(int FO_ID, int TP_ID, string p, string setword)
        {
            // setword becomes the column name in the SET clause, because a column name cannot be
            // passed as a parameter. Any column named there is updated, whatever the method name
            // says. The value goes in as the string p, and the server converts it to the column's
            // type.
            DRARARO_Utils.DBEngine.ExecCommand(CommandType.Text, @"UPDATE [Main].[TOPO_PLAN_FUND_OUT]
                            SET  " + setword + @" = @VALUE WHERE [FO_ID] = @FO_ID and [TP_ID] = @TP_ID",
                new string[] { "VALUE", "FO_ID", "TP_ID" }, new object[] { p, FO_ID, TP_ID });
            return;
        }



        /// <summary>
        /// получить номера планшетов
        /// </summary>
        public static DataTable Get_PL_NUM_combo()
        {
            //получить данные из справочника
            return DRARARO_Utils.DBEngine.GetDataTable(@"SELECT [PL_ID], [PL_NUM] 
                            FROM [DRARARO_TOPO_PLANS].[Geo].[PLANSHET]");
        }


        /// <summary>
        /// Same source as Get_PL_NUM_combo plus SCALE_ID. Neither query filters by STATUS, so
        /// inactive planshets are included.
        /// </summary>
        public static DataTable Get_PL_NUM_Grid()
        {
            //получить данные из справочника
            return DRARARO_Utils.DBEngine.GetDataTable(@"SELECT [PL_ID], [PL_NUM], [SCALE_ID] 
                            FROM [DRARARO_TOPO_PLANS].[Geo].[PLANSHET]");
        }


        /// <summary>
        /// Возможность добавления новых значений в CL_TERMIN
        /// </summary>
        /// <returns></returns>
        public static bool GetCanAddClassifValues()
        {
            // Stays false when no active row with that Unid exists. The flag is read out of the
            // CLT_DATA XML column. Convert.ToBoolean accepts only "true" or "false" in any letter
            // case; any other text, including an empty value, makes it throw.
            bool result = false;
            //выяснить можно ли добавлять значения в справочники
            System.Data.DataTable dtConstTOPO = DBEngine.GetDataTable(@"SELECT CLT_DATA.value('(val_bool)[1]', 'varchar(10)') from Classif.CL_TERMIN 
						   WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'AddClassifValuesEnable' and STATUS = 'A'");
            if (dtConstTOPO.Rows.Count > 0)
                result = System.Convert.ToBoolean(dtConstTOPO.Rows[0][0].ToString());

            return result;
        }

        /// <summary>
        /// The or_id must exist, because Rows[0] is read without checking the row count. A NULL
        /// or_gml is returned as null.
        /// </summary>
        public static string GetORGml(int or_id)
        {
            string strsql = @"select or_gml from main.order_result_geodesy orr
						   where orr.or_id = @OR_ID";
            System.Data.DataTable dt = DRARARO_Utils.DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "OR_ID" }, new object[] { or_id });
            if (dt.Rows[0][0] != System.DBNull.Value)
                return dt.Rows[0][0].ToString();
            return null;
        }

        /// <summary>
        /// An empty geom is turned into null, so only non-empty text or null reaches or_geometry. A
        /// blank or whitespace-only or_gml clears both columns, and then the OR_GML and geom
        /// parameters are still sent but go unused.
        /// </summary>
        public static void SetORGml(int or_id, string or_gml, string geom)
        {
            if (geom == string.Empty)
            {
                geom = null;
            }
            string strsql = string.Empty;
            if (string.IsNullOrWhiteSpace(or_gml))
            {
                strsql = "update main.order_result_geodesy set or_gml = NULL, or_geometry = NULL where or_id = @OR_ID";
            }
            else
            {
                strsql = "update main.order_result_geodesy set or_gml = @OR_GML, or_geometry = @geom where or_id = @OR_ID";
            }
            DRARARO_Utils.DBEngine.ExecCommand(CommandType.Text, strsql, new string[] { "OR_GML", "OR_ID", "geom" }, new object[] { or_gml, or_id, geom });
        }

        /// <summary>
        /// The number is read from everything after the first nine characters, which is the length
        /// of the "!Imported" prefix. For example, "!Imported17" gives substring "17", then 17, and
        /// the largest such value is returned as text. Every matching number needs a digits-only
        /// tail, or the cast fails the query. "0" is returned when no such number exists.
        /// </summary>
        public static string GetImportedMaxIndex()
        {
            string result = "0";
            string strsql = @"select max(cast(substring(ORDER_PERM_NUM,10,len(ORDER_PERM_NUM) - 9) as int)) from Main.ORDERS where ORDER_PERM_NUM like '!Imported%' and len(ORDER_PERM_NUM) > 9";
            DataTable dt = DRARARO_Utils.DBEngine.GetDataTable(strsql);
            if (dt.Rows.Count > 0 && dt.Rows[0][0] != System.DBNull.Value)
            {
                return dt.Rows[0][0].ToString();
            }
            return result;
        }

        /// <summary>
        /// The XML text goes as a single parameter to the stored procedure
        /// uspGetORGeodesyCheckData, and the procedure's first result set is returned.
        /// </summary>
        public static DataTable GetCheckDataTable(string XML)
        {
            string strsql = "uspGetORGeodesyCheckData";
            return DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure, strsql, new string[] { "xml" }, new object[] { XML });
        }

        /// <summary>
        /// Returns one row per CL_TERMIN entry with cl_id 14. is_present is 1 when the files
        /// database holds at least one group for this OR_ID with that entry's CLT_ID. For example,
        /// a count of 3 gives 1 and a count of 0 gives 0.
        /// </summary>
        public static DataTable GetDocsContent(int OR_ID)
        {
            string strsql = @"select clt_name, 
                              cast ((case (select count(*) from DRARARO_TOPO_FILES.Main.ORDER_RESULT_GEOD_FILE_GROUP where OR_ID = @OR_ID and CLT_ID = classif.cl_termin.CLT_ID)
                                  when 0 then 0
                                  else 1
                                  end) as bit) as is_present
                           from classif.cl_termin where cl_id = 14";
            return DRARARO_Utils.DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "OR_ID" }, new object[] { OR_ID });
        }

        /// <summary>
        /// Does nothing when groupName matches no entry. Otherwise it always inserts a new row
        /// rather than updating one, so repeated calls add repeated rows. Every such row has
        /// fg_name 'Группа' and the local time as fg_date_cr.
        /// </summary>
        public static void UpdateORFileGroup(int or_id, string groupName)
        {
            string strsql = "select clt_id from classif.cl_termin where cl_id = 14 and clt_name = @clt_name";
            DataTable dt = DRARARO_Utils.DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "clt_name" }, new object[] { groupName });
            if (dt.Rows.Count > 0)
            {
                string clt_id = dt.Rows[0][0].ToString();
                strsql = "insert into DRARARO_TOPO_FILES.Main.ORDER_RESULT_GEOD_FILE_GROUP(or_id, clt_id, fg_name, fg_date_cr) values (" + or_id + "," + clt_id + ",'Группа','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                // The insert runs with UseMainConnect switched off, and the flag is set back to
                // true right after.
                DRARARO_Utils.DBEngine.UseMainConnect = false;
                DRARARO_Utils.DBEngine.ExecQuery(strsql);
                DRARARO_Utils.DBEngine.UseMainConnect = true;
            }
        }

        /// <summary>
        /// distinct collapses repeated group names, and the list is empty when the result has no
        /// groups.
        /// </summary>
        public static List<string> GetORFileGroupNames(int OR_ID)
        {
            List<string> result = new List<string>();
            string strsql = "select distinct fg_name from DRARARO_TOPO_FILES.Main.ORDER_RESULT_GEOD_FILE_GROUP where or_id = @OR_ID";
            DataTable dt = DRARARO_Utils.DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "OR_ID" }, new object[] { OR_ID });
            foreach (DataRow row in dt.Rows)
            {
                result.Add(row[0].ToString());
            }
            return result;
        }

        /// <summary>
        /// plNum must not be null. An 8-character number is reshaped into dash form with leading
        /// zeros dropped from the last two pairs. For example, "12340507" becomes "1234-5-7", and
        /// "12340010" becomes "1234--10". Numbers of any other length are looked up unchanged.
        /// Unlike GetPlIdByNum, STATUS is not checked here.
        /// </summary>
        public static bool PlanshetExists(string plNum)
        {
            if (plNum.Length == 8)
            {
                plNum = plNum.Substring(0, 4) + "-" + plNum.Substring(4, 2).TrimStart('0') + "-" + plNum.Substring(6).TrimStart('0');
            }
            string strsql = "select PL_ID from geo.PLANSHET where PL_NUM = @PL_NUM";
            DataTable dt = DRARARO_Utils.DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "PL_NUM" }, new object[] { plNum });
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The classifier id comes from the Consts.CL_Types.Map_Size enum value, and only active
        /// terms match. Returns 0 when no term has that exact name.
        /// </summary>
        public static int GetNameIDFromTermin(string name)
        {
            var result = DRARARO_Utils.DBEngine.GetDataTable(CommandType.Text, @"SELECT [CLT_ID]
  FROM [DRARARO_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = "
                          + Convert.ToInt32(Consts.CL_Types.Map_Size) + "  and STATUS = 'A' and CLT_NAME = @CLT_NAME ",
                          new string[] { "CLT_NAME" }, new object[] { name });
            if (result.Rows.Count == 0)
            {
                return 0;
            }
            return Convert.ToInt32(result.Rows[0][0]);
        }

        /// <summary>
        /// Runs the same query as GetNameIDFromTermin, so both return the same id for the same
        /// name, and 0 when none is found.
        /// </summary>
        public static int GetScaleIDFromTermin(string name)
        {
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, @"SELECT [CLT_ID]
  FROM [DRARARO_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = " + Convert.ToInt32(Consts.CL_Types.Map_Size) + "  and STATUS = 'A' and CLT_NAME = @CLT_NAME ",
                new string[] { "CLT_NAME" }, new object[] { name });
            if (dt.Rows.Count == 0)
            {
                return 0;
            }
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// Ensures that an active plan and a file group named fg_name exist for the planshet, then
        /// stores fi in that group. The returned counts are: [0] files newly stored, [1] files
        /// skipped as duplicates, [2] files replaced, [3] plans created. An unknown planshet
        /// returns all zeros.
        /// </summary>
        public static int[] SaveFile(string plNum, FileInfo fi, string fg_name, bool replaceFiles, bool emptyBody = false)
        {
            int pl_id;
            int[] resultfileInfo = new int[4];
            //0 - сохранялся файл, 1 - не сохранялся из-за дубликата, 2 - перезаписывался файл, 3 - новый план
            if (plNum.Length == 8)
            {
                // Same 8-character normalization as PlanshetExists, e.g. "12340507" becomes
                // "1234-5-7".
                plNum = plNum.Substring(0, 4) + "-" + plNum.Substring(4, 2).TrimStart('0') + "-" + plNum.Substring(6).TrimStart('0');
            }
            string strsql = "select PL_ID from geo.PLANSHET where PL_NUM = @PL_NUM";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "PL_NUM" }, new object[] { plNum });
            if (dt.Rows.Count > 0)
                pl_id = Convert.ToInt32(dt.Rows[0][0]);
            else
                return resultfileInfo;
            // Only active plans count. When none exists, one is created with CREATOR "-" and then
            // re-read, so dt always holds at least one TP_ID before the loop.
            strsql = "select TP_ID from Main.TOPO_PLAN where PL_ID = @PL_ID and STATUS = 'A'";
            dt = DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "PL_ID" }, new object[] { pl_id });
            if (dt.Rows.Count == 0)
            {
                strsql = "insert into Main.TOPO_PLAN (PL_ID, CREATOR, STATUS) values (@PL_ID, @CREATOR, @STATUS)";
                DBEngine.ExecCommand(CommandType.Text, strsql, new string[] { "PL_ID", "CREATOR", "STATUS" }, new object[] { pl_id, "-", "A" });
                resultfileInfo[3]++;
                strsql = "select TP_ID from Main.TOPO_PLAN where PL_ID = @PL_ID and STATUS = 'A'";
                dt = DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "PL_ID" }, new object[] { pl_id });
            }
            //ставим false, чтоб не открывалась и не закрывалась транзакция для каждого запроса
            DBEngine.UseMainConnect = false;
            // The finally block restores UseMainConnect to true even if a query or file read
            // throws partway through the loop.
            try
            {
            // The loop runs once per active plan. If a planshet has two active plans, the same
            // file is handled twice and the counters can reach 2.
            foreach (DataRow row in dt.Rows)
            {
                int tp_id = Convert.ToInt32(row[0]);
                // OSB_ID in TOPO_FILE_GROUP is matched against the plan's TP_ID. A missing group
                // is created with the current time and a fixed note.
                strsql = "select FG_ID from Main.TOPO_FILE_GROUP where OSB_ID = @OSB_ID and FG_NAME = @FG_NAME";
                DataTable dtFilesExist = DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "OSB_ID", "FG_NAME" }, new object[] { tp_id, fg_name });
                int fg_id;
                if (dtFilesExist.Rows.Count == 0)
                {
                    // SCOPE_IDENTITY() in the same batch returns the new FG_ID, so no second
                    // lookup is needed.
                    strsql = "insert into Main.TOPO_FILE_GROUP (OSB_ID, FG_NAME, FG_DATE, FG_NOTE) values (@OSB_ID, @FG_NAME, @FG_DATE, @FG_NOTE); SELECT SCOPE_IDENTITY()";
                    fg_id = Convert.ToInt32(DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "OSB_ID", "FG_NAME", "FG_DATE", "FG_NOTE" }, new object[] { tp_id, fg_name, DateTime.Now, "Импорт ПХ ЦТП" }).Rows[0][0]);
                }
                else
                {
                    fg_id = Convert.ToInt32(dtFilesExist.Rows[0][0]);
                }
                // When fi is null, only the plan and group are ensured, and counters [0] to [2]
                // stay 0.
                if (fi != null)
                {
                    bool replaced = false;
                    strsql = "select 1 from Main.TOPO_FILE where FG_ID = @FG_ID and NAME = @NAME and EXT = @EXT";
                    // A file is identified by its name without extension plus its extension
                    // without the dot. For example, "A12.tif" gives NAME "A12" and EXT "tif".
                    bool dataExists = DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "FG_ID", "NAME", "EXT" }, new object[] { fg_id, Path.GetFileNameWithoutExtension(fi.Name), fi.Extension.TrimStart(new char[] { '.' }) }).Rows.Count > 0;
                    // When replacing, the old row is deleted and the insert below adds the new
                    // one; the replaced flag keeps this case out of counter [0].
                    if (dataExists && replaceFiles)
                    {
                        strsql = "delete from Main.TOPO_FILE where FG_ID = @FG_ID and NAME = @NAME and EXT = @EXT";
                        DBEngine.ExecCommand(CommandType.Text, strsql, new string[] { "FG_ID", "NAME", "EXT" }, new object[] { fg_id, Path.GetFileNameWithoutExtension(fi.Name), fi.Extension.TrimStart(new char[] { '.' }) });
                        replaced = true;
                        resultfileInfo[2]++;
                    }
                    else if (dataExists)
                    {
                        resultfileInfo[1]++;
                        // A duplicate that must not be replaced skips the insert and moves on to
                        // the next plan.
                        continue;
                    }
                    strsql = "insert into Main.TOPO_FILE (FG_ID, NAME, EXT, BODY) values (@FG_ID, @NAME, @EXT, @BODY)";
                    // With emptyBody, the stored bytes come from the blank image returned by
                    // CommonUtils, so the file on disk is not read. Only fi's name and extension
                    // are used.
                    byte[] body = emptyBody ? CommonUtils.ImageToByteArray(CommonUtils.GetImage(CommonUtils.ImageType.Yandex_blank_image)) : File.ReadAllBytes(fi.FullName);
                    DBEngine.ExecCommand(CommandType.Text, strsql, new string[] { "FG_ID", "NAME", "EXT", "BODY" }, new object[] { fg_id, Path.GetFileNameWithoutExtension(fi.Name), fi.Extension.TrimStart(new char[] { '.' }), body });
                    if (!replaced)
                    {
                        resultfileInfo[0]++;
                    }
                }
            }
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
            return resultfileInfo;
        }

        public static void SaveORGeometry(int OR_ID, string geom)
        {
            // The WKT text is parsed with SRID 0. Malformed text makes STGeomFromText raise an
            // error, and the update fails.
            DBEngine.ExecCommand(CommandType.Text, "update Main.ORDER_RESULT_GEODESY set OR_GEOMETRY = geometry::STGeomFromText(@geom, 0) where OR_ID = @OR_ID",
                new string[] { "geom", "OR_ID" }, new object[] { geom, OR_ID });
        }

        public static string ValidateGeometry(string geom)
        {
            // Returns the first cell of the stored procedure's first row as text, or null when it
            // returns no rows.
            DataTable dt = DBEngine.GetDataTable(CommandType.StoredProcedure, "dbo.uspValidateGeometry", new string[] { "@geom" }, new object[] { geom });
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return null;
        }

        public static int GetOrderScale(int ORDER_ID)
        {
            string strsql = "select SCALE_ID from Main.ORDER_INFO where ORDER_ID = @ORDER_ID";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strsql, new string[] { "ORDER_ID" }, new object[] { ORDER_ID });
            // Returns -1 both when the order has no ORDER_INFO row and when its SCALE_ID is NULL.
            if (dt.Rows.Count == 0 || dt.Rows[0][0] == System.DBNull.Value)
            {
                return -1;
            }

            return Convert.ToInt32(dt.Rows[0][0]);
        }

        public static DataTable GetPlIdsForArea(string geom, int scale)
        {
            // The geometry text and scale are passed to dbo.uspGetPlanshetsForArea, and its result
            // table is returned unchanged.
            return DBEngine.GetDataTable(CommandType.StoredProcedure, "dbo.uspGetPlanshetsForArea", new string[] { "@geomText", "@scale" }, new object[] { geom, scale });
        }

        public static bool GeomIsValid(string geom)
        {
            // STIsValid returns a bit, which Convert.ToInt32 turns into 1 or 0. Malformed WKT does
            // not return false; the query raises an error instead.
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, "select geometry::STGeomFromText(@geom, 0).STIsValid()", new string[] { "geom" }, new object[] { geom });
            return (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) == 1);
        }

        public static int GetUserBySurnameForPlanshetImport(string surname)
        {
            // An empty surname falls back to the current user.
            if (string.IsNullOrEmpty(surname))
            {
                return CommonUtils.CurrentUserID;
            }
            // The procedure must return a row. A returned -1 also falls back to the current user.
            int userID = Convert.ToInt32(DBEngine.GetDataTable(CommandType.StoredProcedure, "dbo.uspGetUserIDBySurname", new string[] { "@surname" }, new object[] { surname }).Rows[0][0]);
            if (userID == -1)
            {
                return CommonUtils.CurrentUserID;
            }
            return userID;
        }

        public static string GetPlNumById(int plId)
        {
            // Only active planshets are matched, and an empty string means none was found.
            string strSql = "select PL_NUM from geo.PLANSHET where PL_ID = @PL_ID and STATUS = 'A'";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "PL_ID" }, new object[] { plId });
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return string.Empty;
        }

        public static int GetPlIdByNum(string plNum)
        {
            // The number is matched exactly, without the 8-character normalization, and only
            // active planshets count. Returns -1 when none matches.
            string strSql = "select PL_ID from geo.PLANSHET where PL_NUM = @PL_NUM and STATUS = 'A'";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "PL_NUM" }, new object[] { plNum });
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return -1;
        }

        public static int GetTopoIdByPlId(int pl_id)
        {
            // Returns the first active plan's TP_ID for the planshet, or -1 when there is none.
            string strSql = "select TP_ID from Main.TOPO_PLAN where PL_ID = @PL_ID and STATUS = 'A'";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "PL_ID" }, new object[] { pl_id });
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return -1;
        }

        public static DataTable GetORGMLAndInfoByDate(DateTime startDate, DateTime endDate)
        {
            // The date range is half-open: the start is included and the end is excluded. Grouping
            // by OR_ID merges the extra rows that the plan joins create, but max() works on each
            // column separately. For example, a result linked to two plans gets the later TP_DATE
            // and the greater TP_CHECKER, possibly taken from different plans.
            string strSql = @"select 
       max(org.OR_ID) as OR_ID,
       max(org.OR_GML) as OR_GML, 
       max(o.ORDER_PERM_NUM) as ORDER_PERM_NUM, 
       max(clt.CLT_NAME) as ORG_NAME,
       max(t.TP_DATE) as TP_DATE,
       max(t.TP_CHECKER) as TP_CHECKER
    from Main.ORDER_RESULT_GEODESY org 
      inner join Main.ORDERS o on o.ORDER_ID = org.ORDER_ID 
      left join Classif.CL_TERMIN clt on clt.CLT_ID = o.CLT_ID_EXECUTOR
      left join Main.ORDER_RESULT_TOPO ort on ort.OR_ID = org.OR_ID
      left join Main.TOPO_PLAN t on t.TP_ID = ort.TP_ID
    where org.OR_DATE_EXEC >= @startDate and org.OR_DATE_EXEC < @enddate and org.OR_GML is not null
    group by org.OR_ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql, new String[] { "startDate", "enddate" }, new object[] { startDate, endDate });
        }

        public static bool ExistsOrderPermNum(int ORDER_ID, string ORDER_PERM_NUM, byte ORDER_TYPE)
        {
                // Checks whether another order of the same type, with a different ORDER_ID,
                // already uses the number. Passing the order's own id keeps it from matching
                // itself. ORDER_PERM_NUM must not be null, and only the argument is trimmed, not
                // the stored values.
                var strSql = @"select 1 from Main.Orders where ORDER_TYPE=@ORDER_TYPE and ORDER_ID <> @ORDER_ID 
                            and ORDER_PERM_NUM = @ORDER_PERM_NUM";
                return DBEngine.GetDataTable(CommandType.Text, strSql, new String[] { "ORDER_TYPE", "ORDER_ID", "ORDER_PERM_NUM" }, new object[] { ORDER_TYPE, ORDER_ID, ORDER_PERM_NUM.Trim() }).Rows.Count > 0;
        }

        public static DataTable GetOrderData(int order_id)
        {
            // Returns an empty table when the order does not exist.
            string strSql = "select ORDER_PERM_NUM, ORDER_PERM_DATE, CLT_ID_EXECUTOR from Main.Orders where ORDER_ID = @ORDER_ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "ORDER_ID" }, new object[] { order_id });
        }

        public static DataTable GetTopoFileGroups(int tp_id)
        {
            // Switches UseMainConnect off for this query, as SaveFile does when writing these
            // tables, and sets it back to true before returning.
            DBEngine.UseMainConnect = false;
            string strSql = "select FG_ID, FG_NAME from Main.TOPO_FILE_GROUP where OSB_ID = @OSB_ID";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "OSB_ID" }, new object[] { tp_id });
            DBEngine.UseMainConnect = true;
            return dt;
        }

        public static DataTable GetTopoFiles(int fg_id)
        {
            // Loads the BODY bytes of every file in the group into the returned table at once.
            // UseMainConnect is switched off for the query and back on afterwards.
            DBEngine.UseMainConnect = false;
            string strSql = "select NAME, EXT, BODY from Main.TOPO_FILE where FG_ID = @FG_ID";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "FG_ID" }, new object[] { fg_id });
            DBEngine.UseMainConnect = true;
            return dt;
        }

        public static DataTable GetPlanArchiveOrderResults(string flt)
        {
            // flt is appended after where (1=1), so it must begin with "and". PRF_NAME falls back
            // to ADR_PRINT when the address has no prefix. Three CL_TERMIN subqueries resolve the
            // executor, object purpose and work kind names. An order with several addresses yields
            // several rows.
            return DBEngine.GetDataTable(@"SELECT 
                Main.ORDER_RESULT_GEODESY.OR_ID, 
                Main.ORDERS.ORDER_ID,
                Main.ORDERS.ORDER_PERM_NUM, 
                Main.ORDERS.ORDER_TYPE,  
                Main.ORDERS.ORDER_CUST,
                Main.ORDER_RESULT_GEODESY.OR_DATE_CR,
                Main.ORDER_RESULT_GEODESY.OR_STATUS, 
                Main.ORDER_RESULT_GEODESY.USER_ID_EXEC,
                isnull(Classif.PREFIKS.PRF_NAME, Main.ADDRESS.ADR_PRINT) as PRF_NAME,
                t1.CLT_NAME_EXECUTOR,
                t2.CLT_NAME_OBJ_PURP,
                t3.CLT_NAME_WORK_KIND,
                oi.OI_TYPE,
                oi.OI_GEOD_AREA,
                oi.OI_GEOD_LEN
                FROM     
                Main.ORDER_RESULT_GEODESY
                INNER JOIN Main.ORDERS ON Main.ORDERS.ORDER_ID = Main.ORDER_RESULT_GEODESY.ORDER_ID
                left outer join Main.ORDER_INFO oi on Main.ORDERS.ORDER_ID = oi.ORDER_ID   
                left outer join Main.ADDRESS on Main.ADDRESS.ORDER_ID = Main.ORDERS.ORDER_ID
                left outer join Classif.PREFIKS on Classif.PREFIKS.PRF_ID = Main.ADDRESS.PRF_ID
                left outer join(select CLT_ID, CLT_NAME as CLT_NAME_EXECUTOR
                                    from Classif.CL_TERMIN ) as t1 on t1.CLT_ID = Main.ORDERS.CLT_ID_EXECUTOR
                left outer join(select CLT_ID, CLT_NAME as CLT_NAME_OBJ_PURP
                                   from Classif.CL_TERMIN) as t2 on t2.CLT_ID = Main.ORDERS.CLT_ID_OBJ_PURP
                left outer join(select CLT_ID, CLT_NAME as CLT_NAME_WORK_KIND
                                   from Classif.CL_TERMIN )t3 on t3.CLT_ID = Main.ORDERS.CLT_ID_WORK_KIND where (1=1) " + flt);
        }
    }
}
