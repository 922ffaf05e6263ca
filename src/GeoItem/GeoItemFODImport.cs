/*
 * Imports one or more selected XML exchange files into the database from a form and records every
 * step in a log grid bound to dsLog. The user first picks files: bntSelectFile_Click stores their
 * paths in sFiles and enables the load button. btnLoadData_Click then calls LoadData once per file
 * and catches each file's failure, so the remaining files still load. LoadData parses the file
 * into a typed DSOrders dataset through LoadDataFromFOD and matches the order, result, classifier
 * terms, networks, marks and map sheets against the database. It then saves through geoPointsDS.
 * Every log call goes through the log and iStep fields, so no LogRecord* method may run before
 * btnLoadData_Click has created log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DSOrdersTableAdapters = GarveVel.GeoItem.GeoItemDS.DSOrdersTableAdapters;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using System.IO;
using GarveVel.GeoItem.GeoItemDS;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;

using static DRARARO_Utils.Consts;

namespace GarveVel.GeoItem
{
    public partial class GeoItemFODImport : DevExpress.XtraEditors.XtraForm
    {
        #region Fields
        /// <summary>
        /// Full paths of the files chosen in the dialog. The field is null until a selection
        /// succeeds, and btnLoadData_Click loops over it, so the load button starts disabled and is
        /// enabled only after a selection.
        /// </summary>
        private string[] sFiles;
        /// <summary>
        /// LoadDataFromFOD resets this flag to false for each file, and MyValidationEvent sets it
        /// when reading the generated schema reports a problem.
        /// </summary>
        private bool hasXmlErrors;

        /// <summary>
        /// Logging helper that writes into dsLog and styles grLog through viewLog.
        /// btnLoadData_Click replaces it on every run and first detaches the old helper's style
        /// handler.
        /// </summary>
        public Logging log;

        /// <summary>
        /// Index of the most recently added log record. Each LogRecordAdd sets it, and
        /// LogRecordCloseStep, LogRecordMakeBold and LogRecordMakeRed act on the record it names.
        /// </summary>
        public int iStep;

        /// <summary>
        /// Wrapper around the dataset of the file being processed. LoadData rebuilds it for each
        /// file, so nothing carries over from one file to the next.
        /// </summary>
        private geoPointsDS dbhelperDest;
        #endregion

        /// <summary>
        /// Builds only the designer controls. No log object exists yet, so the log helpers below
        /// would fail if called before the first load.
        /// </summary>
        public GeoItemFODImport()
        {
            InitializeComponent();
        }

        #region обработка кнопок
        /// <summary>
        /// обработка кнопки выбора набора файлов в диалоге
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            // Default start folder. It is used when no remembered folder exists or the remembered
            // one has since been deleted.
            ofSelectFile.InitialDirectory = "C:";
            // Reads the folder saved after the last successful selection. A null value or a
            // missing directory leaves the default in place.
            object value = CommonUtils.getUserAppDataRegistryValue("FormularImportPath");
            if (value != null && Directory.Exists(value.ToString()))
                ofSelectFile.InitialDirectory = value.ToString();

            // Cancelling returns early and leaves the previous selection, log, times and button
            // states unchanged.
            if (ofSelectFile.ShowDialog() != DialogResult.OK)
                return;
            
            // With several files selected, FileName is the first of FileNames, so this saves the
            // folder of the first file as the next start folder.
            CommonUtils.setUserAppDataRegistryValue("FormularImportPath", Path.GetDirectoryName(ofSelectFile.FileName));

            //список выделенных файлов
            sFiles = ofSelectFile.FileNames;
            // Shows only the bare names joined by "; ". For example, a.xml and b.xml display as
            // "a.xml; b.xml", while the full paths stay in sFiles.
            tbDir.Text = String.Join("; ", ofSelectFile.SafeFileNames);

            // Loading becomes possible now that sFiles holds at least one path.
            btnLoadData.Enabled = true;
            // Clears the previous run's log so the grid and the printed protocol never mix runs.
            // Printing stays off until a new load finishes.
            dsLog.dtDataLoadLog.Clear();
            grLog.Refresh();
            printProtocolButton.Enabled = false;

            // Clears the start and finish times left from an earlier run.
            startTime.Text = "";
            stopTime.Text = "";
        }

        /// <summary>
        /// начало загрузки файла
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // The load button stays disabled after the run ends; only a new file selection enables
            // it again, and that selection also clears the log. So every run starts from an empty
            // log table.
            this.Cursor = Cursors.WaitCursor;
            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;

            //если повторяем импорт - перевосстанавливаем обработчик событий, критичные данные остались в64 dataset'е
            if (log != null)
                log.RemoveStyleEventHandler();
            // Creates a fresh helper over the same dataset and grid, so records of this run are
            // numbered and styled by the new instance.
            log = new Logging(dsLog, grLog, viewLog);

            // Resets the current record index before the first record of the run is added.
            iStep = 0;

            // Opens the top-level group record that spans the whole run; per-file records follow
            // under it.
            LogRecordAdd(string.Format("Импорт выбранных ФОД"), true);

            // Keeps the index of the run's group record. The iStep field moves with every later
            // add, and this index is needed at the end to stamp that record's finish.
            int iMainOperation = iStep;//запомнить позицию процесса импорта

            // Reads record number 1, the first record of this run, to show its start time in the
            // current culture's long date and long time formats.
            dsDataLoadLog.dtDataLoadLogRow dr = LogRecordGet(1);
            startTime.Text = dr.DTStart.ToLongDateString() + " " + dr.DTStart.ToLongTimeString();

            // Each file is processed on its own. One file failing does not stop the files after
            // it.
            foreach (string sFileName in sFiles)
            {
                try
                {
                    // All parsing, matching and saving for the file happens inside this call; any
                    // exception it throws is handled below.
                    LoadData(sFileName);
                }
                catch (Exception ex)
                {
                    // On failure the file's name is logged as an error. The step is then closed so
                    // later records are not nested under the error record, and the exception is
                    // passed to ErrorLog before the loop moves on.
                    FileInfo fi = new FileInfo(sFileName);
                    LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", fi.Name), false);
                    LogRecordCloseStep();
                    ErrorLog el = new ErrorLog();
                    el.LogError(ex);                    
                }
            }

            // Final record of the run, added as a plain record rather than a new group.
            LogRecordAdd(string.Format("Импорт завершен"), false);

            // Stamps the run's group record with the current time as its end and 1 as its
            // completion value. The name and start are passed as null and DateTime.MinValue.
            LogRecordSetValues(iMainOperation, null, DateTime.MinValue, DateTime.Now, 1);

            // Re-reads the group record to show the end time as it was stored.
            dr = LogRecordGet(iMainOperation);
            stopTime.Text = dr.DTEnd.ToLongDateString() + " " + dr.DTEnd.ToLongTimeString();

            // Printing is enabled only after every selected file has been attempted.
            printProtocolButton.Enabled = true;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 'кошерная' обработка
        /// </summary>
        /// <param name="sFileName"></param>
        private void LoadData(string sFileName)
        {
            // LoadDataFromFOD returns null when the root namespace does not match. That case
            // surfaces below as a null DS, not as an exception.
            dbhelperDest = new geoPointsDS(LoadDataFromFOD(sFileName));
            // Used only to put the bare file name into log messages.
            FileInfo fi = new FileInfo(sFileName);
            // The open step is opened and closed at once, so the log shows the file being opened
            // before any outcome messages.
            LogRecordAdd(string.Format("Открытие ФОД '{0}'", fi.Name), true);
            LogRecordCloseStep();
            // A file in the wrong format stops here with a log message and no exception, so
            // btnLoadData_Click does not count it as a failure.
            if (dbhelperDest.DS == null)
            {
                LogRecordAdd("Загрузка прервана из-за ошибок в ФОД", true);
                LogRecordCloseStep();
                return;
            }
            else if (dbhelperDest.DS.ORDERS.Count == 0)
            {
                // A file with no orders is skipped, because everything below hangs off the first
                // order.
                LogRecordAdd("В выбранном ФОД отсутствуют уведомления", true);
                LogRecordCloseStep();
                return;
            }

            // Only the first order in the file is processed. All later matching treats it as the
            // file's notice.
            DSOrders.ORDERSRow newOrderRow = dbhelperDest.DS.ORDERS[0];

            // The file's address row for this order, or null. It is dropped later when the order
            // already exists in the database.
            DSOrders.ADDRESSRow adrResRow = dbhelperDest.DS.ADDRESS.FirstOrDefault(el => el.ORDER_ID == newOrderRow.ORDER_ID);

            // Starts as the file's order row and is replaced by the database row when the order is
            // found.
            DSOrders.ORDERSRow drORDERS = newOrderRow;
            // The permanent number is the key used to find the notice in the database.
            string sPermNum = newOrderRow.ORDER_PERM_NUM;

            LogRecordAdd("Номер уведомления: " + sPermNum, false);

            // The first result row of the file. If the file has none, the indexer throws and the
            // whole file is logged as failed.
            DSOrders.ORDER_RESULT_GEODESYRow drOR = dbhelperDest.DS.ORDER_RESULT_GEODESY[0];

            // A positive ID means the notice already exists. Zero or a negative value sends
            // control to the branch that creates a new notice.
            int orderId = geoPointsDBHelper.GetOrderIDByPermNum(sPermNum);
            if (orderId > 0)//уведомление найдено
            {
                LogRecordAdd("Уведомление найдено", false);

                // Snapshot of the file's order values, taken before the fill below clears ORDERS.
                object[] tmpObj = new object[] { newOrderRow.CLT_ID_EXECUTOR, newOrderRow.CLT_ID_OBJ_PURP, newOrderRow.CLT_ID_WORK_KIND, 
                newOrderRow.ORDER_PERM_NUM, newOrderRow.ORDER_CUST, newOrderRow.ORDER_TYPE};

                // ClearBeforeFill true empties ORDERS before filling. After FillById the table
                // holds only the database order, and the file's order rows are gone from it.
                var orderTa = new DSOrdersTableAdapters.ORDERSTableAdapter();
                orderTa.Connection.ConnectionString = DBEngine.connectionString;
                orderTa.ClearBeforeFill = true;
                orderTa.FillById(dbhelperDest.DS.ORDERS, orderId);

                // From here on, the result row is attached to the stored order, not the file's
                // copy.
                drORDERS = dbhelperDest.DS.ORDERS[0];

                // -1 stands for "no stored result". A file result with a null OR_NAME is also
                // treated as new, because no lookup is made.
                int orId = -1;
                if (!drOR.IsOR_NAMENull())
                    orId = geoPointsDBHelper.GetORIDByORName(orderId, drOR.OR_NAME);//используем результат для обновления его данных

                if (orId != -1)
                {
                    // The file's result values will be written onto the stored result so the save
                    // updates it rather than inserting a duplicate.
                    LogRecordAdd("Результат выполнения найден", false);

                    DSOrders.ORDER_RESULT_GEODESYRow resRow = drOR;

                    // The file's result ID, kept before the refill removes the row. It is used
                    // below to find the work rows that pointed at it.
                    int resId = resRow.OR_ID;

                    // Snapshot of 14 field values from the file's result, in the exact order
                    // CopyFields writes them back. The snapshot is needed because the fill below
                    // clears ORDER_RESULT_GEODESY and removes this row.
                    object[] tmpObj1 = new object[] { resRow["USER_ID_EXEC"], resRow["OR_DATE_EXEC"], resRow["OR_DATE_CR"], resRow["OR_INV_NUM"],
                    resRow["OR_INV_DATE"], resRow["OR_RET"], resRow["OR_GML"], resRow["OR_DATE_IN"], resRow["OR_DATE_LAVSAN"], resRow["OR_DATE_CHECK"],
                    resRow["OR_CHECK_DATA"], resRow["OR_NOTE"], resRow["USER_ID_RECEPT"], resRow["GB_NETWORK_ID"]};
                    var orTa = new DSOrdersTableAdapters.ORDER_RESULT_GEODESYTableAdapter();
                    orTa.Connection.ConnectionString = DBEngine.connectionString;
                    orTa.ClearBeforeFill = true;
                    orTa.FillById(dbhelperDest.DS.ORDER_RESULT_GEODESY, orId);

                    // drOR now refers to the stored result row, whose OR_ID is kept.
                    drOR = dbhelperDest.DS.ORDER_RESULT_GEODESY[0];

                    // Overwrites the stored result's 14 fields with the file's values. Every other
                    // column keeps its stored value.
                    CopyFields(drOR, tmpObj1);

                    // Re-parents every work row that referred to the file's result onto the stored
                    // result. For example, if the file result has ID 7 and the stored one has ID
                    // 42, work rows with OR_ID 7 are linked to row 42.
                    foreach (DSOrders.ORDER_RESULT_GEODESY_WORKRow row in dbhelperDest.DS.ORDER_RESULT_GEODESY_WORK)
                    {
                        if (row.OR_ID == resId)
                        {
                            row.ORDER_RESULT_GEODESYRow = drOR;
                        }
                    }
                }
                else
                {
                    // The file's result row stays in the table and is saved as a new result.
                    LogRecordAdd("Результат выполнения не найден, создан новый", false);
                }

                // Links the result, stored or from the file, to the stored order.
                drOR.ORDERSRow = drORDERS;

                if (adrResRow != null)
                {
                    // An existing order keeps its stored address, so the file's address row is
                    // removed and is not saved.
                    dbhelperDest.DS.ADDRESS.RemoveADDRESSRow(adrResRow);
                }
            }
            else
            {
                // The file's order row stays in ORDERS and is saved as a new notice.
                LogRecordAdd("Уведомление не найдено, создано новое", false);
                // The technical order 0 that the export adds is already in the database.
                dbhelperDest.DS.ORDERS.Where(el => el.ORDER_ID == 0).ToList().ForEach(el => el.AcceptChanges());
            }

            //переопределяем нужные для импорта поля
            drOR.USER_ID_EXEC = CommonUtils.CurrentUserID;

            // A reception user that does not exist in this database is cleared, so the saved
            // result does not point to an unknown user.
            if (!drOR.IsUSER_ID_RECEPTNull() && !geoPointsDBHelper.ExistsUser(drOR.USER_ID_RECEPT))
                drOR.SetUSER_ID_RECEPTNull();

            // Terms with no active equivalent in the database. They are collected here and handled
            // after the loop, because the loop enumerates CL_Termin rows and cannot change that
            // collection while it runs.
            List<DataRow> removeTerminRows = new List<DataRow>();

            // Shared buffer for every Select result below; each use overwrites it.
            DataRow[] drs;

            //локальная копия термина для проверок
            var DT_Termin = geoPointsDBHelper.GetTerminTable();

            // For each term carried by the file, there are three cases. An exact active match
            // (same data, class and ID) needs nothing. The same data under another ID needs
            // references remapped to that ID. No match at all queues the term for insertion.
            foreach (DataRow drTT in dbhelperDest.DS.Tables["CL_Termin"].Rows)
            {
                // Doubling single quotes keeps the data valid inside the filter literal. For
                // example, ab'c becomes 'ab''c'. STATUS='A' restricts matches to active terms.
                drs = DT_Termin.Select("STATUS='A' and CLT_DATA='" + drTT["CLT_DATA"].ToString().Replace("'", "''") + "' and CL_ID=" + drTT["CL_ID"] + " and CLT_ID=" + drTT["CLT_ID"]);
                if (drs.Length == 0)
                {
                    //в этой БД может быть запись с таким же ID и другим значением (этот ID может быть уже использован в данной БД, как обычная запись Organisation)
                    drs = DT_Termin.Select("STATUS='A' and CLT_DATA='" + drTT["CLT_DATA"].ToString().Replace("'", "''") + "' and CL_ID=" + drTT["CL_ID"] + " and CLT_ID<>" + drTT["CLT_ID"]);
                    // The same class and data exist under a different ID, so every reference in
                    // the file to the file's ID is switched to the stored ID.
                    if (drs.Length > 0)
                    {
                        // When several stored terms match, the first one returned is used.
                        object newTerminIndex = drs[0]["CLT_ID"];
                        // The class ID decides which columns refer to terms of this class. A class
                        // not listed in the switch leaves its references unchanged.
                        switch ((CL_Types)Convert.ToByte(drTT["CL_ID"]))
                        {
                            // Executor-class IDs are referenced from ORDERS.CLT_ID_EXECUTOR, two
                            // GBASE_MARK columns and five GBASE_STATION columns, and all of them
                            // are remapped.
                            case CL_Types.ORDERS_EXECUTOR:
                                drs = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ID_EXECUTOR"] = newTerminIndex;
                                }

                                drs = dbhelperDest.DS.GBASE_MARK.Select("CLT_ORG_CALC_ID=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ORG_CALC_ID"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_MARK.Select("CLT_ORG_H_CALC_ID=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ORG_H_CALC_ID"] = newTerminIndex;
                                }

                                drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_LAYING_ID=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ORG_LAYING_ID"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_STATION.Select("CAD_ORG_ID=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CAD_ORG_ID"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_OBSERVE=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ORG_OBSERVE"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_SAVE=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ORG_SAVE"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_DESTR=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ORG_DESTR"] = newTerminIndex;
                                }
                                break;
                            // Object-purpose terms are referenced only from the order.
                            case CL_Types.ORDERS_OBJ_PURP:
                                drs = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ID_OBJ_PURP"] = newTerminIndex;
                                }
                                break;
                            // Work-kind terms are referenced only from the order.
                            case CL_Types.ORDERS_WORK_KIND:
                                drs = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ID_WORK_KIND"] = newTerminIndex;
                                }
                                break;
                            // This class supplies both the class and the rank columns of marks and
                            // of networks, so all four columns are remapped.
                            case CL_Types.GBASE_MARK_CLASS:
                                drs = dbhelperDest.DS.GBASE_MARK.Select("GNM_CLASS=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GNM_CLASS"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_MARK.Select("GNM_RANK=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GNM_RANK"] = newTerminIndex;
                                }

                                drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_CLASS=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GN_CLASS"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_RANK=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GN_RANK"] = newTerminIndex;
                                }
                                break;
                            // Station-center terms are referenced only from GNS_CENTER.
                            case CL_Types.GBASE_STATION_CENTER:
                                drs = dbhelperDest.DS.GBASE_STATION.Select("GNS_CENTER=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GNS_CENTER"] = newTerminIndex;
                                }
                                break;
                            // Station-type terms are referenced only from GNS_TYPE.
                            case CL_Types.GBASE_STATION_TYPE:
                                drs = dbhelperDest.DS.GBASE_STATION.Select("GNS_TYPE=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GNS_TYPE"] = newTerminIndex;
                                }
                                break;
                            // Network-type terms are referenced only from GN_TYPE.
                            case CL_Types.GBASE_NETWORK_TYPE:
                                drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_TYPE=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GN_TYPE"] = newTerminIndex;
                                }
                                break;
                            // Altitude terms are used by networks and by mark coordinate systems,
                            // so both tables are remapped.
                            case CL_Types.GBASE_NETWORK_ALTITUDE:
                                drs = dbhelperDest.DS.GBASE_NETWORK.Select("CLT_ID_ALT=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ID_ALT"] = newTerminIndex;
                                }
                                drs = dbhelperDest.DS.GBASE_MARK_COORDSYS.Select("CLT_ID_ALT=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["CLT_ID_ALT"] = newTerminIndex;
                                }
                                break;
                            // Network-kind terms are referenced only from GN_KIND.
                            case CL_Types.GBASE_NETWORK_KIND:
                                drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_KIND=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["GN_KIND"] = newTerminIndex;
                                }
                                break;
                            // Mark-state terms are referenced only from the STATE column of marks.
                            case CL_Types.GBASE_MARK_STATE:
                                drs = dbhelperDest.DS.GBASE_MARK.Select("STATE=" + drTT["CLT_ID"]);
                                foreach (DataRow dr in drs)
                                {
                                    dr["STATE"] = newTerminIndex;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // No active term with this data exists in the database, so it will be
                        // inserted below.
                        removeTerminRows.Add(drTT);
                    }
                }
            }


            // Each queued term becomes a new active row stamped with the current user and time. It
            // is inserted into the database and gets the returned ID, references are moved from
            // the file's ID to that ID, and the file's original row is dropped.
            foreach (DataRow row in removeTerminRows)
            {
                DataRow newRow = dbhelperDest.DS.Tables["CL_Termin"].NewRow();
                newRow["CL_ID"] = row["CL_ID"];
                newRow["CLT_NAME"] = row["CLT_NAME"];
                newRow["CLT_DATA"] = row["CLT_DATA"];
                newRow["STATUS"] = "A";
                newRow["CREATOR"] = CommonUtils.CurrentUserLogin;
                newRow["DATE_CR"] = DateTime.Now;
                // The row is added before it has an ID. The ID is set on the next line from the
                // database insert.
                dbhelperDest.DS.Tables["CL_Termin"].Rows.Add(newRow);
                // InsertTermin receives the file's row, with its class, name and data, and its
                // return value becomes the new row's CLT_ID.
                newRow["CLT_ID"] = geoPointsDBHelper.InsertTermin(row);

                // Uses the same column map as the remapping loop above, now pointing references at
                // the newly inserted ID.
                switch ((CL_Types)Convert.ToByte(row["CL_ID"]))
                {
                    case CL_Types.ORDERS_EXECUTOR:
                        drs = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ID_EXECUTOR"] = newRow["CLT_ID"];
                        }

                        drs = dbhelperDest.DS.GBASE_MARK.Select("CLT_ORG_CALC_ID=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ORG_CALC_ID"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_MARK.Select("CLT_ORG_H_CALC_ID=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ORG_H_CALC_ID"] = newRow["CLT_ID"];
                        }

                        drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_LAYING_ID=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ORG_LAYING_ID"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_STATION.Select("CAD_ORG_ID=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CAD_ORG_ID"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_OBSERVE=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ORG_OBSERVE"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_SAVE=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ORG_SAVE"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_STATION.Select("CLT_ORG_DESTR=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ORG_DESTR"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.ORDERS_OBJ_PURP:
                        drs = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ID_OBJ_PURP"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.ORDERS_WORK_KIND:
                        drs = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ID_WORK_KIND"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.GBASE_MARK_CLASS:
                        drs = dbhelperDest.DS.GBASE_MARK.Select("GNM_CLASS=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GNM_CLASS"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_MARK.Select("GNM_RANK=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GNM_RANK"] = newRow["CLT_ID"];
                        }

                        drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_CLASS=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GN_CLASS"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_RANK=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GN_RANK"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.GBASE_STATION_CENTER:
                        drs = dbhelperDest.DS.GBASE_STATION.Select("GNS_CENTER=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GNS_CENTER"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.GBASE_STATION_TYPE:
                        drs = dbhelperDest.DS.GBASE_STATION.Select("GNS_TYPE=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GNS_TYPE"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.GBASE_NETWORK_TYPE:
                        drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_TYPE=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GN_TYPE"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.GBASE_NETWORK_ALTITUDE:
                        drs = dbhelperDest.DS.GBASE_NETWORK.Select("CLT_ID_ALT=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ID_ALT"] = newRow["CLT_ID"];
                        }
                        drs = dbhelperDest.DS.GBASE_MARK_COORDSYS.Select("CLT_ID_ALT=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["CLT_ID_ALT"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.GBASE_NETWORK_KIND:
                        drs = dbhelperDest.DS.GBASE_NETWORK.Select("GN_KIND=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["GN_KIND"] = newRow["CLT_ID"];
                        }
                        break;
                    case CL_Types.GBASE_MARK_STATE:
                        drs = dbhelperDest.DS.GBASE_MARK.Select("STATE=" + row["CLT_ID"]);
                        foreach (DataRow dr in drs)
                        {
                            dr["STATE"] = newRow["CLT_ID"];
                        }
                        break;
                }

                // Removing the file's row leaves only the inserted row for this term in CL_Termin.
                dbhelperDest.DS.Tables["CL_Termin"].Rows.Remove(row);
            }


            //обеспечиваем необходимые параметры соединения и удаления предыдущих записей
            var geoNetworkTa = new DSOrdersTableAdapters.GBASE_NETWORKTableAdapter();
            // ClearBeforeFill false makes each fill below append the stored row next to the file's
            // row instead of emptying the table.
            geoNetworkTa.Connection.ConnectionString = DBEngine.connectionString;
            geoNetworkTa.ClearBeforeFill = false;

            var geoMarkTa = new DSOrdersTableAdapters.GBASE_MARKTableAdapter();
            geoMarkTa.Connection.ConnectionString = DBEngine.connectionString;
            geoMarkTa.ClearBeforeFill = false;

            var geoStationTa = new DSOrdersTableAdapters.GBASE_STATIONTableAdapter();
            geoStationTa.Connection.ConnectionString = DBEngine.connectionString;
            geoStationTa.ClearBeforeFill = false;

            // Counting down has two effects. Removing the file's row does not shift rows not yet
            // visited, and rows appended by FillByID sit above i, so they are never visited.
            for (int i = dbhelperDest.DS.GBASE_NETWORK.Rows.Count - 1; i >= 0; i--)
            {
                DSOrders.GBASE_NETWORKRow geoNetworkRow = dbhelperDest.DS.GBASE_NETWORK[i];

                // For a network already stored, its stored row is filled in and overwritten with
                // the file's values. The file row is then removed so the save updates instead of
                // inserting.
                if (geoPointsDBHelper.ExistsNetwork(geoNetworkRow.ID))
                {
                    int tID = geoNetworkRow.ID;
                    geoNetworkTa.FillByID(dbhelperDest.DS.GBASE_NETWORK, tID);

                    // The ID lookup returns both the file row and the stored row. Index 1 is taken
                    // as the stored row and receives every column but ID.
                    CopyRowData(geoNetworkRow, dbhelperDest.DS.GBASE_NETWORK.Select("ID = " + tID)[1], "ID");

                    dbhelperDest.DS.GBASE_NETWORK.RemoveGBASE_NETWORKRow(geoNetworkRow);
                }
            }

            // Marks follow the same reverse pattern as networks, and each stored mark also brings
            // its station.
            for (int i = dbhelperDest.DS.GBASE_MARK.Rows.Count - 1; i >= 0; i--)
            {
                DSOrders.GBASE_MARKRow drMark = dbhelperDest.DS.GBASE_MARK[i];

                if (geoPointsDBHelper.ExistsMark(drMark.ID))
                {
                    // Logs that the mark number was found and that its data will be updated.
                    LogRecordAdd("ГеоПункт " + drMark.GNM_NUM + " найден, данные будут обновлены", false);

                    int tMarkID = drMark.ID;

                    // The station is read through the relation before the fills add second rows
                    // with the same IDs. A mark without a station row throws here, which fails the
                    // whole file.
                    int tStationID = drMark.GBASE_STATIONRow.ID;
                    DSOrders.GBASE_STATIONRow drStationTmp = drMark.GBASE_STATIONRow;

                    geoMarkTa.FillById(dbhelperDest.DS.GBASE_MARK, tMarkID);

                    geoStationTa.FillById(dbhelperDest.DS.GBASE_STATION, tStationID);

                    // Both copies skip ID, so the stored rows keep their keys and take every other
                    // value from the file.
                    CopyRowData(drMark, dbhelperDest.DS.GBASE_MARK.Select("ID = " + tMarkID)[1], "ID");
                    CopyRowData(drStationTmp, dbhelperDest.DS.GBASE_STATION.Select("ID = " + tStationID)[1], "ID");

                    // The file's work rows for this mark are removed before the mark row itself.
                    DSOrders.ORDER_RESULT_GEODESY_WORKRow[] tmpWORRows = drMark.GetORDER_RESULT_GEODESY_WORKRows();
                    for (int k = 0; k < tmpWORRows.Length; k++)
                    {
                        dbhelperDest.DS.ORDER_RESULT_GEODESY_WORK.RemoveORDER_RESULT_GEODESY_WORKRow(tmpWORRows[k]);
                    }

                    // Drops the file's mark and station rows, leaving only the updated stored
                    // copies.
                    dbhelperDest.DS.GBASE_MARK.RemoveGBASE_MARKRow(drMark);

                    dbhelperDest.DS.GBASE_STATION.RemoveGBASE_STATIONRow(drStationTmp);

                    // Runs for the mark's ID before the save below.
                    geoPointsDBHelper.DeleteMarkRelatedData(tMarkID);

                    // drMark is pointed at the stored copy, now the only row with this ID, so the
                    // checks below use the row that will be saved.
                    drMark = dbhelperDest.DS.GBASE_MARK.FindByID(tMarkID);
                }
                else
                {
                    LogRecordAdd("ГеоПункт " + drMark.GNM_NUM + " не найден, создан новый", false);
                }

                // Set when the mark is dropped for a missing neighbour, so the parent check below
                // is skipped for it.
                bool removeMark = false;

                // Relation rows from this file in which this mark is the first end.
                DSOrders.GBASE_MARK_RELATERow[] drGMRs = dbhelperDest.DS.GBASE_MARK_RELATE.Where(el => el.GB_MARK_ID == drMark.ID).ToArray();
                for (int k = drGMRs.Length - 1; k >= 0; k--)
                {
                    DSOrders.GBASE_MARK_RELATERow drGMR = drGMRs[k];
                    // A related mark counts as present if it is either stored in the database or
                    // carried in this file. The first absent one cancels the mark.
                    if (!geoPointsDBHelper.ExistsMark(drGMR.GB_MARK_RELATE_ID) && dbhelperDest.DS.GBASE_MARK.FindByID(drGMR.GB_MARK_RELATE_ID) == null)
                    {
                        LogRecordAdd("ГеоПункт " + drMark.GNM_NUM + ": не найден смежный пункт с ID = " + drGMR.GB_MARK_RELATE_ID + ", загрузка отменена", false);

                        // Hands the mark's ID to dbhelperDest.RemoveMarkFromDataset after the
                        // cancellation is logged.
                        dbhelperDest.RemoveMarkFromDataset(drMark.ID);

                        removeMark = true;

                        break;
                    }
                }

                // A non-null parent must likewise be stored or be in this file. removeMark comes
                // first in the condition, so a mark already dropped is not checked or dropped
                // twice.
                if (!removeMark && !drMark.IsPARENT_IDNull() && !geoPointsDBHelper.ExistsMark(drMark.PARENT_ID) && dbhelperDest.DS.GBASE_MARK.FindByID(drMark.PARENT_ID) == null)
                {
                    LogRecordAdd("ГеоПункт " + drMark.GNM_NUM + ": не найден родитель с ID = " + drMark.PARENT_ID + ", загрузка отменена", false);

                    dbhelperDest.RemoveMarkFromDataset(drMark.ID);
                }
            }

            //ссылки на листы карты лежат в таблице PLANSHET, нужно их синхронизировать со значениями в базе                        
            if (dbhelperDest.DS.Tables.Contains("PLANSHET"))
            {
                // Map-sheet references in the file point at the file's own PLANSHET rows. For each
                // of the three scales, the sheet number is looked up there and then in the
                // database. Example: PL_500_ID 3 finds number N in the file; GetPlanshetIdByNum(N,
                // 500) returning 17 sets the reference to 17, while returning -1 sets it to null.
                foreach (DSOrders.GBASE_STATIONRow drStation in dbhelperDest.DS.GBASE_STATION)
                {
                    if (!drStation.IsPL_2000_IDNull())
                    {
                        // The [0] index expects the file to contain the referenced PLANSHET row.
                        // Without it, the indexer throws and the file is logged as failed.
                        int planshetIndex = geoPointsDBHelper.GetPlanshetIdByNum(dbhelperDest.DS.Tables["PLANSHET"].Select("PL_ID = " + drStation.PL_2000_ID)[0]["PL_NUM"].ToString(), 2000);
                        if (planshetIndex == -1)
                            drStation.SetPL_2000_IDNull();
                        else
                            drStation.PL_2000_ID = planshetIndex;
                    }

                    // Same translation for the 500 scale.
                    if (!drStation.IsPL_500_IDNull())
                    {
                        int planshetIndex = geoPointsDBHelper.GetPlanshetIdByNum(dbhelperDest.DS.Tables["PLANSHET"].Select("PL_ID = " + drStation.PL_500_ID)[0]["PL_NUM"].ToString(), 500);
                        if (planshetIndex == -1)
                            drStation.SetPL_500_IDNull();
                        else
                            drStation.PL_500_ID = planshetIndex;
                    }

                    //картографическая карта (всегда 10'000)
                    if (!drStation.IsPL_IDNull())
                    {
                        // Same translation at the fixed 10000 scale for the main map reference.
                        int planshetIndex = geoPointsDBHelper.GetPlanshetIdByNum(dbhelperDest.DS.Tables["PLANSHET"].Select("PL_ID = " + drStation.PL_ID)[0]["PL_NUM"].ToString(), 10000);
                        if (planshetIndex == -1)
                            drStation.SetPL_IDNull();
                        else
                            drStation.PL_ID = planshetIndex;
                    }
                }
            }

            // The save is logged as its own step. It closes only after saving and sequence sync
            // both return.
            LogRecordAdd("Сохранение данных в БД", true);
            // Saves everything left in the dataset: updated stored rows and the new rows from the
            // file.
            dbhelperDest.SaveFODToDB();
            // Runs right after the save, before the step is closed.
            geoPointsDBHelper.SyncSequences();
            LogRecordCloseStep();

            // Closing record for this file, shown under the run's group.
            LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", fi.Name), false);
        }

        /// <summary>
        /// заполнить поля результата выполнения работ
        /// </summary>
        /// <param name="drOR"></param>
        /// <param name="tmpObj"></param>
        private void CopyFields(DSOrders.ORDER_RESULT_GEODESYRow drOR, object[] tmpObj)
        {
            // Writes the 14 snapshot values back by position. Index 0 to 13 must follow the same
            // column order as the array built in LoadData, or values land in the wrong fields.
            drOR["USER_ID_EXEC"] = tmpObj[0];
            drOR["OR_DATE_EXEC"] = tmpObj[1];
            drOR["OR_DATE_CR"] = tmpObj[2];
            drOR["OR_INV_NUM"] = tmpObj[3];
            drOR["OR_INV_DATE"] = tmpObj[4];
            drOR["OR_RET"] = tmpObj[5];
            drOR["OR_GML"] = tmpObj[6];
            drOR["OR_DATE_IN"] = tmpObj[7];
            drOR["OR_DATE_LAVSAN"] = tmpObj[8];
            drOR["OR_DATE_CHECK"] = tmpObj[9];
            drOR["OR_CHECK_DATA"] = tmpObj[10];
            drOR["OR_NOTE"] = tmpObj[11];
            drOR["USER_ID_RECEPT"] = tmpObj[12];
            drOR["GB_NETWORK_ID"] = tmpObj[13];
        }

        /// <summary>
        /// Скопировать данные из дабл таблицы в даблтаблицу
        /// </summary>
        /// <param name="drFrom">копируем</param>
        /// <param name="drTo">куда</param>
        /// <param name="idColName">пропускаем при копировании, т.к. он может отличаться в таблицах с одним и тем де уникальным ключом</param>
        private void CopyRowData(DataRow drFrom, DataRow drTo, string idColName)
        {
            // Iterates the destination table's columns and reads the source row with those same
            // column objects. That works because in every call both rows belong to the same table.
            foreach (DataColumn col in drTo.Table.Columns)
            {
                // Skipping the ID column keeps the destination row's key, so the saved row keeps
                // the stored ID.
                if (col.ColumnName != idColName)
                    drTo[col] = drFrom[col];
            }
        }
        #endregion

        #region Загрузка xml файла
        /// <summary>
        /// подготовка dataset обработки
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private DSOrders LoadDataFromFOD(string fileName)
        {
            // Reset for each file before any schema reading can set it.
            hasXmlErrors = false;

            DSOrders DS = new DSOrders();
            // Constraints are off, so rows read from the file, and stored rows added later with
            // the same IDs, can sit in the tables without constraint exceptions.
            DS.EnforceConstraints = false;

            // The two extra tables must be added before the schema is written and the file is
            // read, so that term and sheet elements are loaded too.
            DataTable tTermin = CreateTerminTable();            
            DS.Tables.Add(tTermin);
            
            DataTable tPlanshet = CreatePlanshetTable();
            DS.Tables.Add(tPlanshet);

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading the document fetches no external resources.
            doc.XmlResolver = null;
            doc.Load(fileName);
            // The root element's namespace must equal the dataset's namespace. An empty root or a
            // different namespace logs a format error and returns null. A file that is not XML at
            // all throws from Load instead.
            if (doc.DocumentElement == null || DS.Namespace != doc.DocumentElement.NamespaceURI)
            {
                LogRecordAdd("Обнаружены ошибки в выбранном ФОД. Формат ФОД не соответствует задаче.", true);
                LogRecordCloseStep();
                return null;
            }
            // A schema is generated from the dataset itself, including the two added tables, and
            // attached to the document. Problems reading it are reported to MyValidationEvent.
            StringWriter sw = new StringWriter();
            DS.WriteXmlSchema(sw);

            XmlSchema schema = XmlSchema.Read(new StringReader(sw.ToString()), new ValidationEventHandler(MyValidationEvent));
            doc.Schemas.Add(schema);

            // The dataset is filled by a separate reader over the file, with DTDs ignored and no
            // resolver.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            readerSettings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(fileName, readerSettings))
            {
                // Reads the file's elements into the prepared typed tables and the two extra
                // tables.
                DS.ReadXml(reader);
            }

            return DS;
        }

        private DataTable CreateTerminTable()
        {
            // CL_Termin has seven columns with CLT_ID as the key. LoadData later matches these
            // rows by class, data and ID.
            DataTable tTermin = new DataTable("CL_Termin");
            tTermin.Columns.Add("CLT_ID", typeof(int));
            tTermin.Columns.Add("CL_ID", typeof(int));
            tTermin.Columns.Add("CLT_NAME", typeof(string));
            tTermin.Columns.Add("CLT_DATA", typeof(string));
            tTermin.Columns.Add("STATUS", typeof(string));
            tTermin.Columns.Add("CREATOR", typeof(string));
            tTermin.Columns.Add("DATE_CR", typeof(DateTime));            
            tTermin.PrimaryKey = new DataColumn[] { tTermin.Columns["CLT_ID"] };
            return tTermin;
        }

        private DataTable CreatePlanshetTable()
        {
            // PLANSHET maps the file's sheet IDs to sheet numbers. LoadData uses it to translate
            // station sheet references into database IDs.
            DataTable tPlanshet = new DataTable("PLANSHET");
            tPlanshet.Columns.Add("PL_ID", typeof(int));
            tPlanshet.Columns.Add("PL_NUM", typeof(string));
            
            tPlanshet.PrimaryKey = new DataColumn[] { tPlanshet.Columns["PL_ID"] };
            return tPlanshet;
        } 
        #endregion

        private void MyValidationEvent(object sender, ValidationEventArgs e)
        {
            // Any schema read message sets the flag; the message itself is not kept.
            hasXmlErrors = true;
        }

        /// <summary>
        /// посмотреть протокол
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            // Shows the log grid's print preview, which is the protocol of the last run.
            grLog.ShowPrintPreview();
        }

        #region Methods

        /// <summary>
        /// Устанавливает полужирный шрифт для записи журнала с заданным индексом
        /// </summary>
        public void LogRecordMakeBold()
        {
            // Acts on the latest added record, not on a record chosen by the caller.
            log.LogRecordMakeBold(iStep);
        }

        /// <summary>
        /// Устанавливает аварийный цвет для записи журнала с заданным индексом
        /// </summary>
        public void LogRecordMakeRed()
        {
            // Acts on the latest added record, like LogRecordMakeBold.
            log.LogRecordMakeRed(iStep);
        }

        /// <summary>
        /// Добавить запись в журнал операций
        /// </summary>
        /// <param name="sName">Наименование операции</param>
        /// <param name="isStartStep">Открывает/Закрывает группу</param>
        public void LogRecordAdd(string sName, bool isStartStep)
        {
            // Every add moves iStep to the new record, so a later close or styling call targets
            // this record.
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

        /// <summary>
        /// Полчить значения записи из лога
        /// </summary>
        /// <param name="iStep">Номер записи (>0)</param>
        /// <returns>Значения записи</returns>
        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            // The parameter hides the field of the same name, so this reads the record number
            // passed in, not the current one.
            return log.LogRecordGet(iStep);
        }

        /// <summary>
        /// Установить значения записи в лог
        /// </summary>
        /// <param name="iStep">Номер записи (>0)</param>
        /// <param name="sName">Наименование храниимой процедуры</param>
        /// <param name="dtStart">Время выполнения</param>
        /// <param name="iCompleted">Результат выполнения</param>
        public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            // Forwards all values unchanged to the logging helper for the given record.
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        /// <summary>
        /// Закрытие группы записей
        /// </summary>
        public void LogRecordCloseStep()
        {
            // Closes the group at the latest record. Callers close right after adding the record
            // they opened, as LoadData and the error path in btnLoadData_Click do.
            log.LogRecordCloseStep(iStep);
        }
        #endregion
    }
}
