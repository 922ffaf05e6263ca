/*
 * Loads laboratory results and reshapes them for grid display. GetHeaders and GetData map a lab
 * type to a stored procedure and return its table. GetData works on the BH_ID property, or, in
 * GeoEngineering mode, merges per-borehole tables across the wells of an order or of the group in
 * G_ID. FormatCompressData and FormatShearingData pivot long rows, one per sample and test value,
 * into one row per sample with a column per coefficient. GetGBwithBH lists geotech bodies with
 * their depth ranges, and GetVbyN and GetTbyN read single numbers from classifier tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DRARARO_Utils.DBAccess;
using System.Globalization;
using DRARARO_Utils;
using DevExpress.XtraEditors.Repository;

namespace GarveVel.CoreClasses
{
    public class LabGridHelper
    {
        /// <summary>
        /// Read by GetData for the borehole kind lookup and, in GeoEngineering mode with G_ID 0,
        /// for the BOREHOLL rows already loaded in its dataset.
        /// </summary>
        public MainDBHelper DBHelper { get; set; }

        /// <summary>
        /// PhisMechSandClayHalf, FizmehsvoistvaExp and Granulometric share one header procedure.
        /// Each procedure is called without parameters.
        /// </summary>
        public DataTable GetHeaders(CommonUtils.LabTypes LabType)
        {
            DataTable result = new DataTable();
            string strSql = "";
            switch (LabType)
            {
                case CommonUtils.LabTypes.PhisMechSandClayHalf:
                case CommonUtils.LabTypes.FizmehsvoistvaExp:
                    strSql = "uspSelectPhysicalFactorHeaders";
                    break;
                case CommonUtils.LabTypes.Granulometric:
                    strSql = "uspSelectPhysicalFactorHeaders";
                    break;
                case CommonUtils.LabTypes.ChemicalWater:
                    strSql = "uspSelectChemicalWaterHeaders";
                    break;
                case CommonUtils.LabTypes.ChemicalWaterExtr:
                    strSql = "uspSelectChemicalWaterExtrHeaders";
                    break;
                case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                    strSql = "uspSelectShearingHeaders";
                    break;
                case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                    strSql = "uspSelectCompressiveHeaders";
                    break;
                case CommonUtils.LabTypes.Corrosive:
                    strSql = "uspSelectCorrosiveFactorHeaders";
                    break;
                case CommonUtils.LabTypes.Moisture:
                    strSql = "uspSelectMoistureFactorHeaders";
                    break;
                case CommonUtils.LabTypes.GroundWaterAnalysis:
                    strSql = "uspSelectGroundwaterFactorHeaders";
                    break;
                case CommonUtils.LabTypes.Filtration:
                    strSql = "uspSelectFiltrationHeaders";
                    break;
                default:
                    break;
            }
            // A lab type with no mapping gets an empty table with no columns, not null.
            if (String.IsNullOrEmpty(strSql))
            {
                return result;
            }
            else
            {                
                return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql);
            }
        }

        /// <summary>
        /// Pivots compression rows into one row per sample. All rows of one SS_ID must be adjacent,
        /// because a sample ends as soon as SS_ID changes; the same SS_ID split by another sample
        /// yields two output rows. dictIgnored receives (sample_number, column name) pairs for
        /// coefficient cells whose own row has CALC_USE false, or whose sample depth is among the
        /// collected levels.
        /// </summary>
        public DataTable FormatCompressData(DataTable data, out List<KeyValuePair<int, string>> dictIgnored)
        {
            DataTable result = new DataTable();
            dictIgnored = new List<KeyValuePair<int, string>>();
            result.Columns.Add(new DataColumn("bh_id", typeof(int)));
            result.Columns.Add(new DataColumn("bh_num_field", typeof(string)));
            result.Columns.Add(new DataColumn("deep", typeof(double)));
            result.Columns.Add(new DataColumn("sample_number", typeof(int)));
            result.Columns.Add(new DataColumn("is_deform", typeof(bool)));
            // Depths of rows with TV_ID 1000 or above and CALC_USE false. They are matched by
            // depth alone, so every sample at such a depth has all its coefficients reported as
            // ignored, whichever SS_ID held the flag.
            List<decimal> gwlevels = new List<decimal>();
            // The first pass collects those depths before any sample is built, because the flag
            // can sit in a row that comes later than the sample it affects. It also creates the
            // coefficient columns up front.
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow row = data.Rows[i];
                // This is an unboxing cast, so TV_VALUE must be stored as a float; a double or
                // decimal value throws InvalidCastException.
                float val = (float)row["TV_VALUE"];
                // Only test values in (0, 1] become coefficient columns, plus 0 when the row's
                // TV_ID is 126. Other rows only feed flags such as is_deform or the ignored
                // levels.
                if ((val > 0 && val <= 1f) || (val == 0f && row["TV_ID"].ToString() == "126"))
                {
                    // The name is the value's text with separators removed: 0.25 gives coef025, 1
                    // gives coef1, 0 gives coef0. Both '.' and ',' are stripped, so the name is
                    // the same under any current culture.
                    string colname = "coef" + val.ToString().Replace(".", "").Replace(",", "");
                    if (!result.Columns.Contains(colname))
                    {
                        result.Columns.Add(new DataColumn(colname, typeof(string)));
                    }
                }
                if (row["CALC_USE"] != DBNull.Value && !Convert.ToBoolean(row["CALC_USE"]))
                {
                    if (Convert.ToInt32(row["TV_ID"]) >= 1000 && !gwlevels.Contains(Convert.ToDecimal(row["SS_DEEP"])))
                    {
                        gwlevels.Add(Convert.ToDecimal(row["SS_DEEP"]));
                    }
                }
            }
            // Running 1-based sample number in output order. dictIgnored uses it to point at
            // result rows: sample_number n is result row n-1.
            int cnt = 0;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow row = data.Rows[i];
                int ss_id = (int)row["SS_ID"];

                DataRow current = result.NewRow();
                current["bh_id"] = row["BH_ID"];
                current["bh_num_field"] = row["BH_NUM_FIELD"];
                current["deep"] = row["SS_DEEP"];
                current["sample_number"] = ++cnt;

                // Consumes every consecutive row of this SS_ID by advancing the outer index i
                // itself.
                while (ss_id == (int)row["SS_ID"])
                {
                    float val = (float)row["TV_VALUE"];
                    if ((val > 0 && val <= 1f) || (val == 0f && row["TV_ID"].ToString() == "126"))
                    {
                        string colname = "coef" + val.ToString().Replace(".", "").Replace(",", "");
                        if (!result.Columns.Contains(colname))
                        {
                            result.Columns.Add(new DataColumn(colname, typeof(string)));
                        }
                        // A later row of the same sample with the same test value overwrites the
                        // earlier cell.
                        current[colname] = row["FV_VALUE"];

                        if (gwlevels.Contains((Convert.ToDecimal(current["deep"]))) ||
                            (row["CALC_USE"] != DBNull.Value && !Convert.ToBoolean(row["CALC_USE"])))
                        {
                            dictIgnored.Add(new KeyValuePair<int, string>(cnt, colname));
                        }
                    }
                    // is_deform becomes true only when the TV_ID 1010 row has FV_VALUE 157. A
                    // sample without such a row leaves it DBNull.
                    if (row["TV_ID"].ToString() == "1010")
                    {
                        current["is_deform"] = (row["FV_VALUE"].ToString() == "157");
                    }

                    // At the end of the table i stops one past the last row, and the inner loop
                    // ends.
                    if (++i >= data.Rows.Count)
                    {
                        break;
                    }
                    row = data.Rows[i];
                }
                // Steps back so the outer i++ lands on the first row of the next sample. Trace
                // with SS_ID 5, 5, 7: the group for 5 ends with i at 2, i-- makes 1, and i++ makes
                // 2, where sample 7 starts. After 7, i goes to 3, back to 2, then 3 ends the loop.
                i--;
                result.Rows.Add(current);
            }    

            return result;
        }

        /// <summary>
        /// Uses the same contiguous SS_ID grouping and index handling as FormatCompressData. Each
        /// coefficient gets a value column and a matching _calc column that holds that row's
        /// CALC_USE as lowercase text. There is no first pass, so columns appear in the order their
        /// coefficients first occur in the data.
        /// </summary>
        public DataTable FormatShearingData(DataTable data)
        {
            DataTable result = new DataTable();
            result.Columns.Add(new DataColumn("bh_id", typeof(int)));
            result.Columns.Add(new DataColumn("bh_num_field", typeof(string)));
            result.Columns.Add(new DataColumn("ss_id", typeof(int)));
            result.Columns.Add(new DataColumn("deep", typeof(double)));
            result.Columns.Add(new DataColumn("sample_number", typeof(int)));
            result.Columns.Add(new DataColumn("tgPhij", typeof(string)));
            result.Columns.Add(new DataColumn("paramCj", typeof(string)));
            result.Columns.Add(new DataColumn("row_calc", typeof(string)));
            int cnt = 0;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow row = data.Rows[i];
                int ss_id = (int)row["SS_ID"];
                DataRow current = result.NewRow();
                current["bh_id"] = row["BH_ID"];
                current["bh_num_field"] = row["BH_NUM_FIELD"];
                current["deep"] = row["SS_DEEP"];
                current["ss_id"] = row["SS_ID"];
                current["sample_number"] = ++cnt;
                // Starts as true and is overwritten by the CALC_USE of the last non-coefficient
                // row of the sample, if there is one.
                current["row_calc"] = true;

                while (ss_id == (int)row["SS_ID"])
                {
                    //Для возможности снять причину исключения мы используем флаг "участвует ли строка в расчетах",
                    //при этом само значение храним в базе для сохранения связи
                    string row_calc = "true";
                    // A missing CALC_USE counts as included, giving "true". Otherwise the flag's
                    // text is lowercased, so a boolean gives "true" or "false".
                    if (row["CALC_USE"] != DBNull.Value && row["CALC_USE"] != null)
                    {
                        row_calc = row["CALC_USE"].ToString().ToLower();
                    }

                    float val = (float)row["TV_VALUE"];
                    if ((val > 0 && val <= 1f) || (val == 0f && row["TV_ID"].ToString() == "126"))
                    {
                        string colname = "coef" + val.ToString().Replace(".", "").Replace(",", "");
                        if (!result.Columns.Contains(colname))
                        {
                            result.Columns.Add(new DataColumn(colname, typeof(string)));
                            // The _calc column is added together with its value column, so the two
                            // always exist as a pair.
                            result.Columns.Add(new DataColumn(colname + "_calc", typeof(string)));
                        }
                        // A null FV_VALUE leaves the value cell DBNull but still records its _calc
                        // flag.
                        if (row["FV_VALUE"] != DBNull.Value && row["FV_VALUE"] != null)
                        {
                            string colvalue = row["FV_VALUE"].ToString();
                            // Stored values are divided by ten. FV_VALUE "2.5" parses with the
                            // invariant culture to 2.5, becomes 0.25 and is written as "0.25". The
                            // comma replacement keeps a dot when the current culture formats with
                            // a comma.
                            val = float.Parse(colvalue, CultureInfo.InvariantCulture.NumberFormat);
                            val = val / 10;
                            colvalue = val.ToString().Replace(",", ".");
                            current[colname] = colvalue;
                        }
                        current[colname + "_calc"] = row_calc;
                    }
                    else
                    {
                        // For non-coefficient rows the flag applies to the whole sample.
                        current["row_calc"] = row_calc;
                    }
                    if (++i >= data.Rows.Count)
                    {
                        break;
                    }
                    row = data.Rows[i];
                }
                i--;
                result.Rows.Add(current);
            }

            return result;
        }

        /// <summary>
        /// The borehole GetData queries outside GeoEngineering mode. When it and OR_ID are both 0,
        /// GetData returns an empty table.
        /// </summary>
        public int BH_ID { get; set; }

        /// <summary>
        /// Borehole group for GeoEngineering mode. A value of 0 means all BoreHollWell boreholes of
        /// the order found in DBHelper.
        /// </summary>
        public int G_ID { get; set; }

        /// <summary>
        /// Returns lab values for one lab type. In GeoEngineering mode it merges the tables that
        /// the private overload returns for each borehole, and returns null as soon as that
        /// overload returns null for the lab type. In any other mode it queries BH_ID and OR_ID
        /// directly, and an unmapped lab type gives an empty table.
        /// </summary>
        public DataTable GetData(Consts.AnaliticMode Mode, CommonUtils.LabTypes LabType, int OR_ID)
        {
            DataTable result = new DataTable();
            if (BH_ID == 0 && OR_ID == 0)
            {
                return result;
            }
            string strSql = "";
            if (Mode == Consts.AnaliticMode.GeoEngineering)
            {
                if (G_ID == 0)
                {
                    // Only BoreHollWell boreholes are kept, and each one's order is taken from its
                    // first ORDER_RESULT_BOREHOLL row.
                    foreach (var row in DBHelper.DS.BOREHOLL.Rows.Cast<DRARARO_Utils.DBAccess.Main.BOREHOLLRow>().
                        Where(_row => _row.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell)))
                    {
                        if (row.GetORDER_RESULT_BOREHOLLRows()[0].OR_ID != OR_ID)
                        {
                            continue;
                        }
                        DataTable temp = GetData(LabType, OR_ID, row.BH_ID, row.BH_KIND);
                        if (temp == null)
                        {
                            return null;
                        }
                        // Merge adds the rows of temp and any of its columns the result lacks, so
                        // result ends with the union of all columns.
                        result.Merge(temp);
                    }
                }
                else
                {
                    // With a group set, boreholes come from GroupBHDB for this order. Each is
                    // passed as BoreHollWell kind, so FP_DATA_AFTER_TEST stays null for all of
                    // them.
                    GroupBHDB gdb = new GroupBHDB(OR_ID);
                    DataTable Boreholes = gdb.LoadBHsbyG_ID(G_ID);
                    for (int i = 0; i < Boreholes.Rows.Count; i++)
                    {
                        DataTable temp = GetData(LabType, OR_ID, Convert.ToInt32(Boreholes.Rows[i]["BH_ID"]), (int)Consts.BorehollKind.BoreHollWell);
                        if (temp == null)
                        {
                            return null;
                        }
                        result.Merge(temp);
                    }
                }
            }
            else
            {
                switch (LabType)
                {
                    case CommonUtils.LabTypes.PhisMechSandClayHalf:
                    // In this mode Granulometric shares the physical factor procedure; the private
                    // overload uses uspSelectGranuloValues instead.
                    case CommonUtils.LabTypes.Granulometric:
                        strSql = "uspSelectPhysicalFactorValues";
                        int kind = DBHelper.GetBorehollKind(BH_ID);
                        int? after_test = null;
                        // FP_DATA_AFTER_TEST is 0 for a ШтампИспытание borehole and null
                        // otherwise. FizmehsvoistvaExp below always passes 1.
                        if (kind != 0 && kind == Convert.ToInt32(Consts.BorehollKind.ШтампИспытание))
                            after_test = 0;
                        result = DBEngine.GetDataTable(CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID", "FP_DATA_AFTER_TEST" }, new object[] { BH_ID, OR_ID, after_test });
                        break;
                    case CommonUtils.LabTypes.FizmehsvoistvaExp:
                        strSql = "uspSelectPhysicalFactorValues";
                        result = DBEngine.GetDataTable(CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID", "FP_DATA_AFTER_TEST" }, new object[] { BH_ID, OR_ID, 1 });
                        break;
                    case CommonUtils.LabTypes.ChemicalWater:
                        strSql = "uspSelectChemicalWaterValues";
                        break;
                    case CommonUtils.LabTypes.ChemicalWaterExtr:
                        strSql = "uspSelectChemicalWaterExtrValues";
                        break;
                    case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                        strSql = "uspSelectShearingValues";
                        break;
                    case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                        strSql = "uspSelectCompressiveValues";
                        break;
                    case CommonUtils.LabTypes.Corrosive:
                        strSql = "uspSelectCorrosiveValues";
                        break;
                    case CommonUtils.LabTypes.Moisture:
                        strSql = "uspSelectMoistureValues";
                        break;
                    case CommonUtils.LabTypes.GroundWaterAnalysis:
                        strSql = "uspSelectGroundwaterValues";
                        break;
                    case CommonUtils.LabTypes.Filtration:
                        strSql = "uspSelectFiltrationValues";
                        break;
                    default:
                        break;
                }
                if (String.IsNullOrEmpty(strSql))
                {
                    return result;
                }
                else
                {
                    // The physical factor cases already fetched with their three parameters, so
                    // only the remaining lab types are queried here with BH_ID and OR_ID.
                    if (strSql != "uspSelectPhysicalFactorValues")
                    {
                        result = DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID" }, new object[] { BH_ID, OR_ID });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches one borehole's values for GeoEngineering mode, taking BH_ID and BH_KIND as
        /// arguments instead of the properties. For three lab types only BH_ID is appended to the
        /// command text and the first table of ExecQuery is returned. An unmapped lab type returns
        /// null, which the public overload passes on.
        /// </summary>
        private DataTable GetData(CommonUtils.LabTypes LabType, int OR_ID, int BH_ID, int BH_KIND)
        {
            string strSql;
            switch (LabType)
            {
                case CommonUtils.LabTypes.PhisMechSandClayHalf:
                    strSql = "uspSelectPhysicalFactorValues";
                    int? after_test = null;
                    if (BH_KIND == (int)Consts.BorehollKind.ШтампИспытание)
                        after_test = 0;
                    return DBEngine.GetDataTable(CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID", "FP_DATA_AFTER_TEST" }, new object[] { BH_ID, OR_ID, after_test });
                case CommonUtils.LabTypes.FizmehsvoistvaExp:
                    strSql = "uspSelectPhysicalFactorValues";
                    return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID", "FP_DATA_AFTER_TEST" }, new object[] { BH_ID, OR_ID, 1 });
                case CommonUtils.LabTypes.Granulometric:
                    strSql = "uspSelectGranuloValues";
                    return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID" }, new object[] { BH_ID, OR_ID });
                case CommonUtils.LabTypes.ChemicalWater:
                    strSql = "uspSelectChemicalWaterValues";
                    return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID" }, new object[] { BH_ID, OR_ID });
                case CommonUtils.LabTypes.ChemicalWaterExtr:
                    strSql = "uspSelectChemicalWaterExtrValues " + BH_ID;
                    return DBEngine.ExecQuery(strSql).Tables[0];
                case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                    strSql = "uspSelectShearingValues " + BH_ID;
                    return DBEngine.ExecQuery(strSql).Tables[0];
                case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                    strSql = "uspSelectCompressiveValues " + BH_ID;
                    return DBEngine.ExecQuery(strSql).Tables[0];
                case CommonUtils.LabTypes.Corrosive:
                    strSql = "uspSelectCorrosiveValues";
                    return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID" }, new object[] { BH_ID, OR_ID });
                case CommonUtils.LabTypes.Moisture:
                    strSql = "uspSelectMoistureValues";
                    return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID" }, new object[] { BH_ID, OR_ID });
                case CommonUtils.LabTypes.GroundWaterAnalysis:
                    strSql = "uspSelectGroundwaterValues";
                    return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID", "OR_ID" }, new object[] { BH_ID, OR_ID });
                case CommonUtils.LabTypes.Filtration:
                    strSql = "uspSelectFiltrationValues";
                    // This procedure receives BH_ID only.
                    return DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, strSql, new string[] { "BH_ID" }, new object[] { BH_ID });
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Lists the geotech bodies of order pOR_ID, one row per borehole stratum, with body
        /// number, name, geo-index code, soil text and depth range, sorted by body number. Returns
        /// null when the query yields no table.
        /// </summary>
        public DataTable GetGBwithBH(int pOR_ID)
        {
            // deepmax is the stratum's own bs_depth, and deepmin is the greatest bs_depth of the
            // same borehole that is smaller, or 0 when there is none. For strata at 2.0, 5.5 and
            // 9.0 the ranges are 0 to 2.0, 2.0 to 5.5 and 5.5 to 9.0. Left joins keep bodies that
            // have no strata, with null borehole fields.
            DataSet ds = DBEngine.ExecQuery(@"select
	distinct
		IGA_nmb, IGA_name, gb_nmb, gb_name, gi_code, sd_text, bh_id, sd_id, (case when deepmin is null then 0 else deepmin end) deepmin, deepmax
from
(
	select
		gb_nmb IGA_nmb, cast(t1.gb_nmb as varchar) gb_nmb, t1.gb_name, cast(t5.gi_code as varchar) gi_code, 
		'ИГЭ ' + cast(t1.gb_nmb as varchar) + ',(' + cast(t5.gi_code as varchar) + '). ' + t4.sd_text IGA_name, t4.sd_id,
		t4.sd_text, t3.bh_id, t2.bs_depth deepmax,
		(
			select max(bs_depth)
				from main.boreholl_stratum t11
					inner join main.order_result_boreholl t12 on t11.osb_id = t12.osb_id
				where t11.bs_depth < t2.bs_depth 
					and t12.bh_id = t3.bh_id
		) deepmin
	from main.geotech_body t1
		left join main.boreholl_stratum t2 on t1.gb_id = t2.gb_id
		left join main.order_result_boreholl t3 on t2.osb_id = t3.osb_id
		left join main.soil_description t4 on t1.sd_id = t4.sd_id
		left join classif.cl_geo_index t5 on t4.gi_id = t5.gi_id
	where t1.or_id = " + pOR_ID.ToString() + @"
) tab1
order by IGA_nmb");
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else return null;
        }

        /// <summary>
        /// Reads the v_val node of the cl_id 211 term whose numeric name is the smallest one not
        /// below pN, with pN capped at 50. If the names were 5, 10, 20, then pN 7 would read term
        /// 10, and pN 80 reads the first term from 50 up. The text is parsed with the invariant
        /// culture.
        /// </summary>
        public float GetVbyN(int pN)
        {
            try
            {
                return float.Parse(DBEngine.ExecQuery(@" SELECT clt_data.value('(/v_val/node())[1]', 'nvarchar(max)') _ta  FROM Classif.CL_TERMIN " +
                " where STATUS='A' and cl_id = 211 and clt_name in " +
                    " (select top 1 clt_name " +
                    " from Classif.CL_TERMIN " +
                    " where cl_id = 211 and cast(clt_name as int) >= ( case when " + pN.ToString() + " > 50 then 50 else " + pN.ToString() + " end ) " +
                    " order by cast(clt_name as int) " +
                    " ) ").Tables[0].Rows[0].ItemArray[0].ToString(), CultureInfo.InvariantCulture.NumberFormat);
            }
            catch
            {
                // Any failure, including no matching term or text that does not parse, yields 0.
                return 0;
            }
        }

        /// <summary>
        /// Same lookup on cl_id 212 with pN capped at 60. The query returns the c085 and c095 nodes
        /// as two columns, and pVer picks one: 0 for c085, 1 for c095.
        /// </summary>
        public float GetTbyN(int pN, int pVer)
        {
            try
            {
                return float.Parse(DBEngine.ExecQuery(@" SELECT clt_data.value('(/c085/node())[1]', 'nvarchar(max)') _ta2, clt_data.value('(/c095/node())[1]', 'nvarchar(max)') _ta2  FROM Classif.CL_TERMIN " +
                " where STATUS='A' and cl_id = 212 and clt_name in " +
                " (select top 1 clt_name " +
                " from Classif.CL_TERMIN " +
                   " where cl_id = 212 and cast(clt_name as int) >= ( case when " + pN.ToString() + " > 60 then 60 else " + pN.ToString() + " end ) " +
                   " order by cast(clt_name as int) " +
                " ) ").Tables[0].Rows[0].ItemArray[pVer].ToString(), CultureInfo.InvariantCulture.NumberFormat);
            }
            catch
            {
                // Any other pVer, a missing term or unparsable text ends here and yields 0.
                return 0;
            }
        }
    }
}
