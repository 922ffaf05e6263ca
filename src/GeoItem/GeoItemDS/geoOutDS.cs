/*
 * Wraps a typed DSOut dataset that holds fund-out records (FUND_OUT), their links to marks
 * (GBASE_MARK_FUND_OUT) and the marks themselves (GBASE_MARK), and moves data between it and the
 * database. Load methods clear tables and then fill them through a SqlDataAdapter or the generated
 * table adapters. FillRecordsetWithGeo and IdMark_donotshow read the links already loaded in
 * memory, so FillMARK_FUND_OUT must have run first. Save methods build a TableAdapterManager with
 * only the adapters they need and point it at DBEngine.connectionString through
 * SetConnectionString. On failure they log through ErrorLog and rethrow.
 */
using System;
using System.Data;
using GarveVel.GeoItem.GeoItemDS.DSOutTableAdapters;
using DRARARO_Utils;
using DRARARO_Utils.MapServices;

namespace GarveVel.GeoItem.GeoItemDS
{
    class geoOutDS
    {
        #region Свойства

        /// <summary>
        /// The caller's dataset, held by reference: every method reads and writes this one object,
        /// so its changes are visible to whoever else holds the DSOut.
        /// </summary>
        private DSOut _ds;

        /// <summary>
        /// Набор данных
        /// </summary>
        public DSOut DS
        {
            get { return _ds; }
        }

        #endregion

        #region public Методы

        /// <summary>
        /// Nothing is loaded here; the dataset stays as given until a Fill method runs.
        /// </summary>
        public geoOutDS(DSOut pDS)
        {
            _ds = pDS;
        }

        /// <summary>
        /// Only adapters the manager actually holds get the connection string, so a caller may
        /// register just the FUND_OUT adapter or just the link adapter.
        /// </summary>
        public void SetConnectionString(DSOutTableAdapters.TableAdapterManager Tam)
        {
            string cs = DBEngine.connectionString;
            int ct = DBEngine.CommandTimeout;
            if ((Tam.FUND_OUTTableAdapter != null))
                Tam.FUND_OUTTableAdapter.Connection.ConnectionString = cs;
            if ((Tam.GBASE_MARK_FUND_OUTTableAdapter != null))
                Tam.GBASE_MARK_FUND_OUTTableAdapter.Connection.ConnectionString = cs;
        }

        /// <summary>
        /// Writes pending changes of FUND_OUT and GBASE_MARK_FUND_OUT in one UpdateAll call. Any
        /// exception is logged and rethrown by the bare throw, which keeps the original stack
        /// trace.
        /// </summary>
        public void SaveAllToDB()
        {
            var sc = new DSOutTableAdapters.TableAdapterManager();
            sc.FUND_OUTTableAdapter = new DSOutTableAdapters.FUND_OUTTableAdapter();
            sc.GBASE_MARK_FUND_OUTTableAdapter = new DSOutTableAdapters.GBASE_MARK_FUND_OUTTableAdapter();
            SetConnectionString(sc);
            try
            {
                sc.UpdateAll(_ds);
            }
            catch (Exception exc)
            {
                new ErrorLog().LogError(exc);
                throw;
            }
        }
        /// <summary>
        /// sSqlWhere is appended after "and", so it must be a complete predicate, and an empty
        /// string adds no filter. For example, "STATUS = 1" gives WHERE (FO_TYPE = 2) and STATUS =
        /// 1. _ds.Clear() empties every table first, not just FUND_OUT.
        /// </summary>
        public void FillRecordsetWithFUND_OUT(string sSqlWhere)
        {
            _ds.Clear();
            // Constraints are switched off here and stay off after this method returns.
            _ds.EnforceConstraints = false;

            string SQL = @"SELECT        FO_ID, CLT_ID_OUT_REC, FO_REQ_NMB, FO_REQ_DATE, STATUS, CREATOR, DATE_CR, MODIFIER, DATE_MODIF, CLT_ID_PURP, FO_GML, FO_LOCATION, 
                         USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE, FO_DOC_COUNT, FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE, FO_DATE_OUT, FO_MAP_COUNT, 
                         FO_BILL_REF_NMB, FO_NOTE, FO_TYPE, UID ,FO_DOC_NMB  ,FO_DOC_DATE
                            FROM            Main.FUND_OUT
                            WHERE        (FO_TYPE = 2)";

            if (sSqlWhere != string.Empty)
                SQL += " and " + sSqlWhere;

            // Fill opens the new connection itself and closes it again when it is done.
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            da.SelectCommand = new System.Data.SqlClient.SqlCommand(SQL, new System.Data.SqlClient.SqlConnection(DBEngine.connectionString));
            da.SelectCommand.CommandTimeout = DBEngine.CommandTimeout;
            da.Fill(_ds.FUND_OUT);

            // Reloads the link table with the adapter's own Fill query, which does not depend on
            // sSqlWhere.
            FillMARK_FUND_OUT();
        }

