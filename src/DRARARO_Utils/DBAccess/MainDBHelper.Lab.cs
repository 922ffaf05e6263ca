using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>
    /// Lab data of a borehole: samples (SOIL_SAMPLE), the test headers SOIL_FACTOR_* of a sample and
    /// the values SOIL_FACTOR_VALUE of a header (factor type FT_ID, term value TV_ID such as a load).
    /// Everything is edited in DS and written by SaveBorehollToDB.
    /// </summary>
    public partial class MainDBHelper
    {
        /// <summary>Test header tables of a sample and the column SOIL_FACTOR_VALUE refers to them by (null: no values).</summary>
        static readonly KeyValuePair<string, string>[] SampleHeaders =
        {
            new KeyValuePair<string, string>("SOIL_FACTOR_PHYSICAL", "FP_ID"),
            new KeyValuePair<string, string>("SOIL_FACTOR_CHEMICAL", "FC_ID"),
            new KeyValuePair<string, string>("SOIL_FACTOR_COMPRESSIVE_TEST", "CT_ID"),
            new KeyValuePair<string, string>("SOIL_FACTOR_SHEARING_TEST", "ST_ID"),
            new KeyValuePair<string, string>("SOIL_FACTOR_FILTRATION", "FF_ID"),
            new KeyValuePair<string, string>("SOIL_FACTOR_CORROSIVE", null),
            new KeyValuePair<string, string>("SOIL_FACTOR_MOISTURE", null)
        };

        /// <summary>Grid columns of the lab grids that are fields of the test header, not factor values.</summary>
        static readonly Dictionary<string, Dictionary<string, string>> HeaderColumns = new Dictionary<string, Dictionary<string, string>>
        {
            { "SOIL_FACTOR_CHEMICAL", new Dictionary<string, string> { { "col1000", "FC_DATE" }, { "col1010", "FC_PRESSURE_W" }, { "col1020", "FC_PLACE" }, { "col1030", "FC_FILTR_KOEFF_MO01" } } },
            { "SOIL_FACTOR_SHEARING_TEST", new Dictionary<string, string> { { "col1000", "ST_COMPACTION" } } },
            { "SOIL_FACTOR_COMPRESSIVE_TEST", new Dictionary<string, string> { { "col1020", "CLT_ID_CT_TYPE" } } },
            { "SOIL_FACTOR_CORROSIVE", new Dictionary<string, string> { { "col102", "CO_RESISTIVITY" }, { "col103", "CO_CURRENT_DENSITY" } } },
            { "SOIL_FACTOR_MOISTURE", new Dictionary<string, string> { { "col1", "SM_DENSITY" }, { "col2", "SM_DENSITY_MAX" }, { "col3", "SM_MOISTURE_OPT" }, { "col4", "SM_COMPR_COEF" } } },
            { "GROUNDWATER", new Dictionary<string, string> { { "SS_DEEP", "GW_DEPTH_AP" }, { "col1000", "GW_DEPTH_FIX" }, { "col1010", "GW_DATE" }, { "col1020", "GW_PRESSURE_W" } } }
        };

        /// <summary>Lab tables written by the lab import (SaveBorehollLabPhysAndHimToDB).</summary>
        static readonly string[] LabTables =
        {
            "SOIL_SAMPLE", "SOIL_FACTOR_PHYSICAL", "SOIL_FACTOR_CHEMICAL", "SOIL_FACTOR_COMPRESSIVE_TEST",
            "SOIL_FACTOR_SHEARING_TEST", "SOIL_FACTOR_CORROSIVE", "SOIL_FACTOR_MOISTURE", "SOIL_FACTOR_FILTRATION",
            "SOIL_FACTOR_VALUE", "GROUNDWATER"
        };

        #region loading

        /// <summary>Loads (refreshes) the samples, test headers and values of a borehole into DS.</summary>
        public void LoadLabsData(int BH_ID)
        {
            LoadLabsData(BH_ID, true);
        }

        /// <summary>
        /// Loads the lab data of a borehole into DS. With reload the unchanged lab rows of the
        /// borehole are dropped first, so rows deleted in the database go too; without it rows are
        /// merged in. Rows with pending changes always stay.
        /// </summary>
        public void LoadLabsData(int BH_ID, bool reload)
        {
            WithoutConstraints(() =>
            {
                if (reload)
                    foreach (DataRow s in _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + BH_ID))
                    {
                        string ss = s["SS_ID"].ToString();
                        foreach (var h in SampleHeaders)
                            foreach (DataRow hr in _ds.Tables[h.Key].Select("SS_ID = " + ss))
                            {
                                if (h.Value != null && _ds.Tables["SOIL_FACTOR_VALUE"].Columns.Contains(h.Value))
                                    RemoveRows(_ds.Tables["SOIL_FACTOR_VALUE"], _ds.Tables["SOIL_FACTOR_VALUE"]
                                        .Select(h.Value + " = " + hr[h.Value]).Where(v => v.RowState == DataRowState.Unchanged));
                                if (hr.RowState == DataRowState.Unchanged && !HasChangedChildren(hr, h.Value))
                                    RemoveRows(_ds.Tables[h.Key], new[] { hr });
                            }
                    }
                const string samples = "SELECT SS_ID FROM Main.SOIL_SAMPLE WHERE BH_ID = @BH_ID";
                LoadRows("SOIL_SAMPLE", "SELECT * FROM Main.SOIL_SAMPLE WHERE BH_ID = @BH_ID", "BH_ID", BH_ID);
                foreach (var h in SampleHeaders)
                {
                    LoadRows(h.Key, "SELECT * FROM Main." + h.Key + " WHERE SS_ID IN (" + samples + ")", "BH_ID", BH_ID);
                    if (h.Value != null)
                        LoadRows("SOIL_FACTOR_VALUE", "SELECT * FROM Main.SOIL_FACTOR_VALUE WHERE " + h.Value + " IN (SELECT " + h.Value
                            + " FROM Main." + h.Key + " WHERE SS_ID IN (" + samples + "))", "BH_ID", BH_ID);
                }
                LoadRows("GROUNDWATER", "SELECT * FROM Main.GROUNDWATER WHERE BH_ID = @BH_ID", "BH_ID", BH_ID);
            });
        }

        bool HasChangedChildren(DataRow header, string keyCol)
        {
            if (keyCol == null || !_ds.Tables["SOIL_FACTOR_VALUE"].Columns.Contains(keyCol))
                return false;
            return _ds.Tables["SOIL_FACTOR_VALUE"].Select(keyCol + " = " + header[keyCol]).Any(v => v.RowState != DataRowState.Unchanged);
        }

        /// <summary>Loads the samples of a borehole into DS (refreshing the unchanged ones).</summary>
        public void FillSoilSamples(int pBH_ID, bool clear)
        {
            WithoutConstraints(() =>
            {
                if (clear)
                    RemoveRows(_ds.Tables["SOIL_SAMPLE"], _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + pBH_ID)
                        .Where(r => r.RowState == DataRowState.Unchanged && !SampleHasFactors(r)));
                LoadRows("SOIL_SAMPLE", "SELECT * FROM Main.SOIL_SAMPLE WHERE BH_ID = @BH_ID", "BH_ID", pBH_ID);
            });
        }

        bool SampleHasFactors(DataRow sample)
        {
            string ss = sample.RowState == DataRowState.Deleted ? sample["SS_ID", DataRowVersion.Original].ToString() : sample["SS_ID"].ToString();
            return SampleHeaders.Any(h => _ds.Tables[h.Key].Select("SS_ID = " + ss).Length > 0);
        }

        /// <summary>Sample depths of a borehole for the depth list of the lab grids (SS_ID, SS_DEEP).</summary>
        public DataTable GetBorehollsSampleDepths(int ucBH_ID, CommonUtils.LabTypes labType)
        {
            var dt = new DataTable("SOIL_SAMPLE");
            dt.Columns.Add("SS_ID", typeof(int));
            dt.Columns.Add("SS_DEEP", typeof(double));
            foreach (DataRow s in _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + ucBH_ID, "SS_DEEP"))
                dt.Rows.Add(s["SS_ID"], s["SS_DEEP"]);
            dt.AcceptChanges();
            return dt;
        }

        #endregion

        #region samples and test headers

        static bool TryDepth(string text, out double depth)
        {
            text = (text ?? "").Trim();
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out depth)
                || double.TryParse(text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out depth);
        }

        DataRow FindSample(int BH_ID, double depth)
        {
            return _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + BH_ID)
                .FirstOrDefault(r => r["SS_DEEP"] != DBNull.Value && Math.Abs(Convert.ToDouble(r["SS_DEEP"]) - depth) < 0.0001);
        }

        DataRow NewSample(int BH_ID, double depth)
        {
            DataRow r = NewRowWithTempId("SOIL_SAMPLE");
            SetIfColumn(r, "BH_ID", BH_ID);
            SetIfColumn(r, "SS_DEEP", depth);
            FillNotNullDefaults(r);
            WithoutConstraints(() => _ds.Tables["SOIL_SAMPLE"].Rows.Add(r));
            return r;
        }

        /// <summary>The sample of the borehole at the depth (text of the grid); a new one if there is none.</summary>
        public Main.SOIL_SAMPLERow GetSoilSample(int ucBH_ID, string text)
        {
            double depth;
            if (!TryDepth(text, out depth))
                depth = 0;
            return (Main.SOIL_SAMPLERow)(FindSample(ucBH_ID, depth) ?? NewSample(ucBH_ID, depth));
        }

        /// <summary>Id of the sample of the borehole at the depth; the sample is created if there is none.</summary>
        public int GetSoilSampleID(int BH_ID, double dDepth)
        {
            return Convert.ToInt32((FindSample(BH_ID, dDepth) ?? NewSample(BH_ID, dDepth))["SS_ID"]);
        }

        /// <summary>Id of a new sample of the borehole at the depth.</summary>
        public int GetNewSoilSampleID(int BH_ID, double dDepth)
        {
            return Convert.ToInt32(NewSample(BH_ID, dDepth)["SS_ID"]);
        }

        DataRow NewHeader(string table, int ssId)
        {
            DataRow r = NewRowWithTempId(table);
            SetIfColumn(r, "SS_ID", ssId);
            return r;
        }

        void AddRow(DataRow r)
        {
            FillNotNullDefaults(r);
            WithoutConstraints(() => r.Table.Rows.Add(r));
        }

        /// <summary>The physical test header of a sample (created if the sample has none).</summary>
        public int GetSFactorPhysID(int iSampleId)
        {
            DataRow r = _ds.Tables["SOIL_FACTOR_PHYSICAL"].Select("SS_ID = " + iSampleId, "FP_ID DESC").FirstOrDefault();
            if (r == null)
            {
                r = NewHeader("SOIL_FACTOR_PHYSICAL", iSampleId);
                SetIfColumn(r, "FP_DATA_AFTER_TEST", false);
                AddRow(r);
            }
            return Convert.ToInt32(r["FP_ID"]);
        }

        /// <summary>
        /// The chemical test header of a sample for a trial type (FC_TYPE) and date; created with the
        /// given pressure flag, place and "filtration coefficient" flag if there is none.
        /// </summary>
        public int GetSFactorChemical(int iSampleId, DateTime dValueDate, byte iTrial, bool pressureW, string place, bool bIsKF_01)
        {
            DataRow r = _ds.Tables["SOIL_FACTOR_CHEMICAL"].Select("SS_ID = " + iSampleId + " AND FC_TYPE = " + iTrial)
                .FirstOrDefault(x => x["FC_DATE"] == DBNull.Value || Convert.ToDateTime(x["FC_DATE"]).Date == dValueDate.Date);
            if (r == null)
            {
                r = NewHeader("SOIL_FACTOR_CHEMICAL", iSampleId);
                SetIfColumn(r, "FC_TYPE", (int)iTrial);
                if (dValueDate > DateTime.MinValue)
                    SetIfColumn(r, "FC_DATE", dValueDate);
                SetIfColumn(r, "FC_PRESSURE_W", pressureW);
                if (!string.IsNullOrEmpty(place))
                    SetIfColumn(r, "FC_PLACE", place);
                SetIfColumn(r, "FC_FILTR_KOEFF_MO01", bIsKF_01);
                AddRow(r);
            }
            return Convert.ToInt32(r["FC_ID"]);
        }

        /// <summary>New compression test of a sample (factor type 156/157, consolidation coefficient).</summary>
        public int SaveSFactorCompressiveTest(int iSampleId, int iLabTypeComp, double? dCompressureCoef)
        {
            DataRow r = NewHeader("SOIL_FACTOR_COMPRESSIVE_TEST", iSampleId);
            SetIfColumn(r, "FT_ID", iLabTypeComp);
            if (dCompressureCoef.HasValue)
                SetIfColumn(r, "CT_CONSOL_COEF", dCompressureCoef.Value);
            AddRow(r);
            return Convert.ToInt32(r["CT_ID"]);
        }

        /// <summary>New shear test of a sample (ST_COMPACTION: tested after compaction).</summary>
        public int SaveSFactorShearingTest(int iSampleId, bool bIsUpl)
        {
            DataRow r = NewHeader("SOIL_FACTOR_SHEARING_TEST", iSampleId);
            SetIfColumn(r, "ST_COMPACTION", bIsUpl);
            AddRow(r);
            return Convert.ToInt32(r["ST_ID"]);
        }

        /// <summary>Corrosion data of a sample: resistivity and current density (new header).</summary>
        public int SaveSFactorCorrosive(int iSampleId, double? dResistivity, double? dCurrentDensity)
        {
            return SaveSFactorCorrosive(0, iSampleId, dResistivity, dCurrentDensity);
        }

        /// <summary>Corrosion data of a sample: updates header co_id when it is in DS, else adds one; returns its id.</summary>
        public int SaveSFactorCorrosive(int co_id, int SS_ID, double? d1, double? d2)
        {
            DataRow r = co_id == 0 ? null : _ds.Tables["SOIL_FACTOR_CORROSIVE"].Rows.Find(co_id);
            bool isNew = r == null;
            if (isNew)
                r = NewHeader("SOIL_FACTOR_CORROSIVE", SS_ID);
            SetIfColumn(r, "SS_ID", SS_ID);
            SetIfColumn(r, "CO_RESISTIVITY", d1.HasValue ? (object)d1.Value : DBNull.Value);
            SetIfColumn(r, "CO_CURRENT_DENSITY", d2.HasValue ? (object)d2.Value : DBNull.Value);
            if (isNew)
                AddRow(r);
            return Convert.ToInt32(r["CO_ID"]);
        }

        /// <summary>Moisture data of a sample from the FOD: optimal moisture, the two density values, compaction coefficient.</summary>
        public int SaveSFactorMoisture(int iSampleId, float? fOptHum, float? fPlast, float? fLiquid, float? fFactor)
        {
            return SaveMoisture(0, iSampleId, fPlast, fLiquid, fOptHum, fFactor);
        }

        /// <summary>Moisture data of a sample from the moisture grid (col1..col4); updates header sm_id when it is in DS.</summary>
        public int SaveSFactorMoisture(int sm_id, int SS_ID, float? l1, float? l2, float? w1, float? w2)
        {
            return SaveMoisture(sm_id, SS_ID, l1, l2, w1, w2);
        }

        int SaveMoisture(int smId, int ssId, float? density, float? densityMax, float? moistureOpt, float? comprCoef)
        {
            DataRow r = smId == 0 ? null : _ds.Tables["SOIL_FACTOR_MOISTURE"].Rows.Find(smId);
            bool isNew = r == null;
            if (isNew)
                r = NewHeader("SOIL_FACTOR_MOISTURE", ssId);
            SetIfColumn(r, "SS_ID", ssId);
            SetIfColumn(r, "SM_DENSITY", density.HasValue ? (object)density.Value : DBNull.Value);
            SetIfColumn(r, "SM_DENSITY_MAX", densityMax.HasValue ? (object)densityMax.Value : DBNull.Value);
            SetIfColumn(r, "SM_MOISTURE_OPT", moistureOpt.HasValue ? (object)moistureOpt.Value : DBNull.Value);
            SetIfColumn(r, "SM_COMPR_COEF", comprCoef.HasValue ? (object)comprCoef.Value : DBNull.Value);
            if (isNew)
                AddRow(r);
            return Convert.ToInt32(r["SM_ID"]);
        }

        /// <summary>Groundwater level of a borehole from the FOD (appearance / fixed depth, date, pressure water).</summary>
        public int SaveGroundWater(int BH_ID, double dHor, double? dHorTo, DateTime dValueDate, bool? lIsNapor)
        {
            return SaveGroundWater(0, BH_ID, dHor, dHorTo, dValueDate, lIsNapor);
        }

        /// <summary>Groundwater level from the grid; updates gw_id when it is in DS, else adds one; returns its id.</summary>
        public int SaveGroundWater(int gw_id, int ucBH_ID, double deep, double? drill_deep, DateTime reg, bool? direction)
        {
            DataRow r = gw_id == 0 ? null : _ds.Tables["GROUNDWATER"].Rows.Find(gw_id);
            bool isNew = r == null;
            if (isNew)
                r = NewRowWithTempId("GROUNDWATER");
            SetIfColumn(r, "BH_ID", ucBH_ID);
            SetIfColumn(r, "GW_DEPTH_AP", deep);
            SetIfColumn(r, "GW_DEPTH_FIX", drill_deep.HasValue ? (object)drill_deep.Value : DBNull.Value);
            SetIfColumn(r, "GW_DATE", reg);
            SetIfColumn(r, "GW_PRESSURE_W", direction.HasValue ? (object)direction.Value : DBNull.Value);
            if (isNew)
                AddRow(r);
            return Convert.ToInt32(r["GW_ID"]);
        }

        #endregion

        #region factor values

        /// <summary>
        /// Sets one lab value: the SOIL_FACTOR_VALUE row of factor type iLabType (and term value TV_ID)
        /// under the given test header (compression CT_ID, chemistry FC_ID, shear ST_ID or physics FP_ID)
        /// is updated, or added.
        /// </summary>
        public void SaveSoilFactorValue(int iLabType, int? tvId, int? ctId, int? fcId, int? stId, int? fpId, double value)
        {
            SetFactorValue(iLabType, tvId, "CT_ID", ctId, "FC_ID", fcId, "ST_ID", stId, "FP_ID", fpId, value, null);
        }

        void SetFactorValue(int ftId, int? tvId, string k1, int? v1, string k2, int? v2, string k3, int? v3, string k4, int? v4,
            object value, bool? calcUse)
        {
            DataTable t = _ds.Tables["SOIL_FACTOR_VALUE"];
            var keys = new List<KeyValuePair<string, int>>();
            foreach (var kv in new[] { Tuple.Create(k1, v1), Tuple.Create(k2, v2), Tuple.Create(k3, v3), Tuple.Create(k4, v4) })
                if (kv.Item1 != null && kv.Item2.HasValue && t.Columns.Contains(kv.Item1))
                    keys.Add(new KeyValuePair<string, int>(kv.Item1, kv.Item2.Value));
            if (keys.Count == 0)
                return;
            string filter = string.Join(" AND ", keys.Select(k => k.Key + " = " + k.Value).ToArray()) + " AND FT_ID = " + ftId
                + (tvId.HasValue ? " AND TV_ID = " + tvId.Value : (t.Columns.Contains("TV_ID") ? " AND TV_ID IS NULL" : ""));
            DataRow r = t.Select(filter).FirstOrDefault();
            bool isNew = r == null;
            if (isNew)
            {
                r = NewRowWithTempId("SOIL_FACTOR_VALUE");
                foreach (var k in keys)
                    SetValue(r, t.Columns[k.Key], k.Value);
                SetValue(r, t.Columns["FT_ID"], ftId);
                if (tvId.HasValue)
                    SetIfColumn(r, "TV_ID", tvId.Value);
            }
            if (!Equals(r["FV_VALUE"], value))
                SetValue(r, t.Columns["FV_VALUE"], value ?? DBNull.Value);
            if (calcUse.HasValue && t.Columns.Contains("CALC_USE") && !Equals(r["CALC_USE"], calcUse.Value))
                SetValue(r, t.Columns["CALC_USE"], calcUse.Value);
            if (isNew)
                AddRow(r);
        }

        /// <summary>
        /// Writes one row of a lab grid into DS and returns the id of its test header (a temporary
        /// negative one for a new header). The header kind follows from the id column of the row
        /// (FP_ID, FC_ID, CT_ID, ST_ID, FF_ID, CO_ID, SM_ID, GW_ID); the values come from the columns
        /// "colNNN" (NNN = factor type, or the term value for compression / shear / filtration tests)
        /// and "coefXXX" (the load XXX of a compression / shear test). A cell listed in
        /// ldIgnoreCells (header id + column name) or a row not used (logrowIgnore = false) is kept
        /// with CALC_USE = false.
        /// </summary>
        public int SaveSoilFactorValues(int ucBH_ID, DataRow drView, CommonUtils.LabTypes labType, bool logrowIgnore, Dictionary<string, int> ldIgnoreCells)
        {
            DataTable g = drView.Table;
            string[] headerCols = { "FP_ID", "FC_ID", "CT_ID", "ST_ID", "FF_ID", "CO_ID", "SM_ID", "GW_ID" };
            string hcol = headerCols.FirstOrDefault(c => g.Columns.Contains(c)) ?? "FP_ID";
            string htable = hcol == "FP_ID" ? "SOIL_FACTOR_PHYSICAL" : hcol == "FC_ID" ? "SOIL_FACTOR_CHEMICAL"
                : hcol == "CT_ID" ? "SOIL_FACTOR_COMPRESSIVE_TEST" : hcol == "ST_ID" ? "SOIL_FACTOR_SHEARING_TEST"
                : hcol == "FF_ID" ? "SOIL_FACTOR_FILTRATION" : hcol == "CO_ID" ? "SOIL_FACTOR_CORROSIVE"
                : hcol == "SM_ID" ? "SOIL_FACTOR_MOISTURE" : "GROUNDWATER";

            // the sample of the row (groundwater levels belong to the borehole, not to a sample)
            int ssId = 0;
            if (htable != "GROUNDWATER")
            {
                double depth;
                DataRow sample = null;
                if (g.Columns.Contains("SS_ID") && drView["SS_ID"] != DBNull.Value)
                    sample = _ds.Tables["SOIL_SAMPLE"].Rows.Find(drView["SS_ID"]);
                if (g.Columns.Contains("SS_DEEP") && drView["SS_DEEP"] != DBNull.Value && TryDepth(drView["SS_DEEP"].ToString(), out depth))
                {
                    if (sample == null || sample["SS_DEEP"] == DBNull.Value || Math.Abs(Convert.ToDouble(sample["SS_DEEP"]) - depth) > 0.0001)
                        sample = FindSample(ucBH_ID, depth) ?? NewSample(ucBH_ID, depth);
                }
                if (sample == null)
                    return 0;
                ssId = Convert.ToInt32(sample["SS_ID"]);
                if (g.Columns.Contains("SS_ID") && !Equals(drView["SS_ID"], ssId) && !g.Columns["SS_ID"].ReadOnly)
                    drView["SS_ID"] = ssId;
                // the layer that holds the sample's depth, as the lab grids read it (dbo.lab_stratum)
                if (g.Columns.Contains("BS_ID") && g.Columns.Contains("BS_NMB") && sample["SS_DEEP"] != DBNull.Value)
                {
                    double d = Convert.ToDouble(sample["SS_DEEP"]);
                    DataRow layer = _ds.Tables["ORDER_RESULT_BOREHOLL"].Select("BH_ID = " + ucBH_ID)
                        .SelectMany(l => _ds.Tables["BOREHOLL_STRATUM"].Select("OSB_ID = " + l["OSB_ID"] + " AND BS_DEPTH IS NOT NULL", "BS_DEPTH"))
                        .FirstOrDefault(s => d <= Convert.ToDouble(s["BS_DEPTH"]) + 1e-9 && d > (s["BS_THICKNESS"] == DBNull.Value ? 0
                            : Convert.ToDouble(s["BS_DEPTH"]) - Convert.ToDouble(s["BS_THICKNESS"])) - 1e-9);
                    drView["BS_ID"] = layer == null ? DBNull.Value : layer["BS_ID"];
                    drView["BS_NMB"] = layer == null ? DBNull.Value : layer["BS_NMB"];
                }
            }

            DataRow header = null;
            if (drView[hcol] != DBNull.Value)
                header = _ds.Tables[htable].Rows.Find(drView[hcol]);
            if (header == null)
            {
                header = htable == "GROUNDWATER" ? NewRowWithTempId(htable) : NewHeader(htable, ssId);
                if (htable == "GROUNDWATER")
                    SetIfColumn(header, "BH_ID", ucBH_ID);
                // the values after a stamp test are marked true, those before it false; the physical
                // values of other boreholes have no mark (ucLabData.ValidateNewLabRow)
                if (htable == "SOIL_FACTOR_PHYSICAL")
                    SetIfColumn(header, "FP_DATA_AFTER_TEST", g.Columns.Contains("FP_DATA_AFTER_TEST") && drView["FP_DATA_AFTER_TEST"] != DBNull.Value
                        ? drView["FP_DATA_AFTER_TEST"] : labType == CommonUtils.LabTypes.FizmehsvoistvaExp ? true
                        : GetBorehollKind(ucBH_ID) == (int)Consts.BorehollKind.ШтампИспытание ? (object)false : DBNull.Value);
                if (htable == "SOIL_FACTOR_COMPRESSIVE_TEST")
                    SetIfColumn(header, "FT_ID", g.Columns.Contains("FT_ID") && drView["FT_ID"] != DBNull.Value ? drView["FT_ID"] : (object)156);
                if (htable == "SOIL_FACTOR_CHEMICAL")
                    SetIfColumn(header, "FC_TYPE", labType == CommonUtils.LabTypes.ChemicalWater ? 1 : 2);
                AddRow(header);
            }
            else if (ssId != 0 && header.Table.Columns.Contains("SS_ID") && !Equals(header["SS_ID"], ssId))
                SetValue(header, header.Table.Columns["SS_ID"], ssId);
            int hid = Convert.ToInt32(header[hcol]);

            // columns of the header itself (dates, flags) that the grid carries, by name or as the
            // pseudo factor columns of the grids
            Dictionary<string, string> headerFields;
            HeaderColumns.TryGetValue(htable, out headerFields);
            foreach (DataColumn c in header.Table.Columns)
                if (c.ColumnName != hcol && c.ColumnName != "SS_ID" && g.Columns.Contains(c.ColumnName) && !Equals(header[c], drView[c.ColumnName]))
                    SetValue(header, c, drView[c.ColumnName]);
            if (headerFields != null)
                foreach (var f in headerFields)
                    if (g.Columns.Contains(f.Key) && header.Table.Columns.Contains(f.Value) && !Equals(header[f.Value], drView[f.Key]))
                        SetValue(header, header.Table.Columns[f.Value], drView[f.Key]);

            if (htable == "SOIL_FACTOR_CORROSIVE" || htable == "SOIL_FACTOR_MOISTURE" || htable == "GROUNDWATER")
                return hid;

            bool byTermValue = htable != "SOIL_FACTOR_PHYSICAL" && htable != "SOIL_FACTOR_CHEMICAL";
            int testFt = htable == "SOIL_FACTOR_COMPRESSIVE_TEST" && header["FT_ID"] != DBNull.Value ? Convert.ToInt32(header["FT_ID"])
                : htable == "SOIL_FACTOR_SHEARING_TEST" ? 158 : htable == "SOIL_FACTOR_FILTRATION" ? 159 : 0;
            DataTable termValues = null;

            foreach (DataColumn c in g.Columns)
            {
                string name = c.ColumnName;
                if (headerFields != null && headerFields.ContainsKey(name))
                    continue;
                int ft = testFt;
                int? tv = null;
                if (name.StartsWith("col", StringComparison.OrdinalIgnoreCase))
                {
                    int id;
                    if (!int.TryParse(name.Substring(3).TrimEnd('_'), out id) || name.EndsWith("_"))
                        continue;
                    if (byTermValue)
                        tv = id;
                    else
                        ft = id;
                }
                else if (name.StartsWith("coef", StringComparison.OrdinalIgnoreCase) && !name.EndsWith("_calc"))
                {
                    if (termValues == null)
                        termValues = DbSql.Table("SELECT TV_ID, TV_VALUE FROM Classif.CL_TERM_VALUE");
                    tv = TermValueByColumn(termValues, name.Substring(4));
                    if (tv == null)
                        continue;
                }
                else if (name == "is_deform")
                {
                    if (drView[c] == DBNull.Value)
                        continue;
                    SetFactorValue(testFt, 1010, hcol, hid, null, null, null, null, null, null,
                        Convert.ToBoolean(drView[c]) ? "157" : "156", null);
                    continue;
                }
                else
                    continue;
                if (ft == 0)
                    continue;

                object v = drView[c];
                if (v is string && ((string)v).Trim().Length == 0)
                    v = DBNull.Value;
                bool? calc = null;
                if (!logrowIgnore)
                    calc = false;
                else if (ldIgnoreCells != null && (ldIgnoreCells.ContainsKey(hid + name) || ldIgnoreCells.ContainsKey(drView[hcol] + name)))
                    calc = false;
                else if (g.Columns.Contains(name + "_calc") && drView[name + "_calc"] != DBNull.Value)
                    calc = !string.Equals(drView[name + "_calc"].ToString(), "false", StringComparison.OrdinalIgnoreCase);
                else if (_ds.Tables["SOIL_FACTOR_VALUE"].Columns.Contains("CALC_USE"))
                    calc = true;

                DataRow existing = FindValue(hcol, hid, ft, tv);
                if (v == DBNull.Value)
                {
                    if (existing != null)
                        existing.Delete();
                    continue;
                }
                SetFactorValue(ft, tv, hcol, hid, null, null, null, null, null, null, v, calc);
            }
            return hid;
        }

        DataRow FindValue(string hcol, int hid, int ft, int? tv)
        {
            DataTable t = _ds.Tables["SOIL_FACTOR_VALUE"];
            if (!t.Columns.Contains(hcol))
                return null;
            string filter = hcol + " = " + hid + " AND FT_ID = " + ft
                + (tv.HasValue ? " AND TV_ID = " + tv.Value : (t.Columns.Contains("TV_ID") ? " AND TV_ID IS NULL" : ""));
            return t.Select(filter).FirstOrDefault();
        }

        /// <summary>TV_ID of a load named like a grid column: "025" = 0.25, "1" = 1, "0" = zero load (TV_ID 126).</summary>
        static int? TermValueByColumn(DataTable termValues, string digits)
        {
            if (digits == "0")
                return 126;
            decimal value;
            string s = digits.Length > 1 && digits[0] == '0' ? "0." + digits.Substring(1) : digits;
            if (!decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return null;
            foreach (DataRow r in termValues.Rows)
                if (r["TV_VALUE"] != DBNull.Value && Convert.ToDecimal(r["TV_VALUE"]) == value && Convert.ToInt32(r["TV_ID"]) < 1000)
                    return Convert.ToInt32(r["TV_ID"]);
            return null;
        }

        /// <summary>Marks the given rows deleted (any typed rows of DS).</summary>
        public void DeleteRows(DataRow[] rows)
        {
            if (rows == null)
                return;
            foreach (DataRow r in rows.ToList())
                if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached)
                    r.Delete();
        }

        /// <summary>Deletes the chemical tests (with values) of all samples of a borehole in DS.</summary>
        public void DeleteBorehollLabChem(Main.BOREHOLLRow drBh)
        {
            DeleteHeaders(Convert.ToInt32(drBh["BH_ID"]), "SOIL_FACTOR_CHEMICAL", "FC_ID");
        }

        /// <summary>Deletes the physical tests (with values) of all samples of a borehole in DS.</summary>
        public void DeleteBorehollLabPhys(Main.BOREHOLLRow drBh)
        {
            DeleteHeaders(Convert.ToInt32(drBh["BH_ID"]), "SOIL_FACTOR_PHYSICAL", "FP_ID");
        }

        void DeleteHeaders(int bhId, string table, string keyCol)
        {
            foreach (DataRow s in _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + bhId))
                foreach (DataRow h in _ds.Tables[table].Select("SS_ID = " + s["SS_ID"]))
                {
                    if (_ds.Tables["SOIL_FACTOR_VALUE"].Columns.Contains(keyCol))
                        DeleteRows(_ds.Tables["SOIL_FACTOR_VALUE"].Select(keyCol + " = " + h[keyCol]));
                    h.Delete();
                }
        }

        /// <summary>Marks a sample with its test headers and values deleted.</summary>
        void DeleteSampleRows(DataRow sample)
        {
            string ss = sample["SS_ID"].ToString();
            foreach (var h in SampleHeaders)
                foreach (DataRow hr in _ds.Tables[h.Key].Select("SS_ID = " + ss))
                {
                    if (h.Value != null && _ds.Tables["SOIL_FACTOR_VALUE"].Columns.Contains(h.Value))
                        DeleteRows(_ds.Tables["SOIL_FACTOR_VALUE"].Select(h.Value + " = " + hr[h.Value]));
                    hr.Delete();
                }
            sample.Delete();
        }

        /// <summary>Deletes the samples of a borehole that have no test left (DS).</summary>
        public void RemoveSoilSamplesWithoutFactors(int _intBH_ID)
        {
            foreach (DataRow s in _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + _intBH_ID))
                if (!SampleHasFactors(s))
                    s.Delete();
        }

        /// <summary>
        /// Deletes (in DS) the strata of the borehole in the order result, all its lab data, its
        /// groundwater and its probing readings, before a FOD with new data is loaded.
        /// </summary>
        public void DeleteBorehollLabDataAndStratum(string OR_ID, int BH_ID)
        {
            DataRow link = _ds.Tables["ORDER_RESULT_BOREHOLL"].Select("OR_ID = " + DbSql.ToInt(OR_ID) + " AND BH_ID = " + BH_ID).FirstOrDefault();
            if (link != null)
                foreach (DataRow s in _ds.Tables["BOREHOLL_STRATUM"].Select("OSB_ID = " + link["OSB_ID"]))
                {
                    object sd = s["SD_ID"];
                    s.Delete();
                    if (sd != DBNull.Value && _ds.Tables["GEOTECH_BODY"].Select("SD_ID = " + sd).Length == 0
                        && _ds.Tables["BOREHOLL_STRATUM"].Select("SD_ID = " + sd).Length == 0)
                        DeleteSoilDescriptionRows(Convert.ToInt32(sd));
                }
            foreach (DataRow s in _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + BH_ID))
                DeleteSampleRows(s);
            foreach (string t in new[] { "GROUNDWATER", "BOREHOLL_PROBING_STATIC", "BOREHOLL_PROBING_DYNAMIC", "BOREHOLL_PROBING_STAMP",
                "BOREHOLL_PROBING_PRESS", "BOREHOLL_PROBING_GIDRO" })
                DeleteRows(_ds.Tables[t].Select("BH_ID = " + BH_ID));
        }

        /// <summary>Saves the lab data in DS (samples, tests, values, groundwater).</summary>
        public void SaveBorehollLabPhysAndHimToDB()
        {
            SaveTables(LabTables);
        }

        /// <summary>Works out the calculated lab values of an order result on the server (uspCalculateFactorValues).</summary>
        public void CalculateFactorValues(int iFODImportORId)
        {
            DBEngine.ExecCommand(CommandType.StoredProcedure, "uspCalculateFactorValues", new[] { "OR_ID" }, new object[] { iFODImportORId });
        }

        #endregion

        #region factor types

        /// <summary>Name of a factor type (FT_ID), the id itself if it is unknown.</summary>
        public string GetFactorTypeNameById(string p1)
        {
            object o = DbSql.Scalar("SELECT FT_NAME FROM Classif.CL_FACTOR_TYPE WHERE FT_ID = @FT_ID", "FT_ID", DbSql.ToInt(p1));
            return o == null ? p1 : o.ToString().Trim();
        }

        /// <summary>Unit (CLU_CODE) of a factor type, "" if it has none.</summary>
        public string GetFactorClu(int factorId)
        {
            object o = DbSql.Scalar(@"SELECT COALESCE(f.CLU_TEXT, u.CLU_CODE) FROM Classif.CL_FACTOR_TYPE f
                LEFT OUTER JOIN Classif.CL_UNIT u ON u.CLU_ID = f.CLU_ID WHERE f.FT_ID = @FT_ID", "FT_ID", factorId);
            return o == null ? "" : o.ToString();
        }

        #endregion
    }
}
