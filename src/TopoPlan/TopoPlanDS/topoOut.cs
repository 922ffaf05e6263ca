/*
 * Loads and saves FUND_OUT records with FO_TYPE 3, and the topo plans linked to them, through one
 * shared DSOut dataset; every adapter and raw command uses DBEngine's connection string. A caller
 * first fills FUND_OUT with a filter, then loads one record's plans with FillDSWithPlans, then
 * adds or removes plan links. Link changes go straight to the database and are mirrored into the
 * dataset without leaving pending changes. Record edits are written one row at a time through a
 * fresh TableAdapterManager holding only the FUND_OUT adapter. Constraint checking is switched off
 * so FUND_OUT rows can sit in the dataset without their related rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GarveVel.TopoPlan.TopoPlanDS.DSOutTableAdapters;
using DRARARO_Utils;
using DRARARO_Utils.MapServices;

namespace GarveVel.TopoPlan.TopoPlanDS {
    class topoOut {
        /// <summary>
        /// The dataset handed in by the caller; every method reads and writes this same instance,
        /// so the caller sees all loads and edits.
        /// </summary>
        private DSOut _ds;
        public DSOut DS {
            get { return _ds; }
        }

        public topoOut(DSOut pDS) {
            _ds = pDS;
        }

        /// <summary>
        /// Copies DBEngine's connection string into each adapter the manager holds, skipping those
        /// left null; callers here assign only the FUND_OUT adapter, so the other two branches do
        /// nothing for them.
        /// </summary>
        public void SetConnectionString(TableAdapterManager Tam) {
            string connectionString = DBEngine.connectionString;
            int CommandTimeout = DBEngine.CommandTimeout;
            if (Tam.FUND_OUTTableAdapter != null)
                Tam.FUND_OUTTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.TOPO_PLAN_FUND_OUTTableAdapter != null)
                Tam.TOPO_PLAN_FUND_OUTTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.TOPO_PLANTableAdapter != null)
                Tam.TOPO_PLANTableAdapter.Connection.ConnectionString = connectionString;
        }

        /// <summary>
        /// Only FUND_OUT changes are written, because it is the only adapter set on the manager;
        /// the error is logged and then rethrown so the caller still sees the failure.
        /// </summary>
        public void SaveAllToDB() {
            TableAdapterManager tam = new TableAdapterManager();
            tam.FUND_OUTTableAdapter = new global::GarveVel.TopoPlan.TopoPlanDS.DSOutTableAdapters.FUND_OUTTableAdapter();
            SetConnectionString(tam);
            try {
                tam.UpdateAll(_ds);
            } catch (Exception ex) {
                new ErrorLog().LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a standalone table for display, with the classifier name CLT_NAME in place of
        /// CLT_ID_OUT_REC; it does not touch the shared dataset.
        /// </summary>
        public DataTable FillFundOutGrid(string sSqlWhere) {
            string cmdText = @"SELECT FO_ID, 
                            Classif.CL_TERMIN.CLT_NAME as CLT_NAME, --CLT_ID_OUT_REC
                            FO_REQ_NMB, FO_REQ_DATE, Main.FUND_OUT.STATUS, Main.FUND_OUT.CREATOR, Main.FUND_OUT.DATE_CR, Main.FUND_OUT.MODIFIER, Main.FUND_OUT.DATE_MODIF, 
                            CLT_ID_PURP, FO_GML, FO_LOCATION, 
                            USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE, FO_DOC_COUNT, FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE, FO_DATE_OUT, FO_MAP_COUNT, 
                            FO_BILL_REF_NMB, FO_NOTE, FO_TYPE, UID
                         FROM Main.FUND_OUT LEFT JOIN Classif.CL_TERMIN 
                            ON Main.FUND_OUT.CLT_ID_OUT_REC = Classif.CL_TERMIN.CLT_ID
                         WHERE (FO_TYPE = 3)";
            // An empty filter adds nothing; a null filter is not treated as empty and reaches
            // Replace, so callers pass string.Empty. For example, "STATUS" = 1 loses its quotes,
            // becomes Main.FUND_OUT.STATUS = 1 and is appended as " and Main.FUND_OUT.STATUS = 1".
            if (sSqlWhere != string.Empty) {
                sSqlWhere = sSqlWhere.Replace("\"", "");
                sSqlWhere = sSqlWhere.Replace("STATUS", "Main.FUND_OUT.STATUS");
                sSqlWhere = sSqlWhere.Replace("CREATOR", "Main.FUND_OUT.CREATOR");
                sSqlWhere = sSqlWhere.Replace("DATE_CR", "Main.FUND_OUT.DATE_CR");
                sSqlWhere = sSqlWhere.Replace("MODIFIER", "Main.FUND_OUT.MODIFIER");
                sSqlWhere = sSqlWhere.Replace("DATE_MODIF", "Main.FUND_OUT.DATE_MODIF");
                cmdText += (" and " + sSqlWhere);
            }
            return DBEngine.GetDataTable(cmdText);
        }

        /// <summary>
        /// Формирует DataSet вида: FUND_OUT -> TOPO_PLAN_FUND_OUT -> TOPO_PLAN
        /// </summary>
        /// <param name="sSqlWhere">Включаемые в запрос условия. Пример: DATE_MODIF >= convert(datetime, '30.06.2015')</param>
        public void FillRecordsetWithFUND_OUT(string sSqlWhere) {
            // The whole dataset is emptied, plan tables included, so stale links from an earlier
            // record cannot show; constraints are then turned off so FUND_OUT rows load without
            // their related rows.
            _ds.Clear();
            _ds.EnforceConstraints = false;
            // Unlike the grid query, this keeps the raw CLT_ID_OUT_REC and adds the scale and
            // document columns, so the result lines up with the typed FUND_OUT table.
            string cmdText =
                @"SELECT FO_ID, CLT_ID_OUT_REC, FO_REQ_NMB, FO_REQ_DATE, Main.FUND_OUT.STATUS, Main.FUND_OUT.CREATOR, Main.FUND_OUT.DATE_CR, Main.FUND_OUT.MODIFIER, Main.FUND_OUT.DATE_MODIF, 
                            CLT_ID_PURP, FO_GML, FO_LOCATION, 
                            USER_ID_EXEC, CLT_ID_CUST_TYPE, CLT_ID_MAT_TYPE, FO_DOC_COUNT, FO_PAY_SUMM, FO_PAY_BILL, FO_PAY_DATE, FO_DATE_OUT, FO_MAP_COUNT, 
                            FO_BILL_REF_NMB, FO_NOTE, FO_TYPE, UID, FO_RASTER_500, FO_VECTOR_500, FO_PAPER_500, FO_EXPLICATION_500, FO_SET_500, FO_RASTER_2000, 
                         FO_VECTOR_2000, FO_PAPER_2000, FO_SET_2000, FO_DOC_NMB, FO_DOC_DATE

                         FROM Main.FUND_OUT LEFT JOIN Classif.CL_TERMIN 
                            ON Main.FUND_OUT.CLT_ID_OUT_REC = Classif.CL_TERMIN.CLT_ID
                         WHERE (FO_TYPE = 3)";
            if (sSqlWhere != string.Empty) {
                sSqlWhere = sSqlWhere.Replace("\"", "");
                sSqlWhere = sSqlWhere.Replace("STATUS", "Main.FUND_OUT.STATUS");
                sSqlWhere = sSqlWhere.Replace("CREATOR", "Main.FUND_OUT.CREATOR");
                sSqlWhere = sSqlWhere.Replace("DATE_CR", "Main.FUND_OUT.DATE_CR");
                sSqlWhere = sSqlWhere.Replace("MODIFIER", "Main.FUND_OUT.MODIFIER");
                sSqlWhere = sSqlWhere.Replace("DATE_MODIF", "Main.FUND_OUT.DATE_MODIF");
                cmdText += (" and " + sSqlWhere);
            }

            // Fill opens and closes the new connection itself, so nothing needs to be disposed
            // here.
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(cmdText, new SqlConnection(DBEngine.connectionString));
            sda.SelectCommand.CommandTimeout = DBEngine.CommandTimeout;
            sda.Fill(_ds.FUND_OUT);
        }

        private void ClearTablesForPlans() {
            DS.TOPO_PLAN_FUND_OUT.Clear();
            DS.TOPO_PLAN.Clear();
        }

        /// <summary>
        /// Replaces only the link and plan tables with those of one record, leaving the loaded
        /// FUND_OUT rows untouched.
        /// </summary>
        public void FillDSWithPlans(int fo_id) {
            ClearTablesForPlans();
            TOPO_PLAN_FUND_OUTTableAdapter tpfo_ta = new TOPO_PLAN_FUND_OUTTableAdapter();
            tpfo_ta.Connection.ConnectionString = DBEngine.connectionString;
            tpfo_ta.FillByFOId(DS.TOPO_PLAN_FUND_OUT, fo_id);

            TOPO_PLANTableAdapter tp_ta = new TOPO_PLANTableAdapter();
            tp_ta.Connection.ConnectionString = DBEngine.connectionString;
            tp_ta.FillByFOId(DS.TOPO_PLAN, fo_id);
        }

        /// <summary>
        /// Writes the single row, then accepts changes on the whole FUND_OUT table, which also
        /// marks any other edited rows as unchanged. Only concurrency failures, where the update
        /// affects no row, are logged here; other errors propagate unlogged.
        /// </summary>
        public void SaveFUNDout(DSOut.FUND_OUTRow dr) {
            TableAdapterManager tam = new TableAdapterManager();
            tam.FUND_OUTTableAdapter = new global::GarveVel.TopoPlan.TopoPlanDS.DSOutTableAdapters.FUND_OUTTableAdapter();
            SetConnectionString(tam);
            _ds.EnforceConstraints = false;
            try {
                tam.FUND_OUTTableAdapter.Update(dr);
                _ds.FUND_OUT.AcceptChanges();
            } catch (DBConcurrencyException ex) {
                new ErrorLog().LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// The row must belong to the table before Update can send it as an insert. FO_ID is read
        /// back from the row after the write; the initial 0 is never returned, because either that
        /// assignment runs or the exception propagates.
        /// </summary>
        public int AddFUNDout(DSOut.FUND_OUTRow dr) {
            int FO_ID = 0;
            TableAdapterManager tam = new TableAdapterManager();
            tam.FUND_OUTTableAdapter = new global::GarveVel.TopoPlan.TopoPlanDS.DSOutTableAdapters.FUND_OUTTableAdapter();
            SetConnectionString(tam);
            _ds.EnforceConstraints = false;

            try {
                _ds.FUND_OUT.AddFUND_OUTRow(dr);
                tam.FUND_OUTTableAdapter.Update(dr);

                _ds.FUND_OUT.AcceptChanges();
                FO_ID = dr.FO_ID;
            } catch (DBConcurrencyException ex) {
                new ErrorLog().LogError(ex);
                throw;
            }
            return FO_ID;
        }

        /// <summary>
        /// A soft delete: setting status, modifier and time leaves the row Modified, so Update
        /// issues an UPDATE and the record stays in the database and in the table.
        /// </summary>
        public void DeleteFundOut(DSOut.FUND_OUTRow dr) {
            TableAdapterManager tam = new TableAdapterManager();
            tam.FUND_OUTTableAdapter = new global::GarveVel.TopoPlan.TopoPlanDS.DSOutTableAdapters.FUND_OUTTableAdapter();

            SetConnectionString(tam);
            _ds.EnforceConstraints = false;
            try {
                dr.STATUS = Consts.GetProcessingStatus(Consts.ProcessingStatus.Deleted);
                dr.MODIFIER = CommonUtils.CurrentUserLogin;
                dr.DATE_MODIF =DateTime.Now;
                tam.FUND_OUTTableAdapter.Update(dr);
                _ds.FUND_OUT.AcceptChanges();
            } catch (DBConcurrencyException ex) {
                new ErrorLog().LogError(ex);
                throw;
            }
        }


        /// <summary>
        /// Works only on link rows already loaded into the dataset and returns their TP_IDs as
        /// strings; a record whose plans were never filled yields an empty list.
        /// </summary>
        public List<string> PlanIdsNotShow(int FO_ID) {
            List<string> lPlanIds = new List<string>();
            
            foreach (DSOut.TOPO_PLAN_FUND_OUTRow dr in _ds.TOPO_PLAN_FUND_OUT.Rows) {
                if (dr.FO_ID == FO_ID)
                    lPlanIds.Add(dr.TP_ID.ToString());
            }
            return lPlanIds;
        }

        /// <summary>
        /// The link is inserted straight into the database, then re-read. With ClearBeforeFill off,
        /// existing rows stay, and rows with the same TP_ID and FO_ID key are refreshed rather than
        /// duplicated. Only the newly linked plan is then added to TOPO_PLAN.
        /// </summary>
        public void AddPlanToList(int id, int FO_ID) {
            TOPO_PLAN_FUND_OUTTableAdapter tpfo_ta = new TOPO_PLAN_FUND_OUTTableAdapter();
            tpfo_ta.ClearBeforeFill = false;
            tpfo_ta.Connection.ConnectionString = DBEngine.connectionString;
            tpfo_ta.Insert(id, FO_ID);
            tpfo_ta.FillByFOId(DS.TOPO_PLAN_FUND_OUT, FO_ID);
            TOPO_PLANTableAdapter tp_ta = new TOPO_PLANTableAdapter();
            tp_ta.ClearBeforeFill = false; 
            tp_ta.Connection.ConnectionString = DBEngine.connectionString;
            tp_ta.FillById(DS.TOPO_PLAN, id);
        }

        /// <summary>
        /// After the database delete, the matching rows are removed rather than marked deleted, so
        /// no pending change is left for a later save. Rows already in the Deleted state are left
        /// as they are.
        /// </summary>
        public void DeletePlan(int tp_id, int fo_id) {
            TOPO_PLAN_FUND_OUTTableAdapter tpfo_ta = new TOPO_PLAN_FUND_OUTTableAdapter();
            tpfo_ta.Connection.ConnectionString = DBEngine.connectionString;
            tpfo_ta.Delete(tp_id, fo_id);
            DSOut.TOPO_PLAN_FUND_OUTRow dr_tpfo = DS.TOPO_PLAN_FUND_OUT.FindByTP_IDFO_ID(tp_id, fo_id);
            if (dr_tpfo != null  && dr_tpfo.RowState != DataRowState.Deleted)
                DS.TOPO_PLAN_FUND_OUT.Rows.Remove(dr_tpfo);

            DSOut.TOPO_PLANRow dr_tp = DS.TOPO_PLAN.FindByTP_ID(tp_id);
            if (dr_tp != null && dr_tp.RowState != DataRowState.Deleted)
                DS.TOPO_PLAN.Rows.Remove(dr_tp);
        }

        /// <summary>
        /// Takes the first four points of each linked sheet's geometry and rebuilds each as a
        /// geometry with SRID 0. Every point sets x1=x2 and y1=y2, so the outer min and max give
        /// the box around all of them. For example, corners (0,0), (10,0), (10,5) and (0,5) yield
        /// 0, 0, 10, 5. UNION drops repeated points, which does not change min or max.
        /// </summary>
        public Bounds GetFundOutRectangle(int FO_ID) {
            List<Bounds> ll_bounds = DBEngine.ExecQuery(
            @"select min(x1) as x1, min(y1) as y1, max(x2) as x2, max(y2) as y2 from (select 
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(1) as varchar(100)), 0).STX as x1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(1) as varchar(100)), 0).STY as y1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(1) as varchar(100)), 0).STX as x2,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(1) as varchar(100)), 0).STY as y2
from Main.FUND_OUT fo inner join Main.TOPO_PLAN_FUND_OUT tpfo on fo.FO_ID = tpfo.FO_ID
                      inner join Main.TOPO_PLAN tp on tp.TP_ID = tpfo.TP_ID
                      inner join geo.PLANSHET pl on pl.PL_ID = tp.PL_ID
                      where fo.fo_id = " + FO_ID + @" 
union   
select 
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(2) as varchar(100)), 0).STX as x1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(2) as varchar(100)), 0).STY as y1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(2) as varchar(100)), 0).STX as x2,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(2) as varchar(100)), 0).STY as y2 
from Main.FUND_OUT fo inner join Main.TOPO_PLAN_FUND_OUT tpfo on fo.FO_ID = tpfo.FO_ID
                      inner join Main.TOPO_PLAN tp on tp.TP_ID = tpfo.TP_ID
                      inner join geo.PLANSHET pl on pl.PL_ID = tp.PL_ID
                      where fo.fo_id = " + FO_ID + @" 
union
select 
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(3) as varchar(100)), 0).STX as x1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(3) as varchar(100)), 0).STY as y1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(3) as varchar(100)), 0).STX as x2,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(3) as varchar(100)), 0).STY as y2 
from Main.FUND_OUT fo inner join Main.TOPO_PLAN_FUND_OUT tpfo on fo.FO_ID = tpfo.FO_ID
                      inner join Main.TOPO_PLAN tp on tp.TP_ID = tpfo.TP_ID
                      inner join geo.PLANSHET pl on pl.PL_ID = tp.PL_ID
                      where fo.fo_id = " + FO_ID + @" 
union
select 
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(4) as varchar(100)), 0).STX as x1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(4) as varchar(100)), 0).STY as y1,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(4) as varchar(100)), 0).STX as x2,
  geometry::STGeomFromText(cast (SP_GEOMETRY.STPointN(4) as varchar(100)), 0).STY as y2 
from Main.FUND_OUT fo inner join Main.TOPO_PLAN_FUND_OUT tpfo on fo.FO_ID = tpfo.FO_ID
                      inner join Main.TOPO_PLAN tp on tp.TP_ID = tpfo.TP_ID
                      inner join geo.PLANSHET pl on pl.PL_ID = tp.PL_ID
                      where fo.fo_id = " + FO_ID + ") as t", r => FillBounds(r));
            // With no linked sheets, the aggregate still returns one row of NULLs, which
            // FillBounds turns into Bounds.Empty; this check covers a result with no rows at all.
            if (ll_bounds.Count > 0)
                return ll_bounds[0];
            return Bounds.Empty;
        }

        /// <summary>
        /// Only x1 is tested for NULL, because all four aggregates run over the same rows and are
        /// NULL together. The SQL float values arrive as double, so the casts hold.
        /// </summary>
        private Bounds FillBounds(IDataReader dataReader) {
            if (System.DBNull.Value == dataReader["x1"])
                return Bounds.Empty;
            return new Bounds((double)dataReader["x1"], (double)dataReader["y1"], (double)dataReader["x2"], (double)dataReader["y2"]);
        }

    }
}