        /// <summary>
        /// GBASE_MARK is cleared as well, so marks loaded earlier by FillRecordsetWithGeo are gone
        /// after this call and must be reloaded.
        /// </summary>
        public void FillMARK_FUND_OUT()
        {
            _ds.GBASE_MARK_FUND_OUT.Clear();
            _ds.GBASE_MARK.Clear();
            DSOutTableAdapters.GBASE_MARK_FUND_OUTTableAdapter GBASE_MARK_FUND_OUTTableAdapter1 = new DSOutTableAdapters.GBASE_MARK_FUND_OUTTableAdapter();
            GBASE_MARK_FUND_OUTTableAdapter1.Connection.ConnectionString = DBEngine.connectionString;
            GBASE_MARK_FUND_OUTTableAdapter1.Fill(DS.GBASE_MARK_FUND_OUT);
        }

        /// <summary>
        /// The base query ends in WHERE (1 = 0), so it matches nothing unless an OR term is added.
        /// If no loaded link has this FO_ID, GBASE_MARK stays empty. With links to marks 5 and 8,
        /// the condition becomes (1 = 0) or (GBASE_MARK_1.ID = 5)or (GBASE_MARK_1.ID = 8).
        /// </summary>
        public void FillRecordsetWithGeo(int FO_ID)
        {
            _ds.GBASE_MARK.Clear();

            string cmdSQLWhere = @"SELECT        GBASE_MARK_1.ID, GBASE_MARK_1.PARENT_ID, GBASE_MARK_1.GNM_RANK, GBASE_MARK_1.GB_ST_ID, GBASE_MARK_1.CLU_MARK_Z_ID, 
                         GBASE_MARK_1.GNM_TYPE, GBASE_MARK_1.GB_NETWORK_ID, GBASE_MARK_1.CLT_ORG_CALC_ID, GBASE_MARK_1.CLU_MARK_XY_ID, 
                         GBASE_MARK_1.GNM_CLASS, GBASE_MARK_1.STATUS, GBASE_MARK_1.CREATOR, GBASE_MARK_1.DATE_CR, GBASE_MARK_1.MODIFIER, 
                         GBASE_MARK_1.DATE_MODIF, GBASE_MARK_1.GNM_NUM, GBASE_MARK_1.GNM_NAME, GBASE_MARK_1.COORD_1, GBASE_MARK_1.COORD_2, 
                         GBASE_MARK_1.COORD_3, GBASE_MARK_1.XY_CALC_DATE, GBASE_MARK_1.XY_CALC_METHOD, GBASE_MARK_1.XY_CALC_ERROR, 
                         GBASE_MARK_1.DATE_H_CALC, GBASE_MARK_1.H_CALC_METHOD, GBASE_MARK_1.GNM_NOTE, GBASE_MARK_1.GUID, GBASE_MARK_1.OBJ_LABEL, 
                         GBASE_MARK_1.GNM_MAP_NMB, Main.GBASE_STATION.CLT_ORG_LAYING_ID, Main.GBASE_STATION.DATE_LAYING, PLANSHET_1.PL_NUM
FROM            Main.GBASE_MARK AS GBASE_MARK_1 LEFT OUTER JOIN
                         Main.GBASE_STATION ON GBASE_MARK_1.GB_ST_ID = Main.GBASE_STATION.ID LEFT OUTER JOIN
                         geo.PLANSHET AS PLANSHET_1 ON Main.GBASE_STATION.PL_2000_ID = PLANSHET_1.PL_ID
WHERE (1 = 0) ";

            string d = "";
            foreach (DSOut.GBASE_MARK_FUND_OUTRow DR in _ds.GBASE_MARK_FUND_OUT.Rows)
            {
                if (DR.FO_ID == FO_ID) 
                    d = d + "or (GBASE_MARK_1.ID = " + DR.GB_MARK_ID.ToString() + ")";
            }

            GBASE_MARKTableAdapter GBASE_MARKTableAdapter1 = new GBASE_MARKTableAdapter();
            GBASE_MARKTableAdapter1.Connection.ConnectionString = DBEngine.connectionString;

            // Replaces the adapter's own select command with the joined query, so GBASE_MARK is
            // filled from the station and planshet joins rather than the adapter's default select.
            GBASE_MARKTableAdapter1.Adapter.SelectCommand = new System.Data.SqlClient.SqlCommand(cmdSQLWhere + d, new System.Data.SqlClient.SqlConnection(DBEngine.connectionString));
            GBASE_MARKTableAdapter1.Adapter.SelectCommand.CommandTimeout = DBEngine.CommandTimeout;
            GBASE_MARKTableAdapter1.Adapter.Fill(DS.GBASE_MARK);
        }

