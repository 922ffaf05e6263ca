using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>Boreholes: loading a borehole with its children, new, save, delete, move, status, lists.</summary>
    public partial class MainDBHelper
    {
        #region loading a borehole

        /// <summary>
        /// Adds one borehole to DS without clearing it: the borehole, its link to the order result OR_ID
        /// (its main link when it has none there) with the order result and order, the strata and
        /// directives of that link with their soil descriptions, the geotechnical elements of the order
        /// result, the pairs, groundwater and probing data. Rows already in DS with pending changes are
        /// kept. Lab data comes with LoadLabsData.
        /// </summary>
        public void AppendBorehollToDatasetEx(int BH_ID, int OR_ID)
        {
            WithoutConstraints(() => LoadBoreholl(BH_ID, OR_ID, false));
        }

        /// <summary>Loads a borehole as AppendBorehollToDatasetEx; allLinks takes every order-result link of it.</summary>
        void LoadBoreholl(int BH_ID, int OR_ID, bool allLinks)
        {
            FillClassifiersIfEmpty();
            string links = "SELECT OSB_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID";
            int linkOr = 0;
            if (!allLinks)
            {
                linkOr = OR_ID;
                if (OR_ID <= 0 || DbSql.ScalarInt("SELECT COUNT(*) FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID AND OR_ID = @OR_ID",
                        0, "BH_ID", BH_ID, "OR_ID", OR_ID) == 0)
                    linkOr = GetMainOR_ID(BH_ID);
                links += " AND OR_ID = @LINK_OR";
            }
            object[] pairs = { "BH_ID", BH_ID, "LINK_OR", linkOr };
            foreach (DataRow r in DbSql.Table("SELECT DISTINCT OR_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE OSB_ID IN (" + links + ")", pairs).Rows)
                if (_ds.Tables["ORDER_RESULT"].Rows.Find(r[0]) == null)
                    LoadOrderResult(Convert.ToInt32(r[0]));
            if (OR_ID > 0 && _ds.Tables["ORDER_RESULT"].Rows.Find(OR_ID) == null)
                LoadOrderResult(OR_ID);
            LoadRows("BOREHOLL", "SELECT * FROM Main.BOREHOLL WHERE BH_ID = @BH_ID", "BH_ID", BH_ID);
            LoadRows("ORDER_RESULT_BOREHOLL", "SELECT * FROM Main.ORDER_RESULT_BOREHOLL WHERE OSB_ID IN (" + links + ")", pairs);
            if (OR_ID > 0)
                LoadGeotechs(OR_ID);

            LoadSoilDescriptions("SELECT SD_ID FROM Main.BOREHOLL_STRATUM WHERE OSB_ID IN (" + links + ")", pairs);
            LoadRows("BOREHOLL_STRATUM", @"SELECT bs.*, gi.GI_CODE as GI_CODE, sd.SD_TEXT as SD_TEXT
                FROM Main.BOREHOLL_STRATUM bs
                LEFT OUTER JOIN Main.SOIL_DESCRIPTION sd ON sd.SD_ID = bs.SD_ID
                LEFT OUTER JOIN Classif.CL_GEO_INDEX gi ON gi.GI_ID = sd.GI_ID
                WHERE bs.OSB_ID IN (" + links + ")", pairs);
            LoadRows("BOREHOLL_DIRECTIVE", "SELECT * FROM Main.BOREHOLL_DIRECTIVE WHERE OSB_ID IN (" + links + ")", pairs);
            LoadRows("BOREHOLL_LINK", "SELECT * FROM Main.BOREHOLL_LINK WHERE BH_ID_PARENT = @BH_ID OR BH_ID_CHILD = @BH_ID", "BH_ID", BH_ID);
            foreach (string t in new[] { "GROUNDWATER", "BOREHOLL_PROBING_STATIC", "BOREHOLL_PROBING_DYNAMIC",
                                         "BOREHOLL_PROBING_PRESS", "BOREHOLL_PROBING_GIDRO", "BOREHOLL_PROBING_STAMP" })
                LoadRows(t, "SELECT * FROM Main." + t + " WHERE BH_ID = @BH_ID", "BH_ID", BH_ID);
        }

        /// <summary>Soil descriptions (with their subkinds and qualifiers) whose SD_ID is in the given sub-select.</summary>
        void LoadSoilDescriptions(string sdSelect, params object[] pairs)
        {
            LoadRows("SOIL_DESCRIPTION", "SELECT * FROM Main.SOIL_DESCRIPTION WHERE SD_ID IN (" + sdSelect + ")", pairs);
            foreach (string t in new[] { "SOIL_DESCR_SUBKIND_BASE", "SOIL_DESCR_SUBKIND_FILLER",
                                         "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER" })
                LoadRows(t, "SELECT * FROM Main." + t + " WHERE SD_ID IN (" + sdSelect + ")", pairs);
        }

        /// <summary>Geotechnical elements of an order result with their soil descriptions.</summary>
        void LoadGeotechs(int OR_ID)
        {
            LoadSoilDescriptions("SELECT SD_ID FROM Main.GEOTECH_BODY WHERE OR_ID = @OR_ID", "OR_ID", OR_ID);
            LoadRows("GEOTECH_BODY", "SELECT * FROM Main.GEOTECH_BODY WHERE OR_ID = @OR_ID", "OR_ID", OR_ID);
        }

        /// <summary>The stored borehole as a row of a fresh Main (DS is not touched); null if there is none.</summary>
        public Main.BOREHOLLRow GetBorehollRowFromDB(int id)
        {
            var ds = new Main { EnforceConstraints = false };
            MergeRows(ds.Tables["BOREHOLL"], DbSql.Table("SELECT * FROM Main.BOREHOLL WHERE BH_ID = @BH_ID", "BH_ID", id));
            return ds.Tables["BOREHOLL"].Rows.Count > 0 ? (Main.BOREHOLLRow)ds.Tables["BOREHOLL"].Rows[0] : null;
        }

        /// <summary>Kind (BH_KIND) of a borehole: from DS if it is there, else from the database; 0 if unknown.</summary>
        public int GetBorehollKind(int BH_ID)
        {
            DataRow r = _ds.Tables["BOREHOLL"].Rows.Find(BH_ID);
            if (r != null && r.RowState != DataRowState.Deleted && r["BH_KIND"] != DBNull.Value)
                return Convert.ToInt32(r["BH_KIND"]);
            return DbSql.ScalarInt("SELECT BH_KIND FROM Main.BOREHOLL WHERE BH_ID = @BH_ID", 0, "BH_ID", BH_ID);
        }

        #endregion

        #region new borehole and saving

        /// <summary>New borehole row in DS (temporary negative id); returns its id.</summary>
        public int GetNewBorehollID()
        {
            DataRow row = NewRowWithTempId("BOREHOLL");
            SetIfColumn(row, "BH_DATE_BORE", DateTime.Today);
            SetIfColumn(row, "BH_COORD_X", 0d);
            SetIfColumn(row, "STATUS", Consts.GetProcessingStatus(Consts.ProcessingStatus.Active));
            FillNotNullDefaults(row);
            _ds.Tables["BOREHOLL"].Rows.Add(row);
            return Convert.ToInt32(row["BH_ID"]);
        }

        /// <summary>
        /// Saves the changes of the boreholes in DS and of everything that hangs on them (links,
        /// strata, soil descriptions, directives, pairs, groundwater, probing, samples and lab data).
        /// </summary>
        public void SaveBorehollToDB()
        {
            SaveTables(BorehollTables);
        }

        /// <summary>Columns that may not be empty get 0 / "" / today, so a new row can be added.</summary>
        internal static void FillNotNullDefaults(DataRow row)
        {
            foreach (DataColumn c in row.Table.Columns)
            {
                if (c.AllowDBNull || c.AutoIncrement || row[c] != DBNull.Value || c.Expression.Length > 0)
                    continue;
                if (c.DataType == typeof(string)) SetValue(row, c, "");
                else if (c.DataType == typeof(DateTime)) SetValue(row, c, DateTime.Today);
                else if (c.DataType == typeof(bool)) SetValue(row, c, false);
                else if (c.DataType.IsPrimitive || c.DataType == typeof(decimal)) SetValue(row, c, 0);
            }
        }

        #endregion

        #region delete, move, copy

        /// <summary>
        /// Removes a borehole from an order result. If the order result is the borehole's own (main)
        /// one, the borehole is deleted with all its data and links; otherwise only the link (with
        /// its strata, directives and chain places) goes. Returns 1 on success, 0 with LastErrorMessage.
        /// </summary>
        public int DeleteBoreholl(string OR_ID, int BH_ID)
        {
            LastErrorMessage = string.Empty;
            try
            {
                int orId = Convert.ToInt32(OR_ID);
                var h = new MainDBHelper(new Main());
                h.DS.EnforceConstraints = false;
                h.LoadBoreholl(BH_ID, orId, true);
                h.LoadLabsData(BH_ID, false);
                h.LoadRows("BOREHOLL_CHAIN_LINK", @"SELECT * FROM Main.BOREHOLL_CHAIN_LINK WHERE OSB_ID IN
                    (SELECT OSB_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID)", "BH_ID", BH_ID);

                DataRow bh = h.DS.Tables["BOREHOLL"].Rows.Find(BH_ID);
                if (bh == null)
                {
                    LastErrorMessage = "Выработка не найдена в базе данных.";
                    return 0;
                }
                List<DataRow> links = h.DS.Tables["ORDER_RESULT_BOREHOLL"].Select("BH_ID = " + BH_ID).ToList();
                DataRow link = links.FirstOrDefault(l => Convert.ToInt32(l["OR_ID"]) == orId);
                if (link == null)
                {
                    LastErrorMessage = "Выработка не входит в отчет.";
                    return 0;
                }
                bool whole = Convert.ToBoolean(link["OSB_IS_MAIN"]) || links.Count == 1;
                foreach (DataRow l in whole ? links : new List<DataRow> { link })
                    h.DeleteLinkRows(l);
                if (whole)
                {
                    foreach (DataRow r in h.DS.Tables["BOREHOLL_LINK"].Select("BH_ID_PARENT = " + BH_ID + " OR BH_ID_CHILD = " + BH_ID))
                        r.Delete();
                    foreach (DataRow s in h.DS.Tables["SOIL_SAMPLE"].Select("BH_ID = " + BH_ID))
                        h.DeleteSampleRows(s);
                    foreach (string t in new[] { "GROUNDWATER", "BOREHOLL_PROBING_STATIC", "BOREHOLL_PROBING_DYNAMIC",
                                                 "BOREHOLL_PROBING_PRESS", "BOREHOLL_PROBING_GIDRO", "BOREHOLL_PROBING_STAMP" })
                        foreach (DataRow r in h.DS.Tables[t].Select("BH_ID = " + BH_ID))
                            r.Delete();
                    bh.Delete();
                }
                else
                {
                    foreach (DataRow r in h.DS.Tables["BOREHOLL_LINK"].Select("OR_ID = " + orId + " AND (BH_ID_PARENT = " + BH_ID + " OR BH_ID_CHILD = " + BH_ID + ")"))
                        r.Delete();
                }
                h.SaveTables("BOREHOLL", "ORDER_RESULT_BOREHOLL", "BOREHOLL_LINK", "SOIL_DESCRIPTION", "SOIL_DESCR_SUBKIND_BASE",
                    "SOIL_DESCR_SUBKIND_FILLER", "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER",
                    "BOREHOLL_STRATUM", "BOREHOLL_DIRECTIVE", "BOREHOLL_CHAIN_LINK", "GROUNDWATER", "BOREHOLL_PROBING_STATIC",
                    "BOREHOLL_PROBING_DYNAMIC", "BOREHOLL_PROBING_PRESS", "BOREHOLL_PROBING_GIDRO", "BOREHOLL_PROBING_STAMP",
                    "SOIL_SAMPLE", "SOIL_FACTOR_PHYSICAL", "SOIL_FACTOR_CHEMICAL", "SOIL_FACTOR_COMPRESSIVE_TEST",
                    "SOIL_FACTOR_SHEARING_TEST", "SOIL_FACTOR_CORROSIVE", "SOIL_FACTOR_MOISTURE", "SOIL_FACTOR_FILTRATION",
                    "SOIL_FACTOR_VALUE");

                // the removed rows leave this helper's DS too
                WithoutConstraints(() =>
                {
                    if (whole)
                        RemoveBorehollFromDS(BH_ID);
                    else
                    {
                        DataRow mine = _ds.Tables["ORDER_RESULT_BOREHOLL"].Rows.Find(link["OSB_ID", DataRowVersion.Original]);
                        if (mine != null)
                        {
                            RemoveRows(_ds.Tables["BOREHOLL_STRATUM"], _ds.Tables["BOREHOLL_STRATUM"].Select("OSB_ID = " + mine["OSB_ID"]));
                            RemoveRows(_ds.Tables["BOREHOLL_DIRECTIVE"], _ds.Tables["BOREHOLL_DIRECTIVE"].Select("OSB_ID = " + mine["OSB_ID"]));
                            RemoveRows(_ds.Tables["BOREHOLL_CHAIN_LINK"], _ds.Tables["BOREHOLL_CHAIN_LINK"].Select("OSB_ID = " + mine["OSB_ID"]));
                            RemoveRows(_ds.Tables["ORDER_RESULT_BOREHOLL"], new[] { mine });
                        }
                    }
                });
                return 1;
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
                LastErrorMessage = "Не удалось удалить выработку.\n" + ex.Message;
                return 0;
            }
        }

        /// <summary>Marks a link row with its strata (and their soil descriptions), directives and chain places deleted.</summary>
        void DeleteLinkRows(DataRow link)
        {
            string osb = link["OSB_ID"].ToString();
            foreach (DataRow s in _ds.Tables["BOREHOLL_STRATUM"].Select("OSB_ID = " + osb))
            {
                object sd = s["SD_ID"];
                s.Delete();
                if (sd != DBNull.Value && _ds.Tables["GEOTECH_BODY"].Select("SD_ID = " + sd).Length == 0)
                    DeleteSoilDescriptionRows(Convert.ToInt32(sd));
            }
            foreach (DataRow r in _ds.Tables["BOREHOLL_DIRECTIVE"].Select("OSB_ID = " + osb))
                r.Delete();
            foreach (DataRow r in _ds.Tables["BOREHOLL_CHAIN_LINK"].Select("OSB_ID = " + osb))
                r.Delete();
            link.Delete();
        }

        void RemoveBorehollFromDS(int BH_ID)
        {
            foreach (DataRow l in _ds.Tables["ORDER_RESULT_BOREHOLL"].Select("BH_ID = " + BH_ID))
            {
                string osb = l["OSB_ID"].ToString();
                foreach (string t in new[] { "BOREHOLL_STRATUM", "BOREHOLL_DIRECTIVE", "BOREHOLL_CHAIN_LINK" })
                    RemoveRows(_ds.Tables[t], _ds.Tables[t].Select("OSB_ID = " + osb));
                RemoveRows(_ds.Tables["ORDER_RESULT_BOREHOLL"], new[] { l });
            }
            RemoveRows(_ds.Tables["BOREHOLL_LINK"], _ds.Tables["BOREHOLL_LINK"].Select("BH_ID_PARENT = " + BH_ID + " OR BH_ID_CHILD = " + BH_ID));
            foreach (DataRow s in _ds.Tables["SOIL_SAMPLE"].Select("BH_ID = " + BH_ID))
            {
                string ss = s["SS_ID"].ToString();
                foreach (var h in SampleHeaders)
                {
                    foreach (DataRow hr in _ds.Tables[h.Key].Select("SS_ID = " + ss))
                    {
                        if (h.Value != null && _ds.Tables["SOIL_FACTOR_VALUE"].Columns.Contains(h.Value))
                            RemoveRows(_ds.Tables["SOIL_FACTOR_VALUE"], _ds.Tables["SOIL_FACTOR_VALUE"].Select(h.Value + " = " + hr[h.Value]));
                        RemoveRows(_ds.Tables[h.Key], new[] { hr });
                    }
                }
                RemoveRows(_ds.Tables["SOIL_SAMPLE"], new[] { s });
            }
            foreach (string t in new[] { "GROUNDWATER", "BOREHOLL_PROBING_STATIC", "BOREHOLL_PROBING_DYNAMIC",
                                         "BOREHOLL_PROBING_PRESS", "BOREHOLL_PROBING_GIDRO", "BOREHOLL_PROBING_STAMP" })
                RemoveRows(_ds.Tables[t], _ds.Tables[t].Select("BH_ID = " + BH_ID));
            DataRow bh = _ds.Tables["BOREHOLL"].Rows.Find(BH_ID);
            if (bh != null)
                RemoveRows(_ds.Tables["BOREHOLL"], new[] { bh });
        }

        /// <summary>
        /// Moves a borehole (its main link with strata and directives) to the order result with the
        /// given inventory number. The strata lose their geotechnical elements, the chain places and
        /// pairs of the old order result go. Returns the message for the user.
        /// </summary>
        public string BorehollMove(int BH_ID, string invNum)
        {
            if (string.IsNullOrEmpty(invNum) || invNum.Trim().Length == 0)
                return "Не указан инвентарный номер отчета.";
            DataTable target = DbSql.Table("SELECT OR_ID FROM Main.ORDER_RESULT WHERE OR_INV_NUM = @OR_INV_NUM ORDER BY OR_ID DESC",
                "OR_INV_NUM", invNum.Trim());
            if (target.Rows.Count == 0)
                return string.Format("Отчет с инвентарным номером '{0}' не найден.", invNum.Trim());
            int newOr = Convert.ToInt32(target.Rows[0][0]);
            int oldOr = GetMainOR_ID(BH_ID);
            if (oldOr == 0)
                oldOr = GetAnyOR_ID(BH_ID);
            if (oldOr == 0)
                return "Выработка не входит ни в один отчет.";
            if (oldOr == newOr)
                return string.Format("Выработка уже находится в отчете с инвентарным номером '{0}'.", invNum.Trim());
            if (DbSql.ScalarInt("SELECT COUNT(*) FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID AND OR_ID = @OR_ID", 0, "BH_ID", BH_ID, "OR_ID", newOr) > 0)
                return string.Format("Выработка уже включена в отчет с инвентарным номером '{0}'.", invNum.Trim());
            int osb = DbSql.ScalarInt("SELECT TOP 1 OSB_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID AND OR_ID = @OR_ID", 0, "BH_ID", BH_ID, "OR_ID", oldOr);

            var commands = new List<SqlCommand>
            {
                DbSql.Command("UPDATE Main.BOREHOLL_STRATUM SET GB_ID = NULL WHERE OSB_ID = @OSB_ID", "OSB_ID", osb),
                DbSql.Command("DELETE FROM Main.BOREHOLL_CHAIN_LINK WHERE OSB_ID = @OSB_ID", "OSB_ID", osb),
                DbSql.Command("DELETE FROM Main.BOREHOLL_LINK WHERE OR_ID = @OR_ID AND (BH_ID_PARENT = @BH_ID OR BH_ID_CHILD = @BH_ID)",
                    "OR_ID", oldOr, "BH_ID", BH_ID),
                DbSql.Command("UPDATE Main.ORDER_RESULT_BOREHOLL SET OR_ID = @OR_ID WHERE OSB_ID = @OSB_ID", "OR_ID", newOr, "OSB_ID", osb)
            };
            try
            {
                if (!DBEngine.ExecTran(commands))
                    return "Не удалось перенести выработку.";
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
                return "Не удалось перенести выработку.\n" + ex.Message;
            }
            WithoutConstraints(() => RemoveBorehollFromDS(BH_ID));
            return string.Format("Выработка перенесена в отчет с инвентарным номером '{0}'.", invNum.Trim());
        }

        /// <summary>
        /// Takes a borehole of the fund into an order result: a new (not main) link; with isFullCopy the
        /// strata of the borehole's main link are copied too (each with its own soil description).
        /// </summary>
        public void CopyBorehollToOrderResult(int borehollId, int orId, bool isFullCopy)
        {
            if (DbSql.ScalarInt("SELECT COUNT(*) FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID AND OR_ID = @OR_ID",
                    0, "BH_ID", borehollId, "OR_ID", orId) > 0)
                return;
            int srcOr = GetMainOR_ID(borehollId);
            if (srcOr == 0)
                srcOr = GetAnyOR_ID(borehollId);

            var h = new MainDBHelper(new Main());
            h.DS.EnforceConstraints = false;
            h.AppendOrderResult(orId);
            h.AppendBorehollToDatasetEx(borehollId, srcOr);
            DataRow link = h.NewRowWithTempId("ORDER_RESULT_BOREHOLL");
            SetIfColumn(link, "OR_ID", orId);
            SetIfColumn(link, "BH_ID", borehollId);
            SetIfColumn(link, "OSB_IS_MAIN", false);
            h.DS.Tables["ORDER_RESULT_BOREHOLL"].Rows.Add(link);

            if (isFullCopy && srcOr != 0)
            {
                DataRow src = h.DS.Tables["ORDER_RESULT_BOREHOLL"].Select("BH_ID = " + borehollId + " AND OR_ID = " + srcOr).FirstOrDefault();
                if (src != null)
                {
                    foreach (DataRow s in h.DS.Tables["BOREHOLL_STRATUM"].Select("OSB_ID = " + src["OSB_ID"], "BS_NMB"))
                    {
                        DataRow ns = h.NewRowWithTempId("BOREHOLL_STRATUM");
                        CopyColumns(s, ns, "BS_ID", "OSB_ID", "GB_ID", "SD_ID");
                        SetIfColumn(ns, "OSB_ID", link["OSB_ID"]);
                        if (s["SD_ID"] != DBNull.Value)
                        {
                            DataRow sd = h.DS.Tables["SOIL_DESCRIPTION"].Rows.Find(s["SD_ID"]);
                            if (sd != null)
                                SetIfColumn(ns, "SD_ID", h.CopySoilDescription((Main.SOIL_DESCRIPTIONRow)sd).SD_ID);
                        }
                        h.DS.Tables["BOREHOLL_STRATUM"].Rows.Add(ns);
                    }
                }
            }
            h.SaveTables("ORDER_RESULT_BOREHOLL", "SOIL_DESCRIPTION", "SOIL_DESCR_SUBKIND_BASE", "SOIL_DESCR_SUBKIND_FILLER",
                "SOIL_DESCRIPTION_SUBKIND_ADJ", "SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER", "BOREHOLL_STRATUM");
        }

        /// <summary>Copies the values of the columns both rows have, except the listed ones.</summary>
        internal static void CopyColumns(DataRow from, DataRow to, params string[] except)
        {
            foreach (DataColumn c in to.Table.Columns)
            {
                if (except.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase) || !from.Table.Columns.Contains(c.ColumnName) || c.Expression.Length > 0)
                    continue;
                SetValue(to, c, from[c.ColumnName]);
            }
        }

        #endregion

        #region status and correction (commands for DBEngine.ExecTran)

        /// <summary>Command that sets STATUS of the listed boreholes ("1,2,3").</summary>
        public SqlCommand SetBorehollsStatus(string text, Consts.ProcessingStatus status)
        {
            return DbSql.Command("UPDATE Main.BOREHOLL SET STATUS = @STATUS WHERE BH_ID IN (" + DbSql.IdList(DbSql.ParseIds(text)) + ")",
                "STATUS", Consts.GetProcessingStatus(Convert.ToInt32(status)));
        }

        /// <summary>
        /// Command that records a correction of a borehole by a user: taken for correction, or
        /// returned to the fund (isReturnToFund), with the user's note.
        /// </summary>
        public SqlCommand SetBorehollsCorrection(int userId, int? BH_ID, string note, bool isReturnToFund)
        {
            return DbSql.Command(@"INSERT INTO Main.BOREHOLL_CORRECTION (BH_ID, USER_ID, BC_NOTE, BC_DATE, BC_IS_RETURN)
                VALUES (@BH_ID, @USER_ID, @BC_NOTE, GETDATE(), @BC_IS_RETURN)",
                "BH_ID", BH_ID, "USER_ID", userId, "BC_NOTE", string.IsNullOrEmpty(note) ? null : note, "BC_IS_RETURN", isReturnToFund);
        }

        #endregion

        #region lists

        /// <summary>
        /// Boreholes of one kind in an order result for the borehole grid (BH_ID first). ORDER_PERM_NUM
        /// and OR_INV_NUM are those of the borehole's main order result.
        /// </summary>
        public DataTable GetBorehollsByBhKind(Consts.BorehollKind BH_KIND, int orId)
        {
            DataTable dt = DbSql.Table(@"SELECT b.BH_ID, b.PL_ID, b.BH_KIND, o.ORDER_PERM_NUM, r.OR_INV_NUM, b.BH_NAME, b.BH_NUM_ALL,
                    p.PL_NUM, b.BH_NUM_PL, b.BH_TYPE, b.STATUS, b.BH_NUM_FIELD, b.BH_COORD_Y, b.BH_COORD_X, b.BH_COORD_Z,
                    b.BH_DEPTH, b.BH_DATE_BORE, b.BH_DATE_LAB, b.BH_DATA_VERIFIED, b.BH_EQUIOMENT, LEFT(b.BH_NOTE, 100) as BriefNOTE,
                    b.BH_TAKED, orb.OSB_IS_MAIN, orb.OSB_ID
                FROM Main.ORDER_RESULT_BOREHOLL orb
                INNER JOIN Main.BOREHOLL b ON b.BH_ID = orb.BH_ID
                LEFT OUTER JOIN geo.PLANSHET p ON p.PL_ID = b.PL_ID
                LEFT OUTER JOIN Main.ORDER_RESULT r ON r.OR_ID = COALESCE(
                    (SELECT TOP 1 m.OR_ID FROM Main.ORDER_RESULT_BOREHOLL m WHERE m.BH_ID = b.BH_ID AND m.OSB_IS_MAIN = 1), orb.OR_ID)
                LEFT OUTER JOIN Main.ORDERS o ON o.ORDER_ID = r.ORDER_ID
                WHERE orb.OR_ID = @OR_ID AND b.BH_KIND = @BH_KIND
                ORDER BY p.PL_NUM, b.BH_NUM_PL, b.BH_NUM_ALL, b.BH_NUM_FIELD",
                "OR_ID", orId, "BH_KIND", Convert.ToInt32(BH_KIND));
            dt.PrimaryKey = new[] { dt.Columns["BH_ID"] };
            return dt;
        }

        /// <summary>Boreholes of one kind in an order result for the inventory register.</summary>
        public DataTable GetInventoryBorehollList(int OR_ID, int kind)
        {
            return DbSql.Table(@"SELECT b.BH_ID, b.BH_KIND, b.BH_NAME, b.BH_NUM_FIELD, b.BH_NUM_PL, b.BH_NUM_ALL, p.PL_NUM,
                    b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z, b.BH_DEPTH, b.BH_DATE_BORE, b.STATUS
                FROM Main.ORDER_RESULT_BOREHOLL orb
                INNER JOIN Main.BOREHOLL b ON b.BH_ID = orb.BH_ID
                LEFT OUTER JOIN geo.PLANSHET p ON p.PL_ID = b.PL_ID
                WHERE orb.OR_ID = @OR_ID AND b.BH_KIND = @BH_KIND
                ORDER BY p.PL_NUM, b.BH_NUM_PL, b.BH_NUM_FIELD", "OR_ID", OR_ID, "BH_KIND", kind);
        }

        /// <summary>
        /// Boreholes of the fund (STATUS = fund) of one kind nearer than chkDistance in plan to the point
        /// (TMP_BH_ID = their id); with a field number only those with that number.
        /// </summary>
        public DataTable GetBorehollsWithinRadius(double BH_COORD_X, double BH_COORD_Y, double BH_COORD_Z, double chkDistance, int BH_KIND)
        {
            return GetBorehollsWithinRadius(BH_COORD_X, BH_COORD_Y, BH_COORD_Z, chkDistance, BH_KIND, null);
        }

        public DataTable GetBorehollsWithinRadius(double BH_COORD_X, double BH_COORD_Y, double BH_COORD_Z, double chkDistance, int BH_KIND, string numField)
        {
            string sql = @"SELECT b.BH_ID as TMP_BH_ID, b.BH_ID, b.BH_NAME, b.BH_NUM_FIELD, b.BH_KIND, b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z,
                    SQRT((b.BH_COORD_X - @X) * (b.BH_COORD_X - @X) + (b.BH_COORD_Y - @Y) * (b.BH_COORD_Y - @Y)) as DISTANCE
                FROM Main.BOREHOLL b
                WHERE b.BH_KIND = @BH_KIND AND b.STATUS = @STATUS AND b.BH_COORD_Y IS NOT NULL
                  AND (b.BH_COORD_X - @X) * (b.BH_COORD_X - @X) + (b.BH_COORD_Y - @Y) * (b.BH_COORD_Y - @Y) < @D2";
            var pars = new List<object> { "X", BH_COORD_X, "Y", BH_COORD_Y, "BH_KIND", BH_KIND, "D2", chkDistance * chkDistance,
                "STATUS", Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.CommitProcessing)) };
            if (!string.IsNullOrEmpty(numField))
            {
                sql += " AND UPPER(LTRIM(RTRIM(b.BH_NUM_FIELD))) = @NUM";
                pars.Add("NUM");
                pars.Add(numField.Trim().ToUpper());
            }
            return DbSql.Table(sql + " ORDER BY 9", pars.ToArray());
        }

        /// <summary>Boreholes and probing points of an order result for the chain-link lookup (OSB_ID first).</summary>
        public DataTable GetBorehollsAndProbesForOrderResult(int _or_id)
        {
            DataTable dt = DbSql.Table(@"SELECT orb.OSB_ID, b.BH_ID, b.BH_NAME, b.BH_NUM_FIELD, b.BH_KIND, b.BH_DATE_BORE,
                    b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z, b.BH_DEPTH
                FROM Main.ORDER_RESULT_BOREHOLL orb INNER JOIN Main.BOREHOLL b ON b.BH_ID = orb.BH_ID
                WHERE orb.OR_ID = @OR_ID ORDER BY b.BH_KIND, b.BH_NAME", "OR_ID", _or_id);
            dt.PrimaryKey = new[] { dt.Columns["OSB_ID"] };
            return dt;
        }

        /// <summary>Ids of the boreholes of an order result.</summary>
        public List<int> GetBorehollsIdsForOrderResult(int _or_id)
        {
            return DbSql.Table("SELECT BH_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE OR_ID = @OR_ID ORDER BY BH_ID", "OR_ID", _or_id)
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
        }

        /// <summary>OSB_ID of a borehole in an order result (DS first, then the database), 0 if none.</summary>
        public int GetOSB_ID(int OR_ID, int id)
        {
            DataRow r = _ds.Tables["ORDER_RESULT_BOREHOLL"].Select("OR_ID = " + OR_ID + " AND BH_ID = " + id).FirstOrDefault();
            if (r != null)
                return Convert.ToInt32(r["OSB_ID"]);
            return DbSql.ScalarInt("SELECT TOP 1 OSB_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE OR_ID = @OR_ID AND BH_ID = @BH_ID",
                0, "OR_ID", OR_ID, "BH_ID", id);
        }

        /// <summary>OSB_ID of the borehole's link in DS (the main one if there are several).</summary>
        public string GetOSB_ID_ForBoreholl(string _bh_id)
        {
            DataRow[] rows = _ds.Tables["ORDER_RESULT_BOREHOLL"].Select("BH_ID = " + DbSql.ToInt(_bh_id), "OSB_IS_MAIN DESC");
            if (rows.Length > 0)
                return rows[0]["OSB_ID"].ToString();
            object o = DbSql.Scalar("SELECT TOP 1 OSB_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE BH_ID = @BH_ID ORDER BY OSB_IS_MAIN DESC",
                "BH_ID", DbSql.ToInt(_bh_id));
            return o == null ? "0" : o.ToString();
        }

        /// <summary>Boreholes whose strata refer to a geotechnical element.</summary>
        public DataTable GetBorehollsByGeotech(int GB_ID)
        {
            return DbSql.Table(@"SELECT DISTINCT b.BH_ID, b.BH_NAME, b.BH_NUM_FIELD, b.BH_KIND, b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z, b.BH_DEPTH
                FROM Main.BOREHOLL_STRATUM bs
                INNER JOIN Main.ORDER_RESULT_BOREHOLL orb ON orb.OSB_ID = bs.OSB_ID
                INNER JOIN Main.BOREHOLL b ON b.BH_ID = orb.BH_ID
                WHERE bs.GB_ID = @GB_ID ORDER BY b.BH_NAME", "GB_ID", GB_ID);
        }

        /// <summary>Pairs "borehole - probing point" of an order result with names and the child's kind.</summary>
        public DataTable GetBorehollPairs(string _or_id)
        {
            return DbSql.Table(@"SELECT l.*, bp.BH_NAME as BH_NAME_PARENT, bc.BH_NAME as BH_NAME_CHILD, bc.BH_KIND as BH_KIND_CHILD
                FROM Main.BOREHOLL_LINK l
                INNER JOIN Main.BOREHOLL bp ON bp.BH_ID = l.BH_ID_PARENT
                INNER JOIN Main.BOREHOLL bc ON bc.BH_ID = l.BH_ID_CHILD
                WHERE l.OR_ID = @OR_ID", "OR_ID", DbSql.ToInt(_or_id));
        }

        #endregion

        #region probing data of a borehole (views on DS, edited in place)

        DataView ProbeView(string table, string bhId, string sort)
        {
            return new DataView(_ds.Tables[table], "BH_ID = " + DbSql.ToInt(bhId), sort, DataViewRowState.CurrentRows);
        }

        public DataView GetBorehollStatics(string _bh_id)
        {
            return ProbeView("BOREHOLL_PROBING_STATIC", _bh_id, "PS_DEPTH");
        }

        public DataView GetBorehollDynamics(string _bh_id)
        {
            return ProbeView("BOREHOLL_PROBING_DYNAMIC", _bh_id, "PD_DEPTH");
        }

        public DataView GetBorehollPressProbing(string _bh_id)
        {
            return ProbeView("BOREHOLL_PROBING_PRESS", _bh_id, "BPP_DEEP");
        }

        public DataView GetBorehollGidroProbing(string _bh_id)
        {
            return ProbeView("BOREHOLL_PROBING_GIDRO", _bh_id, "BPG_DEPTH_TOP");
        }

        /// <summary>Adds a static probing reading (depth, head and lateral resistance) to DS.</summary>
        public void SaveBHProbingStatic(int BH_ID, double dDepth, double headResist, double lateralResist, double? headResistC)
        {
            DataRow r = NewRowWithTempId("BOREHOLL_PROBING_STATIC");
            SetIfColumn(r, "BH_ID", BH_ID);
            SetIfColumn(r, "PS_DEPTH", dDepth);
            SetIfColumn(r, "PS_HEAD_RESIST", headResist);
            SetIfColumn(r, "PS_LATERAL_RESIST", lateralResist);
            if (headResistC.HasValue)
                SetIfColumn(r, "PS_HEAD_RESIST_C", headResistC.Value);
            FillNotNullDefaults(r);
            _ds.Tables["BOREHOLL_PROBING_STATIC"].Rows.Add(r);
        }

        /// <summary>Adds a dynamic probing reading (depth, dynamic resistance) to DS.</summary>
        public void SaveBHProbingDinamic(int BH_ID, double dDepth, double dynResist)
        {
            DataRow r = NewRowWithTempId("BOREHOLL_PROBING_DYNAMIC");
            SetIfColumn(r, "BH_ID", BH_ID);
            SetIfColumn(r, "PD_DEPTH", dDepth);
            SetIfColumn(r, "PD_DYN_RESIST", dynResist);
            FillNotNullDefaults(r);
            _ds.Tables["BOREHOLL_PROBING_DYNAMIC"].Rows.Add(r);
        }

        /// <summary>Units of probing resistance (CLU_ID, CLU_CODE, CLU_NOTE).</summary>
        public DataTable GetPressureFactors()
        {
            // the pressure units the probing data is read in: 22 kgf/cm2, 23 MPa, 24 kPa
            return DbSql.Table("SELECT CLU_ID, CLU_CODE, CLU_NOTE FROM Classif.CL_UNIT WHERE CLU_ID IN (22, 23, 24) ORDER BY CLU_ID");
        }

        #endregion

        #region map sheets (geo.PLANSHET)

        /// <summary>
        /// Nomenclature of the 1:2000 sheet (and the others) that contains the point, worked out by
        /// uspGetPlanshetInfoByPoint (PlNUM, XLowerLeft, YLowerLeft ...); null if it gives nothing.
        /// </summary>
        public DataRow GetPlanshetInfoByPoint(double coord_x, double coord_y)
        {
            DataTable dt = DbSql.Proc("uspGetPlanshetInfoByPoint", "X", coord_x, "Y", coord_y);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>Creates a sheet of the given scale by its number and lower left corner (uspCreatePlGEO); the new sheet row or null.</summary>
        public DataRow CreatePlanshet(string plNum, double xLowerLeft, double yLowerLeft, int scaleId)
        {
            int side = scaleId == 500 ? 250 : scaleId == 2000 ? 1000 : scaleId == 10000 ? 4000 : scaleId / 2;
            try
            {
                DataTable dt = DbSql.Proc("uspCreatePlGEO", "PLNum", plNum, "XLowerLeft", xLowerLeft, "YLowerLeft", yLowerLeft,
                    "ScaleID", scaleId, "SideLength", side);
                return dt.Rows.Count > 0 ? dt.Rows[0] : null;
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
                LastErrorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>Active 1:2000 sheets for the sheet lookup (PL_ID, PL_NUM, PL_NAME, YEAR_STR).</summary>
        public DataTable GetPlanshets()
        {
            return DbSql.Table(@"SELECT PL_ID, PL_NUM, PL_NUM as PL_NAME, YEAR_STR, SCALE_ID FROM geo.PLANSHET
                WHERE SCALE_ID = 2000 AND STATUS = 'A' ORDER BY PL_NUM");
        }

        /// <summary>One sheet (PL_ID, PL_NUM ...).</summary>
        public DataTable GetPlanshet(int PL_ID)
        {
            return DbSql.Table("SELECT PL_ID, PL_NUM, SCALE_ID, YEAR_STR, STATUS FROM geo.PLANSHET WHERE PL_ID = @PL_ID", "PL_ID", PL_ID);
        }

        /// <summary>Highest number on the sheet among boreholes of the kind, "-" if there is none.</summary>
        public string GetMaxNumberByPlanshet(int? planId, int bhKind)
        {
            if (!planId.HasValue)
                return "-";
            object o = DbSql.Scalar("SELECT MAX(BH_NUM_PL) FROM Main.BOREHOLL WHERE PL_ID = @PL_ID AND BH_KIND = @BH_KIND",
                "PL_ID", planId.Value, "BH_KIND", bhKind);
            return o == null ? "-" : o.ToString();
        }

        /// <summary>True if another borehole of the kind has this number on the sheet.</summary>
        public bool ExistsBH_NUM_PL(int _intBH_ID, int planId, int _bh_kind, int numPL)
        {
            return DbSql.ScalarInt(@"SELECT COUNT(*) FROM Main.BOREHOLL
                WHERE PL_ID = @PL_ID AND BH_KIND = @BH_KIND AND BH_NUM_PL = @BH_NUM_PL AND BH_ID <> @BH_ID",
                0, "PL_ID", planId, "BH_KIND", _bh_kind, "BH_NUM_PL", numPL, "BH_ID", _intBH_ID) > 0;
        }

        /// <summary>True if a borehole of the fund of the kind has this number on the sheet.</summary>
        public bool ExistsBorehollBH_NUM_PL(int planshetID, string numPL, Consts.BorehollKind _bhKind)
        {
            int num;
            if (!int.TryParse((numPL ?? "").Trim(), out num))
                return false;
            return ExistsBH_NUM_PL(0, planshetID, Convert.ToInt32(_bhKind), num);
        }

        /// <summary>Next free number on the sheet for the kind (max + 1), for display.</summary>
        public int GetNew_BOREHOLL_BH_NUM_PL_ToDB(int BH_ID, int BH_KIND, int planId)
        {
            return DbSql.ScalarInt("SELECT MAX(BH_NUM_PL) FROM Main.BOREHOLL WHERE PL_ID = @PL_ID AND BH_KIND = @BH_KIND AND BH_ID <> @BH_ID",
                0, "PL_ID", planId, "BH_KIND", BH_KIND, "BH_ID", BH_ID) + 1;
        }

        /// <summary>Gives the (saved) borehole the next free number on the sheet and returns it.</summary>
        public int SaveNew_BOREHOLL_BH_NUM_PL_ToDB(int BH_ID, int BH_KIND, int planId)
        {
            int num = GetNew_BOREHOLL_BH_NUM_PL_ToDB(BH_ID, BH_KIND, planId);
            DbSql.Exec("UPDATE Main.BOREHOLL SET BH_NUM_PL = @BH_NUM_PL, PL_ID = @PL_ID WHERE BH_ID = @BH_ID",
                "BH_NUM_PL", num, "PL_ID", planId, "BH_ID", BH_ID);
            DataRow r = _ds.Tables["BOREHOLL"].Rows.Find(BH_ID);
            if (r != null && r.RowState == DataRowState.Unchanged)
            {
                SetIfColumn(r, "BH_NUM_PL", num);
                SetIfColumn(r, "PL_ID", planId);
                r.AcceptChanges();
            }
            return num;
        }

        #endregion
    }
}
