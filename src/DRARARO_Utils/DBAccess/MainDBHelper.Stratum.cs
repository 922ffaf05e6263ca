using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>
    /// Strata, soil descriptions (kinds, subkinds, qualifiers), geotechnical elements, directives and
    /// chains. Edits go to DS; SaveBorehollToDB / SaveGeotechToDB write them (chains are written at once).
    /// </summary>
    public partial class MainDBHelper
    {
        #region strata

        /// <summary>
        /// Strata of an order-result borehole for the stratum grid: a separate table (BS_ID first) with
        /// the stratum columns and, from the soil description, GI_ID, GI_CODE, SD_TEXT, SK_ID_FILLER.
        /// </summary>
        public DataTable GetStratums(string _osb_id)
        {
            DataTable src = _ds.Tables["BOREHOLL_STRATUM"];
            var dt = new DataTable("BOREHOLL_STRATUM");
            dt.Columns.Add("BS_ID", typeof(int));
            foreach (DataColumn c in src.Columns)
                if (!dt.Columns.Contains(c.ColumnName))
                    dt.Columns.Add(c.ColumnName, c.DataType);
            foreach (string c in new[] { "BH_ID", "GI_ID", "SK_ID_FILLER" })
                if (!dt.Columns.Contains(c))
                    dt.Columns.Add(c, typeof(int));
            foreach (string c in new[] { "GI_CODE", "SD_TEXT" })
                if (!dt.Columns.Contains(c))
                    dt.Columns.Add(c, typeof(string));
            dt.PrimaryKey = new[] { dt.Columns["BS_ID"] };

            int osb = DbSql.ToInt(_osb_id);
            DataRow link = _ds.Tables["ORDER_RESULT_BOREHOLL"].Rows.Find(osb);
            foreach (DataRow s in src.Select("OSB_ID = " + osb, "BS_NMB"))
            {
                DataRow n = dt.NewRow();
                foreach (DataColumn c in src.Columns)
                    n[c.ColumnName] = s[c];
                if (link != null)
                    n["BH_ID"] = link["BH_ID"];
                DataRow sd = s["SD_ID"] == DBNull.Value ? null : _ds.Tables["SOIL_DESCRIPTION"].Rows.Find(s["SD_ID"]);
                if (sd != null && sd.RowState != DataRowState.Deleted)
                {
                    n["GI_ID"] = sd["GI_ID"];
                    n["SD_TEXT"] = sd["SD_TEXT"];
                    n["SK_ID_FILLER"] = sd["SK_ID_FILLER"];
                    n["GI_CODE"] = GeoIndexCode(sd["GI_ID"]);
                }
                dt.Rows.Add(n);
            }
            dt.AcceptChanges();
            return dt;
        }

        object GeoIndexCode(object giId)
        {
            if (giId == DBNull.Value)
                return DBNull.Value;
            DataRow gi = _ds.Tables["CL_GEO_INDEX"].Rows.Find(giId);
            if (gi == null)
            {
                LoadRows("CL_GEO_INDEX", "SELECT * FROM Classif.CL_GEO_INDEX WHERE GI_ID = @GI_ID", "GI_ID", giId);
                gi = _ds.Tables["CL_GEO_INDEX"].Rows.Find(giId);
            }
            return gi == null ? (object)DBNull.Value : gi["GI_CODE"];
        }

        /// <summary>New stratum of a link in DS, numbered after the last one; returns its BS_ID.</summary>
        public int GetNewStratumID(string _osb_id, int _new_sd_id)
        {
            int osb = DbSql.ToInt(_osb_id);
            DataTable t = _ds.Tables["BOREHOLL_STRATUM"];
            int nmb = t.Select("OSB_ID = " + osb).Select(r => DbSql.ToInt(r["BS_NMB"])).DefaultIfEmpty(0).Max() + 1;
            DataRow r2 = NewRowWithTempId("BOREHOLL_STRATUM");
            SetIfColumn(r2, "OSB_ID", osb);
            SetIfColumn(r2, "SD_ID", _new_sd_id);
            SetIfColumn(r2, "BS_NMB", nmb);
            SetIfColumn(r2, "STATUS", "F");
            FillNotNullDefaults(r2);
            WithoutConstraints(() => t.Rows.Add(r2));
            return Convert.ToInt32(r2["BS_ID"]);
        }

        /// <summary>Copies a row of the stratum grid into the DS stratum (added if it is not there yet).</summary>
        public void SaveStratumToDataset(DataRow row, string _or_id, decimal BH_COORD_Z)
        {
            DataTable t = _ds.Tables["BOREHOLL_STRATUM"];
            DataRow s = t.Rows.Find(row["BS_ID"]);
            bool isNew = s == null;
            if (isNew)
                s = t.NewRow();
            foreach (DataColumn c in t.Columns)
            {
                if (!row.Table.Columns.Contains(c.ColumnName) || c.Expression.Length > 0)
                    continue;
                object v = row[c.ColumnName];
                if (!Equals(s[c], v))
                    SetValue(s, c, v);
            }
            // the mark follows the wellhead elevation when the grid did not give one
            if (t.Columns.Contains("BS_MARK") && s["BS_MARK"] == DBNull.Value && s["BS_DEPTH"] != DBNull.Value)
                SetValue(s, t.Columns["BS_MARK"], (double)BH_COORD_Z - Convert.ToDouble(s["BS_DEPTH"]));
            if (isNew)
            {
                FillNotNullDefaults(s);
                WithoutConstraints(() => t.Rows.Add(s));
            }
        }

        /// <summary>
        /// Recomputes the marks (elevation - bottom depth) and thicknesses (depth minus the depth of
        /// the stratum above) of the strata of a link, in BS_NMB order: for a new elevation, and after
        /// the FOD import, which gives the strata their depths only.
        /// </summary>
        public void RecalcStratums(string _osb_id, decimal BH_COORD_Z)
        {
            double prev = 0;
            foreach (DataRow s in _ds.Tables["BOREHOLL_STRATUM"].Select("OSB_ID = " + DbSql.ToInt(_osb_id), "BS_NMB"))
                if (s["BS_DEPTH"] != DBNull.Value)
                {
                    double depth = Convert.ToDouble(s["BS_DEPTH"]);
                    SetValue(s, s.Table.Columns["BS_MARK"], (double)BH_COORD_Z - depth);
                    SetValue(s, s.Table.Columns["BS_THICKNESS"], depth - prev);
                    prev = depth;
                }
        }

        /// <summary>
        /// Renumbers the strata of a link 1..n by depth and recomputes marks and thicknesses
        /// (thickness = depth minus the depth of the stratum above).
        /// </summary>
        public void ResequenceStratums(string _osb_id, double BH_COORD_Z)
        {
            DataTable t = _ds.Tables["BOREHOLL_STRATUM"];
            int nmb = 0;
            double prev = 0;
            foreach (DataRow s in t.Select("OSB_ID = " + DbSql.ToInt(_osb_id), "BS_DEPTH, BS_NMB"))
            {
                nmb++;
                if (DbSql.ToInt(s["BS_NMB"]) != nmb)
                    SetValue(s, t.Columns["BS_NMB"], nmb);
                if (s["BS_DEPTH"] == DBNull.Value)
                    continue;
                double depth = Convert.ToDouble(s["BS_DEPTH"]);
                SetValue(s, t.Columns["BS_MARK"], BH_COORD_Z - depth);
                SetValue(s, t.Columns["BS_THICKNESS"], depth - prev);
                prev = depth;
            }
        }

        /// <summary>Number of strata (other than ucBS_ID) in the database that refer to a geotechnical element.</summary>
        public int GetStratumCountByGeotech(int GB_ID, int ucBS_ID)
        {
            return DbSql.ScalarInt("SELECT COUNT(*) FROM Main.BOREHOLL_STRATUM WHERE GB_ID = @GB_ID AND BS_ID <> @BS_ID",
                0, "GB_ID", GB_ID, "BS_ID", ucBS_ID);
        }

        /// <summary>Bottom depths of the strata of an order-result borehole (BS_NMB, BS_DEPTH, BS_THICKNESS).</summary>
        public DataTable GetBorehollStratumDepthByOsbId(string osbId)
        {
            return DbSql.Table("SELECT BS_ID, BS_NMB, BS_DEPTH, BS_THICKNESS, BS_MARK FROM Main.BOREHOLL_STRATUM WHERE OSB_ID = @OSB_ID ORDER BY BS_NMB",
                "OSB_ID", DbSql.ToInt(osbId));
        }

        #endregion

        #region soil descriptions

        /// <summary>New soil description row in DS; returns its SD_ID.</summary>
        public int GetNewSoilDescriptionID()
        {
            DataRow r = NewRowWithTempId("SOIL_DESCRIPTION");
            FillNotNullDefaults(r);
            _ds.Tables["SOIL_DESCRIPTION"].Rows.Add(r);
            return Convert.ToInt32(r["SD_ID"]);
        }

        /// <summary>The DS soil description row (read from the database if DS lacks it).</summary>
        public Main.SOIL_DESCRIPTIONRow AppendSoilDescription(int _sd_id)
        {
            DataRow r = _ds.Tables["SOIL_DESCRIPTION"].Rows.Find(_sd_id);
            if (r == null)
            {
                WithoutConstraints(() => LoadSoilDescriptions("SELECT @SD_ID", "SD_ID", _sd_id));
                r = _ds.Tables["SOIL_DESCRIPTION"].Rows.Find(_sd_id);
            }
            return (Main.SOIL_DESCRIPTIONRow)r;
        }

        /// <summary>
        /// Writes the description columns of a grid row (stratum or geotechnical element) into the DS
        /// soil description: SD_TEXT, the geo-index (geoindexID when given), texture CLT_ID / CLT_ADJ_ID and
        /// colour SD_COLOR "R;G;B". The filler kind is not taken from the row: the description popup writes
        /// it to the description itself, and the row only holds the value it was loaded with.
        /// </summary>
        public void SaveSoilDescriptionToDataset(DataRow row, string _geoindexID)
        {
            if (row == null || !row.Table.Columns.Contains("SD_ID") || row["SD_ID"] == DBNull.Value)
                return;
            DataRow sd = AppendSoilDescription(Convert.ToInt32(row["SD_ID"]));
            if (sd == null)
                return;
            DataTable t = sd.Table;
            Action<string, object> set = (col, v) =>
            {
                if (t.Columns.Contains(col) && !Equals(sd[col], v))
                    SetValue(sd, t.Columns[col], v);
            };
            if (row.Table.Columns.Contains("SD_TEXT"))
                set("SD_TEXT", row["SD_TEXT"]);
            if (!string.IsNullOrEmpty(_geoindexID))
                set("GI_ID", DbSql.ToInt(_geoindexID));
            else if (row.Table.Columns.Contains("GI_ID") && row["GI_ID"] != DBNull.Value)
                set("GI_ID", row["GI_ID"]);
            foreach (string c in new[] { "CLT_ID", "CLT_ADJ_ID" })
                if (row.Table.Columns.Contains(c))
                    set(c, row[c] == DBNull.Value || Convert.ToString(row[c]) == "" ? (object)DBNull.Value : row[c]);
            if (row.Table.Columns.Contains("SD_COLOR"))
            {
                string[] rgb = Convert.ToString(row["SD_COLOR"]).Split(';');
                int rr, g, b;
                if (rgb.Length == 3 && int.TryParse(rgb[0], out rr) && int.TryParse(rgb[1], out g) && int.TryParse(rgb[2], out b))
                {
                    set("SD_COLOR_R", rr);
                    set("SD_COLOR_G", g);
                    set("SD_COLOR_B", b);
                }
                else if (row["SD_COLOR"] == DBNull.Value || Convert.ToString(row["SD_COLOR"]) == "")
                {
                    foreach (string c in new[] { "SD_COLOR_R", "SD_COLOR_G", "SD_COLOR_B" })
                        if (t.Columns.Contains(c) && t.Columns[c].AllowDBNull)
                            set(c, DBNull.Value);
                }
            }
        }

        /// <summary>
        /// Deletes a soil description with its subkinds and qualifiers from DS, and the new (not yet
        /// saved) stratum or geotechnical element made for it (a cancelled new grid row).
        /// </summary>
        public void DeleteSoilDescriptionWithAllChildren(int _new_sd_id)
        {
            foreach (string t in new[] { "BOREHOLL_STRATUM", "GEOTECH_BODY" })
                foreach (DataRow r in _ds.Tables[t].Select("SD_ID = " + _new_sd_id).Where(x => x.RowState == DataRowState.Added))
                    r.Delete();
            DeleteSoilDescriptionRows(_new_sd_id);
        }

        void DeleteSoilDescriptionRows(int sdId)
        {
            foreach (string t in new[] { "SOIL_DESCR_SUBKIND_BASE", "SOIL_DESCR_SUBKIND_FILLER",
                                         "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER" })
                foreach (DataRow r in _ds.Tables[t].Select("SD_ID = " + sdId))
                    r.Delete();
            DataRow sd = _ds.Tables["SOIL_DESCRIPTION"].Rows.Find(sdId);
            if (sd != null)
                sd.Delete();
        }

        /// <summary>New soil description that copies another one with its subkinds and qualifiers.</summary>
        internal Main.SOIL_DESCRIPTIONRow CopySoilDescription(Main.SOIL_DESCRIPTIONRow src)
        {
            DataRow n = NewRowWithTempId("SOIL_DESCRIPTION");
            CopyColumns(src, n, "SD_ID");
            _ds.Tables["SOIL_DESCRIPTION"].Rows.Add(n);
            int newId = Convert.ToInt32(n["SD_ID"]);
            WithoutConstraints(() =>
            {
                foreach (string t in new[] { "SOIL_DESCR_SUBKIND_BASE", "SOIL_DESCR_SUBKIND_FILLER",
                                             "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER" })
                {
                    DataTable dt = _ds.Tables[t];
                    foreach (DataRow r in dt.Select("SD_ID = " + src["SD_ID"]))
                    {
                        DataRow c = dt.NewRow();
                        CopyColumns(r, c, "SD_ID");
                        SetValue(c, dt.Columns["SD_ID"], newId);
                        dt.Rows.Add(c);
                    }
                }
            });
            return (Main.SOIL_DESCRIPTIONRow)n;
        }

        /// <summary>
        /// Gives a stratum its own copy of a soil description (that of a geotechnical element): the
        /// stratum's previous description is dropped. Returns the copy.
        /// </summary>
        public Main.SOIL_DESCRIPTIONRow SetSoilDescriptionToStratum(Main.SOIL_DESCRIPTIONRow soilDescriptionRow, string bsId)
        {
            Main.SOIL_DESCRIPTIONRow copy = CopySoilDescription(soilDescriptionRow);
            DataRow s = _ds.Tables["BOREHOLL_STRATUM"].Rows.Find(DbSql.ToInt(bsId));
            if (s != null)
            {
                object old = s["SD_ID"];
                SetValue(s, s.Table.Columns["SD_ID"], copy["SD_ID"]);
                if (old != DBNull.Value && Convert.ToInt32(old) != Convert.ToInt32(soilDescriptionRow["SD_ID"])
                    && _ds.Tables["GEOTECH_BODY"].Select("SD_ID = " + old).Length == 0
                    && _ds.Tables["BOREHOLL_STRATUM"].Select("SD_ID = " + old).Length == 0)
                    DeleteSoilDescriptionRows(Convert.ToInt32(old));
            }
            return copy;
        }

        /// <summary>Sets (or clears with "" / "0") the base soil kind; base subkinds of another kind go.</summary>
        public void SaveBaseSoilKindForSoilDescription(string ucSD_ID, string baseSK_ID)
        {
            SaveSoilKind(ucSD_ID, baseSK_ID, "SK_ID_BASE", "SOIL_DESCR_SUBKIND_BASE");
        }

        /// <summary>Sets the filler soil kind; clearing it ("") also clears the filler subkinds, qualifiers and colour.</summary>
        public void SaveFillerSoilKindForSoilDescription(string ucSD_ID, string fillSK_ID)
        {
            SaveSoilKind(ucSD_ID, fillSK_ID, "SK_ID_FILLER", "SOIL_DESCR_SUBKIND_FILLER");
            if (DbSql.ToInt(fillSK_ID) == 0)
            {
                DataRow sd = AppendSoilDescription(DbSql.ToInt(ucSD_ID));
                if (sd != null && sd.Table.Columns.Contains("CLT_ID_COLOR_FILLER") && sd["CLT_ID_COLOR_FILLER"] != DBNull.Value)
                    SetValue(sd, sd.Table.Columns["CLT_ID_COLOR_FILLER"], DBNull.Value);
                foreach (DataRow r in _ds.Tables["SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER"].Select("SD_ID = " + DbSql.ToInt(ucSD_ID)))
                    r.Delete();
            }
        }

        void SaveSoilKind(string sdId, string skId, string column, string subkindTable)
        {
            DataRow sd = AppendSoilDescription(DbSql.ToInt(sdId));
            if (sd == null)
                return;
            int sk = DbSql.ToInt(skId);
            object v = sk == 0 ? (object)DBNull.Value : sk;
            if (!Equals(sd[column], v))
                SetValue(sd, sd.Table.Columns[column], v);
            List<int> allowed = sk == 0 ? new List<int>() : SubkindsOfKind(sk).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SS_ID"])).ToList();
            foreach (DataRow r in _ds.Tables[subkindTable].Select("SD_ID = " + sd["SD_ID"]))
                if (!allowed.Contains(Convert.ToInt32(r["SS_ID"])))
                    r.Delete();
        }

        /// <summary>Replaces the base subkinds of a soil description by the given list.</summary>
        public void SaveBaseSubkindsForSoilDescription(string _sd_id, List<int> skIDs)
        {
            int sd = DbSql.ToInt(_sd_id);
            DataTable t = _ds.Tables["SOIL_DESCR_SUBKIND_BASE"];
            foreach (DataRow r in t.Select("SD_ID = " + sd))
                if (!skIDs.Contains(Convert.ToInt32(r["SS_ID"])))
                    r.Delete();
            foreach (int ss in skIDs.Where(i => i > 0).Distinct())
                AddSubkind(t, sd, ss);
        }

        /// <summary>Checks or unchecks a base subkind; within a one-choice group (SG_ID) only one subkind stays checked.</summary>
        public void SaveBaseSubkindsForSoilDescription(string ucSD_ID, string SG_ID, string SS_ID, bool isChecked)
        {
            SaveSubkind("SOIL_DESCR_SUBKIND_BASE", ucSD_ID, SG_ID, SS_ID, isChecked);
        }

        /// <summary>Checks or unchecks a filler subkind; within a one-choice group (SG_ID) only one subkind stays checked.</summary>
        public void SaveFillerSubkindsForSoilDescription(string ucSD_ID, string SG_ID, string SS_ID, bool isChecked)
        {
            SaveSubkind("SOIL_DESCR_SUBKIND_FILLER", ucSD_ID, SG_ID, SS_ID, isChecked);
        }

        void SaveSubkind(string table, string sdId, string sgId, string ssId, bool isChecked)
        {
            int sd = DbSql.ToInt(sdId);
            int ss = DbSql.ToInt(ssId);
            DataTable t = _ds.Tables[table];
            // a group allows one subkind unless it is a multi-choice group (SG_MULTI)
            List<int> sameGroup = DbSql.Table(@"SELECT ss.SS_ID FROM Classif.CL_SOIL_SUBKIND ss
                    INNER JOIN Classif.CL_SOIL_GROUP sg ON sg.SG_ID = ss.SG_ID
                    WHERE ss.SG_ID = @SG_ID AND sg.SG_MULTI = 0", "SG_ID", DbSql.ToInt(sgId))
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            foreach (DataRow r in t.Select("SD_ID = " + sd))
            {
                int rs = Convert.ToInt32(r["SS_ID"]);
                if (rs == ss ? !isChecked : (isChecked && sameGroup.Contains(rs)))
                    r.Delete();
            }
            if (isChecked)
                AddSubkind(t, sd, ss);
        }

        void AddSubkind(DataTable t, int sd, int ss)
        {
            if (t.Select("SD_ID = " + sd + " AND SS_ID = " + ss).Length > 0)
                return;
            // a deleted row of the same key comes back instead of a second one
            DataRow del = t.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState == DataRowState.Deleted
                && Convert.ToInt32(r["SD_ID", DataRowVersion.Original]) == sd && Convert.ToInt32(r["SS_ID", DataRowVersion.Original]) == ss);
            if (del != null)
            {
                del.RejectChanges();
                return;
            }
            DataRow n = t.NewRow();
            SetValue(n, t.Columns["SD_ID"], sd);
            SetValue(n, t.Columns["SS_ID"], ss);
            WithoutConstraints(() => t.Rows.Add(n));
        }

        /// <summary>Subkinds of the groups of a soil kind (classifier), with the columns of the subkind grid.</summary>
        DataTable SubkindsOfKind(int skId)
        {
            DataTable dt = DbSql.Table(@"SELECT ss.SS_ID, '0' as SS_CHECK, COALESCE(gt.SGT_NAME, sg.SG_NAME) as GT_NAME, ss.SS_NAME,
                    (SELECT TOP 1 t.CLT_IMAGE FROM Classif.CL_TEXTURE t WHERE t.SS_ID = ss.SS_ID) as CLT_IMAGE, sg.SG_ID
                FROM Classif.CL_SOIL_SUBKIND ss
                INNER JOIN Classif.CL_SOIL_GROUP sg ON sg.SG_ID = ss.SG_ID
                LEFT OUTER JOIN Classif.CL_SOIL_GROUP_TYPE gt ON gt.SGT_ID = sg.SGT_ID
                WHERE sg.SK_ID = @SK_ID AND ss.STATUS = 'A'
                ORDER BY gt.SGT_ORDER, sg.SG_ORDER, ss.SS_ORDER, ss.SS_NAME", "SK_ID", skId);
            DataTable res = dt.Clone();
            res.Columns["SS_CHECK"].DataType = typeof(string);
            foreach (DataRow r in dt.Rows)
                res.ImportRow(r);
            res.PrimaryKey = new[] { res.Columns["SS_ID"] };
            return res;
        }

        DataTable GroupSubkinds(string skId, string sdId, string table)
        {
            DataTable dt = SubkindsOfKind(DbSql.ToInt(skId));
            int sd = DbSql.ToInt(sdId);
            foreach (DataRow r in _ds.Tables[table].Select("SD_ID = " + sd))
            {
                DataRow g = dt.Rows.Find(r["SS_ID"]);
                if (g != null)
                    g["SS_CHECK"] = "1";
            }
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>Subkinds of the base soil kind with SS_CHECK "1" for those of the description.</summary>
        public DataTable GetBaseSoilGroupSubkind(string baseSK_ID, string _sd_id)
        {
            return GroupSubkinds(baseSK_ID, _sd_id, "SOIL_DESCR_SUBKIND_BASE");
        }

        /// <summary>Subkinds of the filler soil kind with SS_CHECK "1" for those of the description.</summary>
        public DataTable GetFillerSoilGroupSubkind(string fillSK_ID, string ucSD_ID)
        {
            return GroupSubkinds(fillSK_ID, ucSD_ID, "SOIL_DESCR_SUBKIND_FILLER");
        }

        string SubkindsCaption(string table, string sdId, bool names)
        {
            List<int> ids = _ds.Tables[table].Select("SD_ID = " + DbSql.ToInt(sdId)).Select(r => Convert.ToInt32(r["SS_ID"])).ToList();
            if (!names)
                return string.Join(",", ids.Select(i => i.ToString()).ToArray());
            if (ids.Count == 0)
                return "";
            DataTable dt = DbSql.Table("SELECT SS_ID, SS_NAME FROM Classif.CL_SOIL_SUBKIND WHERE SS_ID IN (" + DbSql.IdList(ids) + ")");
            var byId = dt.Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["SS_ID"]), r => r["SS_NAME"].ToString().Trim());
            return string.Join(", ", ids.Where(byId.ContainsKey).Select(i => byId[i]).ToArray());
        }

        /// <summary>Names of the base subkinds joined by ", "; with false their ids joined by ",".</summary>
        public string GetBaseSelectedSubkindsCaption(string _sd_id)
        {
            return SubkindsCaption("SOIL_DESCR_SUBKIND_BASE", _sd_id, true);
        }

        public string GetBaseSelectedSubkindsCaption(string _sd_id, bool names)
        {
            return SubkindsCaption("SOIL_DESCR_SUBKIND_BASE", _sd_id, names);
        }

        /// <summary>Names of the filler subkinds joined by ", "; with false their ids joined by ",".</summary>
        public string GetFillerSoilGroupSubkindCaption(string ucSD_ID)
        {
            return SubkindsCaption("SOIL_DESCR_SUBKIND_FILLER", ucSD_ID, true);
        }

        public string GetFillerSoilGroupSubkindCaption(string _sd_id, bool names)
        {
            return SubkindsCaption("SOIL_DESCR_SUBKIND_FILLER", _sd_id, names);
        }

        /// <summary>Soil kinds for the kind lookups (SK_ID, SC_ID, SC_NAME, SK_GROUP ... SK_KIND, CLT_IMAGE, CLT_ID, SK_BASE_ENABLE).</summary>
        public DataTable GetSoilClassKinds()
        {
            // classifier hierarchy of GOST 25100: class (SK_KIND of the table, shown as SC_NAME), group,
            // subgroups, types, kind (SK_NAME of the table, shown as SK_KIND)
            DataTable dt = DbSql.Table(@"SELECT k.SK_ID, k.SK_CLASS as SC_ID, k.SK_KIND as SC_NAME, k.SK_GROUP, k.SK_SUBGROUP1, k.SK_SUBGROUP2,
                    k.SK_TYPE1, k.SK_TYPE2, k.SK_NAME as SK_KIND, t.CLT_IMAGE, k.CLT_ID,
                    CASE WHEN k.SK_BASE_ENABLE = 1 THEN 1 ELSE 0 END as SK_BASE_ENABLE
                FROM Classif.CL_SOIL_KIND k
                LEFT OUTER JOIN Classif.CL_TEXTURE t ON t.CLT_ID = k.CLT_ID
                WHERE k.STATUS = 'A'
                ORDER BY k.SK_ORDER, k.SK_NAME");
            dt.PrimaryKey = new[] { dt.Columns["SK_ID"] };
            return dt;
        }

        /// <summary>Type of the base soil kind of a description, lower case ("пески", "глинистые" ...).</summary>
        public string GetSkKind(string p_prev_ID)
        {
            object o = DbSql.Scalar(@"SELECT k.SK_TYPE2 FROM Main.SOIL_DESCRIPTION sd
                INNER JOIN Classif.CL_SOIL_KIND k ON k.SK_ID = sd.SK_ID_BASE WHERE sd.SD_ID = @SD_ID", "SD_ID", DbSql.ToInt(p_prev_ID));
            return o == null ? "" : o.ToString().Trim().ToLower();
        }

        /// <summary>Names of the base soil kind and the base subkinds of a description (first column).</summary>
        public DataTable GetSkSubkind(string p_prev_ID)
        {
            return DbSql.Table(@"SELECT LOWER(k.SK_NAME) as NAME FROM Main.SOIL_DESCRIPTION sd
                    INNER JOIN Classif.CL_SOIL_KIND k ON k.SK_ID = sd.SK_ID_BASE WHERE sd.SD_ID = @SD_ID
                UNION ALL
                SELECT LOWER(ss.SS_NAME) FROM Main.SOIL_DESCR_SUBKIND_BASE b
                    INNER JOIN Classif.CL_SOIL_SUBKIND ss ON ss.SS_ID = b.SS_ID WHERE b.SD_ID = @SD_ID", "SD_ID", DbSql.ToInt(p_prev_ID));
        }

        #endregion

        #region qualifiers (CL_SOIL_SUBKIND_ADJ)

        void FillSubkindAdjIfEmpty()
        {
            if (_ds.Tables["CL_SOIL_SUBKIND_ADJ"].Rows.Count == 0)
                WithoutConstraints(() => LoadRows("CL_SOIL_SUBKIND_ADJ", "SELECT * FROM Classif.CL_SOIL_SUBKIND_ADJ"));
        }

        /// <summary>All qualifiers for the combo: SSA_ID, SSA_NAME, STATUS, SSA_CHECK ("1" = given), SA_ORDER.</summary>
        public DataTable GetSoilADJ(string SD_ID)
        {
            return SoilAdj(SD_ID, "SOIL_DESCRIPTION_SUBKIND_ADJ", "SA_ORDER");
        }

        public DataTable GetSoilADJFiller(string SD_ID)
        {
            return SoilAdj(SD_ID, "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER", "SAF_ORDER");
        }

        DataTable SoilAdj(string sdId, string table, string orderCol)
        {
            FillSubkindAdjIfEmpty();
            var dt = new DataTable("ADJ");
            dt.Columns.Add("SSA_ID", typeof(int));
            dt.Columns.Add("SSA_NAME", typeof(string));
            dt.Columns.Add("STATUS", typeof(string));
            dt.Columns.Add("SSA_CHECK", typeof(string));
            dt.Columns.Add("SA_ORDER", typeof(int));
            dt.PrimaryKey = new[] { dt.Columns["SSA_ID"] };
            var given = new Dictionary<int, object>();
            foreach (DataRow r in _ds.Tables[table].Select("SD_ID = " + DbSql.ToInt(sdId)))
                given[Convert.ToInt32(r["SSA_ID"])] = r.Table.Columns.Contains(orderCol) ? r[orderCol] : DBNull.Value;
            foreach (DataRow a in _ds.Tables["CL_SOIL_SUBKIND_ADJ"].Select("", "SSA_NAME"))
            {
                int id = Convert.ToInt32(a["SSA_ID"]);
                object order;
                bool isGiven = given.TryGetValue(id, out order);
                dt.Rows.Add(id, a["SSA_NAME"], a.Table.Columns.Contains("STATUS") ? a["STATUS"] : "A", isGiven ? "1" : "0",
                    isGiven ? (order == DBNull.Value ? 0 : order) : DBNull.Value);
            }
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>Qualifier ids of a description in their order, joined by ","; with false those of the filler.</summary>
        public string GetSoilAdjIDs(string _sd_id)
        {
            return GetSoilAdjIDs(_sd_id, true);
        }

        public string GetSoilAdjIDs(string _sd_id, bool isBase)
        {
            string table = isBase ? "SOIL_DESCRIPTION_SUBKIND_ADJ" : "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER";
            string orderCol = isBase ? "SA_ORDER" : "SAF_ORDER";
            DataTable t = _ds.Tables[table];
            string sort = t.Columns.Contains(orderCol) ? orderCol : "";
            return string.Join(",", t.Select("SD_ID = " + DbSql.ToInt(_sd_id), sort).Select(r => r["SSA_ID"].ToString()).ToArray());
        }

        /// <summary>Replaces the qualifiers of a description by the list "5! 7" (in that order).</summary>
        public void SaveSubkindADJsForSoilDescription(string ucSD_ID, string text, char separatorChar)
        {
            SaveAdjs("SOIL_DESCRIPTION_SUBKIND_ADJ", "SA_ORDER", ucSD_ID, DbSql.ParseIds(text, separatorChar, ','));
        }

        /// <summary>Replaces the filler qualifiers of a description by the list (in that order).</summary>
        public void SaveFillerADJs(string ucSD_ID, string text, char separatorChar)
        {
            SaveAdjs("SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER", "SAF_ORDER", ucSD_ID, DbSql.ParseIds(text, separatorChar, ','));
        }

        void SaveAdjs(string table, string orderCol, string sdId, List<int> ids)
        {
            int sd = DbSql.ToInt(sdId);
            DataTable t = _ds.Tables[table];
            foreach (DataRow r in t.Select("SD_ID = " + sd))
                if (!ids.Contains(Convert.ToInt32(r["SSA_ID"])))
                    r.Delete();
            for (int i = 0; i < ids.Count; i++)
                SetAdj(t, orderCol, sd, ids[i], i);
        }

        void SetAdj(DataTable t, string orderCol, int sd, int ssa, int order)
        {
            DataRow r = t.Select("SD_ID = " + sd + " AND SSA_ID = " + ssa).FirstOrDefault();
            if (r == null)
            {
                r = t.Rows.Cast<DataRow>().FirstOrDefault(x => x.RowState == DataRowState.Deleted
                    && Convert.ToInt32(x["SD_ID", DataRowVersion.Original]) == sd && Convert.ToInt32(x["SSA_ID", DataRowVersion.Original]) == ssa);
                if (r != null)
                    r.RejectChanges();
            }
            if (r == null)
            {
                r = t.NewRow();
                SetValue(r, t.Columns["SD_ID"], sd);
                SetValue(r, t.Columns["SSA_ID"], ssa);
                if (t.Columns.Contains(orderCol))
                    SetValue(r, t.Columns[orderCol], order);
                WithoutConstraints(() => t.Rows.Add(r));
            }
            else if (t.Columns.Contains(orderCol) && DbSql.ToInt(r[orderCol], -1) != order)
                SetValue(r, t.Columns[orderCol], order);
        }

        /// <summary>Qualifier names for the "add" combo (ORN_TEXT).</summary>
        public DataTable GetAll_CL_SOIL_SUBKIND_ADJ()
        {
            return DbSql.Table("SELECT SSA_NAME as ORN_TEXT, SSA_ID FROM Classif.CL_SOIL_SUBKIND_ADJ WHERE STATUS = 'A' ORDER BY SSA_NAME");
        }

        /// <summary>
        /// Adds a qualifier by name (reusing an existing one of that name) and gives it to the base
        /// qualifiers of the description at the given order. Returns its SSA_ID.
        /// </summary>
        public int SaveNewSubkindADJ(string _sd_id, string stringResult, int order)
        {
            return SaveNewSubkindADJ(_sd_id, stringResult, true, order);
        }

        /// <summary>As above; isBase = false gives it to the filler qualifiers.</summary>
        public int SaveNewSubkindADJ(string _sd_id, string stringResult, bool isBase, int order)
        {
            return AddNewAdj(_sd_id, stringResult, isBase, order, "A");
        }

        /// <summary>
        /// Same for the Formular application: a new qualifier is stored as a proposal (STATUS 'H')
        /// until the main application accepts it.
        /// </summary>
        public int FormularSaveNewSubkindADJ(string _sd_id, string stringResult, bool isBase, int order)
        {
            return AddNewAdj(_sd_id, stringResult, isBase, order, "H");
        }

        int AddNewAdj(string sdId, string name, bool isBase, int order, string status)
        {
            name = (name ?? "").Trim();
            if (name.Length == 0)
                return 0;
            int id = DbSql.ScalarInt("SELECT TOP 1 SSA_ID FROM Classif.CL_SOIL_SUBKIND_ADJ WHERE LTRIM(RTRIM(SSA_NAME)) = @SSA_NAME ORDER BY STATUS, SSA_ID",
                0, "SSA_NAME", name);
            if (id == 0)
            {
                // the qualifier gets the next number (max + 1), as the main application numbers them
                id = DbSql.ScalarInt("SELECT MAX(SSA_ID) FROM Classif.CL_SOIL_SUBKIND_ADJ", 0) + 1;
                DbSql.Exec("INSERT INTO Classif.CL_SOIL_SUBKIND_ADJ (SSA_ID, SSA_NAME, STATUS) VALUES (@SSA_ID, @SSA_NAME, @STATUS)",
                    "SSA_ID", id, "SSA_NAME", name, "STATUS", status);
            }
            WithoutConstraints(() => LoadRows("CL_SOIL_SUBKIND_ADJ", "SELECT * FROM Classif.CL_SOIL_SUBKIND_ADJ WHERE SSA_ID = @SSA_ID", "SSA_ID", id));
            if (isBase)
                SetAdj(_ds.Tables["SOIL_DESCRIPTION_SUBKIND_ADJ"], "SA_ORDER", DbSql.ToInt(sdId), id, order);
            else
                SetAdj(_ds.Tables["SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER"], "SAF_ORDER", DbSql.ToInt(sdId), id, order);
            return id;
        }

        /// <summary>May users add classifier values (setting AddClassifValuesEnable)?</summary>
        public bool GetCanAddClassifValues()
        {
            string v = DbSql.GetSetting("AddClassifValuesEnable");
            return v != null && (v.Trim() == "1" || v.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>May a FOD import add soil qualifiers that the classifier lacks (same setting)?</summary>
        public bool CanAddSoilSubkindAdjValues()
        {
            return GetCanAddClassifValues();
        }

        #endregion

        #region geotechnical elements

        /// <summary>
        /// Geotechnical elements of an order result for the grid (GB_ID first, primary key): the element
        /// with its soil description (SD_TEXT, GI_ID, GI_CODE, CLT_ID, CLT_ADJ_ID, SD_COLOR "R;G;B",
        /// SK_ID_FILLER) and GEO_CLT_ID, the texture of the geo-index. Taken from DS (loaded if needed).
        /// </summary>
        public DataTable GetGeotechs(int OR_ID)
        {
            if (_ds.Tables["ORDER_RESULT"].Rows.Find(OR_ID) == null || _ds.Tables["GEOTECH_BODY"].Select("OR_ID = " + OR_ID).Length == 0)
                WithoutConstraints(() => LoadGeotechs(OR_ID));
            var dt = new DataTable("GEOTECH_BODY");
            dt.Columns.Add("GB_ID", typeof(int));
            dt.Columns.Add("SD_ID", typeof(int));
            dt.Columns.Add("OR_ID", typeof(int));
            dt.Columns.Add("GI_ID", typeof(int));
            dt.Columns.Add("GB_NMB", typeof(int));
            dt.Columns.Add("GB_NAME", typeof(string));
            dt.Columns.Add("GI_CODE", typeof(string));
            dt.Columns.Add("SD_TEXT", typeof(string));
            dt.Columns.Add("CLT_ID", typeof(int));
            dt.Columns.Add("CLT_ADJ_ID", typeof(int));
            dt.Columns.Add("SD_COLOR", typeof(string));
            dt.Columns.Add("GEO_CLT_ID", typeof(int));
            dt.Columns.Add("SK_ID_FILLER", typeof(int));
            dt.Columns.Add("STATUS", typeof(string));
            dt.PrimaryKey = new[] { dt.Columns["GB_ID"] };
            foreach (DataRow g in _ds.Tables["GEOTECH_BODY"].Select("OR_ID = " + OR_ID, "GB_NMB"))
            {
                DataRow n = dt.NewRow();
                n["GB_ID"] = g["GB_ID"];
                n["SD_ID"] = g["SD_ID"];
                n["OR_ID"] = g["OR_ID"];
                n["GB_NMB"] = g["GB_NMB"];
                n["GB_NAME"] = g["GB_NAME"];
                if (g.Table.Columns.Contains("STATUS"))
                    n["STATUS"] = g["STATUS"];
                DataRow sd = g["SD_ID"] == DBNull.Value ? null : _ds.Tables["SOIL_DESCRIPTION"].Rows.Find(g["SD_ID"]);
                if (sd != null && sd.RowState != DataRowState.Deleted)
                {
                    n["SD_TEXT"] = sd["SD_TEXT"];
                    n["GI_ID"] = sd["GI_ID"];
                    n["GI_CODE"] = GeoIndexCode(sd["GI_ID"]);
                    n["CLT_ID"] = sd["CLT_ID"];
                    if (sd.Table.Columns.Contains("CLT_ADJ_ID"))
                        n["CLT_ADJ_ID"] = sd["CLT_ADJ_ID"];
                    n["SK_ID_FILLER"] = sd["SK_ID_FILLER"];
                    if (sd["SD_COLOR_R"] != DBNull.Value)
                        n["SD_COLOR"] = sd["SD_COLOR_R"] + ";" + sd["SD_COLOR_G"] + ";" + sd["SD_COLOR_B"];
                    if (sd["GI_ID"] != DBNull.Value)
                    {
                        DataRow gi = _ds.Tables["CL_GEO_INDEX"].Rows.Find(sd["GI_ID"]);
                        if (gi != null && gi.Table.Columns.Contains("CLT_ID"))
                            n["GEO_CLT_ID"] = gi["CLT_ID"];
                    }
                }
                dt.Rows.Add(n);
            }
            dt.AcceptChanges();
            return dt;
        }

        public DataTable GetGeotechs(string OR_ID)
        {
            return GetGeotechs(DbSql.ToInt(OR_ID));
        }

        /// <summary>Next number of a geotechnical element of an order result (max + 1 over DS and the database).</summary>
        public int GetGeotechNewNumber(string _or_id)
        {
            int or = DbSql.ToInt(_or_id);
            int inDs = _ds.Tables["GEOTECH_BODY"].Select("OR_ID = " + or).Select(r => DbSql.ToInt(r["GB_NMB"])).DefaultIfEmpty(0).Max();
            int inDb = DbSql.ScalarInt("SELECT MAX(GB_NMB) FROM Main.GEOTECH_BODY WHERE OR_ID = @OR_ID", 0, "OR_ID", or);
            return Math.Max(inDs, inDb) + 1;
        }

        /// <summary>New geotechnical element (number, order result, soil description) in DS; returns its GB_ID.</summary>
        public int GetNewGeotechID(int iIGENMB, string _or_id, int iSoilDescription)
        {
            DataRow r = NewRowWithTempId("GEOTECH_BODY");
            SetIfColumn(r, "GB_NMB", iIGENMB);
            SetIfColumn(r, "GB_NAME", iIGENMB.ToString());
            SetIfColumn(r, "OR_ID", DbSql.ToInt(_or_id));
            if (iSoilDescription != 0)
                SetIfColumn(r, "SD_ID", iSoilDescription);
            FillNotNullDefaults(r);
            WithoutConstraints(() => _ds.Tables["GEOTECH_BODY"].Rows.Add(r));
            return Convert.ToInt32(r["GB_ID"]);
        }

        /// <summary>Moves a geotechnical element one place up (true) or down in the numbering of its order result.</summary>
        public void ChangeGeotechOrder(int _or_id, int id, int gb_nmb, bool up)
        {
            DataRow[] rows = _ds.Tables["GEOTECH_BODY"].Select("OR_ID = " + _or_id, "GB_NMB");
            int i = Array.FindIndex(rows, r => Convert.ToInt32(r["GB_ID"]) == id);
            int j = up ? i - 1 : i + 1;
            if (i < 0 || j < 0 || j >= rows.Length)
                return;
            object a = rows[i]["GB_NMB"], b = rows[j]["GB_NMB"];
            if (Equals(a, b))
                b = up ? Convert.ToInt32(a) - 1 : Convert.ToInt32(a) + 1;
            SetValue(rows[i], rows[i].Table.Columns["GB_NMB"], b);
            SetValue(rows[j], rows[j].Table.Columns["GB_NMB"], a);
        }

        /// <summary>Saves the geotechnical elements and soil descriptions of DS.</summary>
        public void SaveGeotechToDB(string _sd_id)
        {
            SaveTables(GeotechTables);
        }

        #endregion

        #region directives

        /// <summary>Reloads the directives of a link from the database (after the server generated them).</summary>
        public void ReloadDirectives(string _osb_id)
        {
            int osb = DbSql.ToInt(_osb_id);
            if (osb <= 0)
                return;
            WithoutConstraints(() =>
            {
                DataTable t = _ds.Tables["BOREHOLL_DIRECTIVE"];
                RemoveRows(t, t.Select("OSB_ID = " + osb).Where(r => r.RowState == DataRowState.Unchanged));
                LoadRows("BOREHOLL_DIRECTIVE", "SELECT * FROM Main.BOREHOLL_DIRECTIVE WHERE OSB_ID = @OSB_ID", "OSB_ID", osb);
            });
        }

        /// <summary>Directives of a link: a copy of the typed table for the directive grid.</summary>
        public Main.BOREHOLL_DIRECTIVEDataTable GetDirectives(string _osb_id)
        {
            var src = (Main.BOREHOLL_DIRECTIVEDataTable)_ds.Tables["BOREHOLL_DIRECTIVE"];
            var copy = (Main.BOREHOLL_DIRECTIVEDataTable)src.Clone();
            foreach (DataRow r in src.Select("OSB_ID = " + DbSql.ToInt(_osb_id), "BD_Z_TOP"))
                copy.ImportRow(r);
            copy.AcceptChanges();
            return copy;
        }

        /// <summary>Copies a row of the directive grid into DS (added if it is new).</summary>
        public void SaveDirectiveToDataset(Main.BOREHOLL_DIRECTIVERow row)
        {
            DataTable t = _ds.Tables["BOREHOLL_DIRECTIVE"];
            DataRow d = t.Rows.Find(row["BD_ID"]);
            bool isNew = d == null;
            if (isNew)
                d = t.NewRow();
            foreach (DataColumn c in t.Columns)
            {
                if (!row.Table.Columns.Contains(c.ColumnName) || c.Expression.Length > 0)
                    continue;
                if (!isNew && c.ColumnName == "BD_ID")
                    continue;
                if (!Equals(d[c], row[c.ColumnName]))
                    SetValue(d, c, row[c.ColumnName]);
            }
            if (isNew)
                WithoutConstraints(() => t.Rows.Add(d));
        }

        #endregion

        #region chains (profiles): written to the database at once

        /// <summary>Saves a chain row (new or changed) of DS.BOREHOLL_CHAIN.</summary>
        public void SaveBorehollChain(DataRow row)
        {
            SaveTables("BOREHOLL_CHAIN");
        }

        /// <summary>Next chain number of an order result.</summary>
        public int GetNewBorehollChainNMB(int _or_id)
        {
            int inDs = _ds.Tables["BOREHOLL_CHAIN"].Select("OR_ID = " + _or_id).Select(r => DbSql.ToInt(r["BC_NMB"])).DefaultIfEmpty(0).Max();
            int inDb = DbSql.ScalarInt("SELECT MAX(BC_NMB) FROM Main.BOREHOLL_CHAIN WHERE OR_ID = @OR_ID", 0, "OR_ID", _or_id);
            return Math.Max(inDs, inDb) + 1;
        }

        /// <summary>Next place in a chain.</summary>
        public int GetNewBorehollChainLinkNMB(int _bc_id)
        {
            return _ds.Tables["BOREHOLL_CHAIN_LINK"].Select("BC_ID = " + _bc_id).Select(r => DbSql.ToInt(r["BCL_NMB"])).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Boreholes of a chain for the chain grid: a copy of the typed table (key BC_ID, OSB_ID) in
        /// place order, with the boring date and name of each borehole.
        /// </summary>
        public Main.BOREHOLL_CHAIN_LINKDataTable GetBorehollChainLinks(int _bc_id)
        {
            var src = (Main.BOREHOLL_CHAIN_LINKDataTable)_ds.Tables["BOREHOLL_CHAIN_LINK"];
            var copy = (Main.BOREHOLL_CHAIN_LINKDataTable)src.Clone();
            if (!copy.Columns.Contains("BH_DATE_BORE"))
                copy.Columns.Add("BH_DATE_BORE", typeof(DateTime));
            if (!copy.Columns.Contains("BH_NAME"))
                copy.Columns.Add("BH_NAME", typeof(string));
            foreach (DataRow r in src.Select("BC_ID = " + _bc_id, "BCL_NMB"))
            {
                copy.ImportRow(r);
                DataRow c = copy.Rows[copy.Rows.Count - 1];
                DataRow osb = _ds.Tables["ORDER_RESULT_BOREHOLL"].Rows.Find(r["OSB_ID"]);
                DataRow bh = osb == null ? null : _ds.Tables["BOREHOLL"].Rows.Find(osb["BH_ID"]);
                if (bh != null)
                {
                    c["BH_DATE_BORE"] = bh["BH_DATE_BORE"];
                    c["BH_NAME"] = bh["BH_NAME"];
                }
            }
            copy.AcceptChanges();
            return copy;
        }

        /// <summary>
        /// Writes a row of the chain grid into DS and the database; when the borehole of an existing
        /// place was changed (old OSB_ID), the old place is replaced.
        /// </summary>
        public void SaveBorehollChainLink(DataRow row, int _osb_id)
        {
            DataTable t = _ds.Tables["BOREHOLL_CHAIN_LINK"];
            int bc = Convert.ToInt32(row["BC_ID"]);
            int osb = Convert.ToInt32(row["OSB_ID"]);
            if (_osb_id != 0 && _osb_id != osb)
            {
                DataRow old = t.Rows.Find(new object[] { bc, _osb_id });
                if (old != null && row.RowState != DataRowState.Added)
                    old.Delete();
            }
            DataRow d = t.Rows.Find(new object[] { bc, osb });
            if (d == null)
            {
                d = t.NewRow();
                SetValue(d, t.Columns["BC_ID"], bc);
                SetValue(d, t.Columns["OSB_ID"], osb);
                SetValue(d, t.Columns["BCL_NMB"], row["BCL_NMB"]);
                WithoutConstraints(() => t.Rows.Add(d));
            }
            else if (!Equals(d["BCL_NMB"], row["BCL_NMB"]))
                SetValue(d, t.Columns["BCL_NMB"], row["BCL_NMB"]);
            SaveTables("BOREHOLL_CHAIN_LINK");
        }

        /// <summary>Deletes a borehole from a chain (DS and database) and closes the gap in the numbering.</summary>
        public void DeleteBorehollChainLink(int _bc_id, int _osb_id)
        {
            DataTable t = _ds.Tables["BOREHOLL_CHAIN_LINK"];
            DataRow d = t.Rows.Find(new object[] { _bc_id, _osb_id });
            if (d != null)
                d.Delete();
            int n = 0;
            foreach (DataRow r in t.Select("BC_ID = " + _bc_id, "BCL_NMB"))
                if (DbSql.ToInt(r["BCL_NMB"]) != ++n)
                    SetValue(r, t.Columns["BCL_NMB"], n);
            SaveTables("BOREHOLL_CHAIN_LINK");
        }

        /// <summary>Deletes a chain (it has no boreholes left).</summary>
        public void DeleteBorehollChain(int _bc_id)
        {
            DataRow c = _ds.Tables["BOREHOLL_CHAIN"].Rows.Find(_bc_id);
            foreach (DataRow r in _ds.Tables["BOREHOLL_CHAIN_LINK"].Select("BC_ID = " + _bc_id))
                r.Delete();
            if (c != null)
                c.Delete();
            SaveTables("BOREHOLL_CHAIN", "BOREHOLL_CHAIN_LINK");
        }

        /// <summary>Moves a borehole one place down (true) or up in its chain.</summary>
        public void ReorderBoreholl_Chain_Link(int _bc_id, int _osb_id, bool down)
        {
            DataRow[] rows = _ds.Tables["BOREHOLL_CHAIN_LINK"].Select("BC_ID = " + _bc_id, "BCL_NMB");
            int i = Array.FindIndex(rows, r => Convert.ToInt32(r["OSB_ID"]) == _osb_id);
            int j = down ? i + 1 : i - 1;
            if (i < 0 || j < 0 || j >= rows.Length)
                return;
            object a = rows[i]["BCL_NMB"], b = rows[j]["BCL_NMB"];
            DataColumn col = rows[i].Table.Columns["BCL_NMB"];
            SetValue(rows[i], col, b);
            SetValue(rows[j], col, a);
            SaveTables("BOREHOLL_CHAIN_LINK");
        }

        #endregion

        #region grain size sum

        /// <summary>
        /// Scales grain-size fractions ("12.5;30;57.5", dot or comma decimals) so that they total 100
        /// (2 decimals, the rounding rest goes to the largest). One row per value, in the same order.
        /// </summary>
        public DataTable SumCorrection(string text, double oValue)
        {
            var dt = new DataTable("SumCorrection");
            dt.Columns.Add("VALUE", typeof(decimal));
            var vals = new List<decimal>();
            foreach (string p in (text ?? "").Split(';'))
            {
                decimal v;
                if (decimal.TryParse(p.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    vals.Add(v);
            }
            decimal sum = vals.Sum();
            if (sum == 0)
                return dt;
            var res = vals.Select(v => Math.Round(v * 100m / sum, 2)).ToList();
            decimal rest = 100m - res.Sum();
            if (rest != 0 && res.Count > 0)
            {
                int max = res.IndexOf(res.Max());
                res[max] += rest;
            }
            foreach (decimal v in res)
                dt.Rows.Add(v);
            return dt;
        }

        #endregion
    }
}