        /// <summary>
        /// Only this row is sent to the database. AcceptChanges then marks every FUND_OUT row
        /// unchanged, so other pending edits in that table will not be written by a later
        /// SaveAllToDB. Only DBConcurrencyException is logged; other exceptions pass through
        /// unlogged.
        /// </summary>
        public void SaveFUNDout(DSOut.FUND_OUTRow dr)
        {
            var sc = new DSOutTableAdapters.TableAdapterManager();
            sc.FUND_OUTTableAdapter = new DSOutTableAdapters.FUND_OUTTableAdapter();
            SetConnectionString(sc);

            _ds.EnforceConstraints = false;

            try
            {
                sc.FUND_OUTTableAdapter.Update(dr);
                _ds.FUND_OUT.AcceptChanges();
            }
            catch (DBConcurrencyException exc)
            {
                new ErrorLog().LogError(exc);
                throw;
            }
        }

        /// <summary>
        /// dr must come from _ds.FUND_OUT, because DataTable refuses to add a row that belongs to
        /// another table. The returned id is whatever FO_ID the row holds after Update.
        /// </summary>
        public int AddFUNDout(DSOut.FUND_OUTRow dr)
        {
            int ret = 0;
            var sc = new DSOutTableAdapters.TableAdapterManager();
            sc.FUND_OUTTableAdapter = new DSOutTableAdapters.FUND_OUTTableAdapter();
            SetConnectionString(sc);

            _ds.EnforceConstraints = false;

            try
            {
                _ds.FUND_OUT.AddFUND_OUTRow(dr);
                sc.FUND_OUTTableAdapter.Update(dr);
                _ds.FUND_OUT.AcceptChanges();
                ret = dr.FO_ID;
            }
            catch (DBConcurrencyException exc)
            {
                new ErrorLog().LogError(exc);
                throw;
            }

            return ret;
        }

        /// <summary>
        /// This is a status-only deletion. The row stays in the database and in the table, with
        /// STATUS set to Consts.GetProcessingStatus(10) and the modifier and modification time
        /// stamped.
        /// </summary>
        public void DeleteFundOut(DSOut.FUND_OUTRow dr)
        {
            var sc = new DSOutTableAdapters.TableAdapterManager();
            sc.FUND_OUTTableAdapter = new DSOutTableAdapters.FUND_OUTTableAdapter();
            SetConnectionString(sc);

            _ds.EnforceConstraints = false;

            try
            {
                dr.STATUS = Consts.GetProcessingStatus(10);
                dr.MODIFIER = CommonUtils.CurrentUserLogin;
                dr.DATE_MODIF = DateTime.Now;
                sc.FUND_OUTTableAdapter.Update(dr);
                _ds.FUND_OUT.AcceptChanges();
            }
            catch (DBConcurrencyException exc)
            {
                new ErrorLog().LogError(exc);
                throw;
            }
        }

