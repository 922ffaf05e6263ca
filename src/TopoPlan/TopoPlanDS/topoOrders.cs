/*
 * Loads and saves survey orders, their geodesy results, the geodetic marks and stations attached
 * to those results, and the topographic plans linked to them, all within one DSPlanOrders dataset
 * held by each topoOrders instance. Fill methods either clear or append to particular tables of
 * that dataset through generated table adapters pointed at DBEngine's connection string, so what a
 * later method can find by key depends on which fills ran before it. Factory methods add new rows
 * only locally, and save methods write them back either one row at a time or through a
 * TableAdapterManager given just the adapters it needs. Orders are retired by SQL updates that set
 * status "H", while a geodesy result is deleted outright after its marks, stations and plans are
 * set to "H". An export method builds a separate dataset holding one result with its marks, their
 * parents, related marks and the classifier terms they use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DRARARO_Utils;
using DRARARO_ClassifiersCore;
using System.Linq;
using DRARARO_Reporting;

namespace GarveVel.TopoPlan.TopoPlanDS
{
    public class topoOrders
    {
        /// <summary>
        /// The dataset that every fill, factory and save method of this instance reads and writes.
        /// It comes from the constructor and is never replaced, so any other holder of the same
        /// DSPlanOrders object sees every change made here.
        /// </summary>
        private DSPlanOrders _ds;
        public DSPlanOrders DS
        {
            get { return _ds; }
        }

        public topoOrders(DSPlanOrders pDS)
        {
            _ds = pDS;
        }

        /// <summary>
        /// Points every adapter already assigned to the manager at DBEngine's connection string and
        /// skips the ones left null. Callers therefore assign the adapters they need first and call
        /// this afterwards; an adapter assigned later keeps its default connection.
        /// </summary>
        private void SetConnectionString(DSPlanOrdersTableAdapters.TableAdapterManager Tam)
        {
            string conStr = DBEngine.connectionString;
            int timeout = DBEngine.CommandTimeout;
            if (Tam.TOPO_PLANTableAdapter != null) Tam.TOPO_PLANTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.PLANSHETTableAdapter != null) Tam.PLANSHETTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.ORDER_RESULT_TOPOTableAdapter != null) Tam.ORDER_RESULT_TOPOTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.ORDER_RESULT_GEODESYTableAdapter != null) Tam.ORDER_RESULT_GEODESYTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.ORDERSTableAdapter != null) Tam.ORDERSTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.ORDER_RESULT_GEODESY_WORKTableAdapter != null) Tam.ORDER_RESULT_GEODESY_WORKTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.GBASE_MARKTableAdapter != null) Tam.GBASE_MARKTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.GBASE_NETWORKTableAdapter != null) Tam.GBASE_NETWORKTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.GBASE_STATIONTableAdapter != null) Tam.GBASE_STATIONTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.ADDRESSTableAdapter != null) Tam.ADDRESSTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.GBASE_MARK_RELATETableAdapter != null) Tam.GBASE_MARK_RELATETableAdapter.Connection.ConnectionString = conStr;
            if (Tam.GBASE_MARK_COORDSYSTableAdapter != null) Tam.GBASE_MARK_COORDSYSTableAdapter.Connection.ConnectionString = conStr;
            if (Tam.ORDER_INFOTableAdapter != null) Tam.ORDER_INFOTableAdapter.Connection.ConnectionString = conStr;
        }
        //после попадания в reestr
        public void FillRecordsetWithPlansForReestr(int tp_id)
        {
            ClearTablesForReestr();

            DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter tpTA = new DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter();
            tpTA.Connection.ConnectionString = DBEngine.connectionString;
            tpTA.FillByTP_ID(DS.TOPO_PLAN, tp_id);
            DSPlanOrdersTableAdapters.PLANSHETTableAdapter plTA = new DSPlanOrdersTableAdapters.PLANSHETTableAdapter();
            plTA.Connection.ConnectionString = DBEngine.connectionString;
            plTA.FillByPL_ID(DS.PLANSHET, DS.TOPO_PLAN.FindByTP_ID(tp_id).PL_ID);

        }
        /// <summary>
        /// Only the two tables filled for the registry are emptied; orders, results and geodesy
        /// tables keep their rows.
        /// </summary>
        public void ClearTablesForReestr()
        {
            DS.TOPO_PLAN.Clear();
            DS.PLANSHET.Clear();
        }

        /// <summary>
        /// Appends the ORDERS row whose key is 0 without clearing the table, because
        /// ClearBeforeFill is off; rows already loaded stay.
        /// </summary>
        public void AddOrderId0ToDS()
        {
            DSPlanOrdersTableAdapters.ORDERSTableAdapter ordersTA = new DSPlanOrdersTableAdapters.ORDERSTableAdapter();
            ordersTA.Connection.ConnectionString = DBEngine.connectionString;
            ordersTA.ClearBeforeFill = false;
            ordersTA.FillById(DS.ORDERS, 0); 
        }

        /// <summary>
        /// Empties the whole dataset and turns constraint checking off, then loads the orders
        /// matching the filter and, for each of them, its address and info rows.
        /// </summary>
        public void FillRecordsetWithOrders(string sSqlWhere)
        {
            _ds.Clear();
            _ds.EnforceConstraints = false;
            // DISTINCT is needed because the left join to ORDER_RESULT_GEODESY yields one row per
            // result, so an order with three results would otherwise arrive three times. "1 = 1"
            // lets the optional filter always be attached with " and ". USER_ID_EXEC is always
            // selected as null.
            String sSqlSelect = @"SELECT DISTINCT Main.ORDERS.ORDER_ID, Main.ORDERS.CLT_ID_EXECUTOR, 
                Main.ORDERS.CLT_ID_OBJ_PURP, Main.ORDERS.CLT_ID_WORK_KIND, 
                Main.ORDERS.ORDER_PERM_NUM, Main.ORDERS.ORDER_FIELD_NUM, Main.ORDERS.ORDER_TYPE, 
                Main.ORDERS.ORDER_CUST, Main.ORDERS.ORDER_OBJ_NUM, Main.ORDERS.STATUS, 
                Main.ORDERS.ORDER_PERM_DATE, null as USER_ID_EXEC
                FROM Main.ORDERS 
                LEFT OUTER JOIN Main.ORDER_RESULT_GEODESY ON Main.ORDERS.ORDER_ID = Main.ORDER_RESULT_GEODESY.ORDER_ID 
                WHERE (1 = 1)";
            // An empty string means no extra filter; any other text is pasted into the SQL as it
            // stands and must be a valid condition over the joined tables, for example
            // "Main.ORDERS.ORDER_ID = 15".
            if (sSqlWhere != String.Empty)
            {
                sSqlSelect = sSqlSelect + " and " + sSqlWhere;
            }
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            da.SelectCommand = new System.Data.SqlClient.SqlCommand(sSqlSelect, new System.Data.SqlClient.SqlConnection(DBEngine.connectionString));
            da.SelectCommand.CommandTimeout = DBEngine.CommandTimeout;
            da.Fill(_ds.ORDERS);
            DSPlanOrdersTableAdapters.ADDRESSTableAdapter adTA = new DSPlanOrdersTableAdapters.ADDRESSTableAdapter();
            adTA.Connection.ConnectionString = DBEngine.connectionString;
            // ClearBeforeFill is off for both adapters so each per-order fill below adds to the
            // rows already loaded instead of replacing them.
            adTA.ClearBeforeFill = false;
            DSPlanOrdersTableAdapters.ORDER_INFOTableAdapter oiTA = new DSPlanOrdersTableAdapters.ORDER_INFOTableAdapter();
            oiTA.Connection.ConnectionString = DBEngine.connectionString;
            oiTA.ClearBeforeFill = false;


            // Two queries are run for every order loaded, so 40 orders cost 80 extra round trips
            // after the main select.
            foreach (DSPlanOrders.ORDERSRow item in _ds.ORDERS)
            {
                adTA.FillByORDER_ID(_ds.ADDRESS, item.ORDER_ID);
                oiTA.FillByORDER_ID(DS.ORDER_INFO, item.ORDER_ID);
            }
        }

        /// <summary>
        /// Empties the tables tied to one geodesy result but keeps ORDERS, ORDER_INFO and the plan
        /// tables.
        /// </summary>
        public void ClearTablesForOR()
        {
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
        /// Reloads the results of one order together with the order's addresses and the networks
        /// those results refer to, and returns the results table itself rather than a copy.
        /// </summary>
        public DataTable FillRecordsetWithORDER_RESULT_GEODESY(int order_id)
        {
            ClearTablesForOR();
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.ADDRESSTableAdapter = new DSPlanOrdersTableAdapters.ADDRESSTableAdapter();
            tam.ORDER_RESULT_GEODESYTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            tam.GBASE_NETWORKTableAdapter = new DSPlanOrdersTableAdapters.GBASE_NETWORKTableAdapter();
            SetConnectionString(tam);
            tam.ORDER_RESULT_GEODESYTableAdapter.FillByOrderId(DS.ORDER_RESULT_GEODESY, order_id);
            tam.ADDRESSTableAdapter.FillByORDER_ID(_ds.ADDRESS, order_id);
            // Networks are appended, so when two results share a network the same row is fetched
            // twice into the table.
            tam.GBASE_NETWORKTableAdapter.ClearBeforeFill = false;
            foreach (DSPlanOrders.ORDER_RESULT_GEODESYRow orow in _ds.ORDER_RESULT_GEODESY.Rows)
            {
                if (!orow.IsGB_NETWORK_IDNull())
                    tam.GBASE_NETWORKTableAdapter.FillByID(_ds.GBASE_NETWORK, orow.GB_NETWORK_ID);
            }
            return DS.ORDER_RESULT_GEODESY;
        }

        /// <summary>
        /// Adds orders with the given permit number to whatever orders are already loaded, then
        /// appends the results of each matching order.
        /// </summary>
        public void FillByOrderPermNum(String perm_num)
        {
            DSPlanOrdersTableAdapters.ORDERSTableAdapter ordersTA = new DSPlanOrdersTableAdapters.ORDERSTableAdapter();
            ordersTA.Connection.ConnectionString = DBEngine.connectionString;
            ordersTA.ClearBeforeFill = false;

            ordersTA.FillByOrderPermNum(DS.ORDERS, perm_num);
            DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter orgTA = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            orgTA.Connection.ConnectionString = DBEngine.connectionString;
            orgTA.ClearBeforeFill = false;

            // Only orders whose ORDER_PERM_NUM equals the argument are visited, so results of
            // other orders already in the dataset are not fetched again.
            foreach (DSPlanOrders.ORDERSRow orders in DS.ORDERS.Where(el => el.ORDER_PERM_NUM == perm_num))
            {
                orgTA.FillByOrderId(DS.ORDER_RESULT_GEODESY, orders.ORDER_ID);
            }
        }

        // определяет возможность редактирования заявки
        public static bool IsOrderEditable(topoOrders pDBHelper, int ORDER_ID)
        {
            DSPlanOrders.ORDERSRow drOrder = pDBHelper.DS.ORDERS.FindByORDER_ID(ORDER_ID);
            if (drOrder == null)
                return false;

            if (drOrder.STATUS == DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(DRARARO_Utils.Consts.ProcessingStatus.Canceled)))
                return false;

            return true;
        }
        // создание новой заявки
        public DSPlanOrders.ORDERSRow GetNewOrder()
        {
            DSPlanOrders.ORDERSRow newOrder = _ds.ORDERS.NewORDERSRow();
            newOrder.CLT_ID_EXECUTOR = 1;
            newOrder.CLT_ID_OBJ_PURP = 1;
            newOrder.CLT_ID_WORK_KIND = 1;
            newOrder.ORDER_PERM_NUM = "";
            newOrder.ORDER_TYPE = 1;
            newOrder.ORDER_CUST = "";
            newOrder.STATUS = DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(DRARARO_Utils.Consts.ProcessingStatus.Active));
            // The row is added to the table before its ORDER_ID is read below, so the address and
            // info rows take the key it has once it sits in the table.
            _ds.ORDERS.AddORDERSRow(newOrder);

            DSPlanOrders.ADDRESSRow newOrderAddr = _ds.ADDRESS.NewADDRESSRow();
            newOrderAddr.ORDER_ID = newOrder.ORDER_ID;
            // PRF_ID 0 is what the header comment above GetNewOrderAddress calls an address
            // without a link to PRF.
            newOrderAddr.PRF_ID = 0;
            _ds.ADDRESS.AddADDRESSRow(newOrderAddr);

            DSPlanOrders.ORDER_INFORow orderINFO = DS.ORDER_INFO.NewORDER_INFORow();
            orderINFO.OI_STATE = 0;
            orderINFO.OI_TYPE = 1;
            orderINFO.ORDER_ID = newOrder.ORDER_ID;
            orderINFO.STATUS = DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(DRARARO_Utils.Consts.ProcessingStatus.Active));
            DS.ORDER_INFO.AddORDER_INFORow(orderINFO);

            return newOrder;
        }
        // создание адреса для заявки без FK на PRF
        public DSPlanOrders.ADDRESSRow GetNewOrderAddress(int ORDER_ID)
        {
            DSPlanOrders.ADDRESSRow newOrderAddr = _ds.ADDRESS.NewADDRESSRow();
            newOrderAddr.ORDER_ID = ORDER_ID;
            newOrderAddr.PRF_ID = 0;
            _ds.ADDRESS.AddADDRESSRow(newOrderAddr);
            return newOrderAddr;
        }
        // создание доп.информации для заявки
        public DSPlanOrders.ORDER_INFORow GetNewOrderINFO(int ORDER_ID)
        {
            // Sets both the ORDER_ID value and the parent ORDERS row. The parent lookup returns
            // null when the order is not loaded, and the row then keeps only the plain key.
            DSPlanOrders.ORDER_INFORow newOrderINFO = _ds.ORDER_INFO.NewORDER_INFORow();
            newOrderINFO.ORDER_ID = ORDER_ID;
            newOrderINFO.ORDERSRow = _ds.ORDERS.FindByORDER_ID(ORDER_ID);
            newOrderINFO.STATUS = "A";
            newOrderINFO.OI_STATE = 0;
            newOrderINFO.OI_TYPE = 1;
            _ds.ORDER_INFO.AddORDER_INFORow(newOrderINFO);
            return newOrderINFO;
        }
        // сохранение заявки в БД
        public void SaveOrderToDB(DSPlanOrders.ORDERSRow row)
        {
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.ORDERSTableAdapter = new DSPlanOrdersTableAdapters.ORDERSTableAdapter();
            tam.ADDRESSTableAdapter = new DSPlanOrdersTableAdapters.ADDRESSTableAdapter();
            tam.ORDER_INFOTableAdapter = new DSPlanOrdersTableAdapters.ORDER_INFOTableAdapter();
            SetConnectionString(tam);

            // Constraint checking is switched off here and stays off after the method returns.
            _ds.EnforceConstraints = false;
            try
            {
                // With ContinueUpdateOnError off, the first row that fails stops the update with
                // an exception instead of being flagged and skipped.
                tam.ORDERSTableAdapter.Adapter.ContinueUpdateOnError = false;
                tam.ORDERSTableAdapter.Update(row);
                tam.ADDRESSTableAdapter.Update(_ds.ADDRESS);
                tam.ORDER_INFOTableAdapter.Update(_ds.ORDER_INFO);
                // Only ORDERS is accepted here; ADDRESS and ORDER_INFO rows get their state from
                // their own Update calls.
                _ds.ORDERS.AcceptChanges();
            }
            catch (DBConcurrencyException ex)
            {
                ErrorLog log = new DRARARO_Utils.ErrorLog();
                log.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes pending result and plan changes in one UpdateAll call. The manager only has these
        /// two adapters, so changes in the other tables stay pending.
        /// </summary>
        public void SaveORAndTopoToDB()
        {
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.ORDER_RESULT_GEODESYTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            tam.TOPO_PLANTableAdapter = new DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter();
            SetConnectionString(tam);

            tam.UpdateAll(DS);
        }

        /// <summary>
        /// For each sheet id, creates an Active plan row linked to the given result as the main
        /// plan, then leaves only the latest dated plan of that sheet Active, and saves everything
        /// through one UpdateAll. Returns the order's key as it stands after the save.
        /// </summary>
        public int SaveOrderAndORToDB(DSPlanOrders.ORDERSRow orderRow, DSPlanOrders.ORDER_RESULT_GEODESYRow orRow, List<int> plIds)
        {
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.ORDERSTableAdapter = new DSPlanOrdersTableAdapters.ORDERSTableAdapter();
            tam.ORDER_RESULT_GEODESYTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            tam.ORDER_RESULT_TOPOTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_TOPOTableAdapter();
            tam.TOPO_PLANTableAdapter = new DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter();
            // ClearBeforeFill is off so the plan rows fetched inside the loop join the new rows
            // instead of wiping them out before they are saved.
            tam.TOPO_PLANTableAdapter.ClearBeforeFill = false;
            tam.ORDER_RESULT_TOPOTableAdapter.ClearBeforeFill = false;
            SetConnectionString(tam);


            foreach (int plId in plIds)
            {
                DSPlanOrders.TOPO_PLANRow topoRow = DS.TOPO_PLAN.NewTOPO_PLANRow();
                // The row is added before its fields are set; the values below are written into a
                // row that already belongs to the table.
                DS.TOPO_PLAN.AddTOPO_PLANRow(topoRow);
                topoRow.PL_ID = plId;
                topoRow.STATUS = "A";
                topoRow.CREATOR = "Конвертер планшетов (изученность)";
                topoRow.DATE_CR = DateTime.Now;
                // The plan date is taken from the result's execution date only when that date
                // exists. A plan left without a date is excluded from the Active/"H" sorting below
                // and stays Active.
                if (!orRow.IsOR_DATE_EXECNull()) topoRow.TP_DATE = orRow.OR_DATE_EXEC;


                // The storage path is only set when a sheet number is found and the generated path
                // is not empty; otherwise TP_STORAGE_PATH keeps its default.
                String sPlNum = topoplanDBHelper.GetPlNumById(plId);
                if (!String.IsNullOrEmpty(sPlNum))
                {
                    String tpStoragePath = DRARARO_ClassifiersCore.Utils.GeneratePlanshetPath(sPlNum, 500);
                    if (!String.IsNullOrEmpty(tpStoragePath))
                        topoRow.TP_STORAGE_PATH = tpStoragePath;
                }


                // The link row ties the new plan to the result and marks it as the main plan,
                // unlike SavePlanshetToDB, which adds non-main links.
                DSPlanOrders.ORDER_RESULT_TOPORow orTopoRow = DS.ORDER_RESULT_TOPO.NewORDER_RESULT_TOPORow();
                orTopoRow.TOPO_PLANRow = topoRow;
                orTopoRow.ORDER_RESULT_GEODESYRow = orRow;
                orTopoRow.OSB_IS_MAIN = true;
                DS.ORDER_RESULT_TOPO.AddORDER_RESULT_TOPORow(orTopoRow);


                foreach (DSPlanOrders.ORDER_RESULT_GEODESYRow oRow in DS.ORDER_RESULT_GEODESY.Rows)
                {
                    tam.TOPO_PLANTableAdapter.FillByPlId(DS.TOPO_PLAN, plId);
                }                


                // The query is deferred, so Count and every Last call run it again over the
                // current table. Among dated plans of this sheet sorted by date, the last one
                // becomes "A" and all others "H": with dates d1 < d2 < d3, the d3 plan is Active
                // and the other two are set to "H".
                var childRows = DS.TOPO_PLAN.Where(el => el.IsTP_DATENull() == false && el.PL_ID == plId).OrderBy(el => el.TP_DATE);
                if(childRows.Count() > 0)
                {
                    // OrderBy keeps table order for equal dates, so when two plans share the
                    // latest date the one further down the table stays Active.
                    childRows.Last().STATUS = "A";
                    foreach (DSPlanOrders.TOPO_PLANRow clR in childRows)
                    {
                        if (clR != childRows.Last()) clR.STATUS = "H";
                    }
                }                
            }

            // One UpdateAll writes orders, results, plans and links together; TableAdapterManager
            // applies inserts parent tables first, so new plans exist before their link rows.
            tam.UpdateAll(DS);
            return orderRow.ORDER_ID;
        }

        /// <summary>
        /// Returns -1, and changes nothing, when the order still has results loaded; otherwise sets
        /// its info rows and then the order itself to "H" and returns the number of order rows
        /// changed.
        /// </summary>
        public int DeleteOrder(int ORDER_ID)
        {
            // Удалить можно только заявку, в которой нет результатов.
            int li_res = 0;
            // The check only sees results present in the dataset, so results must have been loaded
            // for this order before calling.
            if (_ds.ORDERS.FindByORDER_ID(ORDER_ID).GetORDER_RESULT_GEODESYRows().Length != 0) return -1;

            // Перед установкой статуса "Н" по заявке, ставим статус "Н" у всех её дочерних записей 
            // Сейчас записи только в одной дочерней таблице ORDER_INFO, поэтому собираем строки этой таблицы.
            // Если будут дочки от дочки - то придётся написать рекурсивную процедуру.
            ChangeStatusTo_H(_ds.ORDERS.FindByORDER_ID(ORDER_ID).GetORDER_INFORows());

            li_res = ChangeStatusTo_H("Main.Orders", "order_id", ORDER_ID.ToString());
            return li_res;
        }

        // устанавливает статус "H" записи в таблице с PK
        public int ChangeStatusTo_H(String TableName, String PK_Name, String PK_ID, String status = "H")
        {
            int i = 0;
            // Имена таблицы и столбца нельзя передать параметрами запроса, поэтому они подставляются конкатенацией.
            String sSQL = String.Format("update {0} set status=@status, modifier=original_login(),date_modif=getdate() where {1} = @pkId",
                                                            TableName, PK_Name);
            try
            {
                i = DBEngine.ExecCommand(CommandType.Text, sSQL, new string[] { "status", "pkId" }, new object[] { status, PK_ID });
            }
            catch (Exception ex)
            {
                ErrorLog log = new DRARARO_Utils.ErrorLog();
                log.LogError(ex);
                throw;
            }
            return i;
        }

        /// <summary>
        /// Sets every given row to "H" in the database table named "Main." plus the rows' DataTable
        /// name, keyed by the first primary key column of that table. All rows must come from the
        /// same table, since only the first row is used to find the names.
        /// </summary>
        public void ChangeStatusTo_H(IList<DataRow> Rows)
        {
            // A null or empty list returns at once without touching the database.
            if ((Rows == null) || (Rows.Count == 0)) return;
            String tbName = "Main." + Rows[0].Table.TableName;
            String tbPkName = Rows[0].Table.PrimaryKey[0].ColumnName;
            // One UPDATE statement runs per row, and the in-memory rows keep their old status.
            foreach (DataRow row in Rows)
            {
                String sSQL = String.Format("update {0} set status='H', modifier=original_login(),date_modif=getdate() where {1} = @pkId",
                                                                tbName, tbPkName);
                DBEngine.ExecCommand(CommandType.Text, sSQL, new string[] { "pkId" }, new object[] { row[tbPkName] });
            }

        }
        // проверяет, что в этой версии результата можно делать изменения
        public bool IsOrderResultEditable(topoOrders pDBHelper, int OR_ID)
        {
            return IsOrderResultStatusActive(pDBHelper, OR_ID);
        }
        // проверяет, что статус в результате можно изменить на другие
        public bool IsOrderResultStatusActive(topoOrders pDBHelper, int OR_ID)
        {
            DSPlanOrders.ORDER_RESULT_GEODESYRow drOR = pDBHelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
            if (drOR == null)
                return false;

            if (drOR.OR_STATUS == DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(DRARARO_Utils.Consts.ProcessingStatus.CommitProcessing)))
                return false;

            if (drOR.OR_STATUS == DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(DRARARO_Utils.Consts.ProcessingStatus.Canceled)))
                return false;

            return true;
        }
        
        // сохранение версии результата в БД
        public void SaveOrderResultToDB(DSPlanOrders.ORDER_RESULT_GEODESYRow row)
        {
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.ORDER_RESULT_GEODESYTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            SetConnectionString(tam);

            // Constraint checking is switched off and left off afterwards.
            _ds.EnforceConstraints = false;
            try
            {
                tam.ORDER_RESULT_GEODESYTableAdapter.Update(row);
                if (row.ORDERSRow.STATUS.Equals("H"))
                    ChangeStatusTo_H("Main.Orders", "order_id", row.ORDER_ID.ToString(), "A");
            }
            catch (DBConcurrencyException ex)
            {
                ErrorLog log = new DRARARO_Utils.ErrorLog();
                log.LogError(ex);
                throw;
            }
        }
        // создание новой версии результата
        public DSPlanOrders.ORDER_RESULT_GEODESYRow GetNewOrderResult(int ORDER_ID)
        {
            DSPlanOrders.ORDER_RESULT_GEODESYRow newOR = _ds.ORDER_RESULT_GEODESY.NewORDER_RESULT_GEODESYRow();
            newOR.ORDER_ID = ORDER_ID;
            newOR.OR_STATUS = DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(DRARARO_Utils.Consts.ProcessingStatus.Active));
            newOR.OR_DATE_CR = DateTime.Now;
            _ds.ORDER_RESULT_GEODESY.AddORDER_RESULT_GEODESYRow(newOR);
            return newOR;
        }

        #region ГЕОДЕЗИЯ

        /// <summary>
        /// Empties marks, stations, relations and coordinate systems, but of ADDRESS removes only
        /// rows with ORDER_ID 0, so order addresses loaded earlier survive.
        /// </summary>
        public void ClearTablesForGeo()
        {
            DS.GBASE_MARK.Clear();
            DS.GBASE_STATION.Clear();
            // The loop runs backwards so removing a row does not shift rows not yet visited: with
            // rows A(0), B(5), C(0), index 2 removes C, index 1 keeps B and index 0 removes A.
            for (int i = DS.ADDRESS.Rows.Count - 1; i >= 0; i--)
            {
                DSPlanOrders.ADDRESSRow ADRrow = DS.ADDRESS.Rows[i] as DSPlanOrders.ADDRESSRow;
                if (ADRrow.ORDER_ID == 0)
                    DS.ADDRESS.RemoveADDRESSRow(ADRrow);
            }
            DS.GBASE_MARK_RELATE.Clear();
            DS.GBASE_MARK_COORDSYS.Clear();
        }

        // заполняет данные ГеоПункты с заявки
        // fillAll - зачем-то заполняет все ГеоПункты подчиненные ГеоСтанции
        public void FillRecordsetWithGeo(int or_id, bool fillAll = false)
        {
            // Clears the geo tables first, then loads the work links of the result, and then marks
            // and stations either by the plain or the "All" queries.
            ClearTablesForGeo();

            DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter osbTA = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
            osbTA.Connection.ConnectionString = DBEngine.connectionString;
            osbTA.FillByORId(DS.ORDER_RESULT_GEODESY_WORK, or_id);
            if (fillAll)
            {
                // Это рудимент, на мой взгляд. Не совсем понимаю его предназначение.
                // В FWork после закрытия формы с ГеоПунктом (которая работает в режиме "только чтение")
                // дочерние ГеоПункты и ГеоСтанции прописываются по ID в другие таблицы. 
                DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter markTA = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
                markTA.Connection.ConnectionString = DBEngine.connectionString;
                markTA.FillByORIdAll(DS.GBASE_MARK, or_id);
                DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter stTA = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
                stTA.Connection.ConnectionString = DBEngine.connectionString;
                stTA.FillByORIdAll(DS.GBASE_STATION, or_id);
            }
            else
            {
                DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter markTA = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
                markTA.Connection.ConnectionString = DBEngine.connectionString;
                markTA.FillByORId(DS.GBASE_MARK, or_id);
                DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter stTA = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
                stTA.Connection.ConnectionString = DBEngine.connectionString;
                stTA.FillByORId(DS.GBASE_STATION, or_id);
            }
        }

        // заполняет данные ГеоПункт при попадании в реестр
        public void FillRecordsetWithGeoForReestr(int mark_id)
        {
            ClearTablesForGeo();

            // Loads one mark and then the station its GB_ST_ID points at. The mark must exist,
            // since its station id is read back from the table.
            DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter markTA = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
            markTA.Connection.ConnectionString = DBEngine.connectionString;
            // Constraint checking is turned off before the mark is loaded, as its station is not
            // yet in the dataset at that point.
            _ds.EnforceConstraints = false;
            markTA.FillById(DS.GBASE_MARK, mark_id);

            DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter stTA = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
            stTA.Connection.ConnectionString = DBEngine.connectionString;
            stTA.FillById(DS.GBASE_STATION, DS.GBASE_MARK.FindByID(mark_id).GB_ST_ID);
        }

        /// <summary>
        /// Unlike ClearTablesForGeo, this empties ADDRESS entirely.
        /// </summary>
        public void ClearDataForGeo()
        {
            DS.ADDRESS.Clear();
            DS.GBASE_MARK_RELATE.Clear();
            DS.GBASE_MARK_COORDSYS.Clear();
        }

        // заполняет данные связанные с ГеоПунктом в Тек.версии результата
        public void FillDataForGeo(int mark_id, int? addr_id, bool clearBeforeFill = true)
        {
            DSPlanOrdersTableAdapters.GBASE_MARK_RELATETableAdapter gtaTA = new DSPlanOrdersTableAdapters.GBASE_MARK_RELATETableAdapter();
            gtaTA.Connection.ConnectionString = DBEngine.connectionString;
            gtaTA.ClearBeforeFill = clearBeforeFill;
            gtaTA.FillByMarkId(DS.GBASE_MARK_RELATE, mark_id);
            if (addr_id.HasValue)
            {
                DSPlanOrdersTableAdapters.ADDRESSTableAdapter aTA = new DSPlanOrdersTableAdapters.ADDRESSTableAdapter();
                aTA.Connection.ConnectionString = DBEngine.connectionString;
                aTA.ClearBeforeFill = clearBeforeFill;
                aTA.FillById(DS.ADDRESS, addr_id.Value);
            }
            DSPlanOrdersTableAdapters.GBASE_MARK_COORDSYSTableAdapter mcsTA = new DSPlanOrdersTableAdapters.GBASE_MARK_COORDSYSTableAdapter();
            mcsTA.Connection.ConnectionString = DBEngine.connectionString;
            mcsTA.ClearBeforeFill = clearBeforeFill;
            mcsTA.FillByMarkId(DS.GBASE_MARK_COORDSYS, mark_id);
        }

        /// <summary>
        /// Appends one network row and returns it, or null when no network has that id; rows
        /// already in the table stay.
        /// </summary>
        public DataRow FillandGetNetWorkRowByID(int i)
        {
            DSPlanOrdersTableAdapters.GBASE_NETWORKTableAdapter gntATA = new DSPlanOrdersTableAdapters.GBASE_NETWORKTableAdapter();
            gntATA.ClearBeforeFill = false;
            gntATA.FillByID(DS.GBASE_NETWORK, i);

            return DS.GBASE_NETWORK.FindByID(i);
        }

        // Сохранение Геопункт-станции 
        public void SaveGeoEntityToDB(DSPlanOrders.GBASE_MARKRow Mark,
            DSPlanOrders.GBASE_STATIONRow Station, int OR_ID)
        {
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.GBASE_MARKTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
            tam.GBASE_STATIONTableAdapter = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
            tam.ADDRESSTableAdapter = new DSPlanOrdersTableAdapters.ADDRESSTableAdapter();
            tam.GBASE_MARK_RELATETableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_RELATETableAdapter();
            tam.GBASE_MARK_COORDSYSTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_COORDSYSTableAdapter();
            // -1 means no result link, so the work-link adapter is not even assigned and UpdateAll
            // leaves that table alone.
            if (OR_ID != -1)
                tam.ORDER_RESULT_GEODESY_WORKTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
            SetConnectionString(tam);

            if (OR_ID != -1)
            {
                DSPlanOrders.ORDER_RESULT_GEODESY_WORKRow srow = DS.ORDER_RESULT_GEODESY_WORK.NewORDER_RESULT_GEODESY_WORKRow();
                srow.ORDER_RESULT_GEODESYRow = DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
                srow.GBASE_MARKRow = Mark;
                DS.ORDER_RESULT_GEODESY_WORK.AddORDER_RESULT_GEODESY_WORKRow(srow);
            }
            tam.UpdateAll(DS);
        }

        // Заполняет список ГеоПунктов к Тек.версии результата
        public void FillRecordsetWithORGeodesyWork(int or_id)
        {
            DS.ORDER_RESULT_GEODESY_WORK.Clear();
            DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter geoOSB = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
            geoOSB.Connection.ConnectionString = DBEngine.connectionString;
            geoOSB.FillByORId(DS.ORDER_RESULT_GEODESY_WORK, or_id);
        }

        /// <summary>
        /// Retires everything hanging off the result and then deletes the result row: each linked
        /// mark and its station become "H", child marks too, relations and work links are deleted,
        /// and linked plans become "H" with their links deleted. Returns 1 on success and 0 after
        /// logging a database error; other exceptions propagate.
        /// </summary>
        public int DeleteOrderResult(DSPlanOrders.ORDER_RESULT_GEODESYRow ORrow)
        {
            try
            {
                DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
                tam.ORDER_RESULT_GEODESYTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
                tam.ORDER_RESULT_GEODESY_WORKTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
                tam.GBASE_MARKTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
                tam.GBASE_MARK_RELATETableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_RELATETableAdapter();
                tam.GBASE_STATIONTableAdapter = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
                tam.GBASE_MARK_COORDSYSTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_COORDSYSTableAdapter();
                tam.ORDER_RESULT_TOPOTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_TOPOTableAdapter();
                tam.TOPO_PLANTableAdapter = new DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter();
                SetConnectionString(tam);

                // Only links of this result are handled, and only those already loaded into
                // ORDER_RESULT_GEODESY_WORK; a link whose mark is not loaded is still deleted.
                foreach (DSPlanOrders.ORDER_RESULT_GEODESY_WORKRow grow in _ds.ORDER_RESULT_GEODESY_WORK.Rows)
                {
                    if (grow.OR_ID == ORrow.OR_ID)
                    {
                        DSPlanOrders.GBASE_MARKRow markrow = _ds.GBASE_MARK.FindByID(grow.ID);
                        if (markrow != null)
                        {
                            DSPlanOrders.GBASE_STATIONRow stationrow = _ds.GBASE_STATION.FindByID(markrow.GB_ST_ID);
                            stationrow.STATUS = "H";
                            markrow.STATUS = "H";
                            // A mark with loaded children sets each child to "H" and saves it; a
                            // mark without children has its own PARENT_ID cleared before it is
                            // saved, detaching it from its parent.
                            if (hasChild(markrow))
                            {
                                foreach (DSPlanOrders.GBASE_MARKRow markrow2 in _ds.GBASE_MARK.Rows)
                                {
                                    if (!markrow2.IsPARENT_IDNull() && markrow2.PARENT_ID == markrow.ID)
                                    {
                                        markrow2.STATUS = "H";
                                        tam.GBASE_MARKTableAdapter.Update(markrow2);
                                    }
                                }
                            }
                            else
                            {
                                if (!markrow.IsPARENT_IDNull()) markrow.SetPARENT_IDNull();
                            }

                            int? addr_id = null;
                            if (!stationrow.IsADR_IDNull()) addr_id = stationrow.ADR_ID;
                            // Appends this mark's relations, coordinate systems and address
                            // without clearing, so data loaded for earlier marks stays.
                            FillDataForGeo(markrow.ID, addr_id, false);

                            // Relation rows are deleted in the database by their two key columns;
                            // the local rows stay in the table.
                            foreach (DSPlanOrders.GBASE_MARK_RELATERow mrrow in _ds.GBASE_MARK_RELATE.Rows)
                            {
                                if (mrrow.GB_MARK_ID == markrow.ID)
                                {
                                    tam.GBASE_MARK_RELATETableAdapter.Delete(mrrow.GB_MARK_ID, mrrow.GB_MARK_RELATE_ID);
                                }
                            }
                            tam.GBASE_MARKTableAdapter.Update(markrow);
                            tam.GBASE_STATIONTableAdapter.Update(stationrow);
                        }
                        // The work link is deleted after the mark and station updates, whether or
                        // not the mark was found locally.
                        tam.ORDER_RESULT_GEODESY_WORKTableAdapter.Delete(grow.OSB_ID);
                    }
                }

                // Plans are found through the loaded ORDER_RESULT_TOPO rows, so
                // FillRecordsetWithPlanshet for this result should have run first.
                foreach (DSPlanOrders.ORDER_RESULT_TOPORow trow in DS.ORDER_RESULT_TOPO.Rows)
                {
                    if (trow.OR_ID == ORrow.OR_ID)
                    {
                        trow.TOPO_PLANRow.STATUS = "H";
                        tam.TOPO_PLANTableAdapter.Update(trow.TOPO_PLANRow);
                        tam.ORDER_RESULT_TOPOTableAdapter.Delete(trow.OSB_ID);
                    }
                }

                //удаляем результат
                tam.ORDER_RESULT_GEODESYTableAdapter.Delete(ORrow.OR_ID);
                // Accepting all changes marks the locally edited rows as saved so a later
                // UpdateAll does not send them again.
                _ds.AcceptChanges();
                return 1;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                DRARARO_Utils.ErrorLog log = new DRARARO_Utils.ErrorLog();
                log.LogError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Writes the pending changes of the mark row, then of the station row it points at, each
        /// with its own adapter.
        /// </summary>
        public void MarkRowToHistory(DSPlanOrders.GBASE_MARKRow Mark)
        {
            DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter markTA = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
            markTA.Connection.ConnectionString = DBEngine.connectionString;
            markTA.Update(Mark);

            DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter statTA = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
            statTA.Connection.ConnectionString = DBEngine.connectionString;
            statTA.Update(Mark.GBASE_STATIONRow);
        }

        /// <summary>
        /// Detaches all children of the mark, deletes the rows that refer to the mark and then the
        /// mark and its station. The mark must have at least one loaded work-link row, because the
        /// first one supplies the link key.
        /// </summary>
        public void MarkRowToDelete(DSPlanOrders.GBASE_MARKRow Mark)
        {
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.GBASE_MARKTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
            tam.GBASE_STATIONTableAdapter = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
            tam.ORDER_RESULT_GEODESY_WORKTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
            tam.GBASE_MARK_RELATETableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_RELATETableAdapter();
            tam.GBASE_MARK_COORDSYSTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_COORDSYSTableAdapter();
            SetConnectionString(tam);

            tam.GBASE_MARKTableAdapter.ClearBeforeFill = false;
            // Children are fetched from the database and appended, so children that were not
            // loaded yet are detached as well.
            tam.GBASE_MARKTableAdapter.FillByParentId(DS.GBASE_MARK, Mark.ID);
            foreach (DSPlanOrders.GBASE_MARKRow markrow in _ds.GBASE_MARK.Rows)
            {
                if (!markrow.IsPARENT_IDNull() && markrow.PARENT_ID == Mark.ID)
                {
                    markrow.SetPARENT_IDNull();
                    tam.GBASE_MARKTableAdapter.Update(markrow);
                }
            }

            // Deletion order runs from rows that refer to the mark to the mark itself and only
            // then to the station the mark refers to through GB_ST_ID.
            tam.ORDER_RESULT_GEODESY_WORKTableAdapter.Delete(Mark.GetORDER_RESULT_GEODESY_WORKRows()[0].OSB_ID);
            tam.GBASE_MARK_RELATETableAdapter.DeleteByMark_id(Mark.ID);
            tam.GBASE_MARK_COORDSYSTableAdapter.DeleteByMarkId(Mark.ID);
            tam.GBASE_MARKTableAdapter.Delete(Mark.ID);
            tam.GBASE_STATIONTableAdapter.Delete(Mark.GBASE_STATIONRow.ID);

            // The deleted rows stay in the dataset tables; accepting changes only marks their
            // local edits as saved.
            DS.AcceptChanges();
        }

        /// <summary>
        /// Reports whether any loaded mark names this one as its parent; children not present in
        /// GBASE_MARK are not seen. Stops at the first match.
        /// </summary>
        private bool hasChild(DSPlanOrders.GBASE_MARKRow markdel)
        {
            bool retval = false;
            foreach (DSPlanOrders.GBASE_MARKRow markrow in _ds.GBASE_MARK.Rows)
            {
                if (!markrow.IsPARENT_IDNull() && markrow.PARENT_ID == markdel.ID)
                    return retval = true;
            }
            return retval;
        }

        #endregion

        #region ГЕОМЕТРИЯ

        /// <summary>
        /// Empties sheets, plans and their result links together, as FillRecordsetWithPlanshet
        /// reloads all three.
        /// </summary>
        public void ClearTablesForPlanshet()
        {
            DS.PLANSHET.Clear();
            DS.TOPO_PLAN.Clear();
            DS.ORDER_RESULT_TOPO.Clear();
        }

        /// <summary>
        /// Loads the plan links of one result, then for each link its plan and the plan's sheet,
        /// appending each so every link adds its own rows.
        /// </summary>
        public void FillRecordsetWithPlanshet(int OR_ID)
        {
            ClearTablesForPlanshet();
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.PLANSHETTableAdapter = new DSPlanOrdersTableAdapters.PLANSHETTableAdapter();
            tam.ORDER_RESULT_TOPOTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_TOPOTableAdapter();
            tam.TOPO_PLANTableAdapter = new DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter();
            SetConnectionString(tam);

            tam.ORDER_RESULT_TOPOTableAdapter.FillByOR_ID(DS.ORDER_RESULT_TOPO, OR_ID);
            foreach (DSPlanOrders.ORDER_RESULT_TOPORow toporow in DS.ORDER_RESULT_TOPO.Rows)
            {
                tam.PLANSHETTableAdapter.ClearBeforeFill = false;
                tam.TOPO_PLANTableAdapter.ClearBeforeFill = false;
                tam.TOPO_PLANTableAdapter.FillByTP_ID(DS.TOPO_PLAN, toporow.TP_ID);
                // The plan is looked up right after its fill because its PL_ID is what selects the
                // sheet.
                tam.PLANSHETTableAdapter.FillByPL_ID(DS.PLANSHET, DS.TOPO_PLAN.FindByTP_ID(toporow.TP_ID).PL_ID);
            }
        }

        /// <summary>
        /// When OR_ID is not -1, links the plan to that loaded result as a non-main plan, then
        /// saves all pending plan and link changes. Constraint checking is turned off first and
        /// stays off; any failure is logged and rethrown.
        /// </summary>
        public void SavePlanshetToDB(int OR_ID, DSPlanOrders.TOPO_PLANRow drTOPO)
        {
            DS.EnforceConstraints = false;
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.TOPO_PLANTableAdapter = new DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter();
            tam.ORDER_RESULT_TOPOTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_TOPOTableAdapter();
            SetConnectionString(tam);

            if (OR_ID != -1)
            {
                DSPlanOrders.ORDER_RESULT_TOPORow drTopoORows = DS.ORDER_RESULT_TOPO.NewORDER_RESULT_TOPORow();
                drTopoORows.ORDER_RESULT_GEODESYRow = DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
                drTopoORows.TOPO_PLANRow = drTOPO;
                drTopoORows.OSB_IS_MAIN = false;
                DS.ORDER_RESULT_TOPO.AddORDER_RESULT_TOPORow(drTopoORows);
            }
            try
            {
                tam.UpdateAll(DS);
            }
            catch (Exception ex)
            {                
                ErrorLog log = new DRARARO_Utils.ErrorLog();
                log.LogError(ex);              
                throw;
            }
        }

        /// <summary>
        /// Saves the pending changes of a single plan row.
        /// </summary>
        public void TopoRowToHistory(DSPlanOrders.TOPO_PLANRow dr)
        {
            DSPlanOrdersTableAdapters.TableAdapterManager tam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            tam.TOPO_PLANTableAdapter = new DSPlanOrdersTableAdapters.TOPO_PLANTableAdapter();
            SetConnectionString(tam);
            tam.TOPO_PLANTableAdapter.Update(dr);
        }

        #endregion

        /// <summary>
        /// Builds a new dataset, separate from this instance's, with the result's order, the
        /// result, its network, its marks and stations including parents and related marks, their
        /// supporting rows and a CL_Termin table of every classifier term used. With coordsRounded,
        /// coordinates are rounded to tens.
        /// </summary>
        public DSPlanOrders GetFullDataSetForExport(DSPlanOrders.ORDER_RESULT_GEODESYRow orRow, Boolean coordsRounded)
        {
            topoOrders expDBHelper = new topoOrders(new DSPlanOrders());

            expDBHelper.DS.EnforceConstraints = false;
            // The order key is pasted into the filter, giving for example "Main.ORDERS.ORDER_ID =
            // 15".
            expDBHelper.FillRecordsetWithOrders("Main.ORDERS.ORDER_ID = " + orRow.ORDER_ID);
            expDBHelper.AddOrderId0ToDS();

            DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter geoRA = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            geoRA.Connection.ConnectionString = DBEngine.connectionString;
            geoRA.FillById(expDBHelper.DS.ORDER_RESULT_GEODESY, orRow.OR_ID);
            DSPlanOrdersTableAdapters.GBASE_NETWORKTableAdapter gntA = new DSPlanOrdersTableAdapters.GBASE_NETWORKTableAdapter();
            gntA.ClearBeforeFill = false;
            if (!orRow.IsGB_NETWORK_IDNull())
            {
                gntA.Connection.ConnectionString = DBEngine.connectionString;
                gntA.FillByID(expDBHelper.DS.GBASE_NETWORK, orRow.GB_NETWORK_ID);
            }

            // Loads with fillAll so the "All" queries supply the marks and stations of the result.
            expDBHelper.FillRecordsetWithGeo(orRow.OR_ID, true);
            // An index loop, so the parent marks added below are visited too.
            for (int i = 0; i < expDBHelper.DS.GBASE_MARK.Count; i++)
            {
                DSPlanOrders.GBASE_MARKRow mRow = expDBHelper.DS.GBASE_MARK[i];
                // A parent that is not loaded is fetched with its station, and then its own
                // PARENT_ID is cleared, so when the loop reaches that parent it fetches nothing
                // further: the export holds at most one parent level above each mark.
                if (!mRow.IsPARENT_IDNull())
                    if (expDBHelper.DS.GBASE_MARK.FindByID(mRow.PARENT_ID) == null)
                    {
                        DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter gmTA = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
                        gmTA.Connection.ConnectionString = DBEngine.connectionString;
                        gmTA.ClearBeforeFill = false;
                        gmTA.FillById(expDBHelper.DS.GBASE_MARK, mRow.PARENT_ID);

                        DSPlanOrders.GBASE_MARKRow parRow = expDBHelper.DS.GBASE_MARK.FindByID(mRow.PARENT_ID);
                        DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter gsTA = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
                        gsTA.Connection.ConnectionString = DBEngine.connectionString;
                        gsTA.ClearBeforeFill = false;
                        gsTA.FillById(expDBHelper.DS.GBASE_STATION, parRow.GB_ST_ID);
                        parRow.SetPARENT_IDNull();
                    }
                // Every mark's network is appended, so marks sharing a network fetch the same row
                // repeatedly.
                gntA.Connection.ConnectionString = DBEngine.connectionString;
                gntA.FillByID(expDBHelper.DS.GBASE_NETWORK, mRow.GB_NETWORK_ID);
            }

            // Relations, coordinate systems and addresses are gathered for each mark without
            // clearing, including parents added above.
            foreach (DSPlanOrders.GBASE_MARKRow mRow in expDBHelper.DS.GBASE_MARK)
            {
                int? addr_id = null;
                if (!mRow.GBASE_STATIONRow.IsADR_IDNull()) addr_id = mRow.GBASE_STATIONRow.ADR_ID;
                expDBHelper.FillDataForGeo(mRow.ID, addr_id, false);
            }
            // Marks reached only through a relation are added with their station and address, but
            // their own relations and coordinate systems are not loaded.
            foreach (DSPlanOrders.GBASE_MARK_RELATERow mrRow in expDBHelper.DS.GBASE_MARK_RELATE)
            {
                if (expDBHelper.DS.GBASE_MARK.FindByID(mrRow.GB_MARK_RELATE_ID) == null)
                {
                    DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter gmTA = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
                    gmTA.Connection.ConnectionString = DBEngine.connectionString;
                    gmTA.ClearBeforeFill = false;
                    gmTA.FillById(expDBHelper.DS.GBASE_MARK, mrRow.GB_MARK_RELATE_ID);

                    DSPlanOrders.GBASE_MARKRow gbMarkRow = expDBHelper.DS.GBASE_MARK.FindByID(mrRow.GB_MARK_RELATE_ID);
                    DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter gsTA = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
                    gsTA.Connection.ConnectionString = DBEngine.connectionString;
                    gsTA.ClearBeforeFill = false;
                    gsTA.FillById(expDBHelper.DS.GBASE_STATION, gbMarkRow.GB_ST_ID);
                    DSPlanOrders.GBASE_STATIONRow gbStatRow = gbMarkRow.GBASE_STATIONRow;

                    // The address is fetched only when the station has one and it is not yet in
                    // the table, so shared addresses are loaded once.
                    if (!gbStatRow.IsADR_IDNull() && expDBHelper.DS.ADDRESS.FindByADR_ID(gbStatRow.ADR_ID) == null)
                    {
                        DSPlanOrdersTableAdapters.ADDRESSTableAdapter aTA = new DSPlanOrdersTableAdapters.ADDRESSTableAdapter();
                        aTA.Connection.ConnectionString = DBEngine.connectionString;
                        aTA.ClearBeforeFill = false;
                        aTA.FillById(expDBHelper.DS.ADDRESS, gbStatRow.ADR_ID);
                    }
                }
            }

            //округление координат
            if (coordsRounded)
            {
                // Each present coordinate is rounded to the nearest ten: 12345.6 becomes 1234.56,
                // rounds to 1235 and is scaled back to 12350. Math.Round rounds halves to even by
                // default, so 125 becomes 120 and 135 becomes 140.
                foreach (DSPlanOrders.GBASE_MARKRow markRow in expDBHelper.DS.GBASE_MARK)
                {
                    if (!markRow.IsCOORD_1Null()) markRow.COORD_1 = Math.Round(markRow.COORD_1 / 10d, 0) * 10d;
                    if (!markRow.IsCOORD_2Null()) markRow.COORD_2 = Math.Round(markRow.COORD_2 / 10d, 0) * 10d;
                    if (!markRow.IsCOORD_3Null()) markRow.COORD_3 = Math.Round(markRow.COORD_3 / 10d, 0) * 10d;
                }
            }

            DSPlanOrders.ORDERSRow orderRow = orRow.ORDERSRow;

            // clterm_id collects every classifier term used by the order, marks and stations;
            // clterm_source_id collects only the organisation terms, whose types are looked up
            // next. With executor 3, purpose 4 and work kind 5 they start as "3,4,5" and "3".
            string clterm_id = orderRow.CLT_ID_EXECUTOR + "," + orderRow.CLT_ID_OBJ_PURP + "," + orderRow.CLT_ID_WORK_KIND;
            string clterm_source_id = orderRow.CLT_ID_EXECUTOR.ToString();
            foreach (DSPlanOrders.GBASE_MARKRow mrow in expDBHelper.DS.GBASE_MARK)
            {
                if (!mrow.IsCLT_ORG_CALC_IDNull()) {clterm_id += "," + mrow.CLT_ORG_CALC_ID; clterm_source_id += "," + mrow.CLT_ORG_CALC_ID;}
                if (!mrow.IsGNM_CLASSNull()) clterm_id += "," + mrow.GNM_CLASS;
                if (!mrow.IsGNM_RANKNull()) clterm_id += "," + mrow.GNM_RANK;
            }
            foreach (DSPlanOrders.GBASE_STATIONRow srow in expDBHelper.DS.GBASE_STATION)
            {
                if (!srow.IsCLT_ORG_LAYING_IDNull()) { clterm_id += "," + srow.CLT_ORG_LAYING_ID; clterm_source_id += "," + srow.CLT_ORG_LAYING_ID; }
                if (!srow.IsCAD_ORG_IDNull()) { clterm_id += "," + srow.CAD_ORG_ID; clterm_source_id += "," + srow.CAD_ORG_ID; }
                if (!srow.IsGNS_CENTERNull()) clterm_id += "," + srow.GNS_CENTER;
                if (!srow.IsGNS_TYPENull()) clterm_id += "," + srow.GNS_TYPE;
            }

            // Reads the data of the organisation terms and, where it holds a type element, adds
            // the text between the tags to clterm_id. For "<a><type>12</type></a>" the text after
            // "<type>" (six characters) is "12</type></a>", cut at "</type>" to "12".
            DataTable dtOrgsTypes = DBEngine.GetDataTable(String.Format("select CLT_DATA from Classif.CL_Termin where CLT_ID in ({0})", clterm_source_id));
            foreach (DataRow r in dtOrgsTypes.Rows)
            {
                if (r[0].ToString().IndexOf("<type>") != -1)
                {
                    String xmlText = r[0].ToString();
                    String sType = xmlText.Substring(xmlText.IndexOf("<type>") + 6);
                    sType = sType.Substring(0, sType.IndexOf("</type>"));
                    if (!String.IsNullOrEmpty(sType))
                        clterm_id = clterm_id + "," + sType;

                }
            }
            // The ids may repeat, which an IN list accepts; the resulting table is named CL_Termin
            // and keyed by CLT_ID before it joins the export dataset.
            dtOrgsTypes = DBEngine.GetDataTable(String.Format("select CLT_ID,CL_ID,CLT_NAME,CLT_DATA,STATUS from Classif.CL_Termin where CLT_ID in({0})", clterm_id));
            dtOrgsTypes.TableName = "CL_Termin";
            dtOrgsTypes.PrimaryKey = new DataColumn[] { dtOrgsTypes.Columns["CLT_ID"] };
            expDBHelper.DS.Tables.Add(dtOrgsTypes);

            
            return expDBHelper.DS;
        }

        /// <summary>
        /// Saves all pending changes in eight tables, from orders down to addresses, in one
        /// UpdateAll call; failures are logged and rethrown.
        /// </summary>
        public void SaveFODToDB()
        {
            DSPlanOrdersTableAdapters.TableAdapterManager importTam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            importTam.ORDERSTableAdapter = new DSPlanOrdersTableAdapters.ORDERSTableAdapter();
            importTam.ORDER_RESULT_GEODESYTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            importTam.ORDER_RESULT_GEODESY_WORKTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
            importTam.GBASE_MARKTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
            importTam.GBASE_STATIONTableAdapter = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
            importTam.GBASE_MARK_RELATETableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_RELATETableAdapter();
            importTam.GBASE_MARK_COORDSYSTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_COORDSYSTableAdapter();
            importTam.ADDRESSTableAdapter = new DSPlanOrdersTableAdapters.ADDRESSTableAdapter();
            SetConnectionString(importTam);
            try
            {
                importTam.UpdateAll(_ds);
            }
            catch (Exception ex)
            {
                ErrorLog log = new DRARARO_Utils.ErrorLog();
                log.LogError(ex);         
                throw;
            }
        }

        /// <summary>
        /// Saves pending changes in work links, marks, stations and relations only; changes in
        /// other tables stay pending. Failures are logged and rethrown.
        /// </summary>
        public void SaveImportedDataToDB()
        {
            DSPlanOrdersTableAdapters.TableAdapterManager importTam = new DSPlanOrdersTableAdapters.TableAdapterManager();
            importTam.ORDER_RESULT_GEODESY_WORKTableAdapter = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
            importTam.GBASE_MARKTableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
            importTam.GBASE_STATIONTableAdapter = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
            importTam.GBASE_MARK_RELATETableAdapter = new DSPlanOrdersTableAdapters.GBASE_MARK_RELATETableAdapter();
            SetConnectionString(importTam);
            try
            {
                importTam.UpdateAll(_ds);
            }
            catch (Exception ex)
            {
                ErrorLog log = new DRARARO_Utils.ErrorLog();
                log.LogError(ex);         
                throw;
            }
        }

        /// <summary>
        /// Appends one result row by key without clearing the results already loaded.
        /// </summary>
        public void AddORDER_RESULT_GEODESYRecord(int or_id)
        {
            DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter orTA = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
            orTA.ClearBeforeFill = false;
            orTA.Connection.ConnectionString = DBEngine.connectionString;
            orTA.FillById(DS.ORDER_RESULT_GEODESY, or_id);
        }

        /// <summary>
        /// Returns a filter excluding every loaded mark, for example "GBASE_MARK.ID not in (5,7)"
        /// for marks 5 and 7, or an empty string when no marks are loaded.
        /// </summary>
        public String IdMark_donotshow()
        {
            String strId = "";
            foreach (DSPlanOrders.GBASE_MARKRow row in DS.GBASE_MARK.Rows)
            {
                // Each id is followed by a comma, and the trailing one is trimmed below.
                strId += row.ID + ",";
            }
            if (strId != String.Empty)
                strId = "GBASE_MARK.ID not in (" + strId.TrimEnd(',') + ")";
            return strId;
        }

        // Добавляет в список РАБОТЫ геопункт.
        public void AddExistingMark(int id, int OR_ID)
        {
            DSPlanOrders.ORDER_RESULT_GEODESYRow orGeoRow = DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
            if (orGeoRow == null)
            {
                return;
            }
            DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter gmTA = new DSPlanOrdersTableAdapters.GBASE_MARKTableAdapter();
            gmTA.Connection.ConnectionString = DBEngine.connectionString;
            gmTA.ClearBeforeFill = false;
            // The mark must exist in the database, since its station id is read from the row just
            // loaded.
            gmTA.FillById(DS.GBASE_MARK, id);
            DSPlanOrders.GBASE_MARKRow gbMarkRow = DS.GBASE_MARK.FindByID(id);
            DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter gsTA = new DSPlanOrdersTableAdapters.GBASE_STATIONTableAdapter();
            gsTA.Connection.ConnectionString = DBEngine.connectionString;
            gsTA.ClearBeforeFill = false;
            gsTA.FillById(DS.GBASE_STATION, gbMarkRow.GB_ST_ID);

            DSPlanOrders.ORDER_RESULT_GEODESY_WORKRow osbRow = DS.ORDER_RESULT_GEODESY_WORK.NewORDER_RESULT_GEODESY_WORKRow();

            osbRow.ORDER_RESULT_GEODESYRow = orGeoRow;
            osbRow.GBASE_MARKRow = gbMarkRow;
            DS.ORDER_RESULT_GEODESY_WORK.AddORDER_RESULT_GEODESY_WORKRow(osbRow);
            DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter tam = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
            tam.Connection.ConnectionString = DBEngine.connectionString;
            tam.Update(osbRow);
        }

        /// <summary>
        /// Deletes in the database every loaded work link that joins this result and mark; the
        /// local rows stay in the table. A negative id only shows a warning and deletes nothing.
        /// </summary>
        public void RemoveGeoFromWork(int id, int OR_ID)
        {
            // если id ГеоПункт еще не сохранен
            if (id < 0)
            {
                ShowMessage.ShowWarning(@"Невозможно удалить из списка несохраненный ГеоПункт.");
                return;
            }
            foreach (DSPlanOrders.ORDER_RESULT_GEODESY_WORKRow row in DS.ORDER_RESULT_GEODESY_WORK)
            {
                if (row.OR_ID == OR_ID && row.ID == id)
                {
                    DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter osbTA = new DSPlanOrdersTableAdapters.ORDER_RESULT_GEODESY_WORKTableAdapter();
                    osbTA.Connection.ConnectionString = DBEngine.connectionString;
                    osbTA.Delete(row.OSB_ID);
                }
            }
        }

    }
}
