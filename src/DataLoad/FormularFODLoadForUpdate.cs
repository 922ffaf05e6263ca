/*
 * Imports FOD XML files as updates to existing order results. Each file is loaded into a typed
 * dataset and checked against the database. Its borehole, stratum, geotech-body, lab, probing and
 * classifier data are then copied onto the latest result of the matching order and saved. A run is
 * a resumable loop over sFiles, driven by sFilesCurIndex and the flags skipLoad, skipLoadNotFOD
 * and stopLoadProcess: btnLoadData_Click starts it, LoadDataProcess carries it on, and Continue,
 * Save or Stop resume or end a paused run. Every step is logged through oFODImport into the grid,
 * and a check-only run walks the same files without loading.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraPrinting;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.Logging;

namespace GarveVel.DataLoad
{
    public class FormularFODLoadForUpdate : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Full paths of the files for the current run, in processing order. Replaced whenever
        /// files or a folder are chosen, and indexed by sFilesCurIndex.
        /// </summary>
        string[] sFiles;
        public int iORId { get; set; }
        /// <summary>
        /// Destination helper. This first instance supplies the default check distance and serves
        /// the first file's check. LoadData replaces it with a fresh instance for every loaded
        /// file, so later checks use the helper left by the previous load after its dataset was
        /// cleared.
        /// </summary>
        DRARARO_Utils.DBAccess.MainDBHelper dbhelperDest = new DRARARO_Utils.DBAccess.MainDBHelper();
        /// <summary>
        /// Shared import worker. It opens and checks each file, keeps the step counter iStep and
        /// writes every record shown in the log grid.
        /// </summary>
        FormularFODImport oFODImport;
        /// <summary>
        /// Step number of the run's header record, captured right after the header is added, so
        /// AfterEndLoad can stamp the run's end time on that same record.
        /// </summary>
        int iFirstStep;
        /// <summary>
        /// Position in sFiles of the file being checked or loaded. It survives between button
        /// clicks, so a paused run resumes at the same file.
        /// </summary>
        int sFilesCurIndex;
        /// <summary>
        /// Set by Stop while a loop is active. The loops test it after a file's check or load, then
        /// log the stop and end the run.
        /// </summary>
        bool stopLoadProcess;
        /// <summary>
        /// When set, the next pass of LoadDataProcess does not save the file at sFilesCurIndex. It
        /// logs a cancel record instead and clears the flag.
        /// </summary>
        bool skipLoad;
        /// <summary>
        /// Marks that the pending skip comes from a file that yielded no dataset, so the skip
        /// branch writes the not-FOD record before the cancel record.
        /// </summary>
        bool skipLoadNotFOD;
        /// <summary>
        /// Dataset read from the most recently opened file. CreateAndCheckDataSet sets it and
        /// LoadData copies from it, so a file's check must always come before its load.
        /// </summary>
        DRARARO_Utils.DBAccess.Main sourceDS;

        private System.ComponentModel.IContainer components;
        private GroupBox dataForImport;
        private DevExpress.XtraEditors.SimpleButton bntSelectFile;
        private DevExpress.XtraEditors.TextEdit tbDir;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grLog;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private OpenFileDialog ofSelectFile;
        private BindingSource bsDataLoadLog;
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
        private FolderBrowserDialog fbdDRARARORazr;
        private GroupBox gbLoadParams;
        private DevExpress.XtraEditors.CheckEdit chkErrorCrit;
        private DevExpress.XtraEditors.CheckEdit chkErrorNotCrit;
        private FolderBrowserDialog fbdSelectFolder;
        private DevExpress.XtraEditors.SimpleButton btnSelectFolder;
        private DevExpress.XtraEditors.LabelControl lblDistance;
        private DevExpress.XtraEditors.SpinEdit seDistanceSelection;
        private DevExpress.XtraEditors.SimpleButton btnSaveCur;
        private DevExpress.XtraEditors.SimpleButton btnStopLoad;
        private DevExpress.XtraEditors.SimpleButton btnContinueLoad;
        private DevExpress.XtraEditors.CheckEdit ceBoreUpdate;
        private DevExpress.XtraEditors.CheckEdit ceBoreDataUpdate;
        private DevExpress.XtraEditors.LabelControl startTimeLabel;
        private DevExpress.XtraEditors.LabelControl finishTimeLabel;
        private DevExpress.XtraEditors.TextEdit startTime;
        private DevExpress.XtraEditors.TextEdit stopTime;
        private GroupBox dataImport;
        private DevExpress.XtraEditors.SimpleButton btnCheckData;

        /// <summary>
        /// Builds the form, sets the distance spinner from stored settings and ties the import
        /// worker's log to the grid.
        /// </summary>
        public FormularFODLoadForUpdate()
        {
            InitializeComponent();
            // Overrides the designer default with the stored stratum-check distance. The spinner
            // is read again as ChkDistance at the start of each run, so user edits take effect per
            // run.
            seDistanceSelection.Value = Convert.ToDecimal(dbhelperDest.GetStratumCheckDistance());
            // The worker logs into dsLog, the dataset behind grLog, so records show in the grid as
            // they are added.
            oFODImport = new FormularFODImport { log = new Logging(dsLog, grLog, viewLog) };
        }

        /// <summary>
        /// Lets the user pick a folder and collects every XML file beneath it, searching
        /// recursively, as the run's file list. The folder is remembered per user under
        /// FormularImportDirPath and offered again if it still exists. A new choice resets the log,
        /// the time boxes and the print button, so each run starts with an empty protocol.
        /// </summary>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            object obj = CommonUtils.getUserAppDataRegistryValue("FormularImportDirPath");
            if (obj != null && Directory.Exists(obj.ToString()))
            {
                fbdSelectFolder.SelectedPath = obj.ToString();
            }

            // Cancelling the dialog keeps the previous selection and log untouched.
            if (fbdSelectFolder.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            CommonUtils.setUserAppDataRegistryValue("FormularImportDirPath", fbdSelectFolder.SelectedPath);
            var di = new DirectoryInfo(fbdSelectFolder.SelectedPath);

            var lstFileNames = new System.Collections.Generic.List<string>();
            // Collects full paths in the order RecFileSearch visits them, which becomes the
            // processing order.
            RecFileSearch(new[] { di }, lstFileNames);


            sFiles = lstFileNames.ToArray();

            var sb = new StringBuilder();
            foreach (var fn in sFiles)
            {
                // Each name gets its own trailing ';', so two files show as "a.xml;b.xml;".
                sb.Append(Path.GetFileName(fn) + ";");
            }
            tbDir.Text = sb.ToString();
            // Both runs read sFiles[0] first, so they stay disabled when the folder held no files.
            btnLoadData.Enabled = sFiles.Length > 0;
            btnCheckData.Enabled = sFiles.Length > 0;
            // Load options become editable again; a run locks them until files are chosen anew.
            gbLoadParams.Enabled = true;
            // Clearing the log rows here is what lets the next run read its header back as record
            // 1.
            dsLog.dtDataLoadLog.Clear();
            grLog.Refresh();
            printProtocolButton.Enabled = false;
            startTime.Text = "";
            stopTime.Text = "";
        }

        /// <summary>
        /// Depth-first search: subfolders are visited before the folder's own files, so deeper
        /// files come first. Example: root\a.xml and root\sub\b.xml yield b.xml, then a.xml. An
        /// exception from listing any folder propagates to the click handler.
        /// </summary>
        private void RecFileSearch(DirectoryInfo[] di_arr, System.Collections.Generic.List<string> lstFileNames)
        {
            foreach (var di in di_arr)
            {
                RecFileSearch(di.GetDirectories(), lstFileNames);
                foreach (FileInfo fi in di.GetFiles("*.xml"))
                {
                    lstFileNames.Add(fi.FullName);
                }
            }
        }

        /// <summary>
        /// Multi-file counterpart of the folder picker. It remembers the last folder under
        /// FormularImportPath and resets the form the same way.
        /// </summary>
        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            // Fallback start folder, used when no remembered path exists.
            ofSelectFile.InitialDirectory = "C:";

            object obj = CommonUtils.getUserAppDataRegistryValue("FormularImportPath");
            if (obj != null && Directory.Exists(obj.ToString()))
            {
                ofSelectFile.InitialDirectory = obj.ToString();
            }

            if (ofSelectFile.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            // Stores the folder of the first chosen file. With multiselect, all chosen files share
            // that folder.
            CommonUtils.setUserAppDataRegistryValue("FormularImportPath", System.IO.Path.GetDirectoryName(ofSelectFile.FileName));
            // FileNames keeps full paths in the dialog's order; SafeFileNames, used for display
            // below, holds only the names.
            sFiles = ofSelectFile.FileNames;
            tbDir.Text = string.Join("; ", ofSelectFile.SafeFileNames);
            btnLoadData.Enabled = true;
            btnCheckData.Enabled = true;
            gbLoadParams.Enabled = true;
            dsLog.dtDataLoadLog.Clear();
            grLog.Refresh();
            printProtocolButton.Enabled = false;
            startTime.Text = "";
            stopTime.Text = "";
        }

        /// <summary>
        /// Writes an explicit key into a row whose first column is a read-only auto-increment key.
        /// Both flags are lifted for the write and restored afterwards, so rows added later still
        /// get generated keys.
        /// </summary>
        void SetPkValue(DataRow Row, int NewVal)
        {
            Row.Table.Columns[0].ReadOnly = false;
            Row.Table.Columns[0].AutoIncrement = false;
            Row[0] = NewVal;
            Row.Table.Columns[0].ReadOnly = true;
            Row.Table.Columns[0].AutoIncrement = true;
        }

        /// <summary>
        /// Starts a load run. Each file is opened and checked; a file that yields no dataset is
        /// logged as cancelled and skipped. The first readable file either pauses the run for the
        /// user or hands over to LoadDataProcess, which loads it and walks the remaining files.
        /// Selection, options and printing stay locked for the run, and only Stop is active.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            sFilesCurIndex = 0;

            //включить, отключить компоненты управления
            btnLoadData.Enabled = false;
            btnCheckData.Enabled = false;
            gbLoadParams.Enabled = false;
            printProtocolButton.Enabled = false;
            btnSaveCur.Enabled = false;
            btnStopLoad.Enabled = true;
            // Clears flags a previous run may have left set, so they cannot leak into this one.
            stopLoadProcess = false;
            skipLoad = false;
            skipLoadNotFOD = false;

            Cursor = Cursors.WaitCursor;
            btnLoadData.Enabled = false;
            btnCheckData.Enabled = false;
            printProtocolButton.Enabled = false;
            oFODImport.log.ClearStyleData();
            // Resetting the step counter restarts log numbering. Together with the log rows
            // cleared at file selection, this makes the header added next record 1.
            oFODImport.iStep = 0;
            // Distance from the spinner, handed to the worker for its checks during this run.
            oFODImport.ChkDistance = Convert.ToDouble(seDistanceSelection.Value);

            oFODImport.LogRecordAdd(string.Format("Импорт выбранных ФОД"), true);
            iFirstStep = oFODImport.iStep;

            // Reads the header back to show when the run started.
            var row = oFODImport.LogRecordGet(1);
            startTime.Text = row.DTStart.ToLongDateString() + " " + row.DTStart.ToLongTimeString();

            string sFileName;
            do
            {
                sFileName = sFiles[sFilesCurIndex];
                var fi = new FileInfo(sFileName);
                int chkResult = CreateAndCheckDataSet(sFileName);
                // -1 means the file gave no dataset. The run moves on to the next file without
                // loading anything.
                if (chkResult == -1)
                {
                    AddNotFODLogRecord(fi.Name);
                    AddCancelLoadLogRecord(fi.Name);
                    sFilesCurIndex++;
                    continue;
                }
                if (stopLoadProcess)
                {
                    // A stop seen right after a check ends the run here; the checked file is
                    // neither loaded nor logged as cancelled.
                    AddStopLoadLogRecord();
                    AfterEndLoad();
                    return;
                }
                // Result 2 always blocks saving this file. Without a pause, LoadDataProcess logs
                // the file as cancelled; with a pause, Save stays disabled and only Continue or
                // Stop remain.
                if (chkResult == 2)
                    skipLoad = true;

                // Pause rule: result 1 pauses unless auto-save with non-critical errors is ticked,
                // and result 2 pauses only when auto-stop on critical errors is ticked. Example:
                // result 2 with that box clear gives no pause, skipLoad is true, and
                // LoadDataProcess cancels this file and moves on. On a pause the cursor is
                // restored and the run waits for Continue, Save or Stop.
                if ((chkResult == 1 && !chkErrorNotCrit.Checked) || (chkResult == 2 && chkErrorCrit.Checked))
                {
                    printProtocolButton.Enabled = true;
                    btnContinueLoad.Enabled = true;
                    btnSaveCur.Enabled = chkResult == 1;
                    Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    // From here LoadDataProcess owns the loop, so this method returns. The
                    // do-while repeats only through the -1 branch.
                    LoadDataProcess();
                    return;
                }
            } while (sFilesCurIndex < sFiles.Length);
            // Reached only when every file returned -1.
            AfterEndLoad();
        }

        /// <summary>
        /// Logs the opening of a file, loads it into the shared sourceDS and checks it against the
        /// destination helper. Returns -1 when loading gives no dataset; otherwise it returns the
        /// worker's check result, with the bore-update option passed through.
        /// </summary>
        private int CreateAndCheckDataSet(string fileName)
        {
            var fi = new FileInfo(fileName);
            oFODImport.LogRecordAdd(string.Format("Открытие ФОД '{0}'", fi.Name), true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordCloseStep();

            sourceDS = oFODImport.LoadDataFromFOD(fileName);
            if (sourceDS == null)
            {
                return -1;
            }

            return oFODImport.CheckDataSetForUpdate(dbhelperDest, 0, null, ceBoreUpdate.Checked);
        }

        /// <summary>
        /// Resumes a paused run without saving the paused file. skipLoad makes LoadDataProcess log
        /// that file as cancelled and go on to the next one.
        /// </summary>
        private void btnContinueLoad_Click(object sender, EventArgs e)
        {
            skipLoad = true;
            printProtocolButton.Enabled = false;
            btnContinueLoad.Enabled = false;
            btnSaveCur.Enabled = false;
            Cursor = Cursors.WaitCursor;
            LoadDataProcess();
        }

        /// <summary>
        /// Resumes a paused run and saves the paused file. This button is enabled only when that
        /// file's check returned 1.
        /// </summary>
        private void btnSaveCur_Click(object sender, EventArgs e)
        {
            skipLoad = false;
            printProtocolButton.Enabled = false;
            btnContinueLoad.Enabled = false;
            btnSaveCur.Enabled = false;
            Cursor = Cursors.WaitCursor;
            LoadDataProcess();
        }

        /// <summary>
        /// While paused (Continue enabled) no loop is running, so the run is finished right here
        /// with a cancel record for the paused file. Otherwise a loop is active, and only the flag
        /// is set for it to notice.
        /// </summary>
        private void btnStopLoad_Click(object sender, EventArgs e)
        {
            btnStopLoad.Enabled = false;
            if (btnContinueLoad.Enabled)
            {
                var fi = new FileInfo(sFiles[sFilesCurIndex]);
                AddCancelLoadLogRecord(fi.Name); 
                AddStopLoadLogRecord();
                AfterEndLoad();
            }
            else
            {
                stopLoadProcess = true;
            }
        }

        /// <summary>
        /// Adds a closed, bold red record stating that the run was stopped.
        /// </summary>
        private void AddStopLoadLogRecord()
        {
            oFODImport.LogRecordAdd(string.Format("Процесс загрузки ФОД остановлен!"), true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordMakeRed();
            oFODImport.LogRecordCloseStep();
        }

        /// <summary>
        /// Adds a closed, bold red record naming the cancelled file.
        /// </summary>
        private void AddCancelLoadLogRecord(string fileName)
        {
            oFODImport.LogRecordAdd("Загрузка ФОД '" + fileName + "' отменена!", true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordMakeRed();
            oFODImport.LogRecordCloseStep();
        }

        private void AddNotFODLogRecord(string fileName)
        {
        }

        /// <summary>
        /// Default end for a load run, which logs the completion message.
        /// </summary>
        private void AfterEndLoad()
        {
            AfterEndLoad("Обновление данных завершено");
        }

        /// <summary>
        /// Finishes any run. It logs sMess unless it is empty, stamps the current time as the end
        /// of the header record and shows it, enables printing and locks the run buttons. Load and
        /// Check stay disabled until files are chosen again.
        /// </summary>
        private void AfterEndLoad(string sMess)
        {
            // The check-only run passes an empty message, so no completion record is added for it.
            if (sMess != string.Empty)
            {
                oFODImport.LogRecordAdd(string.Format(sMess), false);
            }

            // The header record at iFirstStep gets DateTime.Now as its end; the value read back
            // fills the stop box.
            oFODImport.LogRecordSetValues(iFirstStep, null, DateTime.MinValue, DateTime.Now, 1);
            var row = oFODImport.LogRecordGet(iFirstStep);
            stopTime.Text = row.DTEnd.ToLongDateString() + " " + row.DTEnd.ToLongTimeString();

            printProtocolButton.Enabled = true;
            btnContinueLoad.Enabled = false;
            btnSaveCur.Enabled = false;
            Cursor = Cursors.Default;
            btnStopLoad.Enabled = false;
        }

        /// <summary>
        /// Resumable body of a load run, entered from btnLoadData_Click or from Continue or Save on
        /// a paused file. Each pass handles the file at sFilesCurIndex, loading it or logging it as
        /// cancelled when skipLoad is set. It then tests Stop, advances, and opens and checks the
        /// next file, pausing by the same rule as the start handler. Without a pause the loop ends
        /// in AfterEndLoad.
        /// </summary>
        private void LoadDataProcess()
        {
            string sFileName;
            FileInfo fi;
            int chkResult;

            do
            {
                sFileName = sFiles[sFilesCurIndex];
                fi = new FileInfo(sFileName);
                if (!skipLoad)
                {
                    // A failing file is logged and passed to ErrorLog, and the run continues with
                    // the next file.
                    try
                    {
                        LoadData(sFileName);
                    }
                    catch (Exception e1)
                    {
                        oFODImport.LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", fi.Name), false);
                        oFODImport.LogRecordCloseStep();
                        // Messages containing the classifier schema prefix, which LoadData's own
                        // SQL writes to, get an extra record advising a refresh of soil
                        // classifiers from a new FOD.
                        if (e1.Message.Contains("Classif."))
                        {
                            oFODImport.LogRecordAdd(
                                "Произошла ошибка при обращении к классификаторам грунтов.\nПопробуйте обновить классификаторы грунтов при помощи нового ФОД.",
                                false);
                        }
                        new ErrorLog().LogError(e1);
                    }
                }
                else
                {
                    // The flag covers one file only; it is cleared before the next check can set
                    // it again.
                    skipLoad = false;
                    if (skipLoadNotFOD)
                    {
                        skipLoadNotFOD = false;
                        AddNotFODLogRecord(fi.Name);
                    }
                    AddCancelLoadLogRecord(fi.Name);
                }

                // A stop is honoured after the current file's load or cancel, before the next file
                // is opened.
                if (stopLoadProcess)
                {
                    AddStopLoadLogRecord();
                    break;
                }
                sFilesCurIndex++;
                // Past the last file the loop ends normally and AfterEndLoad runs.
                if (sFilesCurIndex >= sFiles.Length)
                {
                    break;
                }

                sFileName = sFiles[sFilesCurIndex];
                // Checking the next file replaces sourceDS, which the next pass then loads from.
                chkResult = CreateAndCheckDataSet(sFileName);
                if (stopLoadProcess)
                {
                    AddStopLoadLogRecord();
                    break;
                }
                // A file without a dataset is not cancelled here. skipLoad and skipLoadNotFOD
                // defer its not-FOD and cancel records to the next pass, where the skip branch
                // writes them.
                if (chkResult == -1)
                {
                    skipLoad = true;
                    skipLoadNotFOD = true;
                }
                else
                {
                    // Same pause rule as in btnLoadData_Click. On a pause the method returns, and
                    // sFilesCurIndex stays on the paused file for Continue or Save.
                    if (chkResult == 2)
                        skipLoad = true;

                    if ((chkResult == 1 && !chkErrorNotCrit.Checked) || (chkResult == 2 && chkErrorCrit.Checked))
                    {
                        printProtocolButton.Enabled = true;
                        btnContinueLoad.Enabled = true;
                        btnSaveCur.Enabled = chkResult == 1;
                        Cursor = Cursors.Default;
                        return;
                    }
                }
            } while (sFilesCurIndex < sFiles.Length);

            AfterEndLoad();
        }

        /// <summary>
        /// Copies one checked file's data onto the latest result of its order and saves it. The
        /// order is found by the first order's permanent number. Boreholes are matched in the
        /// destination by coordinates, kind and field number, and their strata, samples, lab
        /// values, probing rows and directives are copied from the file. Soil subkind and term
        /// classifiers are then reconciled, and the result is saved only when at least one borehole
        /// counted as updated.
        /// </summary>
        private void LoadData(string sFileName)
        {
            // A fresh helper for every file keeps the previous file's rows out of this one. It
            // also lets the CL_Termin table be added to the dataset again below without a name
            // clash.
            dbhelperDest = new DRARARO_Utils.DBAccess.MainDBHelper(new DRARARO_Utils.DBAccess.Main());
            var fi = new FileInfo(sFileName);

            if (sourceDS == null)
            {
                oFODImport.LogRecordAdd("Загрузка прервана из-за ошибок в ФОД", true);
                oFODImport.LogRecordCloseStep();
                return;
            }
            // Without an order nothing can be matched. Only ORDERS[0] is used below.
            if (sourceDS.ORDERS.Count == 0)
            {
                oFODImport.LogRecordAdd("В выбранном ФОД отсутствуют уведомления", true);
                oFODImport.LogRecordCloseStep();
                return;
            }
            // The order's permanent number links the file to the database order.
            var om = sourceDS.ORDERS[0].ORDER_PERM_NUM;
            oFODImport.LogRecordAdd("Номер уведомления: " + om, false);

            var lrp = new DataLoadDBHelper();
            var orId = lrp.GetRazrID(om);
            // A value below 1 means no order with that number was found.
            if (orId < 1)
            {
                oFODImport.LogRecordAdd(string.Format("Уведомление не найдено. Обработка ФОД {0} прекращена", fi.Name), true);
                oFODImport.LogRecordCloseStep();
                return;
            }

            // Only parts of related tables are filled, so constraints are relaxed to accept rows
            // whose related parent rows are not loaded.
            dbhelperDest.DS.EnforceConstraints = false;
            dbhelperDest.FillOrderResults(orId);

            if (dbhelperDest.DS.ORDER_RESULT.Rows.Count == 0)
            {
                oFODImport.LogRecordAdd(string.Format("Результат выполнения для заданного уведомления не найден. Обработка ФОД {0} прекращена", fi.Name), true);
                oFODImport.LogRecordCloseStep();
                return;
            }

            // The result with the highest OR_ID is the one updated. Example: results 10 and 14 for
            // the order lead to 14.
            var doORSource = dbhelperDest.DS.ORDER_RESULT.Select("", "OR_ID DESC")[0] as Main.ORDER_RESULTRow;
            // Loads the rows attached to the chosen result into the helper's dataset.
            dbhelperDest.FillRecordsetForOrderResult(doORSource.OR_ID);

            foreach (Main.ORDER_RESULT_BOREHOLLRow rowSourceORB in dbhelperDest.DS.ORDER_RESULT_BOREHOLL.Rows)
            {
                // Only the chosen result's borehole links are followed. Each linked borehole is
                // appended with its lab data, so the existing-data tests below can see it.
                if (rowSourceORB.OR_ID != doORSource.OR_ID) continue;
                dbhelperDest.AppendBorehollToDatasetEx(rowSourceORB.BH_ID, doORSource.OR_ID);

                dbhelperDest.LoadLabsData(rowSourceORB.BH_ID, false);
            }

            //загрузка ИГЭ
            if ((dbhelperDest.DS.GEOTECH_BODY.Rows.Count < 1 && sourceDS.GEOTECH_BODY.Rows.Count > 0) || ceBoreDataUpdate.Checked)
            {
                // Runs when the destination result has no geotech bodies and the file brings some,
                // or when replacing existing data is ticked. For each source body a new soil
                // description is copied from the file. With replacing on, a destination body with
                // the same GB_NMB takes that description; otherwise a new body is created for the
                // result.
                oFODImport.LogRecordAdd("Добавление ИГЭ", true);
                foreach (DataRow rowIGE in sourceDS.GEOTECH_BODY.Rows)
                {
                    int gbNmb = Convert.ToInt32(rowIGE["GB_NMB"]);
                    int igeSDId = Convert.ToInt32(rowIGE["SD_ID"]);

                    Main.GEOTECH_BODYRow igeRow = null;
                    if (ceBoreDataUpdate.Checked)
                    {
                        var sRows = dbhelperDest.DS.GEOTECH_BODY.Select("GB_NMB = " + gbNmb);
                        // Only a single match is reused; zero or several matches lead to a new
                        // body.
                        if (sRows.Length == 1)
                        {
                            igeRow = sRows[0] as Main.GEOTECH_BODYRow;
                        }
                    }

                    DataRow[] sdRows = sourceDS.SOIL_DESCRIPTION.Select("SD_ID = " + igeSDId);
                    // Stays 0 unless the file holds exactly one description for the body, and is
                    // passed on as 0 in that case.
                    int newSdId = 0;
                    if (sdRows.Length == 1)
                    {
                        newSdId = dbhelperDest.GetNewSoilDescriptionID();
                        CreateSoilDescription(newSdId, igeSDId, sourceDS);
                    }
                    if (igeRow == null)
                    {
                        // The helper creates the body for this result with the given number and
                        // description id.
                        dbhelperDest.GetNewGeotechID(gbNmb, doORSource.OR_ID.ToString(), newSdId);
                    }
                    else
                    {
                        igeRow.SD_ID = newSdId;
                    }
                }
                oFODImport.LogRecordCloseStep();
            }

            //обработка скважин
            bool isUpdateLab, useLabs;
            useLabs = false;
            isUpdateLab = false;
            // Makes the field-number comparison in the filter below ignore case.
            dbhelperDest.DS.BOREHOLL.CaseSensitive = false;
            foreach (Main.ORDER_RESULT_BOREHOLLRow rowSrcORB in sourceDS.ORDER_RESULT_BOREHOLL.Rows)
            {
                Main.BOREHOLLRow borehollRowSource = rowSrcORB.BOREHOLLRow;

                isUpdateLab = false;
                string sBType = string.Empty, sBTypeRu = string.Empty;
                // Kinds not listed leave both labels empty, and the record text is still written
                // with them.
                switch (borehollRowSource.BH_KIND)
                {
                    case (byte)Consts.BorehollKind.BoreHollWell:
                        sBType = "Скважина";
                        sBTypeRu = "скважины";
                        break;
                    case (byte)Consts.BorehollKind.СтатическоеЗондирование:
                        sBType = "ТСЗ";
                        sBTypeRu = "ТСЗ";
                        break;
                    case (byte)Consts.BorehollKind.ДинамическоеЗондирование:
                        sBType = "ТДЗ";
                        sBTypeRu = "ТДЗ";
                        break;
                    case (byte)Consts.BorehollKind.ШтампИспытание:
                        sBType = "Штампповые испытания";
                        sBTypeRu = "Штамповых испытаний";
                        break;
                    case (byte)Consts.BorehollKind.ГидрогеологИспытание:
                        sBType = "Гидрогеол. испытания";
                        sBTypeRu = "Гидрогеол. испытаний";
                        break;
                    case (byte)Consts.BorehollKind.PressiometrTests:
                        sBType = "Прессоиметр. испытания";
                        sBTypeRu = "Прессиометр. испытаний";
                        break;
                }
                oFODImport.LogRecordAdd("Обработка " + sBTypeRu + " " + (borehollRowSource.IsBH_NUM_FIELDNull() ? string.Empty : borehollRowSource.BH_NUM_FIELD), true);
                // The record just added is overwritten with this borehole's outcome at the end of
                // the iteration, addressed by this step number.
                int stepIndex = oFODImport.iStep;

                double bX = borehollRowSource.BH_COORD_X;
                double bY = borehollRowSource.BH_COORD_Y;
                // Exact match on coordinates, kind and trimmed field number. Coordinates are
                // written with '.' because the filter expression expects a dot as decimal
                // separator: under a comma culture, 12,5 becomes 12.5.
                DataRow[] borRows = dbhelperDest.DS.BOREHOLL.Select(string.Format(@"BH_COORD_X = {0} and BH_COORD_Y = {1} and BH_KIND = {2} and TRIM(BH_NUM_FIELD) = '{3}'", 
                    bX.ToString().Replace(',', '.'), bY.ToString().Replace(',', '.'), borehollRowSource.BH_KIND.ToString(), (borehollRowSource.IsBH_NUM_FIELDNull() ? string.Empty : borehollRowSource.BH_NUM_FIELD.ToUpper())));

                // Zero or several matches skip the borehole, with a record giving its field
                // number, kind name and label.
                if (borRows == null || borRows.Length != 1)
                {
                    oFODImport.LogRecordSetValues(stepIndex,
                        string.Format("{2} '{0}' по полевому номеру, заданным координатам и виду ({1}) не найдена в результате выполнения задания - обработка выработки прекращена",
                            (borehollRowSource.IsBH_NUM_FIELDNull() ? string.Empty : borehollRowSource.BH_NUM_FIELD), Consts.GetBorehollKindName((Consts.BorehollKind)borehollRowSource.BH_KIND), sBType),
                        DateTime.MinValue, DateTime.Now, 1);
                    continue;
                }
                var brDest = borRows[0] as Main.BOREHOLLRow;
                // Strata and directives belong to the main report link, so a borehole without one
                // is skipped.
                var orbDest = brDest.GetORDER_RESULT_BOREHOLLRows().Where(el => el.OSB_IS_MAIN).FirstOrDefault();

                if (orbDest == null)
                {
                    oFODImport.LogRecordSetValues(stepIndex,
                        string.Format("{1} '{0}' - не найден основной отчет, обработка прекращена",
                            (borehollRowSource.IsBH_NUM_FIELDNull() ? string.Empty : borehollRowSource.BH_NUM_FIELD), sBType),
                        DateTime.MinValue, DateTime.Now, 1);
                    continue;
                }

                // Per-kind test for existing data. Wells look at samples, strata and groundwater;
                // static and dynamic probing look at their probe rows. Stamp and hydro tests look
                // at samples, strata, groundwater and pressiometer or hydro rows; pressiometer
                // tests look at pressiometer rows.
                if ((brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) && (brDest.GetSOIL_SAMPLERows().Length > 0 ||
                    orbDest.GetBOREHOLL_STRATUMRows().Length > 0 || brDest.GetGROUNDWATERRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) && (brDest.GetBOREHOLL_PROBING_STATICRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование) && (brDest.GetBOREHOLL_PROBING_DYNAMICRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание) && (brDest.GetSOIL_SAMPLERows().Length > 0 || orbDest.GetBOREHOLL_STRATUMRows().Length > 0 || 
                    brDest.GetGROUNDWATERRows().Length > 0 || brDest.GetBOREHOLL_PROBING_PRESSRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание) && (brDest.GetSOIL_SAMPLERows().Length > 0 || orbDest.GetBOREHOLL_STRATUMRows().Length > 0 || 
                    brDest.GetGROUNDWATERRows().Length > 0 || brDest.GetBOREHOLL_PROBING_GIDRORows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.PressiometrTests) && (brDest.GetBOREHOLL_PROBING_PRESSRows().Length > 0)))
                {
                    // Without the replace option, a borehole that already holds data is left
                    // alone. With it, its lab data and strata for the chosen result are deleted
                    // first, and the borehole counts as updated.
                    if (!ceBoreDataUpdate.Checked)
                    {
                        oFODImport.LogRecordSetValues(stepIndex,
                            string.Format("{1} '{0}' содержит данные - обработка выработки прекращена",
                                (borehollRowSource.IsBH_NUM_FIELDNull() ? string.Empty : borehollRowSource.BH_NUM_FIELD), sBType),
                            DateTime.MinValue, DateTime.Now, 1);
                        continue;
                    }
                    dbhelperDest.DeleteBorehollLabDataAndStratum(doORSource.OR_ID.ToString(), brDest.BH_ID);
                    isUpdateLab = true;
                }

                bool needUpd;
                // The worker compares source and destination borehole fields, with the bore-update
                // option passed for both switches, and reports through needUpd whether anything
                // changed.
                oFODImport.CheckAndSetBorehollValues(ceBoreUpdate.Checked, ceBoreUpdate.Checked, borehollRowSource, brDest, out needUpd);
                isUpdateLab = isUpdateLab || needUpd;

                // Kinds that carry strata and samples get those copied, and static or dynamic
                // probing get their probe rows. LoadLabSamples also copies groundwater, stamp,
                // pressiometer and hydro rows for the borehole.
                if (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) ||
                    brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание) ||
                    brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание) ||
                    brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.PressiometrTests))
                {
                    CreateBHStratum(rowSrcORB.OSB_ID, orbDest.OSB_ID, sourceDS, doORSource.OR_ID);
                    LoadLabSamples(borehollRowSource.BH_ID, brDest.BH_ID, sourceDS);
                }
                else
                {
                    if (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование))
                    {
                        LoadStaticProbe(borehollRowSource.BH_ID, brDest.BH_ID, sourceDS);
                    }
                    else
                    {
                        if (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование))
                        {
                            LoadDynamicProbe(borehollRowSource.BH_ID, brDest.BH_ID, sourceDS);
                        }
                    }
                }

                // Directives are copied for every kind, onto the main report link.
                CreateDirective(rowSrcORB.OSB_ID, orbDest.OSB_ID, sourceDS);

                // The data test is repeated after copying. If the destination now holds any data,
                // the borehole counts as updated even when no field changed; one that still holds
                // none is reported as not updated.
                if ((brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) && (brDest.GetSOIL_SAMPLERows().Length > 0 || orbDest.GetBOREHOLL_STRATUMRows().Length > 0 || brDest.GetGROUNDWATERRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) && (brDest.GetBOREHOLL_PROBING_STATICRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование) && (brDest.GetBOREHOLL_PROBING_DYNAMICRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание) && (brDest.GetSOIL_SAMPLERows().Length > 0 || orbDest.GetBOREHOLL_STRATUMRows().Length > 0 ||
                    brDest.GetGROUNDWATERRows().Length > 0 || brDest.GetBOREHOLL_PROBING_PRESSRows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание) && (brDest.GetSOIL_SAMPLERows().Length > 0 || orbDest.GetBOREHOLL_STRATUMRows().Length > 0 ||
                    brDest.GetGROUNDWATERRows().Length > 0 || brDest.GetBOREHOLL_PROBING_GIDRORows().Length > 0)) ||
                    (brDest.BH_KIND == Convert.ToByte(Consts.BorehollKind.PressiometrTests) && (brDest.GetBOREHOLL_PROBING_PRESSRows().Length > 0)))
                {
                    isUpdateLab = true;
                }
                if (isUpdateLab)
                {
                    // An updated borehole in task-point status becomes active, and useLabs then
                    // triggers the save below.
                    if (brDest.STATUS == Consts.GetProcessingStatus((int)Consts.ProcessingStatus.ТочкаЗадания))
                        brDest.STATUS = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active);
                    useLabs = true;
                }
                oFODImport.LogRecordSetValues(stepIndex,
                    string.Format("Данные по выработке '{0}' ({1}) {2}",
                        (borehollRowSource.IsBH_NUM_FIELDNull() ? string.Empty : borehollRowSource.BH_NUM_FIELD), Consts.GetBorehollKindName((Consts.BorehollKind)brDest.BH_KIND), isUpdateLab ? "обновлены" : "не обновлены (отсутствуют)"),
                    DateTime.MinValue, DateTime.Now, 1);
            }

            // Renumbers all geotech bodies from 1 up, in their current GB_NMB order. Example: 2, 5
            // and 9 become 1, 2 and 3. This runs after the strata were already linked by the old
            // numbers.
            var rowsIgeSource = dbhelperDest.DS.GEOTECH_BODY.Select("", "GB_NMB ASC");
            for (int ri = 0; ri < rowsIgeSource.Length; ri++)
            {
                rowsIgeSource[ri]["GB_NMB"] = ri + 1;
            }

            // The soil subkind classifier is refilled from the database, so the matching below
            // works on its current rows.
            dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Clear();
            var ssadj = new DRARARO_Utils.DBAccess.MainTableAdapters.CL_SOIL_SUBKIND_ADJTableAdapter(DRARARO_Utils.DBEngine.CommandTimeout);
            ssadj.Connection.ConnectionString = DRARARO_Utils.DBEngine.connectionString;
            ssadj.FillAll(dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ);

            // Reconciles each classifier entry from the file. Same active name and id needs
            // nothing. The same name under another id remaps copied subkind-adjective references
            // to the database id, and no name match adds a new entry and remaps to it. Example:
            // file entry 7 matching database entry 12 by name turns every copied SSA_ID 7 into 12.
            foreach (Main.CL_SOIL_SUBKIND_ADJRow rowSrcCLSSFiller in sourceDS.CL_SOIL_SUBKIND_ADJ.Rows)
            {
                // Single quotes are doubled so the name stays inside the filter's string literal.
                var selectRows = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Select("STATUS='A' and SSA_NAME='" + rowSrcCLSSFiller.SSA_NAME.Replace("'", "''") + "' and SSA_ID=" + rowSrcCLSSFiller.SSA_ID);
                if (selectRows.Length == 0)
                {
                    selectRows = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Select("STATUS='A' and SSA_NAME='" + rowSrcCLSSFiller.SSA_NAME.Replace("'", "''") + "' and SSA_ID<>" + rowSrcCLSSFiller.SSA_ID);
                    if (selectRows.Length != 0)
                    {
                        object newValue = selectRows[0]["SSA_ID"];
                        selectRows = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.Select("SSA_ID=" +
                                                                                         rowSrcCLSSFiller.SSA_ID);
                        foreach (DataRow row in selectRows)
                        {
                            row["SSA_ID"] = newValue;
                        }
                        selectRows =
                            dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.Select("SSA_ID=" +
                                                                                       rowSrcCLSSFiller.SSA_ID);
                        foreach (DataRow row in selectRows)
                        {
                            row["SSA_ID"] = newValue;
                        }
                        // A remapped entry needs no new classifier row.
                        continue;
                    }
                    var newSSARow = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.NewCL_SOIL_SUBKIND_ADJRow();
                    newSSARow.SSA_NAME = rowSrcCLSSFiller.SSA_NAME;
                    if (!rowSrcCLSSFiller.IsSSA_DESCRNull())
                    {
                        newSSARow.SSA_DESCR = rowSrcCLSSFiller.SSA_DESCR;
                    }
                    // References are remapped to the SSA_ID the new row carries once it is in the
                    // table.
                    dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.AddCL_SOIL_SUBKIND_ADJRow(newSSARow);
                    selectRows = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.Select("SSA_ID=" +
                                                                                     rowSrcCLSSFiller.SSA_ID);
                    foreach (DataRow row in selectRows)
                    {
                        row["SSA_ID"] = newSSARow.SSA_ID;
                    }
                    selectRows =
                        dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.Select("SSA_ID=" +
                                                                                   rowSrcCLSSFiller.SSA_ID);
                    foreach (DataRow row in selectRows)
                    {
                        row["SSA_ID"] = newSSARow.SSA_ID;
                    }
                }
            }

            // Adds the term table built by the worker to the destination dataset, then fills it
            // from the database.
            dbhelperDest.DS.Tables.Add(oFODImport.CreateTerminTable());
            dbhelperDest.FillCL_Termin();
            DataRow excReplRow = null, purpReplRow = null; ;
            // Same reconciliation for terms, keyed on name, class id and term id. A name match
            // under another id remaps order executor, purpose, work-kind or soil-colour columns
            // according to the term's class; class id 5 also remembers the matched term as
            // purpReplRow. New terms are inserted only for class id 4.
            foreach (DataRow rowSrcCLT in sourceDS.Tables["CL_Termin"].Rows)
            {
                var selectRows =
                    dbhelperDest.DS.Tables["CL_Termin"].Select("STATUS='A' and CLT_NAME='" + rowSrcCLT["CLT_NAME"].ToString().Replace("'", "''") +
                                                               "' and CL_ID=" + rowSrcCLT["CL_ID"] + " and CLT_ID=" +
                                                               rowSrcCLT["CLT_ID"]);
                if (selectRows.Length == 0)
                {
                    selectRows = dbhelperDest.DS.Tables["CL_Termin"].Select("STATUS='A' and CLT_NAME='" + rowSrcCLT["CLT_NAME"].ToString().Replace("'", "''") + "' and CL_ID=" + rowSrcCLT["CL_ID"] + " and CLT_ID<>" + rowSrcCLT["CLT_ID"]);
                    if (selectRows.Length != 0)
                    {
                        if (rowSrcCLT["CL_ID"].Equals(5))
                        {
                            purpReplRow = selectRows[0];
                        }
                        var newValue = selectRows[0]["CLT_ID"];
                        switch ((Consts.CL_Types)Convert.ToByte(rowSrcCLT["CL_ID"]))
                        {
                            case Consts.CL_Types.ORDERS_EXECUTOR:
                                selectRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_EXECUTOR"] = newValue;
                                }
                                break;
                            case Consts.CL_Types.ORDERS_OBJ_PURP:
                                selectRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_OBJ_PURP"] = newValue;
                                }
                                break;
                            case Consts.CL_Types.ORDERS_WORK_KIND:
                                selectRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_WORK_KIND"] = newValue;
                                }
                                break;
                            case Consts.CL_Types.SOIL_DESC_COLOR:
                                selectRows = dbhelperDest.DS.SOIL_DESCRIPTION.Select("CLT_ID_COLOR=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_COLOR"] = newValue;
                                }
                                break;
                        }
                        // A matched term needs no insert.
                        continue;
                    }

                    if (rowSrcCLT["CL_ID"].Equals(4))
                    {
                        // The new term goes into the dataset and straight into the database, so
                        // its database id is known at once.
                        DataRow newTerminRow = dbhelperDest.DS.Tables["CL_Termin"].NewRow();
                        newTerminRow["CL_ID"] = rowSrcCLT["CL_ID"];
                        newTerminRow["CLT_NAME"] = rowSrcCLT["CLT_NAME"];
                        newTerminRow["CLT_DATA"] = rowSrcCLT["CLT_DATA"];
                        newTerminRow["STATUS"] = "A";
                        newTerminRow["CREATOR"] = CommonUtils.CurrentUserLogin;
                        newTerminRow["DATE_CR"] = DateTime.Now;
                        dbhelperDest.DS.Tables["CL_Termin"].Rows.Add(newTerminRow);

                        using (var conn = new System.Data.SqlClient.SqlConnection(DRARARO_Utils.DBEngine.connectionString))
                        {
                            using (var cmd = new System.Data.SqlClient.SqlCommand())
                            {
                                cmd.Connection = conn;
                                cmd.CommandTimeout = DRARARO_Utils.DBEngine.CommandTimeout;
                                conn.Open();
                                // INSERT and SELECT run as one batch, so SCOPE_IDENTITY returns
                                // the id made by this insert, and ExecuteScalar hands that id
                                // back.
                                cmd.CommandText = @"INSERT INTO Classif.CL_TERMIN ([CL_ID],[CLT_NAME],[CLT_DATA],[STATUS],[CREATOR],[DATE_CR]) 
                        VALUES (@CL_ID,@CLT_NAME,@CLT_DATA,@STATUS,@CREATOR,@DATE_CR);
                        SELECT [CLT_ID] FROM Classif.CL_TERMIN WHERE (CLT_ID = SCOPE_IDENTITY())";
                                cmd.CommandType = CommandType.Text;
                                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CL_ID",
                                    System.Data.SqlDbType.Int, 0)).Value = rowSrcCLT["CL_ID"];
                                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CLT_NAME",
                                    System.Data.SqlDbType.VarChar, 200)).Value = rowSrcCLT["CLT_NAME"];
                                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CLT_DATA",
                                    System.Data.SqlDbType.Xml)).Value = rowSrcCLT["CLT_DATA"];
                                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@STATUS",
                                    System.Data.SqlDbType.Char, 1)).Value = "A";
                                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CREATOR",
                                    System.Data.SqlDbType.NVarChar, 128)).Value = CommonUtils.CurrentUserLogin;
                                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DATE_CR",
                                    System.Data.SqlDbType.DateTime, 0)).Value = DateTime.Now;
                                // The database id is stored on the dataset row, so the remapping
                                // below uses it.
                                newTerminRow["CLT_ID"] = cmd.ExecuteScalar();
                            }
                        }

                        // Rows still carrying the file's term id are pointed at the inserted term.
                        // excReplRow is set only when at least one order matched under the
                        // executor class; the own-form class sets purpReplRow to the new term.
                        switch ((Consts.CL_Types)Convert.ToByte(rowSrcCLT["CL_ID"]))
                        {
                            case Consts.CL_Types.ORDERS_EXECUTOR:
                                selectRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_EXECUTOR"] = newTerminRow["CLT_ID"];
                                    excReplRow = newTerminRow;
                                }
                                break;
                            case Consts.CL_Types.ORDERS_OBJ_PURP:
                                selectRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_OBJ_PURP"] = newTerminRow["CLT_ID"];
                                }
                                break;
                            case Consts.CL_Types.ORDERS_WORK_KIND:
                                selectRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_WORK_KIND"] = newTerminRow["CLT_ID"];
                                }
                                break;
                            case Consts.CL_Types.SOIL_DESC_COLOR:
                                selectRows = dbhelperDest.DS.SOIL_DESCRIPTION.Select("CLT_ID_COLOR=" + rowSrcCLT["CLT_ID"]);
                                foreach (DataRow row in selectRows)
                                {
                                    row["CLT_ID_COLOR"] = newTerminRow["CLT_ID"];
                                }
                                break;
                            case Consts.CL_Types.CL_OWN_FORM:
                                purpReplRow = newTerminRow;
                                break;
                        }
                    }
                }
            }
            // When both a new executor term and a purpose term exist, the text between <type> and
            // </type> in the executor's data is replaced with the purpose term's id. For example,
            // <type>7</type> becomes <type>12</type> when the purpose id is 12. Only the tag's text
            // changes, not the same text elsewhere in the string.
            if (excReplRow != null && purpReplRow != null)
            {
                var clt_Data = excReplRow["clt_data"].ToString();
                var t1 = clt_Data.Substring(clt_Data.IndexOf("<type>") + 6);
                t1 = t1.Substring(0, t1.IndexOf("</type>"));
                clt_Data = clt_Data.Replace("<type>" + t1 + "</type>", "<type>" + purpReplRow["CLT_ID"] + "</type>");

                // The rewritten data goes straight to the database under the executor term's id,
                // separately from the helper's save.
                using (var conn = new System.Data.SqlClient.SqlConnection(DRARARO_Utils.DBEngine.connectionString))
                using (var cmd = new System.Data.SqlClient.SqlCommand("update Classif.CL_Termin set clt_data = @CLT_DATA where clt_id = @CLT_ID", conn))
                {
                    cmd.CommandTimeout = DRARARO_Utils.DBEngine.CommandTimeout;
                    cmd.Parameters.AddWithValue("@CLT_DATA", clt_Data);
                    cmd.Parameters.AddWithValue("@CLT_ID", excReplRow["CLT_ID"]);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }

            // Nothing is saved unless at least one borehole counted as updated; otherwise a bold
            // record reports that no update took place.
            if (useLabs)
            {
                // A newly created result becomes active and takes the current user as executor
                // before the save.
                if (doORSource.OR_STATUS == Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Created))
                {
                    doORSource.OR_STATUS = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active);
                }
                doORSource.USER_ID_EXEC = DRARARO_Utils.CommonUtils.CurrentUserID;
                oFODImport.LogRecordAdd("Сохранение данных в БД", true);
                // The helper writes the changed dataset to the database.
                dbhelperDest.SaveOrderResultFromFormularFODToDB();
                oFODImport.LogRecordCloseStep();
                // With bore-update ticked, borehole types for this result are refreshed in the
                // database after the save.
                if (ceBoreUpdate.Checked)
                {
                    oFODImport.LogRecordAdd("Обновление типов скважин в БД", true);
                    dbhelperDest.UpdateBHTypeForFODUpd(doORSource.OR_ID);
                    oFODImport.LogRecordCloseStep();
                }
            }
            else
            {
                oFODImport.LogRecordAdd("Обновление данных из ФОД не произведено", true);
                oFODImport.LogRecordMakeBold();
                oFODImport.LogRecordCloseStep();
            }
            // Drops this file's rows from the dataset; the helper itself is replaced at the next
            // call.
            dbhelperDest.DS.Clear();
            oFODImport.LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", fi.Name), false);
            oFODImport.LogRecordMakeBold();
        }

        /// <summary>
        /// Copies the strata of one source report link onto the destination link. Each stratum gets
        /// a new description id and a new stratum row from the helper; that row is found by its key
        /// and filled from the source, with optional columns copied only when set. The soil
        /// description is copied when the source has one, and the geotech body is linked by GB_NMB.
        /// </summary>
        void CreateBHStratum(int source_osbId, int res_osb_id, Main sourceDS, int OR_ID)
        {
            foreach (DataRow baseRow in sourceDS.BOREHOLL_STRATUM.Select("OSB_ID = " + source_osbId))
            {
                var sourceBorehollStratumRow = baseRow as Main.BOREHOLL_STRATUMRow;

                // A description id is reserved for every stratum, even when the source stratum has
                // no description.
                var sd_id = dbhelperDest.GetNewSoilDescriptionID();
                var newBSID = dbhelperDest.GetNewStratumID(res_osb_id.ToString(), sd_id);
                var baseDataRow = dbhelperDest.DS.BOREHOLL_STRATUM.FindByBS_ID(newBSID);
                baseDataRow.BS_NMB = sourceBorehollStratumRow.BS_NMB;
                if (!sourceBorehollStratumRow.IsBS_NAMENull()) baseDataRow.BS_NAME = sourceBorehollStratumRow.BS_NAME;
                baseDataRow.BS_DEPTH = sourceBorehollStratumRow.BS_DEPTH;
                if (!sourceBorehollStratumRow.IsBS_MARKNull())
                    baseDataRow.BS_MARK = sourceBorehollStratumRow.BS_MARK;
                if (!sourceBorehollStratumRow.IsBS_THICKNESSNull())
                    baseDataRow.BS_THICKNESS = sourceBorehollStratumRow.BS_THICKNESS;
                if (!sourceBorehollStratumRow.IsBS_WATER_LEVELNull())
                    baseDataRow.BS_WATER_LEVEL = sourceBorehollStratumRow.BS_WATER_LEVEL;
                if (!sourceBorehollStratumRow.IsSD_IDNull())
                {
                    CreateSoilDescription(sd_id, sourceBorehollStratumRow.SD_ID, sourceDS);
                }
                if (!sourceBorehollStratumRow.IsGB_IDNull())
                {
                    // The source body must exist, since indexing [0] throws when the GB_ID has no
                    // row. A link is made only when exactly one destination body has the same
                    // number, which is the number before the renumbering at the end of LoadData.
                    var igeRow =
                        sourceDS.GEOTECH_BODY.Select("GB_ID = " + sourceBorehollStratumRow.GB_ID)[0] as
                            Main.GEOTECH_BODYRow;
                    DataRow[] ogbRows = dbhelperDest.DS.GEOTECH_BODY.Select("GB_NMB = " + igeRow.GB_NMB);
                    if (ogbRows.Length == 1)
                        baseDataRow.GB_ID = Convert.ToInt32(ogbRows[0]["GB_ID"]);
                }
            }
        }

        /// <summary>
        /// Fills destination description iSDId from source description sourceSdId. It then copies
        /// the base, filler, adjective and adjective-filler subkind rows, re-keyed to iSDId.
        /// Nothing happens unless the source has exactly one row with that id.
        /// </summary>
        void CreateSoilDescription(int iSDId, int sourceSdId, Main sourceDS)
        {
            var sdRows = sourceDS.SOIL_DESCRIPTION.Select("SD_ID = " + sourceSdId);
            if (sdRows.Length == 1)
            {
                // The destination row must already exist, created by the helper call that issued
                // iSDId.
                var sd_copy = dbhelperDest.DS.SOIL_DESCRIPTION.Select("SD_ID = " + iSDId)[0];

                // Starts at 1 to keep the new key in column 0, and copies the rest by position.
                // Both rows share the same typed schema, so positions agree.
                for (int j = 1; j < sd_copy.ItemArray.Length; j++)
                {
                    sd_copy[j] = sdRows[0][j];
                }

                //загрузка основного подкласса
                sdRows = sourceDS.SOIL_DESCR_SUBKIND_BASE.Select("SD_ID = " + sourceSdId);
                for (int i = 0; i < sdRows.Length; i++)
                {
                    var baseDataRow = (Main.SOIL_DESCR_SUBKIND_BASERow)sdRows[i];
                    var mainDataRow = (Main.SOIL_DESCR_SUBKIND_BASERow)dbhelperDest.DS.SOIL_DESCR_SUBKIND_BASE.NewRow();
                    mainDataRow.SD_ID = iSDId;
                    mainDataRow.SS_ID = baseDataRow.SS_ID;
                    dbhelperDest.DS.SOIL_DESCR_SUBKIND_BASE.AddSOIL_DESCR_SUBKIND_BASERow(mainDataRow);
                }

                //загрузка подмешанного подкласса
                sdRows = sourceDS.SOIL_DESCR_SUBKIND_FILLER.Select("SD_ID = " + sourceSdId);
                for (int j = 0; j < sdRows.Length; j++)
                {
                    var baseDataRow = (Main.SOIL_DESCR_SUBKIND_FILLERRow)sdRows[j];
                    var mainDataRow = (Main.SOIL_DESCR_SUBKIND_FILLERRow)dbhelperDest.DS.SOIL_DESCR_SUBKIND_FILLER.NewRow();
                    mainDataRow.SD_ID = iSDId;
                    mainDataRow.SS_ID = baseDataRow.SS_ID;
                    dbhelperDest.DS.SOIL_DESCR_SUBKIND_FILLER.AddSOIL_DESCR_SUBKIND_FILLERRow(mainDataRow);
                }

                //загрузка примесного подкласса
                sdRows = sourceDS.SOIL_DESCRIPTION_SUBKIND_ADJ.Select("SD_ID = " + sourceSdId);
                for (int j = 0; j < sdRows.Length; j++)
                {
                    var baseDataRow = (Main.SOIL_DESCRIPTION_SUBKIND_ADJRow)sdRows[j];
                    var mainDataRow =
                        (Main.SOIL_DESCRIPTION_SUBKIND_ADJRow)
                            dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.NewRow();
                    mainDataRow.SD_ID = iSDId;
                    mainDataRow.SSA_ID = baseDataRow.SSA_ID;
                    // The order value is copied only when the source has one; the adjective-filler
                    // loop below does the same.
                    if (!baseDataRow.IsSA_ORDERNull())
                    {
                        mainDataRow.SA_ORDER = baseDataRow.SA_ORDER;
                    }
                    dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.AddSOIL_DESCRIPTION_SUBKIND_ADJRow(mainDataRow);
                }

                //загрузка добавляемого подкласса
                sdRows = sourceDS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.Select("SD_ID = " + sourceSdId);
                for (int j = 0; j < sdRows.Length; j++)
                {
                    var baseDataRow = (Main.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRow)sdRows[j];
                    var mainDataRow = (Main.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRow)dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.NewRow();
                    mainDataRow.SD_ID = iSDId;
                    mainDataRow.SSA_ID = baseDataRow.SSA_ID;
                    if (!baseDataRow.IsSAF_ORDERNull())
                    {
                        mainDataRow.SAF_ORDER = baseDataRow.SAF_ORDER;
                    }
                    dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.AddSOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRow(mainDataRow);
                }
            }
        }

        /// <summary>
        /// Copies a report link's directives onto res_osb_id. Nullable columns are set only when
        /// the source has a value.
        /// </summary>
        void CreateDirective(int source_osbId, int res_osb_id, Main sourceDS)
        {
            foreach (DataRow baseRow in sourceDS.BOREHOLL_DIRECTIVE.Select("OSB_ID = " + source_osbId))
            {
                var sourceDRow = baseRow as Main.BOREHOLL_DIRECTIVERow;

                var dd = dbhelperDest.DS.BOREHOLL_DIRECTIVE.NewBOREHOLL_DIRECTIVERow();
                dd.OSB_ID = res_osb_id;
                dd.CLT_ID_TYPE = sourceDRow.CLT_ID_TYPE;
                if (!sourceDRow.IsBD_Z_TOPNull()) dd.BD_Z_TOP = sourceDRow.BD_Z_TOP;
                if (!sourceDRow.IsBD_Z_BOTTOMNull()) dd.BD_Z_BOTTOM = sourceDRow.BD_Z_BOTTOM;
                if (!sourceDRow.IsBD_DISPLAYNull()) dd.BD_DISPLAY = sourceDRow.BD_DISPLAY;
                if (!sourceDRow.IsBD_IS_AUTONull()) dd.BD_IS_AUTO = sourceDRow.BD_IS_AUTO;
                if (!sourceDRow.IsBD_TEXTNull()) dd.BD_TEXT = sourceDRow.BD_TEXT;
                dbhelperDest.DS.BOREHOLL_DIRECTIVE.AddBOREHOLL_DIRECTIVERow(dd);
            }
        }

        /// <summary>
        /// Copies per-borehole rows from the file onto res_bhId: soil samples with their lab
        /// values, groundwater readings, and stamp, pressiometer and hydro test rows.
        /// </summary>
        void LoadLabSamples(int source_bhId, int res_bhId, Main sourceDS)
        {
            //Отбор образцов грунта
            foreach (DataRow baseRow in sourceDS.SOIL_SAMPLE.Select("BH_ID = " + source_bhId))
            {
                var sourceSampRow = baseRow as Main.SOIL_SAMPLERow;

                // Only the borehole link and depth come from the file; the sample's own id is the
                // new row's.
                var mainSampRow = dbhelperDest.DS.SOIL_SAMPLE.NewRow() as Main.SOIL_SAMPLERow;
                mainSampRow.BH_ID = res_bhId;
                mainSampRow.SS_DEEP = sourceSampRow.SS_DEEP;
                dbhelperDest.DS.SOIL_SAMPLE.AddSOIL_SAMPLERow(mainSampRow);

                // Called after the add, so the new sample's SS_ID is read from the row as it
                // stands in the table.
                LoadLabValues(mainSampRow.SS_ID, sourceSampRow.SS_ID, sourceDS);
            }

            //Измерения уровня подземной воды
            foreach (DataRow baseRow in sourceDS.GROUNDWATER.Select("BH_ID = " + source_bhId))
            {
                var baseRowsource = baseRow as Main.GROUNDWATERRow;

                var newrow = dbhelperDest.DS.GROUNDWATER.NewRow() as Main.GROUNDWATERRow;
                newrow.BH_ID = res_bhId;
                newrow.GW_DEPTH_AP = baseRowsource.GW_DEPTH_AP;
                if (!baseRowsource.IsGW_DEPTH_FIXNull()) newrow.GW_DEPTH_FIX = baseRowsource.GW_DEPTH_FIX;
                newrow.GW_DATE = baseRowsource.GW_DATE;
                if (!baseRowsource.IsGW_PRESSURE_WNull()) newrow.GW_PRESSURE_W = baseRowsource.GW_PRESSURE_W;
                dbhelperDest.DS.GROUNDWATER.AddGROUNDWATERRow(newrow);
            }

            //Штамповый опыт
            foreach (DataRow baseRow in sourceDS.BOREHOLL_PROBING_STAMP.Select("BH_ID = " + source_bhId))
            {
                var sourceSampRow = baseRow as Main.BOREHOLL_PROBING_STAMPRow;

                var mainSampRow = dbhelperDest.DS.BOREHOLL_PROBING_STAMP.NewRow() as Main.BOREHOLL_PROBING_STAMPRow;
                mainSampRow.BH_ID = res_bhId;
                mainSampRow.PSP_PRESSURE = sourceSampRow.PSP_PRESSURE;
                mainSampRow.PSP_UPSETTING = sourceSampRow.PSP_UPSETTING;
                dbhelperDest.DS.BOREHOLL_PROBING_STAMP.AddBOREHOLL_PROBING_STAMPRow(mainSampRow);
            }

            //Прессиометрия
            foreach (DataRow baseRow in sourceDS.BOREHOLL_PROBING_PRESS.Select("BH_ID = " + source_bhId))
            {
                var sourceSampRow = baseRow as Main.BOREHOLL_PROBING_PRESSRow;

                var mainSampRow = dbhelperDest.DS.BOREHOLL_PROBING_PRESS.NewRow() as Main.BOREHOLL_PROBING_PRESSRow;
                mainSampRow.BH_ID = res_bhId;
                mainSampRow.BPP_DEEP = sourceSampRow.BPP_DEEP;
                mainSampRow.BPP_DEF_MOD = sourceSampRow.BPP_DEF_MOD;
                mainSampRow.BPP_DATE = sourceSampRow.BPP_DATE;
                dbhelperDest.DS.BOREHOLL_PROBING_PRESS.AddBOREHOLL_PROBING_PRESSRow(mainSampRow);
            }

            //откачки/наливы/нагнетания
            foreach (DataRow baseRow in sourceDS.BOREHOLL_PROBING_GIDRO.Select("BH_ID = " + source_bhId))
            {
                var sourceSampRow = baseRow as Main.BOREHOLL_PROBING_GIDRORow;

                var mainSampRow = dbhelperDest.DS.BOREHOLL_PROBING_GIDRO.NewRow() as Main.BOREHOLL_PROBING_GIDRORow;
                mainSampRow.BH_ID = res_bhId;
                mainSampRow.BPG_FILTR_KOEFF = sourceSampRow.BPG_FILTR_KOEFF;
                mainSampRow.BPG_DEPTH_TOP = sourceSampRow.BPG_DEPTH_TOP;
                mainSampRow.BPG_DEPTH_BOTTOM = sourceSampRow.BPG_DEPTH_BOTTOM;
                mainSampRow.BPG_DATE = sourceSampRow.BPG_DATE;
                dbhelperDest.DS.BOREHOLL_PROBING_GIDRO.AddBOREHOLL_PROBING_GIDRORow(mainSampRow);
            }
        }

        /// <summary>
        /// Copies a sample's lab results onto res_ssId. Physical, chemical, shearing, compressive
        /// and filtration rows each bring their SOIL_FACTOR_VALUE children. The children are
        /// re-linked through the column for that parent kind (FP_ID, FC_ID, ST_ID, CT_ID or FF_ID)
        /// to the parent's id as read after it was added. Moisture and corrosive rows have no
        /// children here.
        /// </summary>
        void LoadLabValues(int res_ssId, int source_ssId, Main sourceDS)
        {
            foreach (DataRow baseRow in sourceDS.SOIL_FACTOR_PHYSICAL.Select("SS_ID = " + source_ssId))
            {
                var sourceFPRow = baseRow as Main.SOIL_FACTOR_PHYSICALRow;
                var mainFPRow = dbhelperDest.DS.SOIL_FACTOR_PHYSICAL.NewRow() as Main.SOIL_FACTOR_PHYSICALRow;
                mainFPRow.SS_ID = res_ssId;
                if (!sourceFPRow.IsFP_DATA_AFTER_TESTNull())
                    mainFPRow.FP_DATA_AFTER_TEST = sourceFPRow.FP_DATA_AFTER_TEST;
                dbhelperDest.DS.SOIL_FACTOR_PHYSICAL.AddSOIL_FACTOR_PHYSICALRow(mainFPRow);
                // Children are found by the source parent's id and attached to the new parent's
                // id.
                foreach (DataRow sonBase in sourceDS.SOIL_FACTOR_VALUE.Select("FP_ID = " + sourceFPRow.FP_ID))
                {
                    var sonSourceRow = sonBase as Main.SOIL_FACTOR_VALUERow;
                    var sonMainRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;
                    sonMainRow.FP_ID = mainFPRow.FP_ID;
                    sonMainRow.FT_ID = sonSourceRow.FT_ID;
                    if (!sonSourceRow.IsFV_VALUENull())
                        sonMainRow.FV_VALUE = sonSourceRow.FV_VALUE;
                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(sonMainRow);
                }
            }

            foreach (DataRow baseRow in sourceDS.SOIL_FACTOR_CHEMICAL.Select("SS_ID = " + source_ssId))
            {
                var sourceFPRow = baseRow as Main.SOIL_FACTOR_CHEMICALRow;
                var mainFPRow = dbhelperDest.DS.SOIL_FACTOR_CHEMICAL.NewRow() as Main.SOIL_FACTOR_CHEMICALRow;
                mainFPRow.SS_ID = res_ssId;
                if (!sourceFPRow.IsFC_DATENull())
                    mainFPRow.FC_DATE = sourceFPRow.FC_DATE;
                mainFPRow.FC_TYPE = sourceFPRow.FC_TYPE;
                mainFPRow.FC_PRESSURE_W = sourceFPRow.FC_PRESSURE_W;
                if (!sourceFPRow.IsFC_PLACENull())
                    mainFPRow.FC_PLACE = sourceFPRow.FC_PLACE;
                if (!sourceFPRow.IsFC_FILTR_KOEFF_MO01Null())
                    mainFPRow.FC_FILTR_KOEFF_MO01 = sourceFPRow.FC_FILTR_KOEFF_MO01;
                dbhelperDest.DS.SOIL_FACTOR_CHEMICAL.AddSOIL_FACTOR_CHEMICALRow(mainFPRow);
                foreach (DataRow sonBase in sourceDS.SOIL_FACTOR_VALUE.Select("FC_ID = " + sourceFPRow.FC_ID))
                {
                    var sonSourceRow = sonBase as Main.SOIL_FACTOR_VALUERow;
                    var sonMainRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;
                    sonMainRow.FC_ID = mainFPRow.FC_ID;
                    sonMainRow.FT_ID = sonSourceRow.FT_ID;
                    if (!sonSourceRow.IsFV_VALUENull())
                        sonMainRow.FV_VALUE = sonSourceRow.FV_VALUE;
                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(sonMainRow);
                }
            }

            foreach (DataRow baseRow in sourceDS.SOIL_FACTOR_SHEARING_TEST.Select("SS_ID = " + source_ssId))
            {
                var sourceFPRow = baseRow as Main.SOIL_FACTOR_SHEARING_TESTRow;
                var mainFPRow = dbhelperDest.DS.SOIL_FACTOR_SHEARING_TEST.NewRow() as Main.SOIL_FACTOR_SHEARING_TESTRow;
                mainFPRow.SS_ID = res_ssId;
                mainFPRow.ST_COMPACTION = sourceFPRow.ST_COMPACTION;
                dbhelperDest.DS.SOIL_FACTOR_SHEARING_TEST.AddSOIL_FACTOR_SHEARING_TESTRow(mainFPRow);
                foreach (DataRow sonBase in sourceDS.SOIL_FACTOR_VALUE.Select("ST_ID = " + sourceFPRow.ST_ID))
                {
                    var sonSourceRow = sonBase as Main.SOIL_FACTOR_VALUERow;
                    var sonMainRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;
                    sonMainRow.ST_ID = mainFPRow.ST_ID;
                    sonMainRow.FT_ID = sonSourceRow.FT_ID;
                    if (!sonSourceRow.IsTV_IDNull())
                        sonMainRow.TV_ID = sonSourceRow.TV_ID;
                    if (!sonSourceRow.IsFV_VALUENull())
                        sonMainRow.FV_VALUE = sonSourceRow.FV_VALUE;
                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(sonMainRow);
                }
            }

            foreach (DataRow baseRow in sourceDS.SOIL_FACTOR_COMPRESSIVE_TEST.Select("SS_ID = " + source_ssId))
            {
                var sourceFPRow = baseRow as Main.SOIL_FACTOR_COMPRESSIVE_TESTRow;
                var mainFPRow = dbhelperDest.DS.SOIL_FACTOR_COMPRESSIVE_TEST.NewRow() as Main.SOIL_FACTOR_COMPRESSIVE_TESTRow;
                mainFPRow.SS_ID = res_ssId;
                if (!sourceFPRow.IsCT_CONSOL_COEFNull())
                    mainFPRow.CT_CONSOL_COEF = sourceFPRow.CT_CONSOL_COEF;
                mainFPRow.FT_ID = sourceFPRow.FT_ID;
                dbhelperDest.DS.SOIL_FACTOR_COMPRESSIVE_TEST.AddSOIL_FACTOR_COMPRESSIVE_TESTRow(mainFPRow);
                foreach (DataRow sonBase in sourceDS.SOIL_FACTOR_VALUE.Select("CT_ID = " + sourceFPRow.CT_ID))
                {
                    var sonSourceRow = sonBase as Main.SOIL_FACTOR_VALUERow;
                    var sonMainRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;
                    sonMainRow.CT_ID = mainFPRow.CT_ID;
                    sonMainRow.FT_ID = sonSourceRow.FT_ID;
                    if (!sonSourceRow.IsTV_IDNull())
                        sonMainRow.TV_ID = sonSourceRow.TV_ID;
                    if (!sonSourceRow.IsFV_VALUENull())
                        sonMainRow.FV_VALUE = sonSourceRow.FV_VALUE;
                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(sonMainRow);
                }
            }

            foreach (DataRow baseRow in sourceDS.SOIL_FACTOR_FILTRATION.Select("SS_ID = " + source_ssId))
            {
                var sourceFPRow = baseRow as Main.SOIL_FACTOR_FILTRATIONRow;
                var mainFPRow = dbhelperDest.DS.SOIL_FACTOR_FILTRATION.NewRow() as Main.SOIL_FACTOR_FILTRATIONRow;
                mainFPRow.SS_ID = res_ssId;
                dbhelperDest.DS.SOIL_FACTOR_FILTRATION.AddSOIL_FACTOR_FILTRATIONRow(mainFPRow);
                foreach (DataRow sonBase in sourceDS.SOIL_FACTOR_VALUE.Select("FF_ID = " + sourceFPRow.FF_ID))
                {
                    var sonSourceRow = sonBase as Main.SOIL_FACTOR_VALUERow;
                    var sonMainRow = dbhelperDest.DS.SOIL_FACTOR_VALUE.NewRow() as Main.SOIL_FACTOR_VALUERow;
                    sonMainRow.FF_ID = mainFPRow.FF_ID;
                    sonMainRow.FT_ID = sonSourceRow.FT_ID;
                    if (!sonSourceRow.IsTV_IDNull())
                        sonMainRow.TV_ID = sonSourceRow.TV_ID;
                    if (!sonSourceRow.IsFV_VALUENull())
                        sonMainRow.FV_VALUE = sonSourceRow.FV_VALUE;
                    dbhelperDest.DS.SOIL_FACTOR_VALUE.AddSOIL_FACTOR_VALUERow(sonMainRow);
                }
            }

            foreach (DataRow baseRow in sourceDS.SOIL_FACTOR_MOISTURE.Select("SS_ID = " + source_ssId))
            {
                var sourceFPRow = baseRow as Main.SOIL_FACTOR_MOISTURERow;
                var mainRow = dbhelperDest.DS.SOIL_FACTOR_MOISTURE.NewRow() as Main.SOIL_FACTOR_MOISTURERow;
                mainRow.SS_ID = res_ssId;
                if (!sourceFPRow.IsSM_MOISTURE_OPTNull())
                    mainRow.SM_MOISTURE_OPT = sourceFPRow.SM_MOISTURE_OPT;
                if (!sourceFPRow.IsSM_DENSITY_MAXNull())
                    mainRow.SM_DENSITY_MAX = sourceFPRow.SM_DENSITY_MAX;
                if (!sourceFPRow.IsSM_DENSITYNull())
                    mainRow.SM_DENSITY = sourceFPRow.SM_DENSITY;
                if (!sourceFPRow.IsSM_COMPR_COEFNull())
                    mainRow.SM_COMPR_COEF = sourceFPRow.SM_COMPR_COEF;
                dbhelperDest.DS.SOIL_FACTOR_MOISTURE.AddSOIL_FACTOR_MOISTURERow(mainRow);
            }

            foreach (DataRow baseRow in sourceDS.SOIL_FACTOR_CORROSIVE.Select("SS_ID = " + source_ssId))
            {
                var sourceFPRow = baseRow as Main.SOIL_FACTOR_CORROSIVERow;
                var mainRow = dbhelperDest.DS.SOIL_FACTOR_CORROSIVE.NewRow() as Main.SOIL_FACTOR_CORROSIVERow;
                mainRow.SS_ID = res_ssId;
                if (!sourceFPRow.IsCO_RESISTIVITYNull())
                    mainRow.CO_RESISTIVITY = sourceFPRow.CO_RESISTIVITY;
                if (!sourceFPRow.IsCO_CURRENT_DENSITYNull())
                    mainRow.CO_CURRENT_DENSITY = sourceFPRow.CO_CURRENT_DENSITY;
                dbhelperDest.DS.SOIL_FACTOR_CORROSIVE.AddSOIL_FACTOR_CORROSIVERow(mainRow);
            }
        }

        /// <summary>
        /// Copies static probing rows by borehole id; only the head-resistance C column is
        /// optional.
        /// </summary>
        void LoadStaticProbe(int source_bhId, int res_bhId, Main sourceDS)
        {
            //Статическое зондирование
            foreach (DataRow baseRow in sourceDS.BOREHOLL_PROBING_STATIC.Select("BH_ID = " + source_bhId))
            {
                var sourceSSRow = baseRow as Main.BOREHOLL_PROBING_STATICRow;

                var newSSRow = dbhelperDest.DS.BOREHOLL_PROBING_STATIC.NewRow() as Main.BOREHOLL_PROBING_STATICRow;
                newSSRow.BH_ID = res_bhId;
                newSSRow.PS_DEPTH = sourceSSRow.PS_DEPTH;
                newSSRow.PS_HEAD_RESIST = sourceSSRow.PS_HEAD_RESIST;
                newSSRow.PS_LATERAL_RESIST = sourceSSRow.PS_LATERAL_RESIST;
                if (!sourceSSRow.IsPS_HEAD_RESIST_CNull()) newSSRow.PS_HEAD_RESIST_C = sourceSSRow.PS_HEAD_RESIST_C;
                dbhelperDest.DS.BOREHOLL_PROBING_STATIC.AddBOREHOLL_PROBING_STATICRow(newSSRow);
            }
        }

        /// <summary>
        /// Copies dynamic probing rows by borehole id; count and time are optional.
        /// </summary>
        void LoadDynamicProbe(int source_bhId, int res_bhId, Main sourceDS)
        {
            //Динамическое зондирование
            foreach (DataRow baseRow in sourceDS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID = " + source_bhId))
            {
                var sourceSSRow = baseRow as Main.BOREHOLL_PROBING_DYNAMICRow;

                var newSSRow = dbhelperDest.DS.BOREHOLL_PROBING_DYNAMIC.NewRow() as Main.BOREHOLL_PROBING_DYNAMICRow;
                newSSRow.BH_ID = res_bhId;
                newSSRow.PD_DEPTH = sourceSSRow.PD_DEPTH;
                if (!sourceSSRow.IsPD_COUNTNull()) newSSRow.PD_COUNT = sourceSSRow.PD_COUNT;
                if (!sourceSSRow.IsPD_TIMENull()) newSSRow.PD_TIME = sourceSSRow.PD_TIME;
                newSSRow.PD_DYN_RESIST = sourceSSRow.PD_DYN_RESIST;
                dbhelperDest.DS.BOREHOLL_PROBING_DYNAMIC.AddBOREHOLL_PROBING_DYNAMICRow(newSSRow);
            }
        }

        /// <summary>
        /// Reconciles a result's boreholes with the fund. For each link whose borehole is not in
        /// CommitProcessing, the fund is searched by kind and coordinates. No match cancels the
        /// borehole and its strata. A match for a borehole in task-point status deletes its
        /// dependent rows and the borehole itself, re-points the link to the fund borehole, and
        /// loads that borehole. Finally every geotech body of every result is set active.
        /// </summary>
        void SetStatusesForBoreholls(DRARARO_Utils.DBAccess.MainDBHelper DbHelper)
        {
            var db = DbHelper.DS;

            var gborAdapter = new dsFGisClassDecodeTableAdapters.GetFundBorehollByCoordsTableAdapter();
            gborAdapter.Connection.ConnectionString = DRARARO_Utils.DBEngine.connectionString;

            DataTable gborTableRes;
            int fgis_id;

            var borAdapter = new DRARARO_Utils.DBAccess.MainTableAdapters.BOREHOLLTableAdapter();
            borAdapter.Connection.ConnectionString = DRARARO_Utils.DBEngine.connectionString;
            // Each fill adds to BOREHOLL instead of replacing it, so fund boreholes accumulate in
            // the table.
            borAdapter.ClearBeforeFill = false;

            foreach (DRARARO_Utils.DBAccess.Main.ORDER_RESULT_BOREHOLLRow row_orb in db.ORDER_RESULT_BOREHOLL)
            {
                if (row_orb.BOREHOLLRow.STATUS != DRARARO_Utils.Consts.GetProcessingStatus((int)Consts.ProcessingStatus.CommitProcessing))
                {
                    fgis_id = 0;
                    gborTableRes = gborAdapter.GetData(row_orb.BOREHOLLRow.BH_KIND, row_orb.BOREHOLLRow.BH_COORD_X,
                        row_orb.BOREHOLLRow.BH_COORD_Y, row_orb.BOREHOLLRow.BH_COORD_Z);
                    // The fund id comes from the first column of the first row; it stays 0 when
                    // nothing is found.
                    if (gborTableRes != null && gborTableRes.Rows.Count > 0)
                        fgis_id = int.Parse(gborTableRes.Rows[0][0].ToString());

                    // скважина отсутствует в фонде - помечаем ее как изъятую из фонда 
                    if (fgis_id == 0)
                    {
                        row_orb.BOREHOLLRow.STATUS = DRARARO_Utils.Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Canceled);
                        foreach (DRARARO_Utils.DBAccess.Main.BOREHOLL_STRATUMRow row_bs in row_orb.GetBOREHOLL_STRATUMRows())
                            row_bs.STATUS = DRARARO_Utils.Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Canceled);
                    }
                    else
                    {
                        if (row_orb.BOREHOLLRow.STATUS == DRARARO_Utils.Consts.GetProcessingStatus((int)Consts.ProcessingStatus.ТочкаЗадания))
                        {
                            if (row_orb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell))
                            {
                                // Value rows are deleted before their parent factor rows, and
                                // factor rows before moving on to the next sample.
                                foreach (var sampRow in row_orb.BOREHOLLRow.GetSOIL_SAMPLERows())
                                {
                                    foreach (var chemRow in sampRow.GetSOIL_FACTOR_CHEMICALRows())
                                    {
                                        DbHelper.DeleteRows(chemRow.GetSOIL_FACTOR_VALUERows());
                                    }
                                    DbHelper.DeleteRows(sampRow.GetSOIL_FACTOR_CHEMICALRows());
                                    foreach (var physicalRow in sampRow.GetSOIL_FACTOR_PHYSICALRows())
                                    {
                                        DbHelper.DeleteRows(physicalRow.GetSOIL_FACTOR_VALUERows());
                                    }
                                    DbHelper.DeleteRows(sampRow.GetSOIL_FACTOR_PHYSICALRows());
                                    foreach (var shearingRow in sampRow.GetSOIL_FACTOR_SHEARING_TESTRows())
                                    {
                                        DbHelper.DeleteRows(shearingRow.GetSOIL_FACTOR_VALUERows());
                                    }
                                    DbHelper.DeleteRows(sampRow.GetSOIL_FACTOR_SHEARING_TESTRows());
                                    foreach (var compresRow in sampRow.GetSOIL_FACTOR_COMPRESSIVE_TESTRows())
                                    {
                                        DbHelper.DeleteRows(compresRow.GetSOIL_FACTOR_VALUERows());
                                    }
                                    DbHelper.DeleteRows(sampRow.GetSOIL_FACTOR_COMPRESSIVE_TESTRows());
                                    DbHelper.DeleteRows(sampRow.GetSOIL_FACTOR_MOISTURERows());
                                    DbHelper.DeleteRows(sampRow.GetSOIL_FACTOR_CORROSIVERows());
                                }
                            }
                            else
                            {
                                if (row_orb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование))
                                {
                                    DbHelper.DeleteRows(row_orb.BOREHOLLRow.GetBOREHOLL_PROBING_STATICRows());
                                }
                                else
                                {
                                    if (row_orb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование))
                                    {
                                        DbHelper.DeleteRows(row_orb.BOREHOLLRow.GetBOREHOLL_PROBING_DYNAMICRows());
                                    }
                                }
                            }
                            DbHelper.DeleteRows(row_orb.GetBOREHOLL_CHAIN_LINKRows());
                            DbHelper.DeleteRows(row_orb.GetBOREHOLL_DIRECTIVERows());
                            DbHelper.DeleteRows(row_orb.BOREHOLLRow.GetGROUNDWATERRows());
                            // The link stays but leaves the deleted row: it is no longer main and
                            // points at the fund id.
                            row_orb.BOREHOLLRow.Delete();
                            row_orb.OSB_IS_MAIN = false;
                            row_orb.BH_ID = fgis_id;
                            // Loads the fund borehole, so the re-pointed link finds its borehole
                            // in the dataset.
                            borAdapter.FillData(db.BOREHOLL, fgis_id);
                        }
                    }
                }
            }
            // Every geotech body of every result in the dataset is made active, whatever happened
            // above.
            foreach (DRARARO_Utils.DBAccess.Main.ORDER_RESULTRow row_or in db.ORDER_RESULT)
            {
                foreach (DRARARO_Utils.DBAccess.Main.GEOTECH_BODYRow row_ge in row_or.GetGEOTECH_BODYRows())
                {
                    row_ge.STATUS = DRARARO_Utils.Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active);
                }
            }
        }

        /// <summary>
        /// Shows the log grid in a print preview, which serves as the run's protocol.
        /// </summary>
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            grLog.ShowPrintPreview();
        }

        /// <summary>
        /// Check-only run. Each file is opened and checked against the destination, and results are
        /// only logged; nothing is loaded or saved. Stop stays disabled, so the run goes through
        /// all files and ends without a completion message.
        /// </summary>
        private void btnCheckData_Click(object sender, EventArgs e)
        {
            sFilesCurIndex = 0;

            //включить, отключить компоненты управления
            btnLoadData.Enabled = false;
            btnCheckData.Enabled = false;
            gbLoadParams.Enabled = false;
            printProtocolButton.Enabled = false;
            btnSaveCur.Enabled = false;
            btnStopLoad.Enabled = false;
            stopLoadProcess = false;
            skipLoad = false;
            skipLoadNotFOD = false;

            Cursor = Cursors.WaitCursor;
            btnLoadData.Enabled = false;
            btnCheckData.Enabled = false;
            printProtocolButton.Enabled = false;
            oFODImport.log.ClearStyleData();
            oFODImport.iStep = 0;
            oFODImport.ChkDistance = Convert.ToDouble(seDistanceSelection.Value);

            oFODImport.LogRecordAdd(string.Format("Импорт выбранных ФОД"), true);
            iFirstStep = oFODImport.iStep;

            var row = oFODImport.LogRecordGet(1);
            startTime.Text = row.DTStart.ToLongDateString() + " " + row.DTStart.ToLongTimeString();

            string sFileName;
            do
            {
                sFileName = sFiles[sFilesCurIndex];
                var fi = new FileInfo(sFileName);
                // The check result is discarded; only the log records remain.
                CreateAndCheckDataSet(sFileName);
                sFilesCurIndex++;
            } while (sFilesCurIndex < sFiles.Length);
            AfterEndLoad("");
        }

        /// <summary>
        /// Releases the designer's component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the selection, option, progress and log groups and wires the
        /// button handlers. The spinner's designer default of 0.5, step 0.1 and maximum 1000 start
        /// it, but the constructor overrides the value. The file dialog allows several files and
        /// filters to XML.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.seDistanceSelection = new DevExpress.XtraEditors.SpinEdit();
            this.lblDistance = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectFolder = new DevExpress.XtraEditors.SimpleButton();
            this.gbLoadParams = new System.Windows.Forms.GroupBox();
            this.ceBoreUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.ceBoreDataUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.chkErrorCrit = new DevExpress.XtraEditors.CheckEdit();
            this.chkErrorNotCrit = new DevExpress.XtraEditors.CheckEdit();
            this.bntSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.tbDir = new DevExpress.XtraEditors.TextEdit();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveCur = new DevExpress.XtraEditors.SimpleButton();
            this.btnStopLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnContinueLoad = new DevExpress.XtraEditors.SimpleButton();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.fbdDRARARORazr = new System.Windows.Forms.FolderBrowserDialog();
            this.fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.startTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.finishTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTime = new DevExpress.XtraEditors.TextEdit();
            this.stopTime = new DevExpress.XtraEditors.TextEdit();
            this.dataImport = new System.Windows.Forms.GroupBox();
            this.btnCheckData = new DevExpress.XtraEditors.SimpleButton();
            this.dataForImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seDistanceSelection.Properties)).BeginInit();
            this.gbLoadParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreDataUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCrit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorNotCrit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).BeginInit();
            this.dataImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataForImport
            // 
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataForImport.Controls.Add(this.seDistanceSelection);
            this.dataForImport.Controls.Add(this.lblDistance);
            this.dataForImport.Controls.Add(this.btnSelectFolder);
            this.dataForImport.Controls.Add(this.gbLoadParams);
            this.dataForImport.Controls.Add(this.bntSelectFile);
            this.dataForImport.Controls.Add(this.tbDir);
            this.dataForImport.Controls.Add(this.underlyingFileLabel);
            this.dataForImport.Location = new System.Drawing.Point(12, 12);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(1090, 129);
            this.dataForImport.TabIndex = 12;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // seDistanceSelection
            // 
            this.seDistanceSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seDistanceSelection.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.seDistanceSelection.Location = new System.Drawing.Point(1009, 75);
            this.seDistanceSelection.Name = "seDistanceSelection";
            this.seDistanceSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seDistanceSelection.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.seDistanceSelection.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.seDistanceSelection.Size = new System.Drawing.Size(60, 20);
            this.seDistanceSelection.TabIndex = 42;
            // 
            // lblDistance
            // 
            this.lblDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDistance.Location = new System.Drawing.Point(836, 78);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(79, 13);
            this.lblDistance.TabIndex = 37;
            this.lblDistance.Text = "Расстояние (м.)";
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFolder.Location = new System.Drawing.Point(1055, 20);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(23, 23);
            this.btnSelectFolder.TabIndex = 41;
            this.btnSelectFolder.Text = "...";
            this.btnSelectFolder.ToolTip = "Выбор папок";
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // gbLoadParams
            // 
            this.gbLoadParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbLoadParams.Controls.Add(this.ceBoreUpdate);
            this.gbLoadParams.Controls.Add(this.ceBoreDataUpdate);
            this.gbLoadParams.Controls.Add(this.chkErrorCrit);
            this.gbLoadParams.Controls.Add(this.chkErrorNotCrit);
            this.gbLoadParams.Location = new System.Drawing.Point(9, 50);
            this.gbLoadParams.Name = "gbLoadParams";
            this.gbLoadParams.Size = new System.Drawing.Size(811, 68);
            this.gbLoadParams.TabIndex = 40;
            this.gbLoadParams.TabStop = false;
            this.gbLoadParams.Text = "Параметры загрузки";
            // 
            // ceBoreUpdate
            // 
            this.ceBoreUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceBoreUpdate.Location = new System.Drawing.Point(451, 40);
            this.ceBoreUpdate.Name = "ceBoreUpdate";
            this.ceBoreUpdate.Properties.Caption = "Обновлять сведения о выработке";
            this.ceBoreUpdate.Size = new System.Drawing.Size(202, 19);
            this.ceBoreUpdate.TabIndex = 28;
            // 
            // ceBoreDataUpdate
            // 
            this.ceBoreDataUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceBoreDataUpdate.Location = new System.Drawing.Point(451, 15);
            this.ceBoreDataUpdate.Name = "ceBoreDataUpdate";
            this.ceBoreDataUpdate.Properties.Caption = "Заменять существующие данные при их наличии";
            this.ceBoreDataUpdate.Size = new System.Drawing.Size(279, 19);
            this.ceBoreDataUpdate.TabIndex = 27;
            // 
            // chkErrorCrit
            // 
            this.chkErrorCrit.Location = new System.Drawing.Point(6, 40);
            this.chkErrorCrit.Name = "chkErrorCrit";
            this.chkErrorCrit.Properties.Caption = "Автоматически останавливать при критических ошибках";
            this.chkErrorCrit.Size = new System.Drawing.Size(321, 19);
            this.chkErrorCrit.TabIndex = 26;
            // 
            // chkErrorNotCrit
            // 
            this.chkErrorNotCrit.Location = new System.Drawing.Point(6, 15);
            this.chkErrorNotCrit.Name = "chkErrorNotCrit";
            this.chkErrorNotCrit.Properties.Caption = "Автоматически сохранять с некритическими ошибками";
            this.chkErrorNotCrit.Size = new System.Drawing.Size(307, 19);
            this.chkErrorNotCrit.TabIndex = 25;
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSelectFile.Location = new System.Drawing.Point(1026, 20);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new System.Drawing.Size(23, 23);
            this.bntSelectFile.TabIndex = 2;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.ToolTip = "Выбор файлов";
            this.bntSelectFile.Click += new System.EventHandler(this.bntSelectFile_Click);
            // 
            // tbDir
            // 
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(137, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(883, 20);
            this.tbDir.TabIndex = 1;
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(18, 26);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(113, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файл обмена данными";
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(863, 161);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(98, 23);
            this.btnLoadData.TabIndex = 14;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(971, 161);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 15;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSaveCur);
            this.groupBox1.Controls.Add(this.btnStopLoad);
            this.groupBox1.Controls.Add(this.btnContinueLoad);
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 201);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1090, 399);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
            // 
            // btnSaveCur
            // 
            this.btnSaveCur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveCur.Enabled = false;
            this.btnSaveCur.Location = new System.Drawing.Point(772, 364);
            this.btnSaveCur.Name = "btnSaveCur";
            this.btnSaveCur.Size = new System.Drawing.Size(100, 23);
            this.btnSaveCur.TabIndex = 26;
            this.btnSaveCur.Text = "Сохранить";
            this.btnSaveCur.Click += new System.EventHandler(this.btnSaveCur_Click);
            // 
            // btnStopLoad
            // 
            this.btnStopLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopLoad.Enabled = false;
            this.btnStopLoad.Location = new System.Drawing.Point(984, 364);
            this.btnStopLoad.Name = "btnStopLoad";
            this.btnStopLoad.Size = new System.Drawing.Size(100, 23);
            this.btnStopLoad.TabIndex = 25;
            this.btnStopLoad.Text = "Отменить";
            this.btnStopLoad.Click += new System.EventHandler(this.btnStopLoad_Click);
            // 
            // btnContinueLoad
            // 
            this.btnContinueLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinueLoad.Enabled = false;
            this.btnContinueLoad.Location = new System.Drawing.Point(878, 364);
            this.btnContinueLoad.Name = "btnContinueLoad";
            this.btnContinueLoad.Size = new System.Drawing.Size(100, 23);
            this.btnContinueLoad.TabIndex = 24;
            this.btnContinueLoad.Text = "Продолжить";
            this.btnContinueLoad.Click += new System.EventHandler(this.btnContinueLoad_Click);
            // 
            // grLog
            // 
            this.grLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLog.DataSource = this.bsDataLoadLog;
            this.grLog.Location = new System.Drawing.Point(6, 20);
            this.grLog.MainView = this.viewLog;
            this.grLog.Name = "grLog";
            this.grLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.grLog.Size = new System.Drawing.Size(1078, 338);
            this.grLog.TabIndex = 5;
            this.grLog.TabStop = false;
            this.grLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLog});
            // 
            // bsDataLoadLog
            // 
            this.bsDataLoadLog.DataMember = "dtDataLoadLog";
            this.bsDataLoadLog.DataSource = this.dsLog;
            // 
            // dsLog
            // 
            this.dsLog.DataSetName = "dsDataLoadLog";
            this.dsLog.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // viewLog
            // 
            this.viewLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNMB,
            this.colName,
            this.colComplete,
            this.colDTStart,
            this.colDTEnd});
            this.viewLog.GridControl = this.grLog;
            this.viewLog.Name = "viewLog";
            this.viewLog.OptionsBehavior.Editable = false;
            this.viewLog.OptionsCustomization.AllowFilter = false;
            this.viewLog.OptionsCustomization.AllowGroup = false;
            this.viewLog.OptionsCustomization.AllowSort = false;
            this.viewLog.OptionsView.RowAutoHeight = true;
            this.viewLog.OptionsView.ShowGroupPanel = false;
            // 
            // colNMB
            // 
            this.colNMB.AppearanceHeader.Options.UseTextOptions = true;
            this.colNMB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNMB.Caption = "№";
            this.colNMB.FieldName = "NMB";
            this.colNMB.Name = "colNMB";
            this.colNMB.Visible = true;
            this.colNMB.VisibleIndex = 0;
            this.colNMB.Width = 33;
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "Операция";
            this.colName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 120;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 321;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // colComplete
            // 
            this.colComplete.AppearanceHeader.Options.UseTextOptions = true;
            this.colComplete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colComplete.Caption = "Выполнено";
            this.colComplete.FieldName = "Complete";
            this.colComplete.Name = "colComplete";
            this.colComplete.Visible = true;
            this.colComplete.VisibleIndex = 2;
            this.colComplete.Width = 56;
            // 
            // colDTStart
            // 
            this.colDTStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTStart.Caption = "Начало";
            this.colDTStart.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDTStart.FieldName = "DTStart";
            this.colDTStart.Name = "colDTStart";
            this.colDTStart.Visible = true;
            this.colDTStart.VisibleIndex = 3;
            this.colDTStart.Width = 114;
            // 
            // colDTEnd
            // 
            this.colDTEnd.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTEnd.Caption = "Окончание";
            this.colDTEnd.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDTEnd.FieldName = "DTEnd";
            this.colDTEnd.Name = "colDTEnd";
            this.colDTEnd.Visible = true;
            this.colDTEnd.VisibleIndex = 4;
            this.colDTEnd.Width = 126;
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл ФОД|*.xml|Все файлы|*.*";
            this.ofSelectFile.Multiselect = true;
            // 
            // fbdDRARARORazr
            // 
            this.fbdDRARARORazr.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.fbdDRARARORazr.ShowNewFolderButton = false;
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.Location = new System.Drawing.Point(6, 20);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.startTimeLabel.TabIndex = 0;
            this.startTimeLabel.Text = "Время начала";
            // 
            // finishTimeLabel
            // 
            this.finishTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.finishTimeLabel.Location = new System.Drawing.Point(393, 20);
            this.finishTimeLabel.Name = "finishTimeLabel";
            this.finishTimeLabel.Size = new System.Drawing.Size(87, 13);
            this.finishTimeLabel.TabIndex = 2;
            this.finishTimeLabel.Text = "Время окончания";
            // 
            // startTime
            // 
            this.startTime.Enabled = false;
            this.startTime.Location = new System.Drawing.Point(91, 17);
            this.startTime.Name = "startTime";
            this.startTime.Properties.LookAndFeel.SkinName = "Money Twins";
            this.startTime.Size = new System.Drawing.Size(201, 20);
            this.startTime.TabIndex = 3;
            this.startTime.TabStop = false;
            // 
            // stopTime
            // 
            this.stopTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stopTime.Enabled = false;
            this.stopTime.Location = new System.Drawing.Point(498, 17);
            this.stopTime.Name = "stopTime";
            this.stopTime.Properties.LookAndFeel.SkinName = "Money Twins";
            this.stopTime.Size = new System.Drawing.Size(201, 20);
            this.stopTime.TabIndex = 4;
            this.stopTime.TabStop = false;
            // 
            // dataImport
            // 
            this.dataImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataImport.Controls.Add(this.stopTime);
            this.dataImport.Controls.Add(this.startTime);
            this.dataImport.Controls.Add(this.finishTimeLabel);
            this.dataImport.Controls.Add(this.startTimeLabel);
            this.dataImport.Location = new System.Drawing.Point(12, 147);
            this.dataImport.Name = "dataImport";
            this.dataImport.Size = new System.Drawing.Size(725, 48);
            this.dataImport.TabIndex = 13;
            this.dataImport.TabStop = false;
            this.dataImport.Text = "Импорт данных";
            // 
            // btnCheckData
            // 
            this.btnCheckData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckData.Enabled = false;
            this.btnCheckData.Location = new System.Drawing.Point(755, 161);
            this.btnCheckData.Name = "btnCheckData";
            this.btnCheckData.Size = new System.Drawing.Size(98, 23);
            this.btnCheckData.TabIndex = 17;
            this.btnCheckData.Text = "Проверить";
            this.btnCheckData.Click += new System.EventHandler(this.btnCheckData_Click);
            // 
            // FormularFODLoadForUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 612);
            this.Controls.Add(this.btnCheckData);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.dataImport);
            this.Controls.Add(this.dataForImport);
            this.Name = "FormularFODLoadForUpdate";
            this.Text = "FormuralFODImportForUpdate";
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seDistanceSelection.Properties)).EndInit();
            this.gbLoadParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreDataUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCrit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorNotCrit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).EndInit();
            this.dataImport.ResumeLayout(false);
            this.dataImport.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
