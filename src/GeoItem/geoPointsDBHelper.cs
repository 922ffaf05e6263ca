/*
 * Reads and writes geodetic mark records (Main.GBASE_MARK) together with their stations, networks,
 * orders, classifier terms, map sheets and attached image files. Every method builds SQL text, or
 * names a stored procedure, and hands it to DBEngine, which returns a DataTable or runs a command.
 * The results come back as tables, single values or flags. Lookups that find nothing fall back to
 * -1, 0, null or an empty string, and each method documents which one it uses. Several methods
 * take raw SQL fragments (predicates or comma-separated ID lists) and splice them into the query
 * text, so callers must pass valid SQL. The only shared state is DBEngine.UseMainConnect: SaveFile
 * and HasMarkPic set it to false for the file tables and set it back to true afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KGA_Utils;
using KGA_ClassifiersCore;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlTypes;
using DevExpress.XtraEditors;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Holds no fields of its own. Every call is independent except for the DBEngine.UseMainConnect
    /// flag that the file methods switch.
    /// </summary>
    public static class geoPointsDBHelper
    {
        /// <summary>
        /// Returns the marks tied to one geodesy order result through ORDER_RESULT_GEODESY_WORK.
        /// Callers read the aliased columns (IDWorkGeo, S_TYPE, CEN_TYPE, ORGANIZATION, CLASS,
        /// RankGNM), so renaming an alias breaks them. has_parent is the string '0' or '1', not a
        /// number.
        /// </summary>
        public static DataTable GetgrWorkGeo(int OR_ID)
        {
            // The INNER JOIN to GBASE_NETWORK drops marks that have no network. The LEFT JOIN to
            // GBASE_STATION keeps marks that have no station, with nulls in the station columns.
            string strSql = @"SELECT GBASE_MARK.ID as IDWorkGeo
                           ,GBASE_MARK.GNM_NUM
                           ,GBASE_MARK.GNM_NAME
                           ,GBASE_NETWORK.GN_KIND
                           ,GBASE_STATION.GNS_TYPE as S_TYPE
                           ,GBASE_STATION.GNS_CENTER as CEN_TYPE
                           ,GBASE_MARK.STATUS 
                           ,GBASE_MARK.STATE
                           ,GBASE_STATION.DATE_LAYING
						   ,GBASE_STATION.CLT_ORG_LAYING_ID as ORGANIZATION
						   ,GBASE_MARK.GNM_CLASS as CLASS
						   ,GBASE_MARK.GNM_RANK AS RankGNM
                           ,GBASE_STATION.H_CALC
                           ,GBASE_MARK.GNM_MAP_NMB 
                            ,GBASE_MARK.COORD_1, GBASE_MARK.COORD_2, GBASE_MARK.COORD_3
                            ,case when Main.GBASE_MARK.parent_id is null then '0' 
								else '1' end as has_parent
                            FROM Main.GBASE_MARK 
                            INNER JOIN
                            Main.ORDER_RESULT_GEODESY_WORK ON Main.GBASE_MARK.ID = Main.ORDER_RESULT_GEODESY_WORK.ID
							INNER JOIN
                            Main.GBASE_NETWORK ON Main.GBASE_NETWORK.ID = GBASE_MARK.GB_NETWORK_ID
							LEFT JOIN
                            Main.GBASE_STATION ON Main.GBASE_STATION.ID = Main.GBASE_MARK.GB_ST_ID
							WHERE Main.ORDER_RESULT_GEODESY_WORK.OR_ID = @OR_ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "@OR_ID" },
                    new object[] { OR_ID });
        }
        /// <summary>
        /// filter is a raw SQL predicate supplied by the caller. Null or empty means no extra
        /// condition and returns every mark that has both a network and a station.
        /// </summary>
        public static DataTable GetgrWorkGeoReestr(string filter)
        {
            // Unlike GetgrWorkGeo, this query requires a station (INNER JOIN). The LEFT JOIN chain
            // work → result → orders leaves ORDER_PERM_NUM null for marks in no order, and repeats
            // a mark once for each work link it has.
            string strSql = @"SELECT GBASE_MARK.ID
                           ,GBASE_MARK.GNM_NUM
                           ,GBASE_MARK.GNM_NAME
                           ,GBASE_NETWORK.GN_KIND
                           ,GBASE_STATION.GNS_TYPE
                           ,GBASE_STATION.GNS_CENTER
                           ,GBASE_MARK.STATUS 
                           ,GBASE_MARK.STATE 
                           ,GBASE_STATION.DATE_LAYING
						   ,GBASE_STATION.CLT_ORG_LAYING_ID
						   ,GBASE_MARK.GNM_CLASS
						   ,GBASE_MARK.GNM_RANK
                           ,GBASE_STATION.H_CALC
                                ,GBASE_STATION.PL_ID
                                ,GBASE_STATION.PL_500_ID
                                ,GBASE_STATION.PL_2000_ID
                           ,GBASE_MARK.GNM_MAP_NMB
                           ,ORDERS.ORDER_PERM_NUM
                                ,COORD_1
                                ,COORD_2
                                ,COORD_3
                            FROM Main.GBASE_MARK
							INNER JOIN
                            Main.GBASE_NETWORK ON Main.GBASE_NETWORK.ID = GBASE_MARK.GB_NETWORK_ID 
							INNER JOIN
                            Main.GBASE_STATION ON Main.GBASE_STATION.ID = Main.GBASE_MARK.GB_ST_ID
                            LEFT JOIN
                            Main.ORDER_RESULT_GEODESY_WORK ON Main.ORDER_RESULT_GEODESY_WORK.ID = Main.GBASE_MARK.ID
                            LEFT JOIN
                            Main.ORDER_RESULT_GEODESY ON Main.ORDER_RESULT_GEODESY.OR_ID = Main.ORDER_RESULT_GEODESY_WORK.OR_ID
                            LEFT JOIN 
                            Main.ORDERS ON Main.ORDERS.ORDER_ID = Main.ORDER_RESULT_GEODESY.ORDER_ID
							WHERE (1=1)";
            if (!string.IsNullOrEmpty(filter))
            {
                // Pins a quoted "STATUS" column to the mark table. For example, "\"STATUS\" = 'A'"
                // becomes "Main.GBASE_MARK.STATUS = 'A'".
                filter = filter.Replace("\"STATUS\"", "Main.GBASE_MARK.STATUS");
                // Because the base query ends in WHERE (1=1), the filter can always be appended
                // with " and ".
                strSql = strSql + " and " + filter;
            }
            return DBEngine.GetDataTable(strSql);
        }

        //по ORDER_ID вытаскиваем все записи из Main.ORDER_RESULT_GEODESY
        public static DataTable GetOrderResults(string order_id)
        {
            // Returns every geodesy result row of one order, with the kind, type and class of its
            // network. The LEFT JOIN keeps results that have no network.
            DataTable dtResults = DBEngine.GetDataTable(CommandType.Text,
                                        @"SELECT        GB_NETWORK_ID, ORDER_ID, OR_CHECK_DATA, OR_DATE_CHECK, OR_DATE_CR, OR_DATE_EXEC, OR_DATE_IN, OR_DATE_LAVSAN, OR_GML, OR_ID, 
                         OR_INV_DATE, OR_INV_NUM, OR_NAME, OR_NOTE, OR_RET, OR_STATUS, USER_ID_EXEC, USER_ID_RECEPT,
						 GN1.GN_TYPE, GN1.GN_KIND, GN1.GN_CLASS
FROM            Main.ORDER_RESULT_GEODESY
left join  Main.GBASE_NETWORK GN1 ON GN1.ID = Main.ORDER_RESULT_GEODESY.GB_NETWORK_ID 
WHERE        (ORDER_ID = @ORDER_ID)",
                                        new string[] { "ORDER_ID" },
                                        new object[] { order_id });
            // Setting OR_ID as the primary key lets callers use Rows.Find(orId). It also makes the
            // table reject rows added later with a duplicate OR_ID.
            dtResults.PrimaryKey = new DataColumn[1] { dtResults.Columns["OR_ID"] };
            return dtResults;
        }
        #region Сохранение
        
        
        public static string SaveWorkGeo(
            string ID,
            string GNM_NUM,
            string GNM_NAME, string GN_KIND, string GNS_TYPE, string H_CALC,
            string CEN_TYPE, string STATUS, 
            string DATE_CR, string ORGANIZATION, string DATE_ARCH, string ARCHIVER, bool Exists)
        {
            string strSql;
            // A null ID throws NullReferenceException here, because Length is read before any null
            // check.
            if (ID.Length == 0)
                return "";
            if (Exists == false)
            {
                strSql = @"insert Main.GBASE_MARK(ID,CENTER_TYPE,MARK,MARK_TYPE,STATUS,DATE_ARCH,ARCHIVER)
                        values(@ID,@CENTER_TYPE,@MARK,@MARK_TYPE,@STATUS,@DATE_ARCH,@ARCHIVER)";
                DBEngine.ExecCommand(CommandType.Text, strSql,
                    new string[] {"CL_USL_ID", "CENTER_TYPE", "MARK", "MARK_TYPE", "STATUS", "DATE_ARCH", "ARCHIVER"},
                    new object[] {Convert.ToInt32(ID), GNM_NUM.Length == 0 ? DBNull.Value : (object) Convert.ToInt32(GNM_NUM), GNM_NAME, 
                        GN_KIND, GNS_TYPE.Length == 0 ? DBNull.Value : (object) Convert.ToInt32(GNS_TYPE),
                        H_CALC.Length == 0 ? DBNull.Value : (object) Convert.ToDouble(H_CALC),
                        CEN_TYPE,
                        STATUS, DATE_CR, ORGANIZATION,
                        DATE_ARCH.Length == 0 ? DBNull.Value : (object) Convert.ToInt32(DATE_ARCH),
                        ARCHIVER.Length == 0 ? DBNull.Value : (object) Convert.ToInt32(ARCHIVER)});
                // The returned ID becomes whatever DBEngine.GetCurrentIdentity reports for
                // Main.GBASE_MARK after the insert. It replaces the ID value the caller passed in.
                ID = DBEngine.GetCurrentIdentity("Main.GBASE_MARK");
            }
            else
            {
                strSql = @"update Classif.CL_USLOV
                        set CL_USL_ID=@CL_USL_ID,CENTER_TYPE=@CENTER_TYPE,MARK=@MARK,MARK_TYPE=@MARK_TYPE,STATUS=@STATUS,DATE_ARCH=@DATE_ARCH,ARCHIVER=@ARCHIVER
                        where CL_USL_ID=@CL_USL_ID";
                DBEngine.ExecCommand(CommandType.Text, strSql,
                    new string[] {"CL_USL_ID", "CENTER_TYPE", "MARK", "MARK_TYPE", "STATUS", "DATE_ARCH", "ARCHIVER"},
                    new object[] {
                        Convert.ToInt32(ID), GNM_NUM, GNM_NAME, STATUS,
                        DATE_ARCH.Length == 0 ? DBNull.Value : (object) Convert.ToInt32(DATE_ARCH),
                        ARCHIVER.Length == 0 ? DBNull.Value : (object) Convert.ToInt32(ARCHIVER)
                    });
            }
            // The result is the caller's ID on update and the value read back on insert, both as
            // strings.
            return ID;
        }

        //вытаскивает максимальный ID
        public static int Max_WorkGeoID()
        {
            // The database and schema are passed together as one bracketed string, with the table
            // and key column passed separately.
            return DBHelper.GetMaxTableID("[KGA_TOPO_PLANS].[Main]", "[GBASE_MARK]", "ID");
        } 
        #endregion
        /// <summary>
        /// Maps a combo name to an active ('A') classifier list of CLT_ID/CLT_NAME pairs. Each list
        /// is chosen by a fixed CL_ID.
        /// </summary>
        public static DataTable GetCombo(string nameofcombo)
        {
            string strSql = String.Empty;
            switch (nameofcombo)
            {
                case "ComboCenterType":
                    strSql = "SELECT [CLT_ID],[CLT_NAME]  FROM [KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 10 and [STATUS] = 'A'";
                    break;
                case "ComboNetWorkKind":
                    strSql = "SELECT [CLT_ID],[CLT_NAME]  FROM [KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 16 and [STATUS] = 'A'";
                    break;
                case "ComboOrg":
                    strSql = "SELECT [CLT_ID],[CLT_NAME]  FROM [KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 1 and [STATUS] = 'A'";
                    break;
                case "ComboSType":
                    strSql = "SELECT [CLT_ID],[CLT_NAME] FROM [KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 11 and [STATUS] = 'A'";
                    break;
                case "ComboClass":
                    strSql = "SELECT [CLT_ID],[CLT_NAME]  FROM [KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 12 and [STATUS] = 'A'";
                    break;
                // ComboRank runs exactly the same query as ComboClass, so both combos show the
                // same list.
                case "ComboRank":
                    strSql = "SELECT [CLT_ID],[CLT_NAME]  FROM [KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 12 and [STATUS] = 'A'";
                    break;

                // For an unknown combo name, strSql stays String.Empty, and that empty text is
                // what gets passed to DBEngine below.
                default:
                    break;
            }
            return DBEngine.GetDataTable(CommandType.Text, strSql, null, null);
        }

        /// <summary>
        /// Lists active map sheets whose SCALE_ID is 10000, as PL_ID/PL_NUM pairs.
        /// </summary>
        public static DataTable GetPl10000()
        {
            string strSql = @"SELECT [PL_ID],[PL_NUM] FROM [geo].[PLANSHET] where [SCALE_ID] = 10000 AND [STATUS] = 'A'";
            return DBEngine.GetDataTable(strSql);
        }

        /// <summary>
        /// The same as GetPl10000, but for SCALE_ID 500.
        /// </summary>
        public static DataTable GetPl500()
        {
            string strSql = @"SELECT [PL_ID],[PL_NUM] FROM [geo].[PLANSHET] where [SCALE_ID] = 500 AND [STATUS] = 'A'";
            return DBEngine.GetDataTable(strSql);
        }

        /// <summary>
        /// Without the flag, every network row comes back. With IS_ACTUAL_only, only rows with
        /// IS_ACTUAL = 1 are returned, but the flag column itself is not selected.
        /// </summary>
        public static DataTable GetNetWork(bool IS_ACTUAL_only = false)
        {
            // The SQL line comments (--) inside the string end at each newline. The last line has
            // none, so the appended WHERE survives; adding a -- comment to that last line would
            // silently comment out the filter.
            string strSql = @"SELECT [ID]--код
                          ,[GN_NAME]--наимен
                          ,[GN_TYPE]--тип
                          ,[GN_KIND]--вид
                          ,[GN_CLASS]--класс
                          ,[GN_RANK]--разряд
                          --,[IS_ACTUAL]
                      FROM [KGA_TOPO_PLANS].[Main].[GBASE_NETWORK] ";
            if (IS_ACTUAL_only)
            {
                strSql += " where [IS_ACTUAL] = 1";
            }
            return DBEngine.GetDataTable(strSql);
        }

        /// <summary>
        /// The same as GetPl10000, but for SCALE_ID 2000.
        /// </summary>
        public static DataTable GetPl2000()
        {
            string strSql = @"SELECT [PL_ID],[PL_NUM] FROM [geo].[PLANSHET] where [SCALE_ID] = 2000 AND [STATUS] = 'A'";
            return DBEngine.GetDataTable(strSql);
        }

        /// <summary>
        /// Проверка наличия информации о производстве топографо-геодезических работ в базе данных
        /// </summary>
        /// <param name="ORDER_ID">Идентификатор заказа</param>
        /// <returns></returns>
        public static bool ExistsOrderInfo(int ORDER_ID)
        {
            // True as soon as one ORDER_INFO row exists for the order; duplicates do not matter.
            return DBEngine.GetDataTable(CommandType.Text,
                                         "select 1 from Main.ORDER_INFO where ORDER_ID=@ORDER_ID",
                                         new string[] {"ORDER_ID"},
                                         new object[] {ORDER_ID}).Rows.Count > 0;
        }

        /// <summary>
        /// True when a different order (ORDER_ID not equal to the given one) of the same ORDER_TYPE
        /// already holds this permit number. Excluding the current ID lets an order being edited
        /// keep its own number. A null ORDER_PERM_NUM throws at Trim.
        /// </summary>
        public static bool ExistsOrderPermNum(int ORDER_ID, string ORDER_PERM_NUM, byte ORDER_TYPE)
        {
            string strSql = @"select 1 from Main.Orders where ORDER_TYPE=@ORDER_TYPE and ORDER_ID <> @ORDER_ID 
                            and ORDER_PERM_NUM = @ORDER_PERM_NUM";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ORDER_TYPE", "ORDER_ID", "ORDER_PERM_NUM" },
                    new object[] { ORDER_TYPE, ORDER_ID, ORDER_PERM_NUM.Trim() }).Rows.Count > 0;

        }

        /// <summary>
        /// Builds FIO from surname, name and patronymic. Because ' ' + NULL is NULL, coalesce adds
        /// neither the space nor the part when that part is missing: surname 'A', name NULL,
        /// patronymic 'C' gives 'A C'. DEP_NAME prefers the department short name. The inner joins
        /// drop users without a department or position.
        /// </summary>
        public static DataTable GetUsers()
        {
            string strSql =
                @"select u.USER_ID, 
                        coalesce(u.surname,'') + coalesce(' ' + u.name,'') + coalesce(' ' + u.patronymic,'') as FIO,
                        coalesce(d.sname, d.name) DEP_NAME,
                        p.name as POS_NAME
                        from Admin.Users u
                        inner join Admin.Department d on d.dep_id = u.dep_id
                        inner join Admin.CL_Position p on p.position_id = u.position_id
                        where u.status = 'A'
                        order by surname";

            return DBEngine.GetDataTable(strSql);
        }

        /// <summary>
        /// Returns the IDs of the direct children only (rows whose PARENT_ID equals id).
        /// Grandchildren need further calls.
        /// </summary>
        public static DataTable GetidsChildren(int id)
        {
            string strSql = @"SELECT [ID] FROM Main.GBASE_MARK where [PARENT_ID]  = @ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ID" },
                    new object[] { id });
        }
        /// <summary>
        /// Returns at most the one row for id, with its PARENT_ID. PARENT_ID is null for a
        /// top-level mark, and the table is empty when the ID does not exist.
        /// </summary>
        public static DataTable GetidsParent(int id)
        {
            string strSql = @"SELECT [ID], [PARENT_ID] FROM Main.GBASE_MARK where [ID]  = @ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ID" },
                    new object[] { id });
        }
        /// <summary>
        /// add is a comma-separated list of mark IDs inserted into IN (...). For example, "5,7"
        /// gives "where ID in (5,7)". An empty or null list turns into "= -1", which gives an empty
        /// table with the same columns unless some mark has ID -1.
        /// </summary>
        public static DataTable GetCoords(string add)
        {
            string strSql = @"SELECT DATE_MODIF, XY_CALC_DATE, DATE_H_CALC, GNM_NUM, GNM_NAME, COORD_1, COORD_2, COORD_3, ID
	FROM Main.GBASE_MARK where ID ";
            if (!string.IsNullOrEmpty(add))
            {
                strSql = strSql + " in ("+ add+")";
            }
            else {
                strSql = strSql + " = -1";
            }
            return DBEngine.GetDataTable(strSql);
        }
        /// <summary>
        /// Lists the marks that markId points to in GBASE_MARK_RELATE, together with the relation
        /// type. ROWNUM numbers them 1, 2, … in GNM_NAME order. The mark columns describe the
        /// related mark, not markId itself.
        /// </summary>
        public static DataTable GetMarkRelate(int markId)
        {
            string strSql = @"SELECT ROW_NUMBER() OVER(ORDER BY GNM_NAME) AS ROWNUM, ID, GNM_NAME, GNM_NUM, DATE_MODIF, RELATE_TYPE, COORD_1, COORD_2, COORD_3
                              FROM Main.GBASE_MARK m INNER JOIN Main.GBASE_MARK_RELATE mr ON m.ID = mr.GB_MARK_RELATE_ID
                              WHERE mr.GB_MARK_ID = @GB_MARK_ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "GB_MARK_ID" },
                    new object[] { markId });
        }

        /// <summary>
        /// idsExcluded is spliced into NOT IN (...) and must hold at least one ID; an empty string
        /// produces "NOT IN ()", which SQL Server rejects as a syntax error.
        /// </summary>
        public static DataTable GetMarks(string idsExcluded)
        {
            string strSql = @"SELECT ID, GNM_NAME
                              FROM Main.GBASE_MARK WHERE STATUS = 'A' AND ID NOT IN (" + idsExcluded + ")";
            return DBEngine.GetDataTable(strSql);
        }

        public static DataTable GetGnmData(int markId)
        {
            // Returns name, number, modification date and coordinates for one mark, or an empty
            // table when the ID does not exist.
            string strSql = @"SELECT GNM_NAME, GNM_NUM, DATE_MODIF, COORD_1, COORD_2, COORD_3 FROM Main.GBASE_MARK WHERE ID = @GB_MARK_ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "@GB_MARK_ID" }, new object[] { markId });
        }
        /// <summary>
        /// Both arguments are raw predicates, each appended with " and " only when it differs from
        /// String.Empty. Callers must pass String.Empty, not null, to mean "no condition".
        /// </summary>
        public static DataTable GetMarksForFundOut_Mark(string sadd, string donotshow_id)
        {
            // Only active marks are returned. The LEFT JOINs add the station's laying data, the
            // number of its 2000-scale sheet (PL_2000_ID) and the printable address, each left
            // null when missing. "ADDRESS" is a quoted identifier.
            string strSql = @"SELECT        GBASE_MARK.ID, GBASE_MARK.PARENT_ID, GBASE_MARK.GNM_RANK, GBASE_MARK.GB_ST_ID,  
                         GBASE_MARK.GNM_TYPE, GBASE_MARK.GB_NETWORK_ID, GBASE_MARK.CLT_ORG_CALC_ID,
                         GBASE_MARK.GNM_CLASS, GBASE_MARK.STATUS, GBASE_MARK.CREATOR, GBASE_MARK.DATE_CR, GBASE_MARK.MODIFIER, 
                         GBASE_MARK.DATE_MODIF, GBASE_MARK.GNM_NUM, GBASE_MARK.GNM_NAME, GBASE_MARK.COORD_1, GBASE_MARK.COORD_2, 
                         GBASE_MARK.COORD_3, 
                         GBASE_MARK.DATE_H_CALC, GBASE_MARK.H_CALC_METHOD, GBASE_MARK.GNM_NOTE, GBASE_MARK.OBJ_LABEL, 
                         GBASE_MARK.GNM_MAP_NMB, Main.GBASE_STATION.CLT_ORG_LAYING_ID, Main.GBASE_STATION.DATE_LAYING, PLANSHET_1.PL_NUM ,main.""ADDRESS"".ADR_PRINT
                            FROM            Main.GBASE_MARK LEFT OUTER JOIN
                         Main.GBASE_STATION ON GBASE_MARK.GB_ST_ID = Main.GBASE_STATION.ID LEFT OUTER JOIN
                         geo.PLANSHET AS PLANSHET_1 ON Main.GBASE_STATION.PL_2000_ID = PLANSHET_1.PL_ID
left join main.""ADDRESS"" on Main.GBASE_STATION.ADR_ID = main.""ADDRESS"".ADR_ID
                            WHERE (GBASE_MARK.STATUS = 'A')";
            if (donotshow_id != String.Empty)
            {
                strSql = strSql + " and " + donotshow_id;
            }
            if (sadd != String.Empty)
            {
                strSql = strSql + " and " + sadd;
            }
            return DBEngine.GetDataTable(strSql);
        }
        /// <summary>
        /// Reads two active unit prices from classifier list 7, keyed by their XML Unid, and
        /// returns cardPrice × doc_count + appPrice × app_count. For example, prices 100 and 50
        /// with 3 documents and 2 applications give 300 + 100 = 400. Each price must exist, because
        /// Rows[0] on an empty table throws. If several active rows match, the first row wins.
        /// </summary>
        public static double GetOrderCost_ForFundOut(int doc_count, int app_count)
        {
            DataTable dt1 = DBEngine.GetDataTable(@"select CLT_DATA.value('(val_nmb)[1]', 'decimal')
                            from Classif.CL_TERMIN
                            WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'FOMarkCardCost' and STATUS = 'A'");
            DataTable dt = DBEngine.GetDataTable(@"select CLT_DATA.value('(val_nmb)[1]', 'decimal')
                            from Classif.CL_TERMIN
                            WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'FOAPPCOST' and STATUS = 'A'");
            return Convert.ToDouble(dt1.Rows[0][0]) * doc_count + Convert.ToDouble(dt.Rows[0][0]) * app_count;
        }

        /// <summary>
        /// typev is both the SQL type given to value() and the switch between nodes: "decimal"
        /// reads val_nmb, anything else reads val_str. For example, ("decimal", "FOAPPCOST") reads
        /// value('(val_nmb)[1]', 'decimal'). A null v is looked up as an empty Unid.
        /// </summary>
        public static string Get_CL_TERMIN_xml(string typev, string v)
        {
            string val_prm = "str";
            if (string.Equals(typev, "decimal"))
            {
                val_prm = "nmb";
            }
            var dt_p = DBEngine.GetDataTable(CommandType.Text, @"SELECT CLT_DATA.value('(val_" + val_prm + @")[1]', '" + typev + @"') from Classif.CL_TERMIN 

                           WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = @Unid and STATUS = 'A'",
                           new string[] { "Unid" },
                           new object[] { v ?? string.Empty });
            // Exactly one matching term is required. Zero or several rows show a warning to the
            // user and return null, so callers must handle null.
            if (dt_p.Rows.Count != 1)
            {
                ShowMessage.ShowWarning("Невозможно получить сведения из таблицы классификаторов.");
                return null;
            }
            // If the XML node is absent, the cell is DBNull and ToString yields "", not null.
            return dt_p.Rows[0][0].ToString(); ;
        }

        /// <summary>
        /// Resolves the station's ADR_ID with a subquery and returns the printable address. It
        /// returns "" when there is no station, no ADR_ID or no address row.
        /// </summary>
        public static string Get_address(string gb_st_id)
        {
            var dt_p = DBEngine.GetDataTable(CommandType.Text, @"SELECT [ADR_PRINT]
                              FROM [KGA_TOPO_PLANS].[Main].[ADDRESS] where [ADDRESS].ADR_ID = 
                              (select [KGA_TOPO_PLANS].[Main].[GBASE_STATION].[ADR_ID] 
                              FROM [KGA_TOPO_PLANS].[Main].[GBASE_STATION]
                              where [KGA_TOPO_PLANS].[Main].GBASE_STATION.ID = @GB_ST_ID)",
                              new string[] { "GB_ST_ID" },
                              new object[] { gb_st_id });
            if (dt_p.Rows.Count == 0)
            {
                return string.Empty;
            }
            return dt_p.Rows[0][0].ToString();
        }

        /// <summary>
        /// Looks up the active term name in the same classifier list that GetCombo uses for
        /// ComboClass and ComboRank. It returns "" when id does not match.
        /// </summary>
        public static string Get_ClassRang(string id)
        {
            var dt_p = DBEngine.GetDataTable(CommandType.Text, @"SELECT [CLT_NAME]  
                                FROM [KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 12 and [STATUS] = 'A'
                                and CLT_ID = @CLT_ID",
                                new string[] { "CLT_ID" },
                                new object[] { id });
            if (dt_p.Rows.Count == 0)
            {
                return string.Empty;
            }
            return dt_p.Rows[0][0].ToString();
        }

        public static string GetUserExecLogin(string USER_ID_EXEC)
        {
            // Returns the login of the user, or "" when no user has that ID.
            string strSql = @"select LOGIN from Admin.USERS where USER_ID = @USER_ID";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "USER_ID" },
                    new object[] { USER_ID_EXEC });
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else {
                return string.Empty;
            }
        }

        //-1 если пустая таблица, ID - если что-то нашли
        public static int GetOrderIDByPermNum(string perm_num)
        {
            // If several orders share the permit number, only the first returned row is used. The
            // method returns -1 when nothing matches.
            string strSql = @"SELECT order_id FROM Main.ORDERS o where o.ORDER_PERM_NUM = @ORDER_PERM_NUM";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ORDER_PERM_NUM" },
                    new object[] { perm_num });
            int id = -1;
            if (dt != null && dt.Rows.Count > 0)
            {
                id = int.Parse(dt.Rows[0][0].ToString());
            }
            return id;
        }

        //-1 если пустая таблица, ID - если что-то нашли
        public static int GetORIDByORName(int order_id, string or_name)
        {
            // Result names are matched only within the given order. With duplicates the first row
            // wins; with no match the result is -1.
            string strSql = @"SELECT o.or_id FROM Main.ORDER_RESULT_GEODESY o where o.ORDER_ID = @ORDER_ID and o.OR_NAME = @OR_NAME";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ORDER_ID", "OR_NAME" },
                    new object[] { order_id, or_name });
            int id = -1;
            if (dt != null && dt.Rows.Count > 0)
            {
                id = int.Parse(dt.Rows[0][0].ToString());
            }
            return id;
        }

        /// <summary>
        /// Получить таблицу данных классификаторов с активным статусом
        /// </summary>
        /// <returns></returns>
        public static DataTable GetTerminTable()
        {
            // Loads every active classifier term from all lists at once, including its raw
            // CLT_DATA XML.
            return DBEngine.GetDataTable("select CLT_ID,CL_ID,CLT_NAME,CLT_DATA,STATUS,CREATOR,DATE_CR from Classif.CL_Termin where STATUS = 'A'");
        }


        /// <summary>
        /// Добавление данных в таблицу Termin. Возвращает Id добавленной записи
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns></returns>
        public static int InsertTermin(DataRow row)
        {
            // The INSERT and the SELECT run in one batch, so SCOPE_IDENTITY() returns the CLT_ID
            // created by this insert and not one created by a trigger in another scope.
            string strSql = @"INSERT INTO Classif.CL_TERMIN ([CL_ID],[CLT_NAME],[CLT_DATA],[STATUS],[CREATOR],[DATE_CR]) 
                        VALUES (@CL_ID,@CLT_NAME,@CLT_DATA,@STATUS,@CREATOR,@DATE_CR);
                        SELECT [CLT_ID] FROM Classif.CL_TERMIN WHERE (CLT_ID = SCOPE_IDENTITY())";

            // row must have CL_ID, CLT_NAME and CLT_DATA columns, or the DataRow indexer throws.
            // STATUS is always 'A' (passed as a char). CREATOR is the current login, and DATE_CR
            // is the local DateTime.Now.
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "CL_ID", "CLT_NAME", "CLT_DATA", "STATUS", "CREATOR", "DATE_CR" },
                    new object[] { row["CL_ID"], row["CLT_NAME"], row["CLT_DATA"], 'A', CommonUtils.CurrentUserLogin, DateTime.Now});

            // -1 is returned when the batch yields no row.
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Информация по пунктам ГГС по ORDER_ID
        /// </summary>
        /// <param name="order_id">OrderID из таблицы ORDER_RESULT_GEODESY</param>
        /// <returns></returns>
        public static DataTable GetGeoItemsInfoForOrders(int order_id)
        {
            // Returns (OR_ID, mark ID) pairs for every mark of every result in the order, skipping
            // marks with STATUS 'H'. Because NULL != 'H' is unknown in SQL, marks with a null
            // STATUS are skipped as well. A mark linked to several results appears once per
            // result.
            string sql = @"SELECT org.OR_ID, gm.ID from Main.ORDER_RESULT_GEODESY org INNER JOIN
              Main.ORDER_RESULT_GEODESY_WORK orgw on org.OR_ID = orgw.OR_ID INNER JOIN
              Main.GBASE_MARK gm on orgw.ID = gm.ID
                WHERE org.ORDER_ID = @ORDER_ID and gm.STATUS != 'H'";
            return DBEngine.GetDataTable(CommandType.Text, sql, new string[] { "ORDER_ID" }, new object[] { order_id });
        }

        public static int GetORIdByMark(int markId)
        {
            // TOP 1 without ORDER BY means that, when a mark is linked to several results, which
            // OR_ID comes back is not fixed. The method returns -1 when the mark has no link.
            string sql = "select top 1 or_id from Main.ORDER_RESULT_GEODESY_WORK where id = @MARK_ID";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, sql, new string[] { "MARK_ID" }, new object[] { markId });
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return -1;
        }

        /// <summary>
        /// Picks one of three placeholder network names by substring and returns that network's ID,
        /// or -1 if it does not exist. The checks run in order and the first match wins.
        /// String.Contains is ordinal and case-sensitive, so capitalised spellings do not match.
        /// </summary>
        public static int GetUnknownNetIdForImport(string name)
        {
            int id = -1;
            string strSql = string.Empty;
            if (name.Contains("нивелирован"))
            {
                strSql = "Неизвестный тип сети (импорт данных Геопунктов: нивелирование)";
            }
            else if (name.Contains("полигонометр"))
            {
                strSql = "Неизвестный тип сети (импорт данных Геопунктов: полигонометрия)";
            }
            else if (name.Contains("триангуляц"))
            {
                strSql = "Неизвестный тип сети (импорт данных Геопунктов: триангуляция)";
            }
            // strSql here holds a network name, not SQL, and is spliced between quotes. When no
            // substring matched, the query compares GN_NAME with an empty string.
            DataTable dt = DBEngine.GetDataTable("select id from Main.GBASE_NETWORK where GN_NAME = '" + strSql + "'");
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return id;
        }

        /// <summary>
        /// Runs the same query as ExistsMark.
        /// </summary>
        public static bool HasGeoItemId(int id)
        {
            string sql = "select 1 from Main.GBASE_MARK where ID = @ID";
            return DBEngine.GetDataTable(CommandType.Text, sql, new string[] { "ID" }, new object[] { id }).Rows.Count > 0;
        }

        public static bool HasFORecord(string fo_req_nmb)
        {
            // Only FUND_OUT rows with FO_TYPE 2 count.
            string sql = "select 1 from Main.FUND_OUT where FO_REQ_NMB = @FO_REQ_NMB and FO_TYPE = 2";
            return DBEngine.GetDataTable(CommandType.Text, sql, new string[] { "FO_REQ_NMB" }, new object[] { fo_req_nmb }).Rows.Count > 0;
        }
        #region CheckTwins
        /// <summary>
        /// Finds active marks that share a number or name with the given lists but are not among
        /// the given IDs. num and name are raw SQL lists (quoted values), and id is a raw list of
        /// numbers. GNS_TYPE1/GNS_CENTER1 carry the raw term IDs, while GNS_TYPE/GNS_CENTER carry
        /// their classifier names.
        /// </summary>
        public static DataTable GetTwins(string num, string name, string id)
        {
            string strSql = @"SELECT GBASE_MARK.ID
                                ,GBASE_MARK.GNM_NUM
                                ,GBASE_MARK.GNM_NAME
                                     ,COORD_1
                                     ,COORD_2
                                     ,COORD_3
                                ,GBASE_STATION.GNS_TYPE as GNS_TYPE1
                                ,GBASE_STATION.GNS_CENTER as GNS_CENTER1
                                ,cl1.CLT_NAME as GNS_TYPE
                                ,cl2.CLT_NAME as GNS_CENTER
                                 FROM Main.GBASE_MARK
                            LEFT JOIN
                            Main.GBASE_STATION ON Main.GBASE_STATION.ID = Main.GBASE_MARK.GB_ST_ID
                            LEFT JOIN Classif.CL_TERMIN cl1
                            ON GBASE_STATION.GNS_TYPE = cl1.CLT_ID
                            LEFT JOIN Classif.CL_TERMIN cl2
                            ON GBASE_STATION.GNS_CENTER = cl2.CLT_ID
            WHERE (1=0)";
            // WHERE (1=0) yields an empty table unless all three lists are non-empty. Only then is
            // the OR branch appended.
            if (!string.IsNullOrEmpty(num) && !string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(id))
            {
                // AND binds tighter than OR, so the result is 1=0 OR (number-or-name match AND not
                // excluded AND active). For example, num "'12'", name "'A'", id "5" returns active
                // marks numbered 12 or named A, except mark 5.
                strSql = strSql + " or ((GNM_NUM  in (" + num + ") or GNM_NAME in (" + name + ")) and (GBASE_MARK.ID not in (" + id + "))) and (GBASE_MARK.STATUS = 'A') ";

            }
            return DBEngine.GetDataTable(strSql);

        }
        #endregion
        public static string GetNameMarkByID(int id)
        {
            // id is an int, so only digits reach the SQL text. The method returns "" when the mark
            // does not exist.
            DataTable getName = DBEngine.GetDataTable(@"SELECT GNM_NAME FROM Main.GBASE_MARK WHERE ID = " + id.ToString());
            if (getName.Rows.Count == 0)
            {
                return "";
            }
            return Convert.ToString(getName.Rows[0][0]);
        }

        public static bool IsMarkParent(int ID)
        {
            // count(*) always yields exactly one row, so Rows[0] is safe. The result is true when
            // at least one mark has this one as its PARENT_ID.
            string strSql = "select count(*) from Main.GBASE_MARK where GBASE_MARK.PARENT_ID = @ID";
            return Convert.ToInt32(DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "ID" }, new object[] { ID }).Rows[0][0]) > 0;
        }

        public static bool HasTopoPlans(int OR_ID)
        {
            // True when at least one topo plan is linked to the order result through
            // ORDER_RESULT_TOPO.
            string strSql = "select count(*) from Main.TOPO_PLAN where TP_ID in (select TP_ID from Main.ORDER_RESULT_TOPO where OR_ID = @OR_ID)";
            return Convert.ToInt32(DBEngine.GetDataTable(CommandType.Text, strSql, new string[] { "OR_ID" }, new object[] { OR_ID }).Rows[0][0]) > 0;
        }

        /// <summary>
        /// sadd is a raw predicate appended after WHERE 1=1. As in GetMarksForFundOut_Mark,
        /// String.Empty means no condition and null is not treated as empty.
        /// </summary>
        public static DataTable GetEsedOrders(string sadd)
        {
            string strSql = @"SELECT [REG_NUM]
                             ,[REG_DATE]
                             ,[UID]
                             ,[CorrespondentName]
                             ,[CorrespondentFrom]
                             ,[RecipientSubject]
                             ,[NAME]
                             ,[DOC_NUM]
                             ,[IZD_DATE]
                           FROM Main.SEDD_REQUEST WHERE 1=1";
            if (sadd != String.Empty)
            {
                strSql = strSql + " and " + sadd;
            }
            return DBEngine.GetDataTable(strSql);
        }

        /// <summary>
        /// Прификс Санкт-Петербурга
        /// </summary>
        /// <returns></returns>
        public static int GetSpbPrf()
        {
            // Looks up the prefix by its exact name. It returns -1 when that row is missing.
            DataTable dt = DBEngine.GetDataTable("select prf_id from Classif.PREFIKS where PRF_NAME = 'Санкт-Петербург'");
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return -1;
        }

        /// <summary>
        /// Each call advances Main.SEQ_GBASE_MARK, so a value that is fetched but never inserted
        /// leaves a gap. The value 1 is returned only if the query gives no row.
        /// </summary>
        public static int GetMarkIdForInsert()
        {
            DataTable dt = DBEngine.GetDataTable("SELECT NEXT VALUE FOR Main.SEQ_GBASE_MARK");
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return 1;
        }

        /// <summary>
        /// The same pattern as GetMarkIdForInsert, using Main.SEQ_GBASE_STATION.
        /// </summary>
        public static int GetStationIdForInsert()
        {
            DataTable dt = DBEngine.GetDataTable("SELECT NEXT VALUE FOR Main.SEQ_GBASE_STATION");
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return 1;
        }

        /// <summary>
        /// The same pattern as GetMarkIdForInsert, using Main.SEQ_GBASE_NETWORK.
        /// </summary>
        public static int GetNetworkIdForInsert()
        {
            DataTable dt = DBEngine.GetDataTable("SELECT NEXT VALUE FOR Main.SEQ_GBASE_NETWORK");
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return 1;
        }

        /// <summary>
        /// True when a mark with this ID exists in any status.
        /// </summary>
        public static bool ExistsMark(int mark_id)
        {
            string strSql = @"select 1 from Main.GBASE_MARK where ID = @ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ID" },
                    new object[] { mark_id }).Rows.Count > 0;
        }

        /// <summary>
        /// True when a network with this ID exists.
        /// </summary>
        public static bool ExistsNetwork(int net_id)
        {
            string strSql = @"select 1 from Main.GBASE_NETWORK where ID = @ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ID" },
                    new object[] { net_id }).Rows.Count > 0;
        }

        /// <summary>
        /// True when a user with this ID exists in any status.
        /// </summary>
        public static bool ExistsUser(int user_id)
        {
            string strSql = @"select 1 from Admin.USERS where USER_ID = @ID";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "ID" },
                    new object[] { user_id }).Rows.Count > 0;
        }
        //удаляет строки из таблиц GBASE_MARK_RELATE и GBASE_MARK_COORDSYS по ID пункта
        public static void DeleteMarkRelatedData(int mark_id)
        {
            // Both DELETE statements run in one batch and share the single @ID parameter. The
            // GBASE_MARK row itself is left in place.
            string strSql = @"delete from Main.GBASE_MARK_RELATE where GB_MARK_ID = @ID;
                            delete from Main.GBASE_MARK_COORDSYS where GB_MARK_ID = @ID";
            DBEngine.ExecCommand(CommandType.Text, strSql,
                    new string[] { "ID" },
                    new object[] { mark_id });
        }

        public static bool FindMarkByCode(string code)
        {
            // Matches a mark number in any status, including inactive ones.
            string strSql = @"select 1 from Main.GBASE_MARK where GNM_NUM = @GNM_NUM";
            return DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "GNM_NUM" },
                    new object[] { code }).Rows.Count > 0;
        }

        /// <summary>
        /// Добавление картографических материалов
        /// </summary>
        /// <param name="code"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public static int[] SaveFile(string code, int fileGroupType, byte[] body, bool replaceExisting)
        {
            // Stores body as a "tif" file named code for every mark whose GNM_NUM equals code. The
            // result is {new inserts, skipped because already present, replaced}. For example, two
            // matching marks, the first with an existing group that already holds the file and
            // replaceExisting false, the second with no group, give {1, 1, 0}.
            int[] result = new int[3];
            List<int> mark_ids = new List<int>();
            string strSql = @"select ID from Main.GBASE_MARK where GNM_NUM = @GNM_NUM and STATUS = 'A'";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "GNM_NUM" },
                    new object[] { code });
            // Active marks are preferred. Only when none match does the second query fall back to
            // marks of any status with that number.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow r in dt.Rows)
                {
                    mark_ids.Add(Convert.ToInt32(r[0]));
                }
            }
            else
            {
                strSql = @"select ID from Main.GBASE_MARK where GNM_NUM = @GNM_NUM";
                dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "GNM_NUM" },
                    new object[] { code });
                foreach (DataRow r in dt.Rows)
                {
                    mark_ids.Add(Convert.ToInt32(r[0]));
                }
            }

            // The mark lookups above run before the switch. From here on, queries go to the file
            // tables with UseMainConnect false, and finally restores true even if an insert
            // throws.
            DBEngine.UseMainConnect = false;
            try
            {
            bool fgFound = false;
            foreach (int mark_id in mark_ids)
            {
                // f records that the file was replaced, so the insert below is counted in
                // result[2] instead of result[0].
                bool f = false;
                fgFound = false;
                strSql = @"select FG_ID from Main.GBASE_MARK_FILE_GROUP where GB_MARK_ID = @GB_MARK_ID and CLT_ID = @CLT_ID";
                dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                        new string[] { "GB_MARK_ID", "CLT_ID" },
                        new object[] { mark_id, fileGroupType });
                int fg_id;
                // A newly created group holds no files, so the existence check below is skipped
                // for it.
                if (dt.Rows.Count == 0)
                {
                    // SCOPE_IDENTITY() returns a numeric value, which Convert.ToInt32 turns into
                    // the new FG_ID. Every group created here gets the same fixed FG_NAME.
                    strSql = @"insert into Main.GBASE_MARK_FILE_GROUP (GB_MARK_ID, CLT_ID, FG_NAME) values (@GB_MARK_ID, @CLT_ID, @FG_NAME); SELECT SCOPE_IDENTITY()";
                    fg_id = Convert.ToInt32(DBEngine.GetDataTable(CommandType.Text, strSql,
                        new string[] { "GB_MARK_ID", "CLT_ID", "FG_NAME" },
                        new object[] { mark_id, fileGroupType, "Группа" }).Rows[0][0]);
                }
                else
                {
                    fg_id = Convert.ToInt32(dt.Rows[0][0]);
                    fgFound = true;
                }
                if (fgFound)
                {
                    strSql = @"select 1 from Main.GBASE_MARK_FILE where FG_ID = @FG_ID and NAME = @NAME";
                    bool exists = DBEngine.GetDataTable(CommandType.Text, strSql,
                        new string[] { "FG_ID", "NAME" },
                        new object[] { fg_id, code }).Rows.Count > 0;
                    // Existence is matched by FG_ID and NAME only. Another file with the same name
                    // but a different extension in the group also counts as existing.
                    if (exists && replaceExisting)
                    {
                        strSql = @"delete from Main.GBASE_MARK_FILE where FG_ID = @FG_ID and NAME = @NAME";
                        DBEngine.ExecCommand(CommandType.Text, strSql,
                        new string[] { "FG_ID", "NAME" },
                        new object[] { fg_id, code });
                        result[2]++;
                        f = true;
                    }
                    else if (exists)
                    {
                        result[1]++;
                        // continue leaves the existing file untouched and skips the insert for
                        // this mark.
                        continue;
                    }
                }
                strSql = @"insert into Main.GBASE_MARK_FILE (FG_ID, NAME, EXT, BODY) values (@FG_ID, @NAME, @EXT, @BODY)";
                DBEngine.ExecCommand(CommandType.Text, strSql,
                        new string[] { "FG_ID", "NAME", "EXT", "BODY" },
                        new object[] { fg_id, code, "tif", body });
                if (!f)
                {
                    result[0]++;
                }
            }
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
            return result;
        }


        /// <summary>
        /// Возвращает Id номенклатуры из классификатора планшетов по номеру планшета и масштабу
        /// </summary>
        /// <param name="pl_num"></param>
        /// <param name="scale_id"></param>
        /// <returns></returns>
        public static int GetPlanshetIdByNum(string pl_num, int scale_id)
        {
            // Matches an active sheet by number and scale, and returns -1 when there is none.
            string strSql = "select pl_id from geo.planshet where pl_num = @pl_num and scale_id = @scale_id and STATUS = 'A'";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                        new string[] { "pl_num", "scale_id" },
                        new object[] { pl_num, scale_id });
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            return -1;
        }

        /// <summary>
        /// Unlike most lookups here, this one returns 0, not -1, when the name is missing or the
        /// CLT_ID is null. A null Nametype is looked up as an empty name.
        /// </summary>
        public static int GetIdGN_TYPE(string Nametype)
        {
            int id = 0;
            string strSql = @"SELECT [CLT_ID]
  FROM[KGA_TOPO_PLANS].[Classif].[CL_TERMIN] where CL_ID = 15 and CLT_NAME = @CLT_NAME and STATUS = 'A'";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                        new string[] { "CLT_NAME" },
                        new object[] { Nametype ?? string.Empty });
            if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
            {
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            return id;
        }

        /// <summary>
        /// Calls the stored procedure with the point's X and Y and returns its first row, or null
        /// when it returns no rows.
        /// </summary>
        public static DataRow GetPlanshetInfoByPoint(double X, double Y)
        {
            DataTable dt = DBEngine.GetDataTable(CommandType.StoredProcedure, "uspGetPlanshetInfoByPoint",
                        new string[] { "X", "Y" },
                        new object[] { X, Y });
            if (dt.Rows.Count != 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Passes the sheet number, lower-left corner, scale and side length to the stored
        /// procedure. It returns the procedure's first row, or null when it returns no rows.
        /// </summary>
        public static DataRow CreatePlanshet(string PlNum, double XLowerLeft, double YLowerLeft, int ScaleID, int SideLength)
        {
            DataTable dt = DBEngine.GetDataTable(CommandType.StoredProcedure, "uspCreatePlGEO",
                        new string[] { "PLNum", "XLowerLeft", "YLowerLeft", "ScaleID", "SideLength" },
                        new object[] { PlNum, XLowerLeft, YLowerLeft, ScaleID, SideLength });
            if (dt.Rows.Count != 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        public static void SyncSequences()
        {
            // Takes no parameters. Null name and value arrays are passed straight to DBEngine.
            DBEngine.ExecCommand(CommandType.StoredProcedure, "uspSyncSequences", null, null);
        }

        public static void EnableShowOnMap(string mark_ids)
        {
            // mark_ids is a raw comma-separated ID list; an empty string produces "in ()", which
            // SQL Server rejects.
            DBEngine.ExecCommand("update Main.GBASE_MARK set SHOW_ON_MAP = 1 where ID in (" + mark_ids + ")");
        }

        public static void DisableShowOnMap(string mark_ids)
        {
            // Clears the flag to NULL rather than 0. DisableShowOnMapAll only targets rows where
            // SHOW_ON_MAP = 1.
            DBEngine.ExecCommand("update Main.GBASE_MARK set SHOW_ON_MAP = NULL where ID in (" + mark_ids + ")");
        }

        public static void DisableShowOnMapAll()
        {
            // Resets every mark currently flagged 1, whatever was selected before.
            DBEngine.ExecCommand("update Main.GBASE_MARK set SHOW_ON_MAP = NULL where SHOW_ON_MAP = 1");
        }

        /// <summary>
        /// Проверка является ли тип центра-нивелирным
        /// </summary>
        /// <param name="st_id">Station_ID</param>
        /// <returns></returns>
        public static bool IsNivelirType(int st_id)
        {
            //искомый тип - нивелирование
            int idType = GetIdGN_TYPE("нивелирование");
            // The subquery is correlated with the station row through [GNS_TYPE]. It compares the
            // type_center node of that active type term with idType. A missing term, a missing
            // node or an idType of 0 (type name not found) makes the comparison fail, and the
            // result is 0.
            DataTable dt = DBEngine.GetDataTable(@"SELECT case when " + idType.ToString() + @"  = ( 
            select CLT_DATA.value('(type_center)[1]', 'decimal')
            from Classif.CL_TERMIN
            WHERE CL_ID = 11 AND [CLT_ID] = [GNS_TYPE] and STATUS = 'A'
            ) then 1
            else 0 end as b
              FROM [KGA_TOPO_PLANS].[Main].[GBASE_STATION]
              where ID = " + st_id.ToString());
            // No station row with this ID means false.
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            return Convert.ToBoolean(dt.Rows[0][0]);
        }

        /// <summary>
        /// Проверка является ли тип центра-вертикальным(=Врт)
        /// </summary>
        /// <param name="st_id">Station_ID</param>
        /// <returns></returns>
        public static bool Is_VRT_Type(int st_id)
        {
            // Compares the station type's name_center XML node with the literal 'Врт.', including
            // the dot. Any other value, or a missing term, gives 0.
            DataTable dt = DBEngine.GetDataTable(@" SELECT case when 'Врт.'  = ( 
            select CLT_DATA.value('(name_center)[1]', 'varchar(200)')
            from Classif.CL_TERMIN
            WHERE CL_ID = 11 AND [CLT_ID] = [GNS_TYPE] and STATUS = 'A'
            ) then 1
            else 0 end as b
              FROM [KGA_TOPO_PLANS].[Main].[GBASE_STATION]
              where ID = " + st_id.ToString());
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            return Convert.ToBoolean(dt.Rows[0][0]);
        }


        /// <summary>
        /// Builds the mark list for one fund-out record from GBASE_MARK_FUND_OUT. ROWNUM is always
        /// 0 here. The LEFT JOINs leave mark, station, address and sheet columns null when a link
        /// is missing. PRINT_PIC is left unqualified.
        /// </summary>
        public static DataTable GetGeoForOut(string fo_id)
        {
            return DBEngine.GetDataTable(CommandType.Text, @"SELECT 0 as ROWNUM 
                        ,mark.[ID]
                        ,mark.GNM_NAME
                        ,mark.GNM_NUM
                        ,stat.CLT_ORG_LAYING_ID
                        ,stat.DATE_LAYING
                        ,mark.COORD_1,mark.COORD_2,mark.COORD_3
	                    ,main.""ADDRESS"".ADR_PRINT
	                    ,PLANSHET_1.PL_NUM
                        ,PRINT_PIC
                        FROM Main.GBASE_MARK_FUND_OUT
                        left join main.GBASE_MARK mark on mark.ID = Main.GBASE_MARK_FUND_OUT.GB_MARK_ID

                        left join main.GBASE_STATION stat on stat.id = mark.[GB_ST_ID]

                        left join main.""ADDRESS"" on stat.ADR_ID = main.""ADDRESS"".ADR_ID

                        LEFT OUTER JOIN geo.PLANSHET AS PLANSHET_1 ON stat.PL_2000_ID = PLANSHET_1.PL_ID


                        where FO_ID = @FO_ID",
                        new string[] { "FO_ID" },
                        new object[] { fo_id });
        }
        /// <summary>
        /// изображения кроков для отчетов
        /// </summary>
        /// <param name="Mark_id"></param>
        /// <returns></returns>
        public static DataTable GetImageKrok(int Mark_id)
        {
            // Every table is named with its full database prefix. Both subqueries sit behind "=",
            // so more than one matching group or more than one active 'Кроки' term makes SQL
            // Server raise an error. No group gives an empty table.
            return DBEngine.GetDataTable(@"SELECT [BODY]
              FROM [KGA_TOPO_FILES].[Main].[GBASE_MARK_FILE]
              where lower([EXT]) = 'tif' and [KGA_TOPO_FILES].[Main].[GBASE_MARK_FILE].[FG_ID] = 
            (SELECT  [KGA_TOPO_FILES].[Main].[GBASE_MARK_FILE_GROUP].[FG_ID]
             FROM [KGA_TOPO_FILES].[Main].[GBASE_MARK_FILE_GROUP]
             where [GB_MARK_ID] = " + Mark_id.ToString() + @" and [CLT_ID] = 
            (SELECT [CLT_ID]
            from Classif.CL_TERMIN WHERE CL_ID = 14 AND [CLT_NAME] = 'Кроки' and STATUS = 'A'))");
        }

        /// <summary>
        /// Проверка наличия у пункта изображения кроков
        /// </summary>
        /// <param name="mark_id"></param>
        /// <returns></returns>
        public static bool HasMarkPic(int mark_id)
        {
            // A result of -1 from the term lookup is treated as "no such term", so the method
            // returns false before it touches the connection flag.
            int kroki_id = Utils.GetTerminByNameIgnoreCase(14, "Кроки");
            if (kroki_id == -1)
                return false;
            // The flag stays false until one of the two exit paths below sets it back. Any new
            // exit path must also restore it, because no finally block does.
            DBEngine.UseMainConnect = false;
            string strSql = "select FG_ID from Main.GBASE_MARK_FILE_GROUP where GB_MARK_ID = @GB_MARK_ID and CLT_ID = @CLT_ID";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "GB_MARK_ID", "CLT_ID" },
                    new object[] { mark_id, kroki_id });
            // With no file group of this type, the mark has no picture. The flag is restored
            // before returning.
            if (dt.Rows.Count == 0) { DBEngine.UseMainConnect = true; return false; }
            int fg_id = Convert.ToInt32(dt.Rows[0][0]);
            strSql = "select count(*) from Main.GBASE_MARK_FILE where FG_ID = @FG_ID and lower(EXT) = 'tif'";
            dt = DBEngine.GetDataTable(CommandType.Text, strSql,
                    new string[] { "FG_ID" },
                    new object[] { fg_id });
            DBEngine.UseMainConnect = true;
            // count(*) always returns one row. The result is true when the group holds at least
            // one tif file, whatever the case of the extension.
            return Convert.ToInt32(dt.Rows[0][0]) > 0;
        }
    }
}
