/*
 * Wraps a typed DSOrders dataset and moves rows of orders, results, work links, marks, stations,
 * networks, addresses, mark relations and coordinate systems between it and the database, using
 * generated table adapters and DBEngine. Fill methods either clear tables first or turn
 * ClearBeforeFill off, so several loads can build up in the one shared dataset. Edit methods
 * create rows in memory with default values. Save methods write them back through a
 * TableAdapterManager whose adapters all get one connection string from SetConnectionString. Some
 * status changes bypass the dataset and go straight to the server through ChangeStatusTo_H.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DRARARO_Utils;

using GarveVel.GeoItem.GeoItemDS.DSOrdersTableAdapters;

namespace GarveVel.GeoItem.GeoItemDS
{
    /// <summary>
    /// Every instance works on the dataset given to its constructor and holds no other state. Two
    /// instances over one DSOrders therefore see each other's loads, while GetFullDataSetForExport
    /// uses a second instance over a new DSOrders to keep export data apart.
    /// </summary>
    public class geoPointsDS
    {
        #region ctor
        /// <summary>
        /// The one dataset that every fill, edit and save method reads and writes; the constructor
        /// sets it once and nothing replaces it.
        /// </summary>
        private DSOrders _ds;
        /// <summary>
        /// Exposes the same dataset instance, so rows a caller adds or edits through it are what
        /// the save methods later write.
        /// </summary>
        public DSOrders DS
        {
            get { return _ds; }
        }

        /// <summary>
        /// Keeps the reference as given, without copying or clearing it, so rows already in pDS
        /// stay until a fill or clear method removes them.
        /// </summary>
        public geoPointsDS(DSOrders pDS)
        {
            _ds = pDS;
        }
        #endregion

        #region helper functions
        /// <summary>
        /// Points every adapter assigned to the manager at DBEngine.connectionString and skips null
        /// ones, so callers can build a manager with only the adapters they need. The generated
        /// UpdateAll expects its adapters to share one connection string, so every save method
        /// calls this after assigning adapters and before writing.
        /// </summary>
        public void SetConnectionString(TableAdapterManager Tam)
        {
            string connectionString = DBEngine.connectionString;
            int commandTimeout = DBEngine.CommandTimeout;
            if (Tam.ORDERSTableAdapter != null) 
                Tam.ORDERSTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.ORDER_RESULT_GEODESYTableAdapter != null) 
                Tam.ORDER_RESULT_GEODESYTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.ORDER_RESULT_GEODESY_WORKTableAdapter != null) 
                Tam.ORDER_RESULT_GEODESY_WORKTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.GBASE_MARKTableAdapter != null) 
                Tam.GBASE_MARKTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.GBASE_NETWORKTableAdapter != null) 
                Tam.GBASE_NETWORKTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.GBASE_STATIONTableAdapter != null) 
                Tam.GBASE_STATIONTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.ADDRESSTableAdapter != null) 
                Tam.ADDRESSTableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.GBASE_MARK_RELATETableAdapter != null) 
                Tam.GBASE_MARK_RELATETableAdapter.Connection.ConnectionString = connectionString;
            if (Tam.GBASE_MARK_COORDSYSTableAdapter != null)
                Tam.GBASE_MARK_COORDSYSTableAdapter.Connection.ConnectionString = connectionString;
        }

        /// <summary>
        /// Writes pending changes of ORDERS, ORDER_RESULT_GEODESY, ORDER_RESULT_GEODESY_WORK,
        /// GBASE_MARK, GBASE_NETWORK and GBASE_STATION in one UpdateAll call. ADDRESS,
        /// GBASE_MARK_RELATE and GBASE_MARK_COORDSYS have no adapter here, so their changes stay
        /// pending.
        /// </summary>
        public void SaveAllToDB()
        {
            var tam = new TableAdapterManager();
            tam.ORDERSTableAdapter = new ORDERSTableAdapter();
            tam.ORDER_RESULT_GEODESYTableAdapter = new ORDER_RESULT_GEODESYTableAdapter();
            tam.ORDER_RESULT_GEODESY_WORKTableAdapter = new ORDER_RESULT_GEODESY_WORKTableAdapter();
            tam.GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter();
            tam.GBASE_NETWORKTableAdapter = new GBASE_NETWORKTableAdapter();
            tam.GBASE_STATIONTableAdapter = new GBASE_STATIONTableAdapter();

            SetConnectionString(tam);
            try
            {
                tam.UpdateAll(_ds);
            }
            catch (Exception ex)
            {
                // The failure is logged through ErrorLog and rethrown with throw, which keeps the
                // original exception and stack for the caller.
                new ErrorLog().LogError(ex);
                throw;
            }
        }
        #endregion

        #region Fill records
        //
        // заполнить таблицу Orders записями, выбранными в соответствии с критериями отбора
        // sSqlWhere - строка запроса в соответствии с критериями отбора, например
        // DATE_PERM between '20110701' and GETDATE()
        //
        public void FillRecordsetWithOrders(string sSqlWhere)
        {
            // Clear empties every table of the dataset, not only ORDERS, so results, marks and
            // addresses loaded earlier are dropped before the new selection.
            _ds.Clear();
            // Constraints are switched off and stay off after the method returns, so rows loaded
            // here and by later fills are not checked against the dataset's unique, foreign-key or
            // non-null rules.
            _ds.EnforceConstraints = false;

            // The LEFT OUTER JOIN adds no columns but lets a caller's condition refer to
            // ORDER_RESULT_GEODESY. DISTINCT folds the repeated order rows the join gives when an
            // order has several results. WHERE (1 = 1) means an extra condition can always be
            // appended with " and ". USER_ID_EXEC is selected as a null constant so the column
            // still comes back.
            const string sql = @"SELECT DISTINCT Main.ORDERS.ORDER_ID, Main.ORDERS.CLT_ID_EXECUTOR, 
                Main.ORDERS.CLT_ID_OBJ_PURP, Main.ORDERS.CLT_ID_WORK_KIND, 
                Main.ORDERS.ORDER_PERM_NUM, Main.ORDERS.ORDER_FIELD_NUM, Main.ORDERS.ORDER_TYPE, 
                Main.ORDERS.ORDER_CUST, Main.ORDERS.ORDER_OBJ_NUM, Main.ORDERS.STATUS, 
                Main.ORDERS.ORDER_PERM_DATE, null as USER_ID_EXEC
                FROM Main.ORDERS 
                LEFT OUTER JOIN Main.ORDER_RESULT_GEODESY ON Main.ORDERS.ORDER_ID = Main.ORDER_RESULT_GEODESY.ORDER_ID 
                WHERE (1 = 1)";

            string sql1 = sql;
            // An empty string selects every order. Otherwise the text is appended as raw SQL: for
            // example, "Main.ORDERS.ORDER_ID = 42" ends the query with "WHERE (1 = 1) and
            // Main.ORDERS.ORDER_ID = 42".
            if (sSqlWhere != String.Empty)
            {
                sql1 = sql + " and " + sSqlWhere;
            }

            // The data adapter opens and closes the new connection itself during Fill.
            var da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(sql1, new SqlConnection(DBEngine.connectionString));
            da.SelectCommand.CommandTimeout = DBEngine.CommandTimeout;
            da.Fill(_ds.ORDERS);

            // ClearBeforeFill is off so each FillByORDER_ID call adds that order's addresses to
            // those already loaded; with the default of true only the last order's addresses would
            // remain. One query runs per loaded order, so 50 orders mean 50 round trips.
            var adr = new ADDRESSTableAdapter();
            adr.Connection.ConnectionString = DBEngine.connectionString;
            adr.ClearBeforeFill = false;
            foreach (DSOrders.ORDERSRow row in _ds.ORDERS)
            {
                adr.FillByORDER_ID(_ds.ADDRESS, row.ORDER_ID);
            } 
           
        }

        /// <summary>
        /// add record with ORDER_ID=0 to DS.ORDERS
        /// </summary>
        public void AddOrderId0ToDS()
        {
            // Loads the ORDERS row with ORDER_ID 0 beside the rows already present, since
            // ClearBeforeFill is off; if no such row exists the table stays as it was.
            // GetFullDataSetForExport calls this right after loading the one exported order.
            var ta = new ORDERSTableAdapter
                         {
                             Connection = { ConnectionString = DBEngine.connectionString },
                             ClearBeforeFill = false
                         };
            ta.FillById(DS.ORDERS, 0);
        }

        #region Фиксация документов (на сервер)
        /// <summary>
        /// Заполняет весь DS - все существующие записи
        /// </summary>
        public void FillRecordsetWithOrders()
        {
            // Loads all of ORDERS, ORDER_RESULT_GEODESY and GBASE_NETWORK with default adapters,
            // whose ClearBeforeFill of true replaces what each table held; other tables are left
            // untouched.
            var at = new ORDERSTableAdapter();
            at.Connection.ConnectionString = DBEngine.connectionString;
            at.Fill(DS.ORDERS);

            var ortTa = new ORDER_RESULT_GEODESYTableAdapter();
            ortTa.Connection.ConnectionString = DBEngine.connectionString;
            ortTa.Fill(DS.ORDER_RESULT_GEODESY);


            var netTa = new GBASE_NETWORKTableAdapter();
            netTa.Connection.ConnectionString = DBEngine.connectionString;
            netTa.Fill(DS.GBASE_NETWORK);
        }
        /// <summary>
        /// Заполняет DS.GBASE_NETWORK записью по id,возвращает её
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public DataRow FillandGetNetWorkRowByID(int i)
        {
            // Adds the network row with this id without clearing the table, then looks it up by
            // key. The result is null when the database has no such row, so callers must check it.
            var at = new GBASE_NETWORKTableAdapter();
            at.Connection.ConnectionString = DBEngine.connectionString;
            at.ClearBeforeFill = false;
            at.FillByID(DS.GBASE_NETWORK, i);
            return DS.GBASE_NETWORK.FindByID(i);
        }
        #endregion

        #region Фиксация наружных наблюдений
        /// <summary>
        /// Очищает представления данных для отображения наружных наблюдений
        /// </summary>
        public void ClearTablesForOR()
        {
            // Empties every table except ORDERS, so the loaded order list survives while
            // ORDER_RESULT_GEODESY and the data hanging from it are reloaded.
            DS.ORDER_RESULT_GEODESY_WORK.Clear();
            DS.ORDER_RESULT_GEODESY.Clear();
            DS.GBASE_MARK.Clear();
            DS.GBASE_STATION.Clear();
            DS.GBASE_NETWORK.Clear();
            DS.ADDRESS.Clear();
            DS.GBASE_MARK_RELATE.Clear();
            DS.GBASE_MARK_COORDSYS.Clear();
        }

        /// <summary>
        /// Resets the mark-level tables but keeps ORDERS, ORDER_RESULT_GEODESY,
        /// ORDER_RESULT_GEODESY_WORK and GBASE_NETWORK. ADDRESS loses only its rows with ORDER_ID
        /// 0, so addresses linked to other order ids stay.
        /// </summary>
        public void ClearTablesForGeo()
        {
            DS.GBASE_MARK.Clear();
            DS.GBASE_STATION.Clear();
            // Walks backwards so removing row i does not shift rows still to be visited; a forward
            // loop would skip the row after each removal.
            for (int i = DS.ADDRESS.Rows.Count - 1; i >= 0; i--)
            {
                var row = DS.ADDRESS.Rows[i] as DSOrders.ADDRESSRow;
                if (row.ORDER_ID == 0)
                {
                    DS.ADDRESS.RemoveADDRESSRow(row);
                }
            }
            DS.GBASE_MARK_RELATE.Clear();
            DS.GBASE_MARK_COORDSYS.Clear();
        }

        /// <summary>
        /// Заполняет представления данных для отображения наружных наблюдений с учетом фильтра
        /// </summary>
        /// <param name="order_id"></param>
        public DataTable FillRecordsetWithORDER_RESULT_GEODESY(int order_id)
        {
            // Everything but ORDERS is cleared first, so results, networks and addresses of an
            // order shown earlier do not mix with this one.
            ClearTablesForOR();

            var ta = new ORDER_RESULT_GEODESYTableAdapter();
            var addrta = new ADDRESSTableAdapter();
            
            var gnta= new GBASE_NETWORKTableAdapter();
            gnta.Connection.ConnectionString = DBEngine.connectionString;
            addrta.Connection.ConnectionString = DBEngine.connectionString;
            ta.Connection.ConnectionString = DBEngine.connectionString;

            // These two adapters keep the default ClearBeforeFill of true, which changes nothing
            // here because the tables were just emptied.
            ta.FillByOrderId(DS.ORDER_RESULT_GEODESY, order_id);
            addrta.FillByORDER_ID(_ds.ADDRESS, order_id);
            
            // Networks build up with one query per result that names a network. A network shared
            // by several results is fetched again, and because the table has a key the existing
            // row is refreshed rather than duplicated.
            gnta.ClearBeforeFill = false;
            foreach (DSOrders.ORDER_RESULT_GEODESYRow row in _ds.ORDER_RESULT_GEODESY.Rows)
            {
                if (!row.IsGB_NETWORK_IDNull())
                    gnta.FillByID(_ds.GBASE_NETWORK, row.GB_NETWORK_ID);
            }
            
            // Returns the dataset's own table, not a copy, so edits made through it are seen by
            // the save methods.
            return DS.ORDER_RESULT_GEODESY;
        }

        public void FillRecordsetWithGeo(int or_id)
        {
            // ClearTablesForGeo keeps the work table, but the work adapter's default
            // ClearBeforeFill replaces it here. After the call, work rows, marks and stations all
            // belong to this or_id only.
            ClearTablesForGeo();

            var wta = new ORDER_RESULT_GEODESY_WORKTableAdapter();
            var mta = new GBASE_MARKTableAdapter();
            var sta = new GBASE_STATIONTableAdapter();
            wta.Connection.ConnectionString = DBEngine.connectionString;
            sta.Connection.ConnectionString = DBEngine.connectionString;
            mta.Connection.ConnectionString = DBEngine.connectionString;            
            
            wta.FillByORId(DS.ORDER_RESULT_GEODESY_WORK, or_id);
            mta.FillByORId(DS.GBASE_MARK, or_id);
            sta.FillByORId(DS.GBASE_STATION, or_id);
        }

        public void FillRecordsetWithGeoForFODExport(int or_id)
        {
            // Unlike FillRecordsetWithGeo, nothing is cleared: every adapter has ClearBeforeFill
            // off, so calls for several or_id values gather their work rows, marks and stations in
            // one dataset.
            var ta = new ORDER_RESULT_GEODESY_WORKTableAdapter();
            ta.Connection.ConnectionString = DBEngine.connectionString;
            ta.ClearBeforeFill = false;
            ta.FillByORId(DS.ORDER_RESULT_GEODESY_WORK, or_id);

            var ta2 = new GBASE_MARKTableAdapter();
            ta2.Connection.ConnectionString = DBEngine.connectionString;
            ta2.ClearBeforeFill = false;
            ta2.FillByORId(DS.GBASE_MARK, or_id);

            var ta3 = new GBASE_STATIONTableAdapter();
            ta3.Connection.ConnectionString = DBEngine.connectionString;
            ta3.ClearBeforeFill = false;
            ta3.FillByORId(DS.GBASE_STATION, or_id);

            var taCoords = new GBASE_MARK_COORDSYSTableAdapter();
            taCoords.Connection.ConnectionString = DBEngine.connectionString;
            taCoords.ClearBeforeFill = false;

            var taNetwork = new GBASE_NETWORKTableAdapter();
            taNetwork.Connection.ConnectionString = DBEngine.connectionString;
            taNetwork.ClearBeforeFill = false;

            // For every mark now in the table, including marks present before this call, its
            // coordinate-system rows and its network are added. A repeated network id refreshes
            // the same keyed row.
            foreach (DSOrders.GBASE_MARKRow row in DS.GBASE_MARK)
            {
                taCoords.FillByMarkId(DS.GBASE_MARK_COORDSYS, row.ID);
                taNetwork.FillByID(DS.GBASE_NETWORK, row.GB_NETWORK_ID);
            }
        }

        /// <summary>
        /// заполняет DS.ORDER_RESULT_GEODESY_WORK, где OR_ID = or_id
        /// </summary>
        /// <param name="or_id">id</param>
        public void FillRecordsetWithORGeodesyWork(int or_id)
        {
            // Only the work table is cleared. Marks, stations and other tables keep what they
            // held, so they may still belong to another result until refilled.
            DS.ORDER_RESULT_GEODESY_WORK.Clear();

            var ta = new ORDER_RESULT_GEODESY_WORKTableAdapter();
            ta.Connection.ConnectionString = DBEngine.connectionString;

            ta.FillByORId(DS.ORDER_RESULT_GEODESY_WORK, or_id);
        }

        /// <summary>
        /// заполняет DS.ORDER_RESULT_GEODESY, где ID = or_id
        /// </summary>
        /// <param name="or_id">id</param>
        public void FillRecordsetWithORGeodesy(int or_id)
        {
            // Clears every table except ORDERS, then loads the one result row by its own id and,
            // when it names a network, that network row.
            ClearTablesForOR();

            var ta = new ORDER_RESULT_GEODESYTableAdapter();
            ta.Connection.ConnectionString = DBEngine.connectionString;
            ta.FillById(DS.ORDER_RESULT_GEODESY, or_id);

            // The row is looked up rather than assumed, because FillById leaves the table empty
            // when or_id does not exist.
            var row = DS.ORDER_RESULT_GEODESY.FindByOR_ID(or_id);
            if (row != null && !row.IsGB_NETWORK_IDNull())
            {
                var taN = new GBASE_NETWORKTableAdapter();
                taN.Connection.ConnectionString = DBEngine.connectionString;
                taN.FillByID(DS.GBASE_NETWORK, row.GB_NETWORK_ID);
            }
        }
        #endregion

        #region Наружные наблюдения
        /// <summary>
        /// Заполняет представления данных для отображения геодезических работ
        /// </summary>
        /// <param name="mark_id"></param>
        public void FillRecordsetWithGeoForReestr(int mark_id)
        {
            // Empties the mark-level tables, then loads one mark and the station it points to.
            // Constraints are switched off before the fill and left off, so the mark is accepted
            // without checks against related tables.
            ClearTablesForGeo();
            var ta = new GBASE_MARKTableAdapter();
            ta.Connection.ConnectionString = DBEngine.connectionString;
            _ds.EnforceConstraints = false;
            ta.FillById(DS.GBASE_MARK, mark_id);

            var tas = new GBASE_STATIONTableAdapter();
            tas.Connection.ConnectionString = DBEngine.connectionString;
            // The station id is read from the mark just loaded, so mark_id must exist in the
            // database.
            tas.FillById(DS.GBASE_STATION, DS.GBASE_MARK.FindByID(mark_id).GB_ST_ID);
        }

        /// <summary>
        /// Adds, without clearing, the mark, its station, the station's address when ADR_ID is set,
        /// and the mark's work rows. Returns false when the mark or its station is not found,
        /// leaving anything loaded up to then in the dataset. Returns true even when the mark has
        /// no work rows.
        /// </summary>
        public bool FillRecordsetWithGeoForDataImport(int mark_id)
        {
            var ta = new GBASE_MARKTableAdapter();
            ta.Connection.ConnectionString = DBEngine.connectionString;
            ta.ClearBeforeFill = false;
            ta.FillById(DS.GBASE_MARK, mark_id);

            var drM = DS.GBASE_MARK.FindByID(mark_id);
            if (drM == null) return false;
            var tas = new GBASE_STATIONTableAdapter();
            tas.Connection.ConnectionString = DBEngine.connectionString;
            tas.ClearBeforeFill = false;
            tas.FillById(DS.GBASE_STATION, drM.GB_ST_ID);

            var drSt = DS.GBASE_STATION.FindByID(drM.GB_ST_ID);
            if (drSt == null) return false;
            if (!drSt.IsADR_IDNull())
            {
                var adrTa = new ADDRESSTableAdapter();
                adrTa.Connection.ConnectionString = DBEngine.connectionString;
                adrTa.ClearBeforeFill = false;
                adrTa.FillById(DS.ADDRESS, drSt.ADR_ID);
            }

            var taWork = new ORDER_RESULT_GEODESY_WORKTableAdapter();
            taWork.Connection.ConnectionString = DBEngine.connectionString;
            taWork.ClearBeforeFill = false;
            taWork.FillByMarkId(DS.ORDER_RESULT_GEODESY_WORK, mark_id);

            return true;
        }

        public void FillRecordSetWithMarkRelateForDataImport()
        {
            var taRelate = new GBASE_MARK_RELATETableAdapter();
            taRelate.Connection.ConnectionString = DBEngine.connectionString;
            // ClearBeforeFill true makes this a full reload: every row of the server table
            // replaces what GBASE_MARK_RELATE held.
            taRelate.ClearBeforeFill = true;
            taRelate.Fill(DS.GBASE_MARK_RELATE);
        }

        /// <summary>
        /// заполняет только DS.Gbase_mark_relate, DS.GBASE_MARK_COORDSYS И DS.ADDRESS c ид адреса 
        /// </summary>
        /// <param name="mark_id">ид записи</param>
        /// <param name="addr_id">address ид</param>
        public void FillDataForGeo(int mark_id, int? addr_id, bool clearBeforeFill = true)
        {
            // clearBeforeFill applies to all three tables. With the default true, each call
            // replaces the relations, address and coordinate systems with one mark's data; with
            // false, callers such as DeleteOrderResult and GetFullDataSetForExport add data for
            // many marks in turn.
            var taRelate = new GBASE_MARK_RELATETableAdapter();
            var taCoords = new GBASE_MARK_COORDSYSTableAdapter();
            taRelate.Connection.ConnectionString = DBEngine.connectionString;
            taCoords.Connection.ConnectionString = DBEngine.connectionString;
            
            taRelate.ClearBeforeFill = clearBeforeFill;
            taRelate.FillByMarkId(DS.GBASE_MARK_RELATE, mark_id);

            // With no address id the ADDRESS table is left as it was, even when clearBeforeFill is
            // true.
            if (addr_id != null)
            {
                var addrTa = new ADDRESSTableAdapter();
                addrTa.Connection.ConnectionString = DBEngine.connectionString;
                addrTa.ClearBeforeFill = clearBeforeFill;
                addrTa.FillById(DS.ADDRESS, (int)addr_id);
            }

            taCoords.ClearBeforeFill = clearBeforeFill;
            taCoords.FillByMarkId(DS.GBASE_MARK_COORDSYS, mark_id);
        }

        /// <summary>
        /// Очищает таблицы для заполнения данных для геодезических пунктов
        /// </summary>
        public void ClearDataForGeo()
        {
            // Empties the same three tables FillDataForGeo fills, so a later call with
            // clearBeforeFill false starts from nothing.
            DS.ADDRESS.Clear();
            DS.GBASE_MARK_RELATE.Clear();
            DS.GBASE_MARK_COORDSYS.Clear();
        }
        #endregion

        #endregion
        #region order editing
        //PROVERKA VOZMOZHNOSTI ISPR
        public static bool IsOrderEditable(geoPointsDS pDBHelper, int ORDER_ID)
        {
            // Only rows already loaded into pDBHelper's dataset count, so an order that is not
            // loaded there reads as not editable. Any status other than the Canceled code is
            // treated as editable.
            var rorder = pDBHelper.DS.ORDERS.FindByORDER_ID(ORDER_ID);
            if (rorder == null) return false;
            if (rorder.STATUS == Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Canceled)) return false;
            return true;
        }

        /// <summary>
        /// Сохраняет в БД изменения заказа
        /// </summary>
        public void SaveOrderToDB(DSOrders.ORDERSRow row)
        {
            // Only the orders and address adapters are assigned, and each is driven by its own
            // Update call rather than UpdateAll; the manager mainly gives SetConnectionString one
            // place to set both.
            var tam = new TableAdapterManager();
            tam.ORDERSTableAdapter = new ORDERSTableAdapter();
            tam.ADDRESSTableAdapter = new ADDRESSTableAdapter();

            SetConnectionString(tam);

            // Constraints are switched off and left off, so the order and its addresses can change
            // in memory without relation checks against tables that were not loaded.
            _ds.EnforceConstraints = false;

            try
            {
                // With ContinueUpdateOnError false, a row the server rejects or a concurrency
                // mismatch stops the update with an exception, instead of setting a row error and
                // moving on.
                tam.ORDERSTableAdapter.Adapter.ContinueUpdateOnError = false;
                // Only the given order row is sent, but the address update below sends every
                // pending ADDRESS change, including addresses of other orders.
                tam.ORDERSTableAdapter.Update(row);
                
                //save address
                tam.ADDRESSTableAdapter.Update(_ds.ADDRESS);

                // Accepts changes on every ORDERS row, not only the saved one, so the table has no
                // pending changes afterward.
                _ds.ORDERS.AcceptChanges();

            }
            catch (DBConcurrencyException ex)
            {
                // если идет конфликт с данными, проверить на сервере
                new ErrorLog().LogError(ex);
                // Only a concurrency conflict is logged here; other exceptions, such as a
                // SqlException, reach the caller without logging.
                throw;
            }
        }

        /// <summary>
        /// Сохраняет в БД изменения заказа и НГ
        /// </summary>
        /// <param name="orderRow"></param>
        /// <param name="orRow"></param>
        /// <param name="netRow"></param>
        /// <returns></returns>
        public int SaveOrderAndORToDB(DSOrders.ORDERSRow orderRow, DSOrders.ORDER_RESULT_GEODESYRow orRow, DSOrders.GBASE_NETWORKRow netRow)
        {

            // The three rows go out in separate Update calls: the order and network first and the
            // result last, so the rows the result refers to are written before it. A failure in
            // any call propagates and skips the AcceptChanges calls.
            var tam = new TableAdapterManager
                          {
                              ORDERSTableAdapter = new ORDERSTableAdapter(),
                              ORDER_RESULT_GEODESYTableAdapter = new ORDER_RESULT_GEODESYTableAdapter(),
                              GBASE_NETWORKTableAdapter = new GBASE_NETWORKTableAdapter()
                          };

            SetConnectionString(tam);
            
            tam.ORDERSTableAdapter.Update(orderRow);
            tam.GBASE_NETWORKTableAdapter.Update(netRow);
            tam.ORDER_RESULT_GEODESYTableAdapter.Update(orRow);
            // Accepting changes on the three tables marks every row in them unchanged, not only
            // the three written here.
            DS.ORDERS.AcceptChanges();
            DS.ORDER_RESULT_GEODESY.AcceptChanges();
            DS.GBASE_NETWORK.AcceptChanges();
            // The id is read after the write, so it is the value the row holds once the adapter
            // has finished with it.
            return orderRow.ORDER_ID;
        }

        /// <summary>
        /// Добавляет запись в ORDERS
        /// </summary>
        /// <returns>new order row</returns>
        public DSOrders.ORDERSRow GetNewOrder()
        {
            // Builds a new order in memory only. The classifier ids and ORDER_TYPE are 1,
            // ORDER_PERM_NUM and ORDER_CUST are empty strings, and STATUS is the Active code.
            // Nothing reaches the database until a save runs.
            var row = _ds.ORDERS.NewORDERSRow();
            row.CLT_ID_EXECUTOR  = 1;
            row.CLT_ID_OBJ_PURP  = 1;
            row.CLT_ID_WORK_KIND = 1;
            row.ORDER_PERM_NUM   = "";
            row.ORDER_TYPE       = 1;
            row.ORDER_CUST       = "";
            row.STATUS           = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active);
            _ds.ORDERS.AddORDERSRow(row);

            // A matching address row is created at once, linked by the ORDER_ID the order row
            // holds after AddORDERSRow and with PRF_ID 0. SaveOrderToDB, which sends all pending
            // addresses, then stores both.
            var newaddr = _ds.ADDRESS.NewADDRESSRow();
            newaddr.ORDER_ID = row.ORDER_ID;
            newaddr.PRF_ID = 0;
            _ds.ADDRESS.AddADDRESSRow(newaddr);

            return row;
        }
        #endregion

        #region OrderResult editing

        /// <summary>
        /// Проверка возможности редактирования записи в ORDERRESULT
        /// </summary>
        /// <param name="pDBHelper"></param>
        /// <param name="OR_ID"></param>
        /// <returns></returns>
        public bool IsOrderResultEditable(geoPointsDS pDBHelper, int OR_ID)
        {
            // Both checks read pDBHelper's dataset rather than this instance's, so the answer
            // depends on which helper has the result loaded.
            if (!IsOrderResultStatusActive(pDBHelper, OR_ID)) return false;
            if (pDBHelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID) == null) return false;
            
            return true;
        }


        public bool IsOrderResultStatusActive(geoPointsDS pDBHelper, int OR_ID)
        {
            // Returns false when the result is not loaded. Otherwise it returns true unless
            // OR_STATUS equals the CommitProcessing or Canceled code, so any other status counts
            // as active.
            var row = pDBHelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
            if (row == null) return false;

            return row.OR_STATUS != Consts.GetProcessingStatus((int)Consts.ProcessingStatus.CommitProcessing) &&
                   row.OR_STATUS != Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Canceled);
        }

        public DSOrders.ORDER_RESULT_GEODESYRow GetNewOrderResult(int ORDER_ID)
        {
            // Creates the result in memory under the given ORDER_ID, with the Active status and
            // the local time from DateTime.Now as creation date; it is stored only when a save
            // method runs.
            var row = _ds.ORDER_RESULT_GEODESY.NewORDER_RESULT_GEODESYRow();
            row.ORDER_ID = ORDER_ID;
            row.OR_STATUS = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active);
            row.OR_DATE_CR = DateTime.Now;
            _ds.ORDER_RESULT_GEODESY.AddORDER_RESULT_GEODESYRow(row);

            return row;
        }

        /// <summary>
        /// Сохраняет в БД изменения наружных наблюдений
        /// </summary>
        /// <param name="row"></param>
        public void SaveOrderResultToDB(DSOrders.ORDER_RESULT_GEODESYRow row)
        {
            // Saves one result row through its own adapter and, when its order has status "H",
            // also changes that order on the server.
            var tam = new TableAdapterManager();
            tam.ORDER_RESULT_GEODESYTableAdapter = new ORDER_RESULT_GEODESYTableAdapter();

            SetConnectionString(tam);

            // Constraints are switched off and left off for the whole dataset, as in
            // SaveOrderToDB.
            _ds.EnforceConstraints = false;
            
            try
            {
                // Only this row is sent; other pending result rows stay pending.
                tam.ORDER_RESULT_GEODESYTableAdapter.Update(row);

                // The parent order is reached through the dataset relation, so it must be loaded.
                // When its status is "H", ChangeStatusTo_H sets it to "A" on the server only, and
                // the loaded order row keeps "H".
                if (row.ORDERSRow.STATUS.Equals("H"))
                {
                    ChangeStatusTo_H("Main.Orders", "order_id", row.ORDER_ID.ToString(), "A"); 
                    //устанавливаем приравнивание всех найденных/восстановленных с новыми в статус А частично
                }
            }
            catch (DBConcurrencyException ex)
            {
                // если идет конфликт с данными, проверить на сервере
                new ErrorLog().LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Удаление заказа. Проверяется есть ли дочерние наружные наблюдения. Если есть, то удаление невозможно.
        /// </summary>
        /// <param name="ORDER_ID"></param>
        /// <returns></returns>
        public int DeleteOrder(int ORDER_ID)
        {
            // Only results already loaded in the dataset block deletion; with any such child the
            // method returns -1 and leaves the database alone. Otherwise the order gets status "H"
            // on the server, and the count from DBEngine.ExecCommand is returned. The loaded order
            // row keeps its old status.
            if (_ds.ORDERS.FindByORDER_ID(ORDER_ID).GetORDER_RESULT_GEODESYRows().Length > 0)
                return -1;
            return ChangeStatusTo_H("Main.Orders", "order_id", ORDER_ID.ToString());
        }

        /// <summary>
        /// Добавить и удалить - один метод, просто меняется статус.
        /// Дата модификации и автор тоже меняются.
        /// </summary>
        /// <param name="TableName">Имя таблицы</param>
        /// <param name="PK_Name"></param>
        /// <param name="PK_ID"></param>
        public int ChangeStatusTo_H(string TableName, string PK_Name, string PK_ID, string status = "H")
        {
            // Despite the name, any status can be written, and callers also pass "A". The modifier
            // and date_modif columns are filled on the server from original_login() and getdate(),
            // so the client's user and clock are not used.
            int ret = 0;
            // Single quotes are doubled so each value stays one string inside its quoted literal:
            // PK_ID O'B becomes 'O''B', and null becomes an empty string. TableName and PK_Name go
            // into the text as given.
            string safeId = (PK_ID ?? string.Empty).Replace("'", "''");
            string safeStatus = (status ?? string.Empty).Replace("'", "''");

            // Example: ("Main.Orders", "order_id", "42") gives update Main.Orders set status='H',
            // modifier=original_login(),date_modif=getdate() where order_id = '42'. The key is
            // compared as a quoted literal, which the server converts to the column's type.
            string cmd = string.Format(
                "update {0} set status='{3}', modifier=original_login(),date_modif=getdate() where {1} = '{2}'",
                    TableName, PK_Name, safeId, safeStatus);
            try
            {
                // Returns whatever DBEngine.ExecCommand returns. On failure the error is logged
                // and rethrown, so ret is returned only after success.
                ret = DBEngine.ExecCommand(cmd);
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
                throw;
            }
            return ret;
        }
        /// <summary>
        /// Scans only marks already loaded and returns true at the first whose PARENT_ID equals
        /// markdel.ID. Null PARENT_IDs are tested first because reading a null typed column throws.
        /// </summary>
        private bool hasChild(DSOrders.GBASE_MARKRow markdel)
        {
            bool flag = false;
            foreach (var row in _ds.GBASE_MARK.Rows)
            {
                if (!((DSOrders.GBASE_MARKRow)row).IsPARENT_IDNull())
                {
                    if (((DSOrders.GBASE_MARKRow)row).PARENT_ID == markdel.ID)
                    {
                        return flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Same scan as the private overload but keyed by a plain id, so no loaded row is needed.
        /// An empty GBASE_MARK table gives false.
        /// </summary>
        public bool hasChild(int id)
        {
            bool flag = false;
            foreach (var row in _ds.GBASE_MARK.Rows)
            {
                if (!((DSOrders.GBASE_MARKRow)row).IsPARENT_IDNull())
                {
                    if (((DSOrders.GBASE_MARKRow)row).PARENT_ID == id)
                    {
                        return flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Электронное удаление наружных наблюдений. Ставится статус удалено.
        /// </summary>
        public int DeleteOrderResult(DSOrders.ORDER_RESULT_GEODESYRow ORrow)
        {
            // For each loaded work row of ORrow, the linked mark and its station get "H". The
            // mark's loaded children get "H" too, or, with none, the mark's own PARENT_ID is
            // cleared. Its relations are deleted on the server, the mark, station and work row are
            // written, and the result is deleted last. Only loaded rows count, so the caller loads
            // this result's work rows, marks and stations first.
            try
            {
                var tam = new TableAdapterManager
                {
                    ORDER_RESULT_GEODESYTableAdapter = new ORDER_RESULT_GEODESYTableAdapter(),
                    ORDER_RESULT_GEODESY_WORKTableAdapter = new ORDER_RESULT_GEODESY_WORKTableAdapter(),
                    GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter(),                    
                    GBASE_MARK_RELATETableAdapter = new GBASE_MARK_RELATETableAdapter(),
                    GBASE_STATIONTableAdapter = new GBASE_STATIONTableAdapter(),
                    ADDRESSTableAdapter = new ADDRESSTableAdapter(),
                    GBASE_MARK_COORDSYSTableAdapter = new GBASE_MARK_COORDSYSTableAdapter()
                };

                SetConnectionString(tam);

                // No rows leave the work table during this loop, because deletions go straight to
                // the server through adapter Delete calls.
                foreach (var row in _ds.ORDER_RESULT_GEODESY_WORK.Rows)
                {
                    var r = (DSOrders.ORDER_RESULT_GEODESY_WORKRow)row;
                    if (r.OR_ID == ORrow.OR_ID)
                    {
                        // The work row's ID is used as the mark key. A work row whose mark is not
                        // loaded is still deleted on the server, but no mark or station changes
                        // for it.
                        DSOrders.GBASE_MARKRow drMark = _ds.GBASE_MARK.FindByID(r.ID);
                        if (drMark != null)
                        {
                            // The station is found by the mark's GB_ST_ID and must be loaded,
                            // since its status is set without a null check.
                            DSOrders.GBASE_STATIONRow drSt = _ds.GBASE_STATION.FindByID(drMark.GB_ST_ID);
                            drSt.STATUS = "H";
                            drMark.STATUS = "H";
                            // Loaded children are set to "H" and written one at a time right away.
                            // A mark without loaded children instead loses its own PARENT_ID,
                            // which reaches the server with the mark update below.
                            if (hasChild(drMark))
                            {
                                foreach (var row1 in _ds.GBASE_MARK.Rows)
                                {
                                    
                                    if (!((DSOrders.GBASE_MARKRow)row1).IsPARENT_IDNull() &&
                                        ((DSOrders.GBASE_MARKRow)row1).PARENT_ID == drMark.ID)
                                    {
                                        ((DSOrders.GBASE_MARKRow)row1).STATUS = "H";
                                        tam.GBASE_MARKTableAdapter.Update((DSOrders.GBASE_MARKRow)row1);
                                    }
                                }
                                
                            }
                            else
                                if (!drMark.IsPARENT_IDNull())
                                    drMark.SetPARENT_IDNull();
                            // Relations, address and coordinate systems are loaded with clearing
                            // off, so data gathered for earlier marks stays. The loop below
                            // deletes on the server each loaded relation of this mark by its two
                            // key columns, while the dataset keeps those relation rows.
                            int? adr = null;
                            if (!drSt.IsADR_IDNull()) adr = drSt.ADR_ID;
                            FillDataForGeo(drMark.ID, adr, false);
                            foreach (var crel in _ds.GBASE_MARK_RELATE.Rows)
                            {                                
                                if (((DSOrders.GBASE_MARK_RELATERow)crel).GB_MARK_ID == drMark.ID)                               
                                tam.GBASE_MARK_RELATETableAdapter.Delete(((DSOrders.GBASE_MARK_RELATERow)crel).GB_MARK_ID, ((DSOrders.GBASE_MARK_RELATERow)crel).GB_MARK_RELATE_ID);
                            }
                            // Mark and station are written after the relation deletes, sending the
                            // new "H" status and any PARENT_ID change.
                            tam.GBASE_MARKTableAdapter.Update(drMark);
                            tam.GBASE_STATIONTableAdapter.Update(drSt);
                        }
                        // Each matching work row is deleted on the server by OSB_ID, whether or
                        // not its mark was loaded.
                        tam.ORDER_RESULT_GEODESY_WORKTableAdapter.Delete(r.OSB_ID);
                    }
                }
                // AcceptChanges on the whole dataset marks every pending change as accepted,
                // including changes this method did not write. Loaded rows stay in the dataset
                // with their new statuses.
                tam.ORDER_RESULT_GEODESYTableAdapter.Delete(ORrow.OR_ID);
                _ds.AcceptChanges();
                return 1; 
            }
            catch (SqlException ex)
            {
                // Only a SqlException is caught: it is logged and returned as 0. Other exceptions
                // propagate.
                new ErrorLog().LogError(ex);
                return 0;
            }
            
        }

        public void SaveGeoEntityToDB(DSOrders.GBASE_MARKRow Mark, DSOrders.GBASE_STATIONRow Station, int OR_ID)
        {
            // UpdateAll sends every pending change in the mark, station, address, relation and
            // coordinate-system tables, not only the rows passed in. An OR_ID of -1 means no link:
            // no work adapter is assigned and no work row is made.
            var tam = new TableAdapterManager
                          {
                              GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter(),
                              GBASE_STATIONTableAdapter = new GBASE_STATIONTableAdapter(),
                              ADDRESSTableAdapter = new ADDRESSTableAdapter(),
                              GBASE_MARK_RELATETableAdapter = new GBASE_MARK_RELATETableAdapter(),
                              GBASE_MARK_COORDSYSTableAdapter = new GBASE_MARK_COORDSYSTableAdapter()
                          };
            if (OR_ID != -1)
            {
                tam.ORDER_RESULT_GEODESY_WORKTableAdapter = new ORDER_RESULT_GEODESY_WORKTableAdapter();
            }

            SetConnectionString(tam);

            if (OR_ID != -1)
            {
                // The new work row gets its keys through the typed parent setters, pointing at the
                // result with OR_ID and at Mark; the result must be loaded for FindByOR_ID to
                // return it. For example, OR_ID 15 adds one work row linking result 15 and Mark,
                // which UpdateAll then inserts.
                DSOrders.ORDER_RESULT_GEODESY_WORKRow work = _ds.ORDER_RESULT_GEODESY_WORK.NewORDER_RESULT_GEODESY_WORKRow();
                
                work.ORDER_RESULT_GEODESYRow = _ds.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
                work.GBASE_MARKRow = Mark;
                
                _ds.ORDER_RESULT_GEODESY_WORK.AddORDER_RESULT_GEODESY_WORKRow(work);
                
            }
           
            // Runs after the work row is added, so the link is inserted in the same UpdateAll as
            // the mark and station.
            tam.UpdateAll(_ds);
        }

        /// <summary>
        /// Copies every column of drTo's table except idColName and statname, indexing both rows
        /// with the same DataColumn, so both rows must belong to one table. A name that matches no
        /// column, like the empty string passed for addresses, excludes nothing extra.
        /// </summary>
        private static void CopyRowData(DataRow drFrom, DataRow drTo, string idColName, string statname)
        {
            foreach (DataColumn column in drTo.Table.Columns)
            {
                if (column.ColumnName != idColName && column.ColumnName != statname) 
                    drTo[column] = drFrom[column];
            }
        }

        /// <summary>
        /// Копирует параметры двух строк (марок)
        /// </summary>
        /// <returns>новая марка</returns>
        public DSOrders.GBASE_MARKRow CopyIncludedGeo(int newid)
        {
            //идея такая: во-первых, мы получаем новый адрес. Затем грузим в датасет всё, что было по взятому ID, копируем всё, переигрываем ключи, дополненные дополнительные данные. 
            var drMNew = _ds.GBASE_MARK.NewGBASE_MARKRow();
            // newid is the id of the mark being copied, not the id of the copy. The method builds
            // a new mark, a new station and, when the source station has one, a new address as
            // unsaved dataset rows, and returns the new mark for the caller to save.
            var drSNew = _ds.GBASE_STATION.NewGBASE_STATIONRow();

            var tam = new TableAdapterManager
            {
                GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter(),
                GBASE_STATIONTableAdapter = new GBASE_STATIONTableAdapter(),
                ADDRESSTableAdapter = new ADDRESSTableAdapter()
            };

            
            
            SetConnectionString(tam);

            // Clearing is off for all three loads, so the source rows join what the dataset
            // already holds instead of replacing it.
            tam.GBASE_MARKTableAdapter.ClearBeforeFill = false;

            tam.GBASE_MARKTableAdapter.FillById(_ds.GBASE_MARK, newid);
            DSOrders.GBASE_MARKRow drSrc = _ds.GBASE_MARK.FindByID(newid);
            // The copy takes every column but ID and GB_ST_ID. Its id comes from
            // geoPointsDBHelper.GetMarkIdForInsert, PARENT_ID points back at the source, and
            // STATUS becomes "F"; copying mark 120 gives a new row with PARENT_ID 120. The source
            // mark must exist.
            CopyRowData(drSrc, drMNew, "ID", "GB_ST_ID");
            drMNew.ID = geoPointsDBHelper.GetMarkIdForInsert();
            drMNew.PARENT_ID = newid;
            drMNew.STATUS = "F";

            /*Copy Station*/
            tam.GBASE_STATIONTableAdapter.ClearBeforeFill = false;
            tam.GBASE_STATIONTableAdapter.FillById(_ds.GBASE_STATION, drSrc.GB_ST_ID);
            DSOrders.GBASE_STATIONRow drStation = _ds.GBASE_STATION.FindByID(drSrc.GB_ST_ID);
            // The station is copied the same way, with ID excluded and a new id from
            // GetStationIdForInsert. The new mark then points at the new station, so the copy
            // never shares the source's station.
            CopyRowData(drStation, drSNew, "ID", "GB_ST_ID");
            drSNew.ID = geoPointsDBHelper.GetStationIdForInsert();
            drMNew.GB_ST_ID = drSNew.ID;

            if (!drStation.IsADR_IDNull())
            {
                DSOrders.ADDRESSRow drANew = _ds.ADDRESS.NewADDRESSRow();

                tam.ADDRESSTableAdapter.ClearBeforeFill = false;
                tam.ADDRESSTableAdapter.FillById(_ds.ADDRESS, drStation.ADR_ID);
                DSOrders.ADDRESSRow drAddress = _ds.ADDRESS.FindByADR_ID(drStation.ADR_ID);

                // The address copy skips only ADR_ID. The new row is added first, and the new
                // station takes the ADR_ID that the added row holds.
                CopyRowData(drAddress, drANew, "ADR_ID", "");

                _ds.ADDRESS.AddADDRESSRow(drANew);
                drSNew.ADR_ID = drANew.ADR_ID; 
            }

            // Mark and station are added only after every field is set; nothing is written to the
            // database here.
            _ds.GBASE_MARK.AddGBASE_MARKRow(drMNew);
            _ds.GBASE_STATION.AddGBASE_STATIONRow(drSNew);
            return drMNew;
        }

        /// <summary>
        /// Сохраняет запись со статусом "H" 
        /// </summary>
        /// <param name="Mark"></param>
        public void MarkRowToHistory(DSOrders.GBASE_MARKRow Mark)
        {
            // Sends the mark's pending change, then its station's, each through its own adapter.
            // No status is set here, so the caller must change STATUS on the rows first.
            GBASE_MARKTableAdapter gMTa = new GBASE_MARKTableAdapter();
            gMTa.Connection.ConnectionString = DBEngine.connectionString;
            gMTa.Update(Mark);
            GBASE_STATIONTableAdapter gsTa = new GBASE_STATIONTableAdapter();
            gsTa.Connection.ConnectionString = DBEngine.connectionString;
            gsTa.Update(Mark.GBASE_STATIONRow);
        }

        /// <summary>
        /// Удаляет запись со связанными данными, у дочерних записей снимается ссылка на неё
        /// </summary>
        /// <param name="Mark"></param>
        public void MarkRowToDelete(DSOrders.GBASE_MARKRow Mark)
        {
            // Deletes the mark and what hangs from it on the server. Children first lose their
            // PARENT_ID; then the work row, relations, coordinate systems, mark, station and the
            // station's address are deleted in that order. The dataset rows are not removed, and
            // AcceptChanges only marks them unchanged; RemoveMarkFromDataset is what drops them
            // from memory.
            var tam = new TableAdapterManager
            {
                GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter(),
                GBASE_STATIONTableAdapter = new GBASE_STATIONTableAdapter(),
                ORDER_RESULT_GEODESY_WORKTableAdapter = new ORDER_RESULT_GEODESY_WORKTableAdapter(),
                GBASE_MARK_RELATETableAdapter = new GBASE_MARK_RELATETableAdapter(),
                ADDRESSTableAdapter = new ADDRESSTableAdapter(),
                GBASE_MARK_COORDSYSTableAdapter = new GBASE_MARK_COORDSYSTableAdapter()
            };

            SetConnectionString(tam);
            tam.GBASE_MARKTableAdapter.ClearBeforeFill = false;
            // Children are fetched without clearing, so marks not yet loaded are found too. Each
            // child's PARENT_ID is nulled and written at once.
            tam.GBASE_MARKTableAdapter.FillByParentId(DS.GBASE_MARK, Mark.ID);
            
            foreach (DataRow row in _ds.GBASE_MARK.Rows)
            {
                if (!((DSOrders.GBASE_MARKRow)row).IsPARENT_IDNull())
                {
                    if (((DSOrders.GBASE_MARKRow)row).PARENT_ID == Mark.ID)
                    {
                        ((DSOrders.GBASE_MARKRow)row).SetPARENT_IDNull();
                        tam.GBASE_MARKTableAdapter.Update((DSOrders.GBASE_MARKRow)row);
                    }
                }
            }
            
            // Only the work row at index 0, when there is one, is deleted. Relations and
            // coordinate rows go by mark id, one command per table.
            var works = Mark.GetORDER_RESULT_GEODESY_WORKRows();
            if (works.Length > 0)
                tam.ORDER_RESULT_GEODESY_WORKTableAdapter.Delete(works[0].OSB_ID);
            tam.GBASE_MARK_RELATETableAdapter.DeleteByMark_id(Mark.ID);
            tam.GBASE_MARK_COORDSYSTableAdapter.DeleteByMarkId(Mark.ID);
            tam.GBASE_MARKTableAdapter.Delete(Mark.ID);
            tam.GBASE_STATIONTableAdapter.Delete(Mark.GBASE_STATIONRow.ID);
            // The address is deleted only when ADR_ID is set. The loaded station row can still be
            // read here because the server deletes do not touch the dataset.
            if (!Mark.GBASE_STATIONRow.IsADR_IDNull())
            {
               tam.ADDRESSTableAdapter.Delete(Mark.GBASE_STATIONRow.ADR_ID);
            }
            DS.AcceptChanges();
        }

        /// <summary>
        /// Добавляет запись в ADDRESS
        /// </summary>
        /// <param name="ORDER_ID">id заказа</param>
        /// <returns>new row</returns>
        public DSOrders.ADDRESSRow GetNewOrderAddress(int ORDER_ID)
        {
            // Adds an unsaved address for the given order with PRF_ID 0, the same defaults
            // GetNewOrder uses.
            var row = _ds.ADDRESS.NewADDRESSRow();
            row.ORDER_ID = ORDER_ID;
            row.PRF_ID = 0;
            _ds.ADDRESS.AddADDRESSRow(row);
            return row;
        }

        /// <summary>
        /// Возвращает истину, если можно добавлять новые классиф значения
        /// </summary>
        /// <returns></returns>
        public bool GetCanAddClassifValues()
        {
            // Reads one classifier entry's val_bool element as text; with no matching active entry
            // the result is false. Convert.ToBoolean accepts only "True" or "False" in any letter
            // case, so a value such as "1" raises a FormatException.
            bool ret = false;
            //guid параметра == AddClassifValuesEnable
            var tt = DBEngine.GetDataTable(@"SELECT CLT_DATA.value('(val_bool)[1]', 'varchar(10)') from Classif.CL_TERMIN 
						   WHERE CL_ID = 7 AND CLT_DATA.value('(Unid)[1]', 'varchar(200)') = 'AddClassifValuesEnable' and STATUS = 'A'");
            if (tt.Rows.Count > 0)
            {
                ret = Convert.ToBoolean(tt.Rows[0][0].ToString());
            }
            return ret;
        }
        #endregion

        #region Многофункциональные методы SetParent, Inventory
        public void Inventory(int or_id)
        {
            // Marks the result "H" in memory. Then, for each work row, the linked mark is set to
            // "A" and its parent, if any, to "H" directly on the server; loaded mark rows keep
            // their old status. The result, its work rows and their marks must be loaded, because
            // the relations are read without null checks.
            DSOrders.ORDER_RESULT_GEODESYRow or = DS.ORDER_RESULT_GEODESY.FindByOR_ID(or_id);
            or.OR_STATUS = "H";

            foreach (DSOrders.ORDER_RESULT_GEODESY_WORKRow work in or.GetORDER_RESULT_GEODESY_WORKRows())
            {
                //id ставим в статус А
                ChangeStatusTo_H("Main.GBASE_MARK", "ID", work.GBASE_MARKRow.ID.ToString(), "A");
                if (!work.GBASE_MARKRow.IsPARENT_IDNull())
                {
                    ChangeStatusTo_H("Main.GBASE_MARK", "ID", work.GBASE_MARKRow.PARENT_ID.ToString(), "H");
                }

            }

            var tam = new TableAdapterManager();
            tam.ORDER_RESULT_GEODESYTableAdapter = new ORDER_RESULT_GEODESYTableAdapter();          

            SetConnectionString(tam);

            tam.ORDER_RESULT_GEODESYTableAdapter.Update(or);

            DS.AcceptChanges();
            
        }

        /// <summary>
        /// Like Inventory, this marks the result "H" and sets each linked mark's existing parent to
        /// "H" on the server. The marks themselves get "A" through their rows and are written one
        /// by one.
        /// </summary>
        public void InventorySetParent(int or_id, int id2, string name,string num)
        {
            DSOrders.ORDER_RESULT_GEODESYRow or = DS.ORDER_RESULT_GEODESY.FindByOR_ID(or_id);
            or.OR_STATUS = "H";

            var tam = new TableAdapterManager();
            tam.ORDER_RESULT_GEODESYTableAdapter = new ORDER_RESULT_GEODESYTableAdapter();
            tam.GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter();

            SetConnectionString(tam);

            foreach (DSOrders.ORDER_RESULT_GEODESY_WORKRow work in or.GetORDER_RESULT_GEODESY_WORKRows())
            {
                if (!work.GBASE_MARKRow.IsPARENT_IDNull())
                {
                    ChangeStatusTo_H("Main.GBASE_MARK", "ID", work.GBASE_MARKRow.PARENT_ID.ToString(), "H");
                }
                DSOrders.GBASE_MARKRow mark = work.GBASE_MARKRow;
                mark.STATUS = "A";

                // A mark matches when GNM_NAME equals name or GNM_NUM equals num. A match with no
                // parent gets id2 as PARENT_ID, and mark id2 is set to "H" on the server. For
                // example, name "X", a mark named "X" with null PARENT_ID, and id2 17 give
                // PARENT_ID 17 and mark 17 in "H". A mark that already has a parent keeps it.
                if (string.Equals(mark.GNM_NAME , name) || string.Equals(mark.GNM_NUM, num))
                {                 
                   if ( mark.IsPARENT_IDNull())
                    {
                        mark.PARENT_ID = id2;
                        ChangeStatusTo_H("Main.GBASE_MARK", "ID", id2.ToString(), "H");
                    }
                }
                tam.GBASE_MARKTableAdapter.Update(mark);
            }           

            // The result row is written after all its marks; DS.AcceptChanges then clears pending
            // state in every table.
            tam.ORDER_RESULT_GEODESYTableAdapter.Update(or);

            DS.AcceptChanges();
        }
        #endregion

        /// <summary>
        /// Возвращает полный датасет, с данными, необходимыми для: печати бланка, Экспорта ФОД
        /// </summary>
        public DSOrders GetFullDataSetForExport(DSOrders.ORDER_RESULT_GEODESYRow orRow, bool coordsRounded)
        {
            // Everything is loaded into a new dataset held by a second helper, so the caller's DS
            // stays untouched and the rounding below changes only the returned copy. Constraints
            // are off because tables are filled piecemeal without all related rows.
            var locPDataHelper = new geoPointsDS(new DSOrders());
            locPDataHelper.DS.EnforceConstraints = false;

            // FillRecordsetWithOrders clears the new dataset and loads this one order with its
            // addresses; for ORDER_ID 42 the condition is Main.ORDERS.ORDER_ID = 42. The ORDER_ID
            // 0 row is then added beside it.
            locPDataHelper.FillRecordsetWithOrders(String.Format("Main.ORDERS.ORDER_ID = {0}", orRow.ORDER_ID));
            locPDataHelper.AddOrderId0ToDS();


            var taOR = new ORDER_RESULT_GEODESYTableAdapter();
            taOR.Connection.ConnectionString = DBEngine.connectionString;

            taOR.FillById(locPDataHelper.DS.ORDER_RESULT_GEODESY, orRow.OR_ID);

            // The network is loaded only when the result names one.
            var taN = new GBASE_NETWORKTableAdapter();
            taN.ClearBeforeFill = false;
            if (!orRow.IsGB_NETWORK_IDNull())
            {
                taN.Connection.ConnectionString = DBEngine.connectionString;
                taN.FillByID(locPDataHelper.DS.GBASE_NETWORK, orRow.GB_NETWORK_ID);
            }

            // Adds the result's work rows, marks, stations, their coordinate systems and mark
            // networks; the loop below then adds each mark's relations, coordinate systems and
            // station address without clearing.
            locPDataHelper.FillRecordsetWithGeoForFODExport(orRow.OR_ID);

            foreach (DSOrders.GBASE_MARKRow drMark in locPDataHelper.DS.GBASE_MARK)
            {
                int? addr_id = null;
                // GBASE_STATIONRow follows the dataset relation, so every mark's station must have
                // been loaded by the export fill above.
                if (!drMark.GBASE_STATIONRow.IsADR_IDNull()) 
                    addr_id = drMark.GBASE_STATIONRow.ADR_ID;
                locPDataHelper.FillDataForGeo(drMark.ID, addr_id, false);
            }

            // Rounds each non-null coordinate to the nearest multiple of 10. Math.Round rounds
            // halves to even by default, so 1234.6 gives 1230, 1235 gives 1240 and 1225 gives
            // 1220.
            if (coordsRounded)
            {
                foreach (DSOrders.GBASE_MARKRow drMark in locPDataHelper.DS.GBASE_MARK)
                {
                    if (!drMark.IsCOORD_1Null()) 
                        drMark.COORD_1 = Math.Round(drMark.COORD_1 / 10) * 10;
                    if (!drMark.IsCOORD_2Null()) 
                        drMark.COORD_2 = Math.Round(drMark.COORD_2 / 10) * 10;
                    if (!drMark.IsCOORD_3Null()) 
                        drMark.COORD_3 = Math.Round(drMark.COORD_3 / 10) * 10;
                } 
            }

            #region planshets fill
            // Collects every station's PL_2000_ID, PL_500_ID and PL_ID as a comma list: for
            // example 5, 9 and 12 give "5,9,12,", and the trailing comma is trimmed. Repeated ids
            // do no harm in an IN list.
            String strSQLWhere = string.Empty;
            foreach (DSOrders.GBASE_STATIONRow drStat in locPDataHelper.DS.GBASE_STATION.Rows)
            {
                if (!drStat.IsPL_2000_IDNull()) strSQLWhere += drStat.PL_2000_ID + ",";
                if (!drStat.IsPL_500_IDNull()) strSQLWhere += drStat.PL_500_ID + ",";
                if (!drStat.IsPL_IDNull()) strSQLWhere += drStat.PL_ID + ",";
            }

            strSQLWhere = strSQLWhere.TrimEnd(new[] { ',' });

            // With no planshet ids no query runs and no PLANSHET table is added, so readers of the
            // dataset must allow for its absence.
            if (!string.IsNullOrEmpty(strSQLWhere))
            {
                var dt = DBEngine.GetDataTable(string.Format(
                "select PL_ID, PL_NUM from geo.PLANSHET where PL_ID in({0})", strSQLWhere));
                dt.TableName = "PLANSHET";
                // PL_ID is made the primary key so rows can be found by id with Rows.Find.
                dt.PrimaryKey = new DataColumn[]{dt.Columns["PL_ID"]};
                locPDataHelper.DS.Tables.Add(dt);
            } 
            #endregion

            #region classif fill
            // The order is reached through orRow's relation in the caller's dataset, not the new
            // one, so the caller must have that order loaded.
            var drOrder = orRow.ORDERSRow;

            // выборка в датасет справочников, необходимых для печати бланка
            string ids = String.Format("{0},{1},{2}", drOrder.CLT_ID_EXECUTOR, drOrder.CLT_ID_OBJ_PURP, drOrder.CLT_ID_WORK_KIND);
            // ids gathers every classifier id to fetch, and OrgIds only organisation ids. For
            // example, executor 3, purpose 4 and work kind 5 start ids as "3,4,5" and OrgIds as
            // "3"; each non-null id below is appended to one or both lists.
            string OrgIds = drOrder.CLT_ID_EXECUTOR.ToString();
            foreach (DSOrders.GBASE_MARKRow row in locPDataHelper.DS.GBASE_MARK)
            {
                if (!row.IsCLT_ORG_CALC_IDNull())
                {
                    ids += "," + row.CLT_ORG_CALC_ID;
                    OrgIds += "," + row.CLT_ORG_CALC_ID;
                }

                if (!row.IsCLT_ORG_H_CALC_IDNull())
                {
                    ids += "," + row.CLT_ORG_H_CALC_ID;
                    OrgIds += "," + row.CLT_ORG_H_CALC_ID;
                }

                if (!row.IsGNM_CLASSNull())
                {
                    ids += "," + row.GNM_CLASS;
                }

                if (!row.IsGNM_RANKNull())
                {
                    ids += "," + row.GNM_RANK;
                }

                if (!row.IsSTATENull())
                {
                    ids += "," + row.STATE;
                }
            }
            // Выборка в датасет классификаторов из связанных таблиц GBASE_NETWORK, GBASE_STATION и из таблицы GBASE_MARK_COORDSYS
            foreach (DSOrders.GBASE_STATIONRow row in locPDataHelper.DS.GBASE_STATION)
            {
                if (!row.IsCLT_ORG_LAYING_IDNull())
                {
                    ids += "," + row.CLT_ORG_LAYING_ID;
                    OrgIds += "," + row.CLT_ORG_LAYING_ID;
                }

                if (!row.IsCAD_ORG_IDNull())
                {
                    ids += "," + row.CAD_ORG_ID;
                    OrgIds += "," + row.CAD_ORG_ID;
                }

                if (!row.IsCLT_ORG_DESTRNull())
                {
                    ids += "," + row.CLT_ORG_DESTR;
                    OrgIds += "," + row.CLT_ORG_DESTR;
                }

                if (!row.IsCLT_ORG_OBSERVENull())
                {
                    ids += "," + row.CLT_ORG_OBSERVE;
                    OrgIds += "," + row.CLT_ORG_OBSERVE;
                }

                if (!row.IsCLT_ORG_SAVENull())
                {
                    ids += "," + row.CLT_ORG_SAVE;
                    OrgIds += "," + row.CLT_ORG_SAVE;
                }

                if (!row.IsGNS_CENTERNull())
                {
                    ids += "," + row.GNS_CENTER;
                }

                if (!row.IsGNS_TYPENull())
                {
                    ids += "," + row.GNS_TYPE;
                }
            }

            // Network and coordinate-system classifier ids go only into ids, never into OrgIds.
            foreach (DSOrders.GBASE_NETWORKRow row in locPDataHelper.DS.GBASE_NETWORK)
            {
                if (!row.IsCLT_ID_ALTNull()) ids += "," + row.CLT_ID_ALT;
                if (!row.IsGN_CLASSNull()) ids += "," + row.GN_CLASS;
                if (!row.IsGN_RANKNull()) ids += "," + row.GN_RANK;
                if (!row.IsGN_TYPENull()) ids += "," + row.GN_TYPE;
                if (!row.IsGN_KINDNull()) ids += "," + row.GN_KIND;
            }

            foreach (DSOrders.GBASE_MARK_COORDSYSRow row in locPDataHelper.DS.GBASE_MARK_COORDSYS)
            {
                if (!row.IsCLT_ID_ALTNull()) ids += "," + row.CLT_ID_ALT;
            }

            //получаем параметры организаций, из них берутся типы
            var ttOrgParams = DBEngine.GetDataTable(string.Format("select CLT_DATA from Classif.CL_Termin where CLT_ID in ({0})", OrgIds));
            // For each organisation entry whose CLT_DATA holds a <type> element, the text between
            // the first <type> and the next </type> is added to ids; 6 is the length of "<type>".
            // For example, "<d><type>21</type></d>" adds 21.
            foreach (DataRow drOrgParam in ttOrgParams.Rows)
            {
                if (drOrgParam[0].ToString().IndexOf("<type>") != -1)
                {
                    string str = drOrgParam[0].ToString();
                    string temp = str.Substring(str.IndexOf("<type>") + 6);
                    temp = temp.Substring(0, temp.IndexOf("</type>"));
                    if (!string.IsNullOrEmpty(temp))
                    {
                        ids = ids + "," + temp;
                    }
                }

            }
            // All gathered ids are fetched in one query. The table is named CL_Termin and keyed by
            // CLT_ID, so terms can be found by id with Rows.Find.
            var t = DBEngine.GetDataTable(string.Format("select CLT_ID,CL_ID,CLT_NAME,CLT_DATA,STATUS from Classif.CL_Termin where CLT_ID in({0})", ids));
            t.TableName = "CL_Termin";
            t.PrimaryKey = new DataColumn[] { t.Columns["CLT_ID"] };
            locPDataHelper.DS.Tables.Add(t);
            #endregion classif

            // The returned dataset shares no tables with this instance's DS.
            return locPDataHelper.DS;
        }

        /// <summary>
        /// Removes mark with all relations and works from dataset.
        /// </summary>
        /// <param name="mark_id"></param>
        public void RemoveMarkFromDataset(int mark_id)
        {
            // Removes rows from the dataset only. Remove* takes rows out of their tables without
            // marking them Deleted, so a later UpdateAll sends no deletes for them. Matches are
            // copied to arrays first because removing rows while enumerating a table breaks the
            // enumeration.
            var orWorks = DS.ORDER_RESULT_GEODESY_WORK.Where(el => el.ID == mark_id).ToArray();
            for (int i = 0; i < orWorks.Length; i++)
            {
                DS.ORDER_RESULT_GEODESY_WORK.RemoveORDER_RESULT_GEODESY_WORKRow(orWorks[i]);
            }

            var relates = DS.GBASE_MARK_RELATE.Where(el => el.GB_MARK_ID == mark_id).ToArray();
            for (int i = 0; i < relates.Length; i++)
            {
                DS.GBASE_MARK_RELATE.RemoveGBASE_MARK_RELATERow(relates[i]);
            }

            var coords = DS.GBASE_MARK_COORDSYS.Where(el => el.GB_MARK_ID == mark_id).ToArray();
            for (int i = 0; i < coords.Length; i++)
            {
                DS.GBASE_MARK_COORDSYS.RemoveGBASE_MARK_COORDSYSRow(coords[i]);
            }

            // Children stay in the dataset and only lose their PARENT_ID, a change a later save
            // will write to the server.
            var children = DS.GBASE_MARK.Where(el => !el.IsPARENT_IDNull() && el.PARENT_ID == mark_id).ToArray();
            foreach (var r in children)
            {
                r.SetPARENT_IDNull();
            }

            {
                // The mark and its station must be loaded, since both are read without null
                // checks. The station's address rows, the station and the mark are removed last,
                // after every row that referred to the mark.
                var markRow = DS.GBASE_MARK.FindByID(mark_id);
                var drStation = markRow.GBASE_STATIONRow;
                if (!drStation.IsADR_IDNull())
                {
                    var adrs = DS.ADDRESS.Where(el => el.ADR_ID == drStation.ADR_ID).ToArray();
                    for (int i = 0; i < adrs.Length; i++)
                    {
                        DS.ADDRESS.RemoveADDRESSRow(adrs[i]);
                    }
                }
                DS.GBASE_STATION.RemoveGBASE_STATIONRow(drStation);
                DS.GBASE_MARK.RemoveGBASE_MARKRow(markRow);
            }
        }

        /// <summary>
        /// Assigns an adapter for each of the nine tables, so one UpdateAll writes all pending
        /// inserts, updates and deletes across them. Failures are logged and rethrown.
        /// </summary>
        public void SaveFODToDB()
        {
            var tam = new TableAdapterManager
            {
                ORDERSTableAdapter = new ORDERSTableAdapter(),
                ORDER_RESULT_GEODESYTableAdapter = new ORDER_RESULT_GEODESYTableAdapter(),
                ORDER_RESULT_GEODESY_WORKTableAdapter = new ORDER_RESULT_GEODESY_WORKTableAdapter(),
                GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter(),
                GBASE_STATIONTableAdapter = new GBASE_STATIONTableAdapter(),
                GBASE_MARK_RELATETableAdapter = new GBASE_MARK_RELATETableAdapter(),
                GBASE_MARK_COORDSYSTableAdapter = new GBASE_MARK_COORDSYSTableAdapter(),
                GBASE_NETWORKTableAdapter = new GBASE_NETWORKTableAdapter(),
                ADDRESSTableAdapter = new ADDRESSTableAdapter()
            };

            SetConnectionString(tam);

            try
            {
                tam.UpdateAll(_ds);
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
                throw;
            }
        }

        public void SaveImportedDataToDB()
        {
            // Writes pending work, mark, station, relation and address changes. ORDERS,
            // ORDER_RESULT_GEODESY, GBASE_NETWORK and GBASE_MARK_COORDSYS have no adapter here, so
            // their changes stay pending.
            var tam = new TableAdapterManager
            {
                ORDER_RESULT_GEODESY_WORKTableAdapter = new ORDER_RESULT_GEODESY_WORKTableAdapter(),
                GBASE_MARKTableAdapter = new GBASE_MARKTableAdapter(),
                GBASE_STATIONTableAdapter = new GBASE_STATIONTableAdapter(),
                GBASE_MARK_RELATETableAdapter = new GBASE_MARK_RELATETableAdapter(),
                ADDRESSTableAdapter = new ADDRESSTableAdapter()
            };
            SetConnectionString(tam);

            try
            {
                tam.UpdateAll(_ds);
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
                throw;
            }
        }

        public void AddORDER_RESULT_GEODESYRecord(int or_id)
        {
            // Adds one result row, and its network when it names one, to what the dataset already
            // holds. Unlike FillRecordsetWithORGeodesy, nothing is cleared, so several results can
            // be gathered.
            var ta = new ORDER_RESULT_GEODESYTableAdapter();
            ta.Connection.ConnectionString = DBEngine.connectionString;
            ta.ClearBeforeFill = false;

            ta.FillById(DS.ORDER_RESULT_GEODESY, or_id);

            // When or_id is not in the database the lookup gives null and the method ends without
            // error.
            DSOrders.ORDER_RESULT_GEODESYRow or = DS.ORDER_RESULT_GEODESY.FindByOR_ID(or_id);
            if (or != null && !or.IsGB_NETWORK_IDNull())
            {
                var gnta = new GBASE_NETWORKTableAdapter();
                gnta.Connection.ConnectionString = DBEngine.connectionString;
                gnta.ClearBeforeFill = false;
                gnta.FillByID(DS.GBASE_NETWORK, or.GB_NETWORK_ID);
            }
        }
    }
}
