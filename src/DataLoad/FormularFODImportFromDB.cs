/*
 * Imports order data from a database backup into the working database and shows every step in a
 * log grid. The backup must list exactly two known logical files before it is attached. Through a
 * linked connection, each order returned by GetOrdersForFormularDBImport is then read with its
 * result data into sourceDS. The orders are walked by index. Each order is first checked.
 * Depending on the check result and the two error check boxes, the walk either loads the order
 * through LoadData or pauses so the user can continue, save or stop. LoadData matches source
 * borehole records to destination ones by coordinates and kind, copies their child rows, remaps
 * classifier references and saves only when something changed. The index and the skip and stop
 * flags are shared by the loop and the button handlers, so a resumed walk picks up at the order
 * where it paused.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.Logging;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DRARARO_Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DRARARO_Utils.DBAccess.MainTableAdapters;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.XPath;
using DRARARO_Drawer_Proxy;
using GarveVel.DataLoad;

namespace GarveVel.DataLoad
{
    public partial class FormularFODImportFromDB : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Records exceptions caught during attaching, extracting and loading. The user-facing log
        /// gets its own short message in the same catch blocks.
        /// </summary>
        DRARARO_Utils.ErrorLog err = new DRARARO_Utils.ErrorLog();

        /// <summary>
        /// Importer object that owns the step counter iStep, the check distance and the Logging
        /// instance. Every log record, bold or red marking and step close in this form goes through
        /// it.
        /// </summary>
        GarveVel.DataLoad.FormularFODImport oFODImport;

        /// <summary>
        /// Destination helper. The constructor reads the check distance through it, and
        /// AttachFormularDB inspects and attaches the backup with it. LoadData replaces it with a
        /// fresh helper for each order, so later CheckSourceOrderInfo calls pass the most recent
        /// replacement to CheckDataSetForUpdate.
        /// </summary>
        DRARARO_Utils.DBAccess.MainDBHelper dbhelperDest = new DRARARO_Utils.DBAccess.MainDBHelper();

        /// <summary>
        /// Dataset of the helper created in AttachFormularDB. It stays null until an attach
        /// succeeds. Every ORDERS, ORDER_RESULT, borehole and lab table read during the walk comes
        /// from here.
        /// </summary>
        DRARARO_Utils.DBAccess.Main sourceDS = null;

        /// <summary>
        /// Log step of the "import orders" header record. AfterEndLoad stamps its end time and
        /// copies that time into the stop-time box.
        /// </summary>
        int iFirstStep = 0;
        int iLoadDBStep = 0;

        /// <summary>
        /// Cursor into sourceDS.ORDERS. It survives between button clicks, so a paused walk resumes
        /// on the same order. Only btnLoadData_Click resets it to 0.
        /// </summary>
        int sOrdersCurIndex = 0;

        /// <summary>
        /// Set by btnStopLoad_Click while the walk is not paused. The loops test it after an order
        /// is checked or loaded. They then add the stop record and end the run instead of moving
        /// on.
        /// </summary>
        bool stopLoadProcess = false;
        /// <summary>
        /// When true, the next pass of LoadDataProcess logs the current order as cancelled instead
        /// of loading it, then clears the flag. It is set for check result 2, for result -1 inside
        /// the loop and by the Continue button.
        /// </summary>
        bool skipLoad = false;
        /// <summary>
        /// Set together with skipLoad for orders whose check returned -1, and cleared when that
        /// skipped order is logged.
        /// </summary>
        bool skipLoadNotFOD = false;

        public FormularFODImportFromDB()
        {
            InitializeComponent();

            // Replaces the spin edit's designer default with the stored check distance, so each
            // run starts from the saved value.
            this.seDistanceSelection.Value = Convert.ToDecimal(dbhelperDest.GetStratumCheckDistance());

            // The Logging object is bound to dsLog, grLog and viewLog, so each record the importer
            // adds appears in the grid on this form.
            oFODImport = new FormularFODImport()
            {
                log = new DRARARO_Utils.Logging.Logging(this.dsLog, this.grLog, this.viewLog)
            };
        }

        /// <summary>
        /// Returns true only when the backup lists the two expected logical names, the attach
        /// succeeds and every order's data is extracted. Each false path leaves a log record
        /// explaining why.
        /// </summary>
        private bool AttachFormularDB()
        {
            string filePath = txtServFilePath.Text;

            DataTable dtLogFiles;

            try
            {
                // Reads the logical file list from the backup before anything is attached. Any
                // exception, such as an unreadable path or a file that is not a backup, ends here
                // with a log record.
                dtLogFiles = dbhelperDest.GetDBLogicalFilesFromBackUp(filePath);
            }
            catch (Exception e)
            {
                oFODImport.LogRecordAdd("Не удалось загрузить БД ПК \"Формуляр\"", false);
                this.btnLoadData.Enabled = true;
                err.LogError(e);
                return false;
            }

            // Exactly two rows are required. For example, a backup with a data file, a log file
            // and one more file yields three rows and is rejected before attaching.
            if (dtLogFiles.Rows.Count != 2)
            {
                oFODImport.LogRecordAdd("Файл БД ПК \"Формуляр\" имеет неверный формат", false);
                return false;
            }
            else
            {
                // Each listed name must be one of the two expected names. The first unknown name
                // rejects the whole file.
                foreach (DataRow dr in dtLogFiles.Rows)
                    if (dr["LogicalName"].ToString() != "DRARARO_TOPO_PLANS" && dr["LogicalName"].ToString() != "DRARARO_TOPO_PLANS_log")
                    {
                        oFODImport.LogRecordAdd("Файл БД ПК \"Формуляр\" имеет неверный формат", false);
                        return false;
                    }
            }

            try
            {
                // Attaches the same path that was just inspected. A failure is logged, the Load
                // button is re-enabled and the method returns false.
                dbhelperDest.AttachFormularDB(txtServFilePath.Text);
            }
            catch (Exception e)
            {
                oFODImport.LogRecordAdd("Не удалось загрузить БД ПК \"Формуляр\"", false);
                this.btnLoadData.Enabled = true;
                err.LogError(e);
                return false;
            }

            // The static DBEngine switch is on only around the source reads below. Both the catch
            // and the normal exit turn it off again, so later destination calls run with it off.
            DRARARO_Utils.DBEngine.UseLinkedFormularDBConnect = true;
            MainDBHelper helper = new MainDBHelper(new Main());
            // sourceDS keeps the helper's dataset, and the rest of the walk reads all source
            // tables from it.
            sourceDS = helper.DS;
            try
            {
                DataTable dtOrder = helper.GetOrdersForFormularDBImport();

                FormularFODExport oExp = new FormularFODExport();

                // For each order, the result id is looked up and the full dataset is requested
                // through the same helper. An exception on any order abandons the whole
                // extraction.
                foreach (DataRow dr in dtOrder.Rows)
                {
                    int orderId = Convert.ToInt32(dr["ORDER_ID"]);
                    int orId = helper.GetORForFormularDBImport(orderId);

                    oExp.GetFullDatasetForOrderResult(orderId, orId, helper);
                }
            }
            catch (Exception e)
            {
                oFODImport.LogRecordAdd("Не удалось извлечь данные из БД ПК \"Формуляр\"", false);
                this.btnLoadData.Enabled = true;
                err.LogError(e);
                DRARARO_Utils.DBEngine.UseLinkedFormularDBConnect = false;
                return false;
            }
            DRARARO_Utils.DBEngine.UseLinkedFormularDBConnect = false;
            return true;
        }

        /// <summary>
        /// Starts a fresh run. It clears the log, opens the database-load step, attaches the backup
        /// and then walks the orders from index 0. Orders whose check returns -1 are logged as
        /// cancelled and passed over. The first order with another result either pauses the form or
        /// hands over to LoadDataProcess, which handles it and the rest.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            this.btnLoadData.Enabled = false;
            // Emptying the log dataset restarts the record numbering, which LogRecordGet(1) below
            // relies on to fetch the header just added.
            dsLog.Clear();

            oFODImport.LogRecordAdd(string.Format("Загрузка БД \"Формуляр\""), true);
            // The header's start time fills the start-time box. The stop-time box is cleared until
            // AfterEndLoad fills it.
            DRARARO_Utils.Logging.dsDataLoadLog.dtDataLoadLogRow logRow = oFODImport.LogRecordGet(1);
            this.startTime.Text = logRow.DTStart.ToLongDateString() + " " + logRow.DTStart.ToLongTimeString();
            this.stopTime.Text = string.Empty; 

            iLoadDBStep = oFODImport.iStep;

            // On failure, the load step is closed and the run ends with only the Load button state
            // left as the failure branch set it.
            if (!AttachFormularDB())
            {
                oFODImport.LogRecordCloseStep();
                return;
            }

            oFODImport.LogRecordCloseStep();
            sOrdersCurIndex = 0;
            // Resets the buttons and the flags for a new walk. Stop is the only action button
            // enabled while orders are processed.
            this.btnLoadData.Enabled = false;
            this.printProtocolButton.Enabled = false;
            this.btnSaveCur.Enabled = false;
            this.btnStopLoad.Enabled = true;
            stopLoadProcess = false;
            skipLoad = false;
            skipLoadNotFOD = false;
            this.Cursor = Cursors.WaitCursor;
            this.printProtocolButton.Enabled = false;
            oFODImport.log.ClearStyleData();
            // The outer loop runs once. It ends either through a return inside the do-while or
            // through the break after AfterEndLoad.
            while (true)
            {
                // The importer's step counter is set to 0 before the header record is added. The
                // header's step is captured right after into iFirstStep.
                oFODImport.iStep = 0;
                // The distance is copied on every run, so a change in the spin edit between runs
                // applies to the next run.
                oFODImport.ChkDistance = Convert.ToDouble(this.seDistanceSelection.Value);

                oFODImport.LogRecordAdd(string.Format("Импорт уведомлений из БД \"Формуляр\""), true);

                iFirstStep = oFODImport.iStep;

                Main.ORDERSRow ords = null;

                do
                {
                    ords = sourceDS.ORDERS.Rows[sOrdersCurIndex] as Main.ORDERSRow;

                    // Result -1 means no source result with status F or A. Other values come from
                    // CheckDataSetForUpdate. Only 1 and 2 get special handling, and any other
                    // value goes straight to loading.
                    int iResCheckOrder = CheckSourceOrderInfo(ords.ORDER_ID, ords.ORDER_PERM_NUM);

                    if (iResCheckOrder != -1)
                    {
                        // A stop requested during the check ends the run before this order is
                        // loaded.
                        if (stopLoadProcess)
                        {
                            AddStopLoadLogRecord();
                            AfterEndLoad();
                            return;
                        }

                        // Result 2 marks the order to be skipped. Whether the form also pauses
                        // depends on the check box below.
                        if (iResCheckOrder == 2)
                        {
                            skipLoad = true;
                        }
                        // The && parts bind tighter than ||. The form pauses on result 1 when
                        // auto-save with non-critical errors is off, or on result 2 when auto-stop
                        // on critical errors is on. For example, result 2 with auto-stop off does
                        // not pause. skipLoad is already true, so LoadDataProcess logs the order
                        // as cancelled and moves on.
                        if (iResCheckOrder == 1 && !chkErrorNotCrit.Checked || iResCheckOrder == 2 && chkErrorCrit.Checked)
                        {
                            this.printProtocolButton.Enabled = true;
                            this.btnContinueLoad.Enabled = true;
                            // Save is offered only for result 1. For result 2 the user can
                            // continue, which skips the order, or stop.
                            this.btnSaveCur.Enabled = iResCheckOrder == 1;
                            
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // LoadDataProcess continues from the same index. The return keeps this
                        // do-while from advancing the index a second time.
                        LoadDataProcess();
                        return;
                    }
                    else
                    {
                        // A -1 order was already explained by CheckSourceOrderInfo. It is logged
                        // as cancelled and the index moves to the next order.
                        AddCancelLoadLogRecord(ords.ORDER_PERM_NUM);
                    }
                    sOrdersCurIndex++;

                }
                while (sOrdersCurIndex < sourceDS.ORDERS.Rows.Count);
                // Reached only when every order returned -1, so nothing was loaded.
                AfterEndLoad();
                break;
            }
        }

        /// <summary>
        /// Logs a bold header for the order and finds its first source result with status F or A.
        /// It returns -1 with a log record when there is none. Otherwise it returns
        /// CheckDataSetForUpdate's result for that result id, passing the borehole-update option.
        /// </summary>
        private int CheckSourceOrderInfo(int orderId, string order_num)
        {
            oFODImport.LogRecordAdd(string.Format("Проверка данных уведомления {0}", order_num), true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordCloseStep();

            // orderId is an int, so it is concatenated into the filter unquoted. Only the first
            // matching result, result[0], is checked.
            DataRow[] result = sourceDS.ORDER_RESULT.Select("ORDER_ID = " + orderId + " and OR_STATUS in ('F', 'A')");
            if (result.Length == 0)
            {
                oFODImport.LogRecordAdd(string.Format("Отсутствует отчет со статусом \"создан\" или \"в работе\", загрузка уведомления {0} прекращена", order_num), true);
                oFODImport.LogRecordMakeBold();
                oFODImport.LogRecordCloseStep();
                return -1;
            }

            int source_orId = Convert.ToInt32(result[0]["OR_ID"]);

            // The linked-connection switch is on only for the duration of the check call.
            DRARARO_Utils.DBEngine.UseLinkedFormularDBConnect = true;
            int res = oFODImport.CheckDataSetForUpdate(dbhelperDest, source_orId, sourceDS, ceBoreUpdate.Checked);
            DRARARO_Utils.DBEngine.UseLinkedFormularDBConnect = false;
            return res;
        }

        /// <summary>
        /// Resumes a paused walk by skipping the paused order. LoadDataProcess logs that order as
        /// cancelled and goes on with the next one.
        /// </summary>
        private void btnContinueLoad_Click(object sender, EventArgs e)
        {
            skipLoad = true;

            this.printProtocolButton.Enabled = false;
            this.btnContinueLoad.Enabled = false;
            this.btnSaveCur.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            LoadDataProcess();
        }

        /// <summary>
        /// Resumes a paused walk and loads the paused order anyway. This button is enabled only
        /// after check result 1.
        /// </summary>
        private void btnSaveCur_Click(object sender, EventArgs e)
        {
            skipLoad = false;

            this.printProtocolButton.Enabled = false;
            this.btnContinueLoad.Enabled = false;
            this.btnSaveCur.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            LoadDataProcess();
        }

        /// <summary>
        /// Ends the run in one of two ways. While the form is paused nothing is running, so the run
        /// is finished here directly. Otherwise the flag is set for the running loop to act on at
        /// its next test.
        /// </summary>
        private void btnStopLoad_Click(object sender, EventArgs e)
        {
            this.btnStopLoad.Enabled = false;

            // An enabled Continue button marks the paused state. The order at sOrdersCurIndex is
            // the one that was waiting, so it is logged as cancelled.
            if (this.btnContinueLoad.Enabled)
            {
                Main.ORDERSRow ords = sourceDS.ORDERS.Rows[sOrdersCurIndex] as Main.ORDERSRow;
                AddCancelLoadLogRecord(ords.ORDER_PERM_NUM);
                AddStopLoadLogRecord();
                AfterEndLoad();
            }
            else
            {
                stopLoadProcess = true;
            }
        }

        /// <summary>
        /// A closed, bold, red record marking that the walk was stopped.
        /// </summary>
        private void AddStopLoadLogRecord()
        {
            oFODImport.LogRecordAdd("Процесс загрузки уведомления остановлен!", true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordMakeRed();
            oFODImport.LogRecordCloseStep();
        }

        /// <summary>
        /// A closed, bold, red record naming the cancelled order inside single quotes.
        /// </summary>
        private void AddCancelLoadLogRecord(string orderPermNum)
        {
            oFODImport.LogRecordAdd("Загрузка уведомления '" + orderPermNum + "' отменена!", true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordMakeRed();
            oFODImport.LogRecordCloseStep();
        }

        /// <summary>
        /// Closes the run. It adds the final record, stamps the header at iFirstStep with
        /// DateTime.Now as the end time and copies that end time into the stop-time box. Afterwards
        /// only Print and Load stay enabled.
        /// </summary>
        private void AfterEndLoad()
        {
            oFODImport.LogRecordAdd(string.Format("Обновление данных завершено"), false);
            oFODImport.LogRecordSetValues(iFirstStep, null, DateTime.MinValue, DateTime.Now, 1);

            DRARARO_Utils.Logging.dsDataLoadLog.dtDataLoadLogRow logRow = oFODImport.LogRecordGet(iFirstStep);

            this.stopTime.Text = logRow.DTEnd.ToLongDateString() + " " + logRow.DTEnd.ToLongTimeString(); 

            this.printProtocolButton.Enabled = true;
            this.btnContinueLoad.Enabled = false;
            this.btnSaveCur.Enabled = false;
            this.Cursor = Cursors.Default;
            this.btnStopLoad.Enabled = false;

            this.btnLoadData.Enabled = true;
        }

        /// <summary>
        /// Processes orders from sOrdersCurIndex on. In each pass it loads or skips the current
        /// order, tests for a stop, advances, then checks the next order and decides whether to
        /// pause. A pause returns without AfterEndLoad, and the button handlers call this method
        /// again. Reaching the end or a stop calls AfterEndLoad once.
        /// </summary>
        private void LoadDataProcess()
        {
            while (true)
            {
                Main.ORDERSRow ORDsource = sourceDS.ORDERS.Rows[sOrdersCurIndex] as Main.ORDERSRow;

                // A failure in one order is logged and the loop goes on with the next order
                // instead of ending the run.
                if (!skipLoad)
                {
                    try
                    {
                        LoadData(ORDsource);
                    }
                    catch (Exception ex)
                    {
                        oFODImport.LogRecordAdd(string.Format("Ошибка обработки уведомления '{0}'", ORDsource.ORDER_PERM_NUM), false);
                        oFODImport.LogRecordCloseStep();
                        // Exceptions whose message mentions the Classif schema, which the term
                        // insert below writes to, get an extra line about the soil classifiers.
                        if (ex.Message.Contains("Classif."))
                        {
                            oFODImport.LogRecordAdd("Произошла ошибка при обращении к классификаторам грунтов.", false);
                        }
                        err.LogError(ex);
                    }
                }
                else
                {
                    // The skip applies to this one order only. The next order loads unless its own
                    // check sets the flag again.
                    skipLoad = false;
                    if (skipLoadNotFOD)
                    {
                        skipLoadNotFOD = false;
                    }
                    AddCancelLoadLogRecord(ORDsource.ORDER_PERM_NUM);
                }

                // A stop takes effect only after the current order has been loaded or skipped.
                if (stopLoadProcess)
                {
                    AddStopLoadLogRecord();
                    break;
                }

                // Past the last order, the loop breaks and AfterEndLoad runs.
                sOrdersCurIndex++;
                if (sOrdersCurIndex >= sourceDS.ORDERS.Rows.Count)
                {
                    break;
                }

                ORDsource = sourceDS.ORDERS.Rows[sOrdersCurIndex] as Main.ORDERSRow;

                // The next order is checked before it is loaded, so the pause decision below comes
                // before any data for it is written.
                int iResCheckOrder = CheckSourceOrderInfo(ORDsource.ORDER_ID, ORDsource.ORDER_PERM_NUM);

                if (stopLoadProcess)
                {
                    AddStopLoadLogRecord();
                    break;
                }

                // A -1 order is skipped without pausing. The continue returns to the loop top,
                // which logs it as cancelled and advances.
                if (iResCheckOrder == -1)
                {
                    skipLoad = true;
                    skipLoadNotFOD = true;
                    continue;
                }

                if (iResCheckOrder == 2)
                {
                    skipLoad = true;
                }
                // Same pause rule as in btnLoadData_Click: result 1 without auto-save, or result 2
                // with auto-stop.
                if (iResCheckOrder == 1 && !this.chkErrorNotCrit.Checked || iResCheckOrder == 2 && this.chkErrorCrit.Checked)
                {//mark есть ошибки
                    this.printProtocolButton.Enabled = true;
                    this.btnContinueLoad.Enabled = true;
                    this.btnSaveCur.Enabled = iResCheckOrder == 1;

                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            AfterEndLoad();
        }

        /// <summary>
        /// Loads one order. It finds the destination order, loads its latest result with its
        /// borehole records and adds missing geotechnical bodies. For each source borehole record
        /// it finds the destination match, optionally clears that record's data, syncs attributes
        /// and copies child rows. It then renumbers bodies, remaps subkind adjectives and terms,
        /// and saves only if any borehole record changed. Early returns save nothing.
        /// </summary>
        private void LoadData(Main.ORDERSRow ORDsource)
        {
            // A new helper per order keeps rows from the previous order out of this one. The field
            // itself is replaced, not just a local variable.
            dbhelperDest = new MainDBHelper(new Main());

            string source_order_perm_num = ORDsource.ORDER_PERM_NUM;

            // The source must have exactly one result of any status for this order. Otherwise the
            // order is left without any log record.
            if (sourceDS.ORDER_RESULT.Select("ORDER_ID = " + ORDsource.ORDER_ID).Length != 1)
                return;

            Main.ORDER_RESULTRow ds_source_ORresult = sourceDS.ORDER_RESULT.Select("ORDER_ID = " + ORDsource.ORDER_ID)[0] as Main.ORDER_RESULTRow;

            oFODImport.LogRecordAdd("Номер уведомления: " + source_order_perm_num, false);

            DataLoadDBHelper srcHelper = new DataLoadDBHelper();
            // The destination order is found by its permanent number. A value below 1 means it was
            // not found.
            int res = srcHelper.GetRazrID(source_order_perm_num);

            if (res < 1)
            {
                oFODImport.LogRecordAdd(string.Format("Уведомление не найдено. Обработка уведомления {0} прекращена", source_order_perm_num), true);
                oFODImport.LogRecordCloseStep();
                return;
            }

            // Turning constraints off lets the fills and row additions below happen in any order
            // without the dataset rejecting rows for missing parents or keys.
            dbhelperDest.DS.EnforceConstraints = false;

            dbhelperDest.FillOrderResults(res);

            if (dbhelperDest.DS.ORDER_RESULT.Rows.Count == 0)
            {
                oFODImport.LogRecordAdd(string.Format("Результат выполнения для заданного уведомления не найден. Обработка уведомления {0} прекращена", source_order_perm_num), true);
                oFODImport.LogRecordCloseStep();
                return;
            }

            // Takes the destination result with the highest OR_ID. For example, with results 12
            // and 15 present, result 15 receives the data.
            Main.ORDER_RESULTRow ds_dest_ORresult = dbhelperDest.DS.ORDER_RESULT.Select(string.Empty, "OR_ID DESC")[0] as Main.ORDER_RESULTRow;
            dbhelperDest.FillRecordsetForOrderResult(ds_dest_ORresult.OR_ID);

            // Only links belonging to the chosen result pull their borehole record and lab data
            // into the dataset. The has-data tests below count these rows.
            foreach (Main.ORDER_RESULT_BOREHOLLRow borrow in dbhelperDest.DS.ORDER_RESULT_BOREHOLL.Rows)
            {
                if (borrow.OR_ID == ds_dest_ORresult.OR_ID)
                {
                    dbhelperDest.AppendBorehollToDatasetEx(borrow.BH_ID, ds_dest_ORresult.OR_ID);

                    dbhelperDest.LoadLabsData(borrow.BH_ID, false);
                }
            }

            // Bodies are added only when the destination has none and the source result has some.
            // Each source body whose number is missing gets a new destination body. Its soil
            // description is copied when exactly one source description matches. Otherwise id 0 is
            // passed to GetNewGeotechID.
            if (dbhelperDest.DS.GEOTECH_BODY.Rows.Count < 1 && sourceDS.GEOTECH_BODY.Select("OR_ID = " + ds_source_ORresult.OR_ID).Length != 0)
            {
                oFODImport.LogRecordAdd("Добавление ИГЭ", true);

                foreach (DataRow dr in sourceDS.GEOTECH_BODY.Select("OR_ID = " + ds_source_ORresult.OR_ID))
                {
                    Int32 geotect_body_num = Convert.ToInt32(dr["GB_NMB"]);
                    int geotect_body_sd_id = Convert.ToInt32(dr["SD_ID"]);

                    DataRow[] res_gbdSelect = dbhelperDest.DS.GEOTECH_BODY.Select("GB_NMB = " + geotect_body_num);

                    if (res_gbdSelect == null || res_gbdSelect.Length < 1)
                    {
                        res_gbdSelect = sourceDS.SOIL_DESCRIPTION.Select("SD_ID = " + geotect_body_sd_id);
                        int geotect_body_id = 0;
                        if (res_gbdSelect.Length == 1)
                        {
                            geotect_body_id = dbhelperDest.GetNewSoilDescriptionID();

                            DataRow newSoilDescrRow = dbhelperDest.DS.SOIL_DESCRIPTION.Select("SD_ID = " + geotect_body_id)[0];

                            // Copies by column position, starting at 1 so the new row keeps its
                            // own id in column 0. This needs both tables to share the same column
                            // order. A ten-column row copies columns 1 to 9.
                            for (int i = 1; i < newSoilDescrRow.ItemArray.Length; i++)
                                newSoilDescrRow[i] = res_gbdSelect[0][i];
                        }

                        dbhelperDest.GetNewGeotechID(geotect_body_num, ds_dest_ORresult.OR_ID.ToString(), geotect_body_id);
                    }
                }
                oFODImport.LogRecordCloseStep();

            }

            // isUpdatedBore is reset for each borehole record. isUpdatedBoreorKorPo stays true
            // once any borehole record changes and decides whether the order is saved.
            bool isUpdatedBore = false;
            bool isUpdatedBoreorKorPo = false;
            foreach (Main.ORDER_RESULT_BOREHOLLRow borrow in sourceDS.ORDER_RESULT_BOREHOLL.Select("OR_ID = " + ds_source_ORresult.OR_ID))
            {
                Main.BOREHOLLRow source_borholl = borrow.BOREHOLLRow;

                isUpdatedBore = false;

                string bname = string.Empty;
                string bgname = string.Empty;

                // Picks the nominative and genitive kind names used in the log messages. A kind
                // outside these six leaves both empty.
                switch (source_borholl.BH_KIND)
                {
                    case (byte)DRARARO_Utils.Consts.BorehollKind.BoreHollWell:
                        bname = "Скважина";
                        bgname = "скважины";
                        break;
                    case (byte)DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование:
                        bname = "ТСЗ";
                        bgname = "ТСЗ";
                        break;
                    case (byte)DRARARO_Utils.Consts.BorehollKind.ДинамическоеЗондирование:
                        bname = "ТДЗ";
                        bgname = "ТДЗ";
                        break;
                    case (byte)DRARARO_Utils.Consts.BorehollKind.ШтампИспытание:
                        bname = "Штампповые испытания";
                        bgname = "Штамповых испытаний";
                        break;
                    case (byte)DRARARO_Utils.Consts.BorehollKind.ГидрогеологИспытание:
                        bname = "Гидрогеол. испытания";
                        bgname = "Гидрогеол. испытаний";
                        break;
                    case (byte)DRARARO_Utils.Consts.BorehollKind.PressiometrTests:
                        bname = "Прессоиметр. испытания";
                        bgname = "Прессиометр. испытаний";
                        break;
                }

                oFODImport.LogRecordAdd("Обработка " + bgname + " " + (source_borholl.IsBH_NUM_FIELDNull() ? string.Empty : source_borholl.BH_NUM_FIELD), true);
                // Remembers this borehole record's log step so each outcome below rewrites that
                // record's text instead of adding a new line.
                int oldstep = oFODImport.iStep;

                // Only source records with status Created or Active are imported. Any other status
                // is logged with its display name and the record is passed over.
                if (source_borholl.STATUS != DRARARO_Utils.Consts.GetProcessingStatus((int)DRARARO_Utils.Consts.ProcessingStatus.Created)
                    && source_borholl.STATUS != DRARARO_Utils.Consts.GetProcessingStatus((int)DRARARO_Utils.Consts.ProcessingStatus.Active))
                {
                    oFODImport.LogRecordAdd(
                        "Обработка " + bgname + " " + (source_borholl.IsBH_NUM_FIELDNull() ? string.Empty : source_borholl.BH_NUM_FIELD) + "прекращена. " +
                        "Выработки со статусом \"" + DRARARO_Utils.Consts.ProcessingStatusDict[(DRARARO_Utils.Consts.ProcessingStatus)DRARARO_Utils.Consts.GetProcessingStatus(source_borholl.STATUS)] + "\" не принимаются в обработку."
                        , true);

                    continue;
                }

                double x = source_borholl.BH_COORD_X;
                double y = source_borholl.BH_COORD_Y;

                // Convert.ToString follows the current culture, so under a comma-decimal culture
                // 123.45 becomes "123,45". The replace turns it back into "123.45", which the
                // filter expression parses as one number. The match is exact, so 100.5 matches
                // only 100.5.
                DataRow[] res_boreholl = dbhelperDest.DS.BOREHOLL.Select(string.Format("BH_COORD_X = {0} and BH_COORD_Y = {1} and BH_KIND = {2}",
                                                                Convert.ToString(x).Replace(',', '.'), Convert.ToString(y).Replace(',', '.'), Convert.ToString(source_borholl.BH_KIND).Replace(',', '.')));
                // Exactly one destination record must match. Zero matches and several matches both
                // end processing of this source record.
                if (res_boreholl == null || res_boreholl.Length != 1)
                {
                    oFODImport.LogRecordSetValues(oldstep, string.Format("{2} '{0}' по заданным координатам и виду ({1}) не найдена в результате задания - обработка выработки прекращена", (source_borholl.IsBH_NUM_FIELDNull() ? string.Empty : source_borholl.BH_NUM_FIELD), DRARARO_Utils.Consts.GetBorehollKindName((DRARARO_Utils.Consts.BorehollKind)source_borholl.BH_KIND), bname), DateTime.MinValue, DateTime.Now, 1);
                    continue;
                }

                Main.BOREHOLLRow rres = res_boreholl[0] as Main.BOREHOLLRow;

                // The main report link of the matched record. Its strata are counted in the
                // has-data test, and new strata are created under it.
                Main.ORDER_RESULT_BOREHOLLRow bres_or = rres.GetORDER_RESULT_BOREHOLLRows().Where(el => el.OSB_IS_MAIN).FirstOrDefault();
                if (bres_or == null)
                {
                    oFODImport.LogRecordSetValues(oldstep, string.Format("{1} '{0}' - не найден основной отчет, обработка прекращена", (source_borholl.IsBH_NUM_FIELDNull() ? string.Empty : source_borholl.BH_NUM_FIELD), bname), DateTime.MinValue, DateTime.Now, 1);
                    continue;
                }

                // Has-data test per kind. Because && binds tighter than ||, each kind is paired
                // with its own row counts. For example, a well with 0 samples, 2 strata and 0
                // groundwater rows sums to 2, so it counts as having data.
                if (rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.BoreHollWell)
                    && (rres.GetSOIL_SAMPLERows().Length + bres_or.GetBOREHOLL_STRATUMRows().Length + rres.GetGROUNDWATERRows().Length != 0)
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование)
                    && rres.GetBOREHOLL_PROBING_STATICRows().Length != 0
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ДинамическоеЗондирование)
                    && rres.GetBOREHOLL_PROBING_DYNAMICRows().Length != 0
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ШтампИспытание)
                    && (rres.GetSOIL_SAMPLERows().Length + bres_or.GetBOREHOLL_STRATUMRows().Length + rres.GetGROUNDWATERRows().Length + rres.GetBOREHOLL_PROBING_PRESSRows().Length != 0)
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ГидрогеологИспытание)
                    && (rres.GetSOIL_SAMPLERows().Length + bres_or.GetBOREHOLL_STRATUMRows().Length + rres.GetGROUNDWATERRows().Length + rres.GetBOREHOLL_PROBING_GIDRORows().Length != 0)
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.PressiometrTests)
                    && rres.GetBOREHOLL_PROBING_PRESSRows().Length != 0
                    )
                {
                    // Without the replace option, a record that already has data is left as is.
                    // With it, its lab data and strata for this result are deleted first, and the
                    // record counts as updated.
                    if (!this.ceBoreDataUpdate.Checked)
                    {
                        oFODImport.LogRecordSetValues(oldstep, string.Format("{1} '{0}' содержит данные - обработка выработки прекращена", (source_borholl.IsBH_NUM_FIELDNull() ? string.Empty : source_borholl.BH_NUM_FIELD), bname), DateTime.MinValue, DateTime.Now, 1);
                        continue;
                    }
                    else
                    {
                        dbhelperDest.DeleteBorehollLabDataAndStratum(ds_dest_ORresult.OR_ID.ToString(), rres.BH_ID);
                        isUpdatedBore = true;
                    }
                }

                // The |= keeps a true set by the deletion above even if no attribute differs.
                bool borholdataresult = CheckAndSetBorehollValues(source_borholl, rres);
                isUpdatedBore |= borholdataresult;

                // Wells, hydrogeological, stamp and pressiometer tests get strata and lab samples.
                // Static and dynamic probing get only their probing rows.
                if (source_borholl.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.BoreHollWell)
                    || source_borholl.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ГидрогеологИспытание)
                    || source_borholl.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ШтампИспытание)
                    || source_borholl.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.PressiometrTests)
                    )
                {
                    // Strata are read from the source link and created under the destination main
                    // link.
                    CreateBHStratum(borrow.OSB_ID, bres_or.OSB_ID, sourceDS, ds_dest_ORresult.OR_ID);

                    LoadLabSamples(source_borholl.BH_ID, rres.BH_ID, sourceDS);
                }
                else if (source_borholl.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование))
                {
                    LoadStaticProbe(source_borholl.BH_ID, rres.BH_ID, sourceDS);
                }
                else if (source_borholl.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ДинамическоеЗондирование))
                {
                    LoadDynamicProbe(source_borholl.BH_ID, rres.BH_ID, sourceDS);
                }

                // The same test is run again after copying. A record that now has copied rows
                // counts as updated even if no attribute changed. For example, a well that
                // received 3 samples sums to 3.
                if (rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.BoreHollWell)
                    && (rres.GetSOIL_SAMPLERows().Length + bres_or.GetBOREHOLL_STRATUMRows().Length + rres.GetGROUNDWATERRows().Length != 0)
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование)
                    && rres.GetBOREHOLL_PROBING_STATICRows().Length != 0
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ДинамическоеЗондирование)
                    && rres.GetBOREHOLL_PROBING_DYNAMICRows().Length != 0
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ШтампИспытание)
                    && (rres.GetSOIL_SAMPLERows().Length + bres_or.GetBOREHOLL_STRATUMRows().Length + rres.GetGROUNDWATERRows().Length + rres.GetBOREHOLL_PROBING_PRESSRows().Length != 0)
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ГидрогеологИспытание)
                    && (rres.GetSOIL_SAMPLERows().Length + bres_or.GetBOREHOLL_STRATUMRows().Length + rres.GetGROUNDWATERRows().Length + rres.GetBOREHOLL_PROBING_GIDRORows().Length != 0)
                    || rres.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.PressiometrTests)
                    && rres.GetBOREHOLL_PROBING_PRESSRows().Length != 0
                    )
                {
                    isUpdatedBore = true;
                }

                if (isUpdatedBore)
                {
                    isUpdatedBoreorKorPo = true;

                    // An updated record still in task-point status is promoted to Active.
                    if (rres.STATUS == DRARARO_Utils.Consts.GetProcessingStatus((int)DRARARO_Utils.Consts.ProcessingStatus.ТочкаЗадания))
                    {
                        rres.STATUS = DRARARO_Utils.Consts.GetProcessingStatus((int)DRARARO_Utils.Consts.ProcessingStatus.Active);
                    }
                }

                // Writes the outcome into this record's log line, saying whether its data was
                // updated.
                oFODImport.LogRecordSetValues(oldstep, string.Format("Данные по выработке '{0}' ({1}) {2}", (source_borholl.IsBH_NUM_FIELDNull() ? string.Empty : source_borholl.BH_NUM_FIELD), DRARARO_Utils.Consts.GetBorehollKindName((DRARARO_Utils.Consts.BorehollKind)rres.BH_KIND), isUpdatedBore ? "обновлены" : "не обновлены (отсутствуют)"), DateTime.MinValue, DateTime.Now, 1);
            }

            // Renumbers bodies consecutively in their current order. For example, numbers 2, 5 and
            // 7 become 1, 2 and 3. Select returns an array, so rewriting GB_NMB inside the loop
            // does not change the iteration. Strata were already linked by the old numbers in
            // CreateBHStratum.
            int t = 1;

            foreach (DataRow dr in dbhelperDest.DS.GEOTECH_BODY.Select("", "GB_NMB ASC"))
            {
                dr["GB_NMB"] = t;
                ++t;
            }

            // The table is cleared before FillAll so the reload from the database does not
            // duplicate rows.
            dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Clear();
            CL_SOIL_SUBKIND_ADJTableAdapter cssATA = new CL_SOIL_SUBKIND_ADJTableAdapter(DRARARO_Utils.DBEngine.CommandTimeout);
            cssATA.Connection.ConnectionString = DRARARO_Utils.DBEngine.connectionString;
            cssATA.FillAll(dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ);

            // For each source adjective there are three cases. An active row with the same name
            // and id needs nothing. The same name under another id redirects description
            // references to the existing id. No name match adds a new row and redirects references
            // to it.
            foreach (Main.CL_SOIL_SUBKIND_ADJRow cssrow in sourceDS.CL_SOIL_SUBKIND_ADJ.Rows)
            {
                // The name sits inside a single-quoted filter literal, so quotes are doubled. For
                // example, ab'c becomes 'ab''c'.
                DataRow[] dra = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Select("STATUS='A' and SSA_NAME='" + cssrow.SSA_NAME.Replace("'", "''")+ "' and SSA_ID=" + cssrow.SSA_ID);

                if (dra.Length != 0) continue;

                dra = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Select("STATUS='A' and SSA_NAME='" + cssrow.SSA_NAME.Replace("'", "''") + "' and SSA_ID<>" + cssrow.SSA_ID);

                if (dra.Length != 0)
                {
                    object newid = dra[0]["SSA_ID"];
                    dra = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.Select("SSA_ID=" + cssrow.SSA_ID);

                    foreach (DataRow sc2drnewid in dra)
                        sc2drnewid["SSA_ID"] = newid;

                    dra = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.Select("SSA_ID=" + cssrow.SSA_ID);

                    foreach (DataRow sc2drnewid in dra)
                        sc2drnewid["SSA_ID"] = newid;
                }
                else
                {
                    // newcssrow.SSA_ID is read only after the row is added, so the references get
                    // whatever id the table assigns on add.
                    Main.CL_SOIL_SUBKIND_ADJRow newcssrow = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.NewCL_SOIL_SUBKIND_ADJRow();

                    newcssrow.SSA_NAME = cssrow.SSA_NAME;
                    if (!cssrow.IsSSA_DESCRNull()) 
                        newcssrow.SSA_DESCR = cssrow.SSA_DESCR;
                    dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.AddCL_SOIL_SUBKIND_ADJRow(newcssrow);

                    dra = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.Select("SSA_ID=" + cssrow.SSA_ID);

                    foreach (DataRow sc2drnewid in dra)
                        sc2drnewid["SSA_ID"] = newcssrow.SSA_ID;

                    dra = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.Select("SSA_ID=" + cssrow.SSA_ID);

                    foreach (DataRow sc2drnewid in dra)
                        sc2drnewid["SSA_ID"] = newcssrow.SSA_ID;
                }
            }

            // The helper is new in each call, so adding the term table once per call avoids the
            // exception DataSet.Tables.Add throws for a duplicate table name.
            dbhelperDest.DS.Tables.Add(oFODImport.CreateTerminTable());
            dbhelperDest.FillCL_Termin();

            DataRow r = null;
            DataRow r_5 = null;
            DataRow rContractor = null;
            // Source terms live in a per-order table named after the permanent number. An exact
            // match is left alone, a name match under another id is remapped, and an unmatched
            // term goes to the insert branch.
            foreach (DataRow dr in sourceDS.Tables["CL_Termin_" + source_order_perm_num].Rows)
            {
                // Terms are matched by type and name; quotes in the names are doubled for the
                // filter.
                DataRow[] dra = dbhelperDest.DS.Tables["CL_Termin"].Select("STATUS='A' and CLT_NAME='" + dr["CLT_NAME"].ToString().Replace("'", "''") + "' and CL_ID=" + dr["CL_ID"] + " and CLT_ID=" + dr["CLT_ID"]);

                if (dra.Length != 0)
                    continue;

                dra = dbhelperDest.DS.Tables["CL_Termin"].Select("STATUS='A' and CLT_NAME='" + dr["CLT_NAME"].ToString().Replace("'", "''") + "' and CL_ID=" + dr["CL_ID"] + " and CLT_ID<>" + dr["CLT_ID"]);

                if (dra.Length != 0)
                {
                    // The boxed Equals matches only when the column holds an Int32 with that
                    // value. A matched own-form term is remembered for the contractor rewrite
                    // below.
                    if (dr["CL_ID"].Equals((int)DRARARO_Utils.Consts.CL_Types.CL_OWN_FORM))
                    {
                        r_5 = dra[0];
                    }

                    object newid = dra[0]["CLT_ID"];

                    // Redirects references from the source term id to the existing id. Executor,
                    // purpose and work kind are remapped in ORDERS, and colour in
                    // SOIL_DESCRIPTION. Other types are not remapped here.
                    switch ((DRARARO_Utils.Consts.CL_Types)Convert.ToByte(dr["CL_ID"]))
                    {
                        case DRARARO_Utils.Consts.CL_Types.ORDERS_EXECUTOR:
                            dra = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)                                
                                dr1["CLT_ID_EXECUTOR"] = newid;
                            break;
                        case DRARARO_Utils.Consts.CL_Types.ORDERS_OBJ_PURP:
                            dra = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)
                                dr1["CLT_ID_OBJ_PURP"] = newid;
                            break;
                        case DRARARO_Utils.Consts.CL_Types.ORDERS_WORK_KIND:
                            dra = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)
                                dr1["CLT_ID_WORK_KIND"] = newid;
                            break;
                        case DRARARO_Utils.Consts.CL_Types.SOIL_DESC_COLOR:
                            dra = dbhelperDest.DS.SOIL_DESCRIPTION.Select("CLT_ID_COLOR=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)
                                dr1["CLT_ID_COLOR"] = newid;
                            break;
                    }
                }
                else
                {
                    // Only colour terms are inserted. The row is added to the dataset and also
                    // inserted directly into the database over a separate connection.
                    if (dr["CL_ID"].Equals((int)DRARARO_Utils.Consts.CL_Types.SOIL_DESC_COLOR))
                    {
                        r = dbhelperDest.DS.Tables["CL_Termin"].NewRow();
                        r["CL_ID"] = dr["CL_ID"];
                        r["CLT_NAME"] = dr["CLT_NAME"];
                        r["CLT_DATA"] = dr["CLT_DATA"];
                        r["STATUS"] = "A";
                        r["CREATOR"] = CommonUtils.CurrentUserLogin;
                        r["DATE_CR"] = DateTime.Now;

                        dbhelperDest.DS.Tables["CL_Termin"].Rows.Add(r);

                        SqlCommand scm_2 = new SqlCommand();
                        using (System.Data.SqlClient.SqlConnection cn = new SqlConnection(DRARARO_Utils.DBEngine.connectionString))
                        {
                            using (scm_2)
                            {
                                scm_2.Connection = cn;
                                scm_2.CommandTimeout = DRARARO_Utils.DBEngine.CommandTimeout;
                                cn.Open();

                                // The SELECT after the INSERT returns the identity the database
                                // just assigned. ExecuteScalar writes it into the dataset row so
                                // the references below can use it.
                                scm_2.CommandText =
                                        @"INSERT INTO Classif.CL_TERMIN ([CL_ID],[CLT_NAME],[CLT_DATA],[STATUS],[CREATOR],[DATE_CR]) 
                        VALUES (@CL_ID,@CLT_NAME,@CLT_DATA,@STATUS,@CREATOR,@DATE_CR);
                        SELECT [CLT_ID] FROM Classif.CL_TERMIN WHERE (CLT_ID = SCOPE_IDENTITY())";
                                scm_2.CommandType = CommandType.Text;
                                scm_2.Parameters.Add(new SqlParameter("@CL_ID", SqlDbType.Int) { Value = dr["CL_ID"] });
                                scm_2.Parameters.Add(new SqlParameter("@CLT_NAME", SqlDbType.VarChar, 200) { Value = dr["CLT_NAME"] });
                                scm_2.Parameters.Add(new SqlParameter("@CLT_DATA", SqlDbType.Xml) { Value = dr["CLT_DATA"] });
                                scm_2.Parameters.Add(new SqlParameter("@STATUS", SqlDbType.Char, 1) { Value = "A" });
                                scm_2.Parameters.Add(new SqlParameter("@CREATOR", SqlDbType.NVarChar, 128) { Value = CommonUtils.CurrentUserLogin });
                                scm_2.Parameters.Add(new SqlParameter("@DATE_CR", SqlDbType.DateTime) { Value = DateTime.Now });

                                r["CLT_ID"] = scm_2.ExecuteScalar();
                            }
                        }

                        if (dr["CL_ID"].Equals((int)DRARARO_Utils.Consts.CL_Types.ORDERS_EXECUTOR))
                        {
                            dra = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)
                            {
                                dr1["CLT_ID_EXECUTOR"] = r["CLT_ID"];
                                rContractor = r;
                            }
                        }
                        else if (dr["CL_ID"].Equals((int)DRARARO_Utils.Consts.CL_Types.ORDERS_OBJ_PURP))
                        {
                            dra = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)
                                dr1["CLT_ID_OBJ_PURP"] = r["CLT_ID"];
                        }
                        else if (dr["CL_ID"].Equals((int)DRARARO_Utils.Consts.CL_Types.ORDERS_WORK_KIND))
                        {
                            dra = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)
                                dr1["CLT_ID_WORK_KIND"] = r["CLT_ID"];
                        }
                        else if (dr["CL_ID"].Equals((int)DRARARO_Utils.Consts.CL_Types.SOIL_DESC_COLOR))
                        {
                            // Colour references in the copied soil descriptions now point at the
                            // newly inserted term.
                            dra = dbhelperDest.DS.SOIL_DESCRIPTION.Select("CLT_ID_COLOR=" + dr["CLT_ID"]);

                            foreach (DataRow dr1 in dra)
                                dr1["CLT_ID_COLOR"] = r["CLT_ID"];
                        }
                        else if (dr["CL_ID"].Equals((int)DRARARO_Utils.Consts.CL_Types.CL_OWN_FORM))
                        {
                            r_5 = r;
                        }
                    }
                }
            }

            // Runs only when both a contractor term and an own-form term were set during this
            // call. It takes the text between the first "<type>" and the next "</type>" in the
            // contractor's data and replaces it with the own-form term id. For example,
            // "<type>7</type>" with id 42 becomes "<type>42</type>". The result is written
            // straight to the database.
            if (rContractor != null && r_5 != null)
            {
                string old_CLT_DATA = rContractor["clt_data"].ToString();
                string tmp = old_CLT_DATA.Substring(old_CLT_DATA.IndexOf("<type>") + "<type>".Length);
                tmp = tmp.Substring(0, tmp.IndexOf("</type>"));

                old_CLT_DATA = old_CLT_DATA.Replace(tmp, r_5["CLT_ID"].ToString());

                using (SqlConnection cn = new SqlConnection(DRARARO_Utils.DBEngine.connectionString))
                using (SqlCommand scm_3 = new SqlCommand("update Classif.CL_Termin set clt_data = @clt_data where clt_id = @clt_id", cn))
                {
                    scm_3.CommandTimeout = DRARARO_Utils.DBEngine.CommandTimeout;
                    scm_3.Parameters.Add(new SqlParameter("@clt_data", SqlDbType.Xml) { Value = old_CLT_DATA });
                    scm_3.Parameters.Add(new SqlParameter("@clt_id", SqlDbType.Int) { Value = rContractor["CLT_ID"] });
                    cn.Open();
                    scm_3.ExecuteNonQuery();
                }
            }

            // The result is saved only if some borehole record changed. A Created result becomes
            // Active, and the current user is recorded as its executor.
            if (isUpdatedBoreorKorPo)
            {
                if (ds_dest_ORresult.OR_STATUS == DRARARO_Utils.Consts.GetProcessingStatus((int)DRARARO_Utils.Consts.ProcessingStatus.Created))
                {
                    ds_dest_ORresult.OR_STATUS = DRARARO_Utils.Consts.GetProcessingStatus((int)DRARARO_Utils.Consts.ProcessingStatus.Active);
                }
                ds_dest_ORresult.USER_ID_EXEC = CommonUtils.CurrentUserID;

                oFODImport.LogRecordAdd("Сохранение данных в БД", true);

                // Renumbering and adjective and term remapping reach the database only through
                // this save. When nothing changed they are dropped by the Clear below, while the
                // term inserts and the contractor update have already run directly.
                dbhelperDest.SaveOrderResultFromFormularFODToDB();
            }
            else
            {
                oFODImport.LogRecordAdd("Обновление данных из ФОД не произведено", true);
                oFODImport.LogRecordMakeBold();
            }

            // The destination dataset is emptied after each order, whether or not it was saved.
            dbhelperDest.DS.Clear();

            oFODImport.LogRecordCloseStep();

            oFODImport.LogRecordAdd(string.Format("Обработка уведомления '{0}' закончена", source_order_perm_num), false);
            oFODImport.LogRecordMakeBold();

            this.btnLoadData.Enabled = true;
        }

        /// <summary>
        /// Compares a source borehole record with its destination match. Mouth elevation, drill
        /// date, depth and lab date are logged whenever they differ, and copied only with the
        /// update option on. The remaining fields are copied silently when it is on. Returns true
        /// only if something was copied, so with the option off it always returns false.
        /// </summary>
        private bool CheckAndSetBorehollValues(Main.BOREHOLLRow source, Main.BOREHOLLRow res)
        {
            bool result = false;

            // The log suffix is chosen once, so every difference message states whether the update
            // option applied.
            string diffMessage = this.ceBoreUpdate.Checked ? "данные обновлены" : "данные не обновлены";
            string bhName = source.IsBH_NUM_FIELDNull() ? string.Empty : source.BH_NUM_FIELD;

            // A nullable field differs when the source has a value and the destination is null, or
            // both have different values. A null source never clears a destination value. Source
            // 12.5 against null differs, while null against 10 does not.
            if ((!source.IsBH_COORD_ZNull() && res.IsBH_COORD_ZNull()
                || !source.IsBH_COORD_ZNull() && !res.IsBH_COORD_ZNull() && source.BH_COORD_Z != res.BH_COORD_Z))
            {
                oFODImport.LogRecordAdd(bhName + ": у загружаемой выработки абсолютная отметка устья отличается от существующей, " + diffMessage, false);
                if (this.ceBoreUpdate.Checked)
                {
                    res.BH_COORD_Z = source.BH_COORD_Z;
                    result = true;
                }
            }

            // Only the date parts are compared, so 10:00 and 15:00 on the same day count as equal.
            if ((res.BH_DATE_BORE.Date != source.BH_DATE_BORE.Date))
            {
                oFODImport.LogRecordAdd(bhName + ": у загружаемой выработки дата бурения отличается от существующей, " + diffMessage, false);
                if (this.ceBoreUpdate.Checked)
                {
                    res.BH_DATE_BORE = source.BH_DATE_BORE;
                    result = true;
                }
            }
            if ((!source.IsBH_DEPTHNull() && res.IsBH_DEPTHNull()
                || !source.IsBH_DEPTHNull() && !res.IsBH_DEPTHNull() && source.BH_DEPTH != res.BH_DEPTH))
            {
                oFODImport.LogRecordAdd(bhName + ": у загружаемой выработки глубина отличается от существующей, " + diffMessage, false);
                if (this.ceBoreUpdate.Checked)
                {
                    res.BH_DEPTH = source.BH_DEPTH;
                    result = true;
                }
            }
            if ((!source.IsBH_DATE_LABNull() && res.IsBH_DATE_LABNull()
                || !source.IsBH_DATE_LABNull() && !res.IsBH_DATE_LABNull() && source.BH_DATE_LAB.Date != res.BH_DATE_LAB.Date))
            {
                oFODImport.LogRecordAdd(bhName + ": у загружаемой выработки дата лаборатории отличается от существующей, " + diffMessage, false);
                if (this.ceBoreUpdate.Checked)
                {
                    res.BH_DATE_LAB = source.BH_DATE_LAB;
                    result = true;
                }
            }

            if (this.ceBoreUpdate.Checked)
            {
                // Head and lateral units are synced only for static and dynamic probing records.
                if (res.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование) || res.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ДинамическоеЗондирование))
                {
                    if (!source.IsCLU_ID_HEADRNull() && res.IsCLU_ID_HEADRNull()
                        || !source.IsCLU_ID_HEADRNull() && !res.IsCLU_ID_HEADRNull() && source.CLU_ID_HEADR != res.CLU_ID_HEADR)
                    {
                        res.CLU_ID_HEADR = source.CLU_ID_HEADR;
                        result = true;

                    }
                    if (!source.IsCLU_ID_LATRNull() && res.IsCLU_ID_LATRNull()
                        || !source.IsCLU_ID_LATRNull() && !res.IsCLU_ID_LATRNull() && source.CLU_ID_LATR != res.CLU_ID_LATR)
                    {
                        res.CLU_ID_LATR = source.CLU_ID_LATR;
                        result = true;
                    }
                }

                // The remaining fields follow the same null rule and are copied without log
                // records.
                if ((!source.IsBH_NUM_FIELDNull() && res.IsBH_NUM_FIELDNull()
                    || !source.IsBH_NUM_FIELDNull() && !res.IsBH_NUM_FIELDNull() && source.BH_NUM_FIELD != res.BH_NUM_FIELD))
                {
                    res.BH_NUM_FIELD = source.BH_NUM_FIELD;
                    result = true;
                }
                if ((!source.IsBH_NAMENull() && res.IsBH_NAMENull()
                    || !source.IsBH_NAMENull() && !res.IsBH_NAMENull() && source.BH_NAME != res.BH_NAME))
                {
                    res.BH_NAME = source.BH_NAME;
                    result = true;
                }
                if ((!source.IsBH_TYPENull() && res.IsBH_TYPENull()
                    || !source.IsBH_TYPENull() && !res.IsBH_TYPENull() && source.BH_TYPE != res.BH_TYPE))
                {
                    res.BH_TYPE = source.BH_TYPE;
                    result = true;
                }
                if ((!source.IsBH_NUM_ALLNull() && res.IsBH_NUM_ALLNull()
                    || !source.IsBH_NUM_ALLNull() && !res.IsBH_NUM_ALLNull() && source.BH_NUM_ALL != res.BH_NUM_ALL))
                {
                    res.BH_NUM_ALL = source.BH_NUM_ALL;
                    result = true;
                }
                if ((!source.IsBH_NUM_PLNull() && res.IsBH_NUM_PLNull()
                    || !source.IsBH_NUM_PLNull() && !res.IsBH_NUM_PLNull() && source.BH_NUM_PL != res.BH_NUM_PL))
                {
                    res.BH_NUM_PL = source.BH_NUM_PL;
                    result = true;
                }
                if ((!source.IsBH_EQUIOMENTNull() && res.IsBH_EQUIOMENTNull()
                    || !source.IsBH_EQUIOMENTNull() && !res.IsBH_EQUIOMENTNull() && source.BH_EQUIOMENT != res.BH_EQUIOMENT))
                {
                    res.BH_EQUIOMENT = source.BH_EQUIOMENT;
                    result = true;
                }
                if ((!source.IsBH_NOTENull() && res.IsBH_NOTENull()
                    || !source.IsBH_NOTENull() && !res.IsBH_NOTENull() && source.BH_NOTE != res.BH_NOTE))
                {
                    res.BH_NOTE = source.BH_NOTE;
                    result = true;
                }
                if ((!source.IsBH_DATA_VERIFIEDNull() && res.IsBH_DATA_VERIFIEDNull()
                    || !source.IsBH_DATA_VERIFIEDNull() && !res.IsBH_DATA_VERIFIEDNull() && source.BH_DATA_VERIFIED != res.BH_DATA_VERIFIED))
                {
                    res.BH_DATA_VERIFIED = source.BH_DATA_VERIFIED;
                    result = true;
                }
                if ((!source.IsBH_TAKEDNull() && res.IsBH_TAKEDNull()
                    || !source.IsBH_TAKEDNull() && !res.IsBH_TAKEDNull() && source.BH_TAKED != res.BH_TAKED))
                {
                    res.BH_TAKED = source.BH_TAKED;
                    result = true;
                }
                if ((!source.IsBH_TEST_DATENull() && res.IsBH_TEST_DATENull()
                    || !source.IsBH_TEST_DATENull() && !res.IsBH_TEST_DATENull() && source.BH_TEST_DATE != res.BH_TEST_DATE))
                {
                    res.BH_TEST_DATE = source.BH_TEST_DATE;
                    result = true;
                }
                if ((!source.IsBH_TEST_DEFORM_MODULNull() && res.IsBH_TEST_DEFORM_MODULNull()
                    || !source.IsBH_TEST_DEFORM_MODULNull() && !res.IsBH_TEST_DEFORM_MODULNull() && source.BH_TEST_DEFORM_MODUL != res.BH_TEST_DEFORM_MODUL))
                {
                    res.BH_TEST_DEFORM_MODUL = source.BH_TEST_DEFORM_MODUL;
                    result = true;
                }
                if ((!source.IsBH_TEST_DEPTH_BOTTOMNull() && res.IsBH_TEST_DEPTH_BOTTOMNull()
                    || !source.IsBH_TEST_DEPTH_BOTTOMNull() && !res.IsBH_TEST_DEPTH_BOTTOMNull() && source.BH_TEST_DEPTH_BOTTOM != res.BH_TEST_DEPTH_BOTTOM))
                {
                    res.BH_TEST_DEPTH_BOTTOM = source.BH_TEST_DEPTH_BOTTOM;
                    result = true;
                }
                if ((!source.IsBH_TEST_DEPTH_TOPNull() && res.IsBH_TEST_DEPTH_TOPNull()
                    || !source.IsBH_TEST_DEPTH_TOPNull() && !res.IsBH_TEST_DEPTH_TOPNull() && source.BH_TEST_DEPTH_TOP != res.BH_TEST_DEPTH_TOP))
                {
                    res.BH_TEST_DEPTH_TOP = source.BH_TEST_DEPTH_TOP;
                    result = true;
                }
                if ((!source.IsBH_TEST_FILTR_KOEFFNull() && res.IsBH_TEST_FILTR_KOEFFNull()
                    || !source.IsBH_TEST_FILTR_KOEFFNull() && !res.IsBH_TEST_FILTR_KOEFFNull() && source.BH_TEST_FILTR_KOEFF != res.BH_TEST_FILTR_KOEFF))
                {
                    res.BH_TEST_FILTR_KOEFF = source.BH_TEST_FILTR_KOEFF;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// For each stratum under the source link, it creates a new soil description and a stratum
        /// under the destination main link, then copies the stratum fields. The soil description is
        /// filled from the source when exactly one match exists. The stratum is linked to the
        /// destination body with the same number.
        /// </summary>
        private void CreateBHStratum(int source_osbId, int res_osb_id, Main sourceDS, int OR_ID)
        {
            foreach (DataRow dr in sourceDS.BOREHOLL_STRATUM.Select("OSB_ID = " + source_osbId))
            {
                Main.BOREHOLL_STRATUMRow bsRow = dr as Main.BOREHOLL_STRATUMRow;

                // A new description is created for every stratum, even one without SD_ID. Such a
                // description keeps whatever GetNewSoilDescriptionID gave it.
                int geotect_body_id = dbhelperDest.GetNewSoilDescriptionID();

                int res_bs_id = dbhelperDest.GetNewStratumID(res_osb_id.ToString(), geotect_body_id);

                // Fetches the stratum row that GetNewStratumID just added, so the copied fields
                // land on that new row.
                Main.BOREHOLL_STRATUMRow bsRow_res = dbhelperDest.DS.BOREHOLL_STRATUM.FindByBS_ID(res_bs_id);

                bsRow_res.BS_NMB = bsRow.BS_NMB;

                if (!bsRow.IsBS_NAMENull())
                {
                    bsRow_res.BS_NAME = bsRow.BS_NAME;                    
                }

                bsRow_res.BS_DEPTH = bsRow.BS_DEPTH;

                if (!bsRow.IsBS_MARKNull())
                {
                    bsRow_res.BS_MARK = bsRow.BS_MARK;
                }

                if (!bsRow.IsBS_THICKNESSNull())
                {
                    bsRow_res.BS_THICKNESS = bsRow.BS_THICKNESS;
                }

                if (!bsRow.IsBS_WATER_LEVELNull())
                {
                    bsRow_res.BS_WATER_LEVEL = bsRow.BS_WATER_LEVEL;
                }

                if (!bsRow.IsSD_IDNull())
                {
                    DataRow[] res_sd = sourceDS.SOIL_DESCRIPTION.Select("SD_ID = " + bsRow.SD_ID);

                    if (res_sd.Length == 1)
                    {
                        DataRow newSoilDescrRow = dbhelperDest.DS.SOIL_DESCRIPTION.Select("SD_ID = " + geotect_body_id)[0];

                        // Same positional copy as for bodies: column 0, the new id, is kept, and
                        // the rest is taken from the source description.
                        for (int i = 1; i < newSoilDescrRow.ItemArray.Length; i++)
                            newSoilDescrRow[i] = res_sd[0][i];
                    }
                }

                if (!bsRow.IsGB_IDNull())
                {
                    // The body is matched by number before LoadData renumbers bodies. GB_ID is set
                    // only for exactly one match.
                    Main.GEOTECH_BODYRow gbdrow = sourceDS.GEOTECH_BODY.Select("GB_ID = " + bsRow.GB_ID)[0] as Main.GEOTECH_BODYRow;

                    DataRow[] results = dbhelperDest.DS.GEOTECH_BODY.Select("GB_NMB = " + gbdrow.GB_NMB);

                    if (results.Length == 1)
                    {
                        bsRow_res.GB_ID = Convert.ToInt32(results[0]["GB_ID"]);
                    }
                }
            }
        }

        /// <summary>
        /// Copies samples with their lab values, groundwater, stamp, press and hydro rows from the
        /// source record to the destination record id.
        /// </summary>
        private void LoadLabSamples(int source_bhId, int res_bhId, Main sourceDS)
        {
            foreach (DataRow dr in sourceDS.SOIL_SAMPLE.Select("BH_ID = " + source_bhId))
            {
                Main.SOIL_SAMPLERow oldRow = dr as Main.SOIL_SAMPLERow;
                Main.SOIL_SAMPLERow newRow = dbhelperDest.DS.SOIL_SAMPLE.NewRow() as Main.SOIL_SAMPLERow;

                newRow.BH_ID = res_bhId;
                newRow.SS_DEEP = oldRow.SS_DEEP;

                dbhelperDest.DS.SOIL_SAMPLE.AddSOIL_SAMPLERow(newRow);

                // The sample must be added first so the SS_ID assigned on add can be passed on,
                // and its lab rows attach to the new sample.
                LoadLabValues(newRow.SS_ID, oldRow.SS_ID, sourceDS);
            }

            foreach (DataRow dr in sourceDS.GROUNDWATER.Select("BH_ID = " + source_bhId))
            {
                Main.GROUNDWATERRow oldRow = dr as Main.GROUNDWATERRow;
                Main.GROUNDWATERRow newRow = dbhelperDest.DS.GROUNDWATER.NewRow() as Main.GROUNDWATERRow;

                newRow.BH_ID = res_bhId;
                newRow.GW_DEPTH_AP = oldRow.GW_DEPTH_AP;
                if (!oldRow.IsGW_DEPTH_FIXNull())
                {                    
                    newRow.GW_DEPTH_FIX = oldRow.GW_DEPTH_FIX;
                }
                newRow.GW_DATE = oldRow.GW_DATE;
                if (!oldRow.IsGW_PRESSURE_WNull())
                {                    
                    newRow.GW_PRESSURE_W = oldRow.GW_PRESSURE_W;
                }

                dbhelperDest.DS.GROUNDWATER.AddGROUNDWATERRow(newRow);
            }

            foreach (DataRow dr in sourceDS.BOREHOLL_PROBING_STAMP.Select("BH_ID = " + source_bhId))
            {
                Main.BOREHOLL_PROBING_STAMPRow oldRow = dr as Main.BOREHOLL_PROBING_STAMPRow;
                Main.BOREHOLL_PROBING_STAMPRow newRow = dbhelperDest.DS.BOREHOLL_PROBING_STAMP.NewRow() as Main.BOREHOLL_PROBING_STAMPRow;

                newRow.BH_ID = res_bhId;
                newRow.PSP_PRESSURE = oldRow.PSP_PRESSURE;
                newRow.PSP_UPSETTING = oldRow.PSP_UPSETTING;

                dbhelperDest.DS.BOREHOLL_PROBING_STAMP.AddBOREHOLL_PROBING_STAMPRow(newRow);
            }
            foreach (DataRow dr in sourceDS.BOREHOLL_PROBING_PRESS.Select("BH_ID = " + source_bhId))
            {
                Main.BOREHOLL_PROBING_PRESSRow oldRow = dr as Main.BOREHOLL_PROBING_PRESSRow;
                Main.BOREHOLL_PROBING_PRESSRow newRow = dbhelperDest.DS.BOREHOLL_PROBING_PRESS.NewRow() as Main.BOREHOLL_PROBING_PRESSRow;

                newRow.BH_ID = res_bhId;
                newRow.BPP_DEEP = oldRow.BPP_DEEP;
                newRow.BPP_DEF_MOD = oldRow.BPP_DEF_MOD;
                newRow.BPP_DATE = oldRow.BPP_DATE;

                dbhelperDest.DS.BOREHOLL_PROBING_PRESS.AddBOREHOLL_PROBING_PRESSRow(newRow);
            }
            foreach (DataRow dr in sourceDS.BOREHOLL_PROBING_GIDRO.Select("BH_ID = " + source_bhId))
            {
                Main.BOREHOLL_PROBING_GIDRORow oldRow = dr as Main.BOREHOLL_PROBING_GIDRORow;
                Main.BOREHOLL_PROBING_GIDRORow newRow = dbhelperDest.DS.BOREHOLL_PROBING_GIDRO.NewRow() as Main.BOREHOLL_PROBING_GIDRORow;

                newRow.BH_ID = res_bhId;
                newRow.BPG_FILTR_KOEFF = oldRow.BPG_FILTR_KOEFF;
                newRow.BPG_DEPTH_TOP = oldRow.BPG_DEPTH_TOP;
                newRow.BPG_DEPTH_BOTTOM = oldRow.BPG_DEPTH_BOTTOM;
                newRow.BPG_DATE = oldRow.BPG_DATE;

                dbhelperDest.DS.BOREHOLL_PROBING_GIDRO.AddBOREHOLL_PROBING_GIDRORow(newRow);
            }
        }

        /// <summary>
        /// Copies each factor table keyed by the old sample id onto the new one. For physical,
        /// chemical, shear, compression and filtration rows, their SOIL_FACTOR_VALUE rows are
        /// copied from the old parent id to the id the new parent got on add. Moisture and
        /// corrosion rows have no value rows here.
        /// </summary>
        private void LoadLabValues(int res_ssId, int source_ssId, Main sourceDS)
        {
            foreach (DataRow dr in sourceDS.SOIL_FACTOR_PHYSICAL.Select("SS_ID = " + source_ssId))
            {
                Main.SOIL_FACTOR_PHYSICALRow oldRow = dr as Main.SOIL_FACTOR_PHYSICALRow;
                Main.SOIL_FACTOR_PHYSICALRow newRow = dbhelperDest.DS.SOIL_FACTOR_PHYSICAL.NewRow() as Main.SOIL_FACTOR_PHYSICALRow;

                newRow.SS_ID = res_ssId;
                if (!oldRow.IsFP_DATA_AFTER_TESTNull())
                {
                    newRow.FP_DATA_AFTER_TEST = oldRow.FP_DATA_AFTER_TEST;
                }

                dbhelperDest.DS.SOIL_FACTOR_PHYSICAL.AddSOIL_FACTOR_PHYSICALRow(newRow);

                foreach (DataRow dr_val in sourceDS.SOIL_FACTOR_VALUE.Select("FP_ID = " + oldRow.FP_ID))
                {
                    Main.SOIL_FACTOR_VALUERow oldValRow = dr_val as Main.SOIL_FACTOR_VALUERow;
                    Main.SOIL_FACTOR_VALUERow newValRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;

                    // FP_ID is read after the parent row is added, so the value points at the new
                    // physical row.
                    newValRow.FP_ID = newRow.FP_ID;
                    newValRow.FT_ID = oldValRow.FT_ID;
                    if (!oldValRow.IsFV_VALUENull())
                    {
                        newValRow.FV_VALUE = oldValRow.FV_VALUE;
                    }

                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(newValRow);
                }
            }

            foreach (DataRow dr in sourceDS.SOIL_FACTOR_CHEMICAL.Select("SS_ID = " + source_ssId))
            {
                Main.SOIL_FACTOR_CHEMICALRow oldRow = dr as Main.SOIL_FACTOR_CHEMICALRow;
                Main.SOIL_FACTOR_CHEMICALRow newRow = dbhelperDest.DS.SOIL_FACTOR_CHEMICAL.NewRow() as Main.SOIL_FACTOR_CHEMICALRow;

                newRow.SS_ID = res_ssId;
                if (!oldRow.IsFC_DATENull())
                {
                    newRow.FC_DATE = oldRow.FC_DATE;
                }
                newRow.FC_TYPE = oldRow.FC_TYPE;
                newRow.FC_PRESSURE_W = oldRow.FC_PRESSURE_W;
                if (!oldRow.IsFC_PLACENull())
                {
                    newRow.FC_PLACE = oldRow.FC_PLACE;
                }
                // The filtration coefficient is copied only when the source has one; the chemical
                // row is always added, so its values below point at an added row.
                if (!oldRow.IsFC_FILTR_KOEFF_MO01Null())
                {
                    newRow.FC_FILTR_KOEFF_MO01 = oldRow.FC_FILTR_KOEFF_MO01;
                }

                dbhelperDest.DS.SOIL_FACTOR_CHEMICAL.AddSOIL_FACTOR_CHEMICALRow(newRow);
                                
                foreach (DataRow dr_val in sourceDS.SOIL_FACTOR_VALUE.Select("FC_ID = " + oldRow.FC_ID))
                {
                    Main.SOIL_FACTOR_VALUERow oldValRow = dr_val as Main.SOIL_FACTOR_VALUERow;
                    Main.SOIL_FACTOR_VALUERow newValRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;

                    newValRow.FC_ID = newRow.FC_ID;
                    newValRow.FT_ID = oldValRow.FT_ID;
                    if (!oldValRow.IsFV_VALUENull())
                    {
                        newValRow.FV_VALUE = oldValRow.FV_VALUE;
                    }

                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(newValRow);
                }
            }

            foreach (DataRow dr in sourceDS.SOIL_FACTOR_SHEARING_TEST.Select("SS_ID = " + source_ssId))
            {
                Main.SOIL_FACTOR_SHEARING_TESTRow oldRow = dr as Main.SOIL_FACTOR_SHEARING_TESTRow;
                Main.SOIL_FACTOR_SHEARING_TESTRow newRow = dbhelperDest.DS.SOIL_FACTOR_SHEARING_TEST.NewRow() as Main.SOIL_FACTOR_SHEARING_TESTRow;

                newRow.SS_ID = res_ssId;
                newRow.ST_COMPACTION = oldRow.ST_COMPACTION;

                dbhelperDest.DS.SOIL_FACTOR_SHEARING_TEST.AddSOIL_FACTOR_SHEARING_TESTRow(newRow);

                foreach (DataRow dr_val in sourceDS.SOIL_FACTOR_VALUE.Select("ST_ID = " + oldRow.ST_ID))
                {
                    Main.SOIL_FACTOR_VALUERow oldValRow = dr_val as Main.SOIL_FACTOR_VALUERow;
                    Main.SOIL_FACTOR_VALUERow newValRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;

                    // Shear, compression and filtration values also carry TV_ID when the source
                    // has one. Physical and chemical values do not copy it.
                    newValRow.ST_ID = newRow.ST_ID;
                    newValRow.FT_ID = oldValRow.FT_ID;
                    if (!oldValRow.IsTV_IDNull())
                    {
                        newValRow.TV_ID = oldValRow.TV_ID;
                    }
                    if (!oldValRow.IsFV_VALUENull())
                    {
                        newValRow.FV_VALUE = oldValRow.FV_VALUE;
                    }

                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(newValRow);
                }
            }

            foreach (DataRow dr in sourceDS.SOIL_FACTOR_COMPRESSIVE_TEST.Select("SS_ID = " + source_ssId))
            {
                Main.SOIL_FACTOR_COMPRESSIVE_TESTRow oldRow = dr as Main.SOIL_FACTOR_COMPRESSIVE_TESTRow;
                Main.SOIL_FACTOR_COMPRESSIVE_TESTRow newRow = dbhelperDest.DS.SOIL_FACTOR_COMPRESSIVE_TEST.NewRow() as Main.SOIL_FACTOR_COMPRESSIVE_TESTRow;

                newRow.SS_ID = res_ssId;
                if (!oldRow.IsCT_CONSOL_COEFNull())
                {
                    newRow.CT_CONSOL_COEF = oldRow.CT_CONSOL_COEF;
                }
                newRow.FT_ID = oldRow.FT_ID;

                dbhelperDest.DS.SOIL_FACTOR_COMPRESSIVE_TEST.AddSOIL_FACTOR_COMPRESSIVE_TESTRow(newRow);

                foreach (DataRow dr_val in sourceDS.SOIL_FACTOR_VALUE.Select("CT_ID = " + oldRow.CT_ID))
                {
                    Main.SOIL_FACTOR_VALUERow oldValRow = dr_val as Main.SOIL_FACTOR_VALUERow;
                    Main.SOIL_FACTOR_VALUERow newValRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;

                    newValRow.CT_ID = newRow.CT_ID;
                    newValRow.FT_ID = oldValRow.FT_ID;
                    if (!oldValRow.IsTV_IDNull())
                    {
                        newValRow.TV_ID = oldValRow.TV_ID;
                    }
                    if (!oldValRow.IsFV_VALUENull())
                    {
                        newValRow.FV_VALUE = oldValRow.FV_VALUE;
                    }

                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(newValRow);
                }
            }

            foreach (DataRow dr in sourceDS.SOIL_FACTOR_FILTRATION.Select("SS_ID = " + source_ssId))
            {
                Main.SOIL_FACTOR_FILTRATIONRow oldRow = dr as Main.SOIL_FACTOR_FILTRATIONRow;
                Main.SOIL_FACTOR_FILTRATIONRow newRow = dbhelperDest.DS.SOIL_FACTOR_FILTRATION.NewRow() as Main.SOIL_FACTOR_FILTRATIONRow;

                newRow.SS_ID = res_ssId;

                dbhelperDest.DS.SOIL_FACTOR_FILTRATION.AddSOIL_FACTOR_FILTRATIONRow(newRow);

                foreach (DataRow dr_val in sourceDS.SOIL_FACTOR_VALUE.Select("FF_ID = " + oldRow.FF_ID))
                {
                    Main.SOIL_FACTOR_VALUERow oldValRow = dr_val as Main.SOIL_FACTOR_VALUERow;
                    Main.SOIL_FACTOR_VALUERow newValRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;

                    newValRow.FF_ID = newRow.FF_ID;
                    newValRow.FT_ID = oldValRow.FT_ID;
                    if (!oldValRow.IsTV_IDNull())
                    {
                        newValRow.TV_ID = oldValRow.TV_ID;
                    }
                    if (!oldValRow.IsFV_VALUENull())
                    {
                        newValRow.FV_VALUE = oldValRow.FV_VALUE;
                    }

                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(newValRow);
                }
            }

            foreach (DataRow dr in sourceDS.SOIL_FACTOR_MOISTURE.Select("SS_ID = " + source_ssId))
            {
                Main.SOIL_FACTOR_MOISTURERow oldRow = dr as Main.SOIL_FACTOR_MOISTURERow;
                Main.SOIL_FACTOR_MOISTURERow newRow = dbhelperDest.DS.SOIL_FACTOR_MOISTURE.NewRow() as Main.SOIL_FACTOR_MOISTURERow;

                newRow.SS_ID = res_ssId;
                if (!oldRow.IsSM_MOISTURE_OPTNull())
                {
                    newRow.SM_MOISTURE_OPT = oldRow.SM_MOISTURE_OPT;
                }
                if (!oldRow.IsSM_DENSITY_MAXNull())
                {
                    newRow.SM_DENSITY_MAX = oldRow.SM_DENSITY_MAX;
                }
                if (!oldRow.IsSM_DENSITYNull())
                {
                    newRow.SM_DENSITY = oldRow.SM_DENSITY;
                }
                if (!oldRow.IsSM_COMPR_COEFNull())
                {
                    newRow.SM_COMPR_COEF = oldRow.SM_COMPR_COEF;
                }

                dbhelperDest.DS.SOIL_FACTOR_MOISTURE.AddSOIL_FACTOR_MOISTURERow(newRow);
            }


            foreach (DataRow dr in sourceDS.SOIL_FACTOR_CORROSIVE.Select("SS_ID = " + source_ssId))
            {
                Main.SOIL_FACTOR_CORROSIVERow oldRow = dr as Main.SOIL_FACTOR_CORROSIVERow;
                Main.SOIL_FACTOR_CORROSIVERow newRow = dbhelperDest.DS.SOIL_FACTOR_CORROSIVE.NewRow() as Main.SOIL_FACTOR_CORROSIVERow;

                newRow.SS_ID = res_ssId;
                if (!oldRow.IsCO_RESISTIVITYNull())
                {
                    newRow.CO_RESISTIVITY = oldRow.CO_RESISTIVITY;
                }
                if (!oldRow.IsCO_CURRENT_DENSITYNull())
                {
                    newRow.CO_CURRENT_DENSITY = oldRow.CO_CURRENT_DENSITY;
                }

                dbhelperDest.DS.SOIL_FACTOR_CORROSIVE.AddSOIL_FACTOR_CORROSIVERow(newRow);
            }
        }

        /// <summary>
        /// Copies static probing rows. The corrected head resistance is copied only when the source
        /// has it.
        /// </summary>
        private void LoadStaticProbe(int source_bhId, int res_bhId, Main sourceDS)
        {
            foreach (DataRow dr in sourceDS.BOREHOLL_PROBING_STATIC.Select("BH_ID = " + source_bhId))
            {
                Main.BOREHOLL_PROBING_STATICRow oldRow = dr as Main.BOREHOLL_PROBING_STATICRow;
                Main.BOREHOLL_PROBING_STATICRow newRow = dbhelperDest.DS.BOREHOLL_PROBING_STATIC.NewRow() as Main.BOREHOLL_PROBING_STATICRow;

                newRow.BH_ID = res_bhId;
                newRow.PS_DEPTH = oldRow.PS_DEPTH;
                newRow.PS_HEAD_RESIST = oldRow.PS_HEAD_RESIST;
                newRow.PS_LATERAL_RESIST = oldRow.PS_LATERAL_RESIST;
                if (!oldRow.IsPS_HEAD_RESIST_CNull())
                {
                    newRow.PS_HEAD_RESIST_C = oldRow.PS_HEAD_RESIST_C;
                }

                dbhelperDest.DS.BOREHOLL_PROBING_STATIC.AddBOREHOLL_PROBING_STATICRow(newRow);
            }
        }

        /// <summary>
        /// Copies dynamic probing rows. Count and time are copied only when the source has them.
        /// </summary>
        private void LoadDynamicProbe(int source_bhId, int res_bhId, Main sourceDS)
        {
            foreach (DataRow dr in sourceDS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID = " + source_bhId))
            {
                Main.BOREHOLL_PROBING_DYNAMICRow oldRow = dr as Main.BOREHOLL_PROBING_DYNAMICRow;
                Main.BOREHOLL_PROBING_DYNAMICRow newRow = dbhelperDest.DS.BOREHOLL_PROBING_DYNAMIC.NewRow() as Main.BOREHOLL_PROBING_DYNAMICRow;

                newRow.BH_ID = res_bhId;
                newRow.PD_DEPTH = oldRow.PD_DEPTH;
                if (!oldRow.IsPD_COUNTNull())
                {
                    newRow.PD_COUNT = oldRow.PD_COUNT;
                }
                if (!oldRow.IsPD_TIMENull())
                {
                    newRow.PD_TIME = oldRow.PD_TIME;
                }
                newRow.PD_DYN_RESIST = oldRow.PD_DYN_RESIST;

                dbhelperDest.DS.BOREHOLL_PROBING_DYNAMIC.AddBOREHOLL_PROBING_DYNAMICRow(newRow);
            }
        }

        #region Печать

        /// <summary>
        /// Opens the DevExpress print preview of the log grid. The button is enabled after a pause
        /// and at the end of a run.
        /// </summary>
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            grLog.ShowPrintPreview();
        }

        #endregion    
    }
}