        /// <summary>
        /// Inserts the link straight into the database with a null third column. The in-memory
        /// GBASE_MARK_FUND_OUT table does not get the row until FillMARK_FUND_OUT runs again.
        /// </summary>
        public void AddMarkToList(int id, int FO_ID)
        {
            var sc = new DSOutTableAdapters.TableAdapterManager();
            sc.GBASE_MARK_FUND_OUTTableAdapter = new DSOutTableAdapters.GBASE_MARK_FUND_OUTTableAdapter();
            SetConnectionString(sc);

            try
            {
                sc.GBASE_MARK_FUND_OUTTableAdapter.Insert(id, FO_ID, null);
            }
            catch (DBConcurrencyException exc)
            {
                new ErrorLog().LogError(exc);
                throw;
            }
        }

        /// <summary>
        /// Builds an exclusion predicate from the loaded links, for example "GBASE_MARK.ID not in
        /// (5, 8)". It returns an empty string when the card has no links, which callers can treat
        /// as no filter.
        /// </summary>
        public string IdMark_donotshow(int FO_ID)
        {
            string MARKID = "";
            foreach (DSOut.GBASE_MARK_FUND_OUTRow DR in _ds.GBASE_MARK_FUND_OUT.Rows)
            {
                if (DR.FO_ID == FO_ID)
                {
                    if (MARKID == string.Empty)
                    {
                        MARKID = DR.GB_MARK_ID.ToString();
                    }
                    else
                        MARKID = MARKID + ", " + DR.GB_MARK_ID.ToString();
                }
            }

            if (MARKID != string.Empty)
            {
                return "GBASE_MARK.ID not in (" + MARKID + ")";
            }
            return string.Empty;
        }

        /// <summary>
        /// Deletes by key directly in the database. AcceptChanges then commits any pending
        /// in-memory changes to the link table, and the link row itself stays in memory until the
        /// next reload.
        /// </summary>
        public void DeleteMarkFundOut(int idm, int idf)
        {
            var sc = new DSOutTableAdapters.TableAdapterManager();
            sc.GBASE_MARK_FUND_OUTTableAdapter = new DSOutTableAdapters.GBASE_MARK_FUND_OUTTableAdapter();
            SetConnectionString(sc);

            try
            {
                sc.GBASE_MARK_FUND_OUTTableAdapter.Delete(idm, idf);
                _ds.GBASE_MARK_FUND_OUT.AcceptChanges();
            }
            catch (DBConcurrencyException exc)
            {
                new ErrorLog().LogError(exc);
                throw;
            }
        }

        /// <summary>
        /// Computes the bounding box of COORD_1 and COORD_2 over the marks linked to the card.
        /// Marks at (10, 20) and (30, 5) give x1 = 10, x2 = 30, y1 = 5 and y2 = 20, which become
        /// Bounds(10, 5, 30, 20).
        /// </summary>
        public Bounds GetFundOutRectangle(int FO_ID)
        {
            var rectangles = DBEngine.ExecQuery(@"SELECT min(a.[COORD_1]) as x1, max(a.[COORD_1]) as x2,
                min(a.[COORD_2]) as y1, max(a.[COORD_2]) as y2                
                  FROM [Main].[GBASE_MARK] a
                   inner join [Main].[GBASE_MARK_FUND_OUT] b on a.[ID] = b.[GB_MARK_ID]
                  where b.[FO_ID]=" + FO_ID.ToString(), (r) =>
                {
                    return FillBounds(r);
                });

            // The aggregate query always yields one row. If the card has no marks, FillBounds
            // turns that all-NULL row into Bounds.Empty.
            if (rectangles.Count > 0)
                return rectangles[0];
            else
                return Bounds.Empty;
        }

        /// <summary>
        /// Checking x1 alone is enough, because min and max over the same empty row set are all
        /// NULL together. The casts need the coordinate columns to come back as double.
        /// </summary>
        private Bounds FillBounds(System.Data.IDataReader dataReader)
        {
            if (dataReader["x1"] == System.DBNull.Value)
                return Bounds.Empty;

            return new Bounds((double)dataReader["x1"], (double)dataReader["y1"], (double)dataReader["x2"], (double)dataReader["y2"]);
        }


        /// <summary>
        /// Получить данные для печати входной плнашеты
        /// </summary>
        public DSOut GetFullDataSetForExport(DSOut.FUND_OUTRow drFO)
        {
            // Export builds a separate dataset, so _ds and its pending changes are untouched.
            var ds = new geoOutDS(new DSOut());
            ds.DS.EnforceConstraints = false;

            var da = new FUND_OUTTableAdapter { Connection = { ConnectionString = DBEngine.connectionString } };
            da.FillById(ds.DS.FUND_OUT, drFO.FO_ID);

            var da2 = new GBASE_MARK_FUND_OUTTableAdapter { Connection = { ConnectionString = DBEngine.connectionString } };
            da2.FillByFO_ID(ds.DS.GBASE_MARK_FUND_OUT, drFO.FO_ID);


            var da3 = new GBASE_MARKTableAdapter { Connection = { ConnectionString = DBEngine.connectionString } };
            da3.FillByFOId(ds.DS.GBASE_MARK, drFO.FO_ID);

            // Collects the classifier ids from four optional columns; ids 3 and 7 become "3,7,"
            // and are trimmed to "3,7" for the IN list.
            var clsIds = string.Empty;

            if (!drFO.IsCLT_ID_CUST_TYPENull())
                clsIds += drFO.CLT_ID_CUST_TYPE + ",";
            if (!drFO.IsCLT_ID_MAT_TYPENull())
                clsIds += drFO.CLT_ID_MAT_TYPE + ",";
            if (!drFO.IsCLT_ID_OUT_RECNull())
                clsIds += drFO.CLT_ID_OUT_REC + ",";
            if (!drFO.IsCLT_ID_PURPNull())
                clsIds += drFO.CLT_ID_PURP + ",";

            // CL_Termin is added only when at least one id exists, so consumers of the exported
            // dataset must handle the table being absent. Setting CLT_ID as the primary key allows
            // lookups with Rows.Find.
            if (clsIds.Length > 0)
            {
                clsIds = clsIds.TrimEnd(',');
                var dtClassifClt = DBEngine.GetDataTable(String.Format("select CLT_ID,CL_ID,CLT_NAME,CLT_DATA,STATUS from Classif.CL_Termin where CLT_ID in({0})", clsIds));
                dtClassifClt.TableName = "CL_Termin";
                dtClassifClt.PrimaryKey = new System.Data.DataColumn[] {dtClassifClt.Columns["CLT_ID"]};
                ds.DS.Tables.Add(dtClassifClt);
            }

            return ds.DS;
        }

        /// <summary>
        /// Same write path as SaveAllToDB: both registered tables are saved in one UpdateAll call,
        /// and a failure is logged and rethrown.
        /// </summary>
        public void SaveFODToDB()
        {
            DSOutTableAdapters.TableAdapterManager sc = new DSOutTableAdapters.TableAdapterManager();
            sc.FUND_OUTTableAdapter = new DSOutTableAdapters.FUND_OUTTableAdapter();
            sc.GBASE_MARK_FUND_OUTTableAdapter = new DSOutTableAdapters.GBASE_MARK_FUND_OUTTableAdapter();
            SetConnectionString(sc);

            try
            {
                sc.UpdateAll(_ds);
            }
            catch (Exception exc)
            {
                new ErrorLog().LogError(exc);
                throw;
            }
        }

        /// <summary>
        /// Обновление флага печати схемы пункта в форме вх. планшетный фонд
        /// </summary>
        /// <param name="mark_id">идентфикатор пункта</param>
        /// <param name="fo_id">идентфикатор карточки в фонде исходных данных</param>
        /// <param name="print_pic">Null\True\False</param>
        public void UpdatePrintPicFOMark(int mark_id, int fo_id, bool? print_pic)
        {
            // Works only on links already loaded into DS; if the pair is not found, nothing is
            // written and no error is raised.
            var dr = DS.GBASE_MARK_FUND_OUT.FindByGB_MARK_IDFO_ID(mark_id, fo_id);
            if (dr != null)
            {

                // A null print_pic stores NULL in the column rather than false.
                if (print_pic != null) dr.PRINT_PIC = (bool)print_pic;
                else
                    dr.SetPRINT_PICNull();

                var ta = new DSOutTableAdapters.TableAdapterManager();
                ta.GBASE_MARK_FUND_OUTTableAdapter = new DSOutTableAdapters.GBASE_MARK_FUND_OUTTableAdapter();
                SetConnectionString(ta);
                ta.GBASE_MARK_FUND_OUTTableAdapter.Update(dr);
            }
        }
        #endregion
    }
}
