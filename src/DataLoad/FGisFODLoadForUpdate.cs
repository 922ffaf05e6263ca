/*
 * Runs a batch update of stored borehole data from one or more exchange spreadsheets. The user
 * picks files or a folder; each file is opened and checked, and the check result together with the
 * two auto-options decides whether the run loads the file, skips it, or pauses for the user to
 * continue, save or cancel. Control starts in btnLoadData_Click, moves into LoadDataProcess, and
 * returns there from the continue and save buttons; all of these share the file list, the current
 * index and the skip and stop flags. CreateAndCheckDataSet must run for a file before LoadData,
 * because it fills the shared ds that LoadData reads. LoadData matches each borehole of the file
 * to one in the stored order result by coordinates and kind, and fills only boreholes that have no
 * data yet.
 */
#region Using
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;

using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DRARARO_Utils;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.Logging;
#endregion

namespace GarveVel.DataLoad
{
    /// <summary>
    ///   Форма загрузки данных из ФОД для обновлений
    /// </summary>
    public partial class FGisFODLoadForUpdate : XtraForm
    {
        /// <summary>
        /// Set from cbeAxes when a load starts and passed to CheckDataSet; the value 2 makes
        /// LoadData swap the file's X and Y before matching coordinates.
        /// </summary>
        int iAxes = 1; // 1 - Запад - Восток, 2 - юг - север
        #region Data Set
        #region GIS
        /// <summary>
        /// Full paths of the files queued for the run, from the file dialog or the recursive folder
        /// search; the load loops index it with sFilesCurIndex.
        /// </summary>
        string[] sFiles;
        FGisFODImport oFODImport;
        /// <summary>
        /// Log step opened at the start of a run; AfterEndLoad writes the run's end time into this
        /// step.
        /// </summary>
        int iFirstStep;
        /// <summary>
        /// Position of the file being processed; it stays on a paused file so that continue, save
        /// or stop act on that same file.
        /// </summary>
        int sFilesCurIndex;
        /// <summary>
        /// Stop request raised by btnStopLoad_Click while a load is running; the loops check it
        /// after each file check and after each file is handled.
        /// </summary>
        bool stopLoadProcess;
        /// <summary>
        /// When true, the next pass of LoadDataProcess logs the current file as cancelled instead
        /// of loading it. It is raised for a critical check result, for a file that could not be
        /// opened, or by the continue button, and is cleared once used.
        /// </summary>
        bool skipLoad;
        /// <summary>
        /// Marks that the skipped file could not be opened, so a not-FOD record is logged before
        /// the cancel record.
        /// </summary>
        bool skipLoadNotFOD;
        
        /// <summary>
        /// Data read from the current file by CreateAndCheckDataSet and read by LoadData, so its
        /// contents always belong to the file most recently checked.
        /// </summary>
        dsFGisFOD ds;
        #endregion
        #endregion

        #region Constructor
        public FGisFODLoadForUpdate()
        {
            InitializeComponent();
            //
            oFODImport = new FGisFODImport();
            // The import object writes its log rows into dsLog, which the form's grid shows, so
            // every message from the import appears in grLog.
            oFODImport.log = new Logging(dsLog, grLog, gridView3);
            //
            DataTable dt = FGisFODImport._dbhelper.GetPressureFactors();
            CLU_ID_HEADR.Properties.Items.Clear();
            CLU_ID_LATR.Properties.Items.Clear();
            foreach (DataRow r in dt.Rows)
            {
                // Each combo gets its own item object, and the item matching the configured
                // default unit for that combo becomes its selection.
                ImageComboBoxItem c = new ImageComboBoxItem { Description = r["CLU_CODE"].ToString(), Value = Convert.ToInt32(r["CLU_ID"]) };
                CLU_ID_HEADR.Properties.Items.Add(c);
                if ((Convert.ToInt32(c.Value) == Convert.ToInt32(Consts.PressureFactors.HeaderResist)))
                {
                    CLU_ID_HEADR.SelectedItem = c;
                }
                //
                c = new ImageComboBoxItem { Description = r["CLU_CODE"].ToString(), Value = Convert.ToInt32(r["CLU_ID"]) };
                CLU_ID_LATR.Properties.Items.Add(c);
                if ((Convert.ToInt32(c.Value) == Convert.ToInt32(Consts.PressureFactors.LateralResist)))
                {
                    CLU_ID_LATR.SelectedItem = c;
                }
            }
            //
            seDistanceSelection.Value = Convert.ToDecimal(FGisFODImport._dbhelper.GetStratumCheckDistance());
        }
        #endregion

        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            if (ofSelectFile.ShowDialog() == DialogResult.OK)
            {
                // Full paths go into sFiles for loading, while the text box shows only the file
                // names joined by "; ".
                sFiles = ofSelectFile.FileNames;
                tbDir.Text = string.Join("; ", ofSelectFile.SafeFileNames);
                btnLoadData.Enabled = true;
                // A new selection clears the previous log and the times shown, and printing stays
                // off until a new run writes a log.
                dsLog.dtDataLoadLog.Clear();
                grLog.Refresh();
                //
                printProtocolButton.Enabled = false;
                //
                startTime.Text = "";
                stopTime.Text = "";
            }
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            if (fbdSelectFolder.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo di = new DirectoryInfo(fbdSelectFolder.SelectedPath);
                List < string > FileNames = new List<string>();
                // Collects every *.xls file in the chosen folder and all its subfolders; loading
                // is allowed only if at least one was found.
                RecFileSearch(new DirectoryInfo[]{di}, FileNames);
                sFiles = FileNames.ToArray();
                StringBuilder sb = new StringBuilder();
                foreach (string fn in sFiles)
                {
                    sb.Append(Path.GetFileName(fn) + ";");
                }
                tbDir.Text = sb.ToString();
                btnLoadData.Enabled = sFiles.Length > 0;
                dsLog.dtDataLoadLog.Clear();
                grLog.Refresh();
                //
                printProtocolButton.Enabled = false;
                //
                startTime.Text = "";
                stopTime.Text = "";
            }
        }

        /// <summary>
        /// Goes depth-first: the files of a directory's subdirectories are added before the
        /// directory's own files.
        /// </summary>
        private void RecFileSearch(DirectoryInfo[] di_arr, List<string> lstFileNames)
        {
            foreach (DirectoryInfo di in di_arr)
            {
                RecFileSearch(di.GetDirectories(), lstFileNames);
                FindFODs(di.GetFiles("*.xls"), lstFileNames);
            }
        }

        /// <summary>
        /// Adds each file's full path, in the order GetFiles returns them.
        /// </summary>
        private void FindFODs(FileInfo[] fi_arr, List<string> lstFileNames)
        {
            foreach (FileInfo fi in fi_arr) 
            {
                lstFileNames.Add(fi.FullName);
            }
        }

        /// <summary>
        /// Starts a run at the first file with all flags reset. It logs the run's header step,
        /// shows its start time, and reads the axis choice before any file is checked, because
        /// CreateAndCheckDataSet passes iAxes to CheckDataSet.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            sFilesCurIndex = 0;
            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;
            btnSaveCur.Enabled = false;
            btnStopLoad.Enabled = true;
            stopLoadProcess = false;
            skipLoad = false;
            skipLoadNotFOD = false;
            //
            oFODImport.log.ClearStyleData();
            oFODImport.iStep = 0;
            oFODImport.ChkDistance = Convert.ToDouble(seDistanceSelection.Value);
            oFODImport.LogRecordAdd(string.Format("Обновление данных Фонда из выбранных ФОД"), true);
            iFirstStep = oFODImport.iStep;
            dsDataLoadLog.dtDataLoadLogRow r = oFODImport.LogRecordGet(1);
            startTime.Text = r.DTStart.ToLongDateString() + " " + r.DTStart.ToLongTimeString();
            this.Cursor = Cursors.WaitCursor;
            //
            iAxes = int.Parse(((ImageComboBoxItem)cbeAxes.Properties.Items[cbeAxes.SelectedIndex]).Value.ToString());
            string sFileName;
            FileInfo fi;
            int checkResult;
            // Files that cannot be opened are logged as not FOD and cancelled here, and the loop
            // moves on. The first file that opens decides what happens next, so this loop either
            // hands over to LoadDataProcess or pauses, and it reaches AfterEndLoad only when no
            // file in the list could be opened.
            do
            {
                sFileName = sFiles[sFilesCurIndex];
                fi = new FileInfo(sFileName);
                checkResult = CreateAndCheckDataSet(sFileName);
                if (checkResult != -1)
                {
                    if (stopLoadProcess)
                    {
                        AddStopLoadLogRecord();
                        AfterEndLoad();
                        return;
                    }
                    // A result of 2 always skips the file; 1 is loaded unless the run pauses. The
                    // run pauses on 1 when auto-saving with non-critical errors is off, and on 2
                    // when auto-stopping on critical errors is on. Example: result 1 with
                    // chkErrorNotCrit off pauses with save enabled; result 2 with chkErrorCrit off
                    // skips the file and goes on without pausing.
                    if (checkResult == 2) { skipLoad = true; }
                    if ((checkResult == 1 && !chkErrorNotCrit.Checked) || (checkResult == 2 && chkErrorCrit.Checked))
                    {
                        printProtocolButton.Enabled = true;
                        btnContinueLoad.Enabled = true;
                        // Save is offered only for a result of 1, because a result of 2 has
                        // already set skipLoad.
                        btnSaveCur.Enabled = (checkResult == 1);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    //
                    LoadDataProcess();
                    return;
                }
                else
                {
                    AddNotFODLogRecord(fi.Name);
                    AddCancelLoadLogRecord(fi.Name);
                }
                sFilesCurIndex++;
            } while (sFilesCurIndex < sFiles.Length);
            AfterEndLoad();
        }

        private void btnContinueLoad_Click(object sender, EventArgs e)
        {
            // Resumes a paused run by discarding the paused file: it is logged as cancelled and
            // the run goes on to the next file.
            skipLoad = true;
            printProtocolButton.Enabled = false;
            btnContinueLoad.Enabled = false;
            btnSaveCur.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            LoadDataProcess();
        }
        
        private void btnSaveCur_Click(object sender, EventArgs e)
        {
            // Resumes a paused run by loading the paused file despite its non-critical errors; the
            // button is enabled only after a result of 1.
            skipLoad = false;
            printProtocolButton.Enabled = false;
            btnContinueLoad.Enabled = false;
            btnSaveCur.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            LoadDataProcess();
        }
        
        /// <summary>
        /// While the run is paused (continue is enabled), the paused file is cancelled and the run
        /// is closed at once. Otherwise the stop is only flagged, and the running loop ends at its
        /// next check.
        /// </summary>
        private void btnStopLoad_Click(object sender, EventArgs e)
        {
            btnStopLoad.Enabled = false;
            //
            if (btnContinueLoad.Enabled)
            {
                FileInfo fi = new FileInfo(sFiles[sFilesCurIndex]);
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
        /// The three record helpers share one pattern: add a record, mark it bold and red, then
        /// close the step.
        /// </summary>
        private void AddStopLoadLogRecord()
        {
            oFODImport.LogRecordAdd("Процесс загрузки ФОД остановлен!", true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordMakeRed();
            oFODImport.LogRecordCloseStep();
        }
        
        private void AddCancelLoadLogRecord(string fileName)
        {
            oFODImport.LogRecordAdd("Загрузка ФОД '" + fileName + "' отменена!", true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordMakeRed();
            oFODImport.LogRecordCloseStep();
        }
        
        private void AddNotFODLogRecord(string fileName)
        {
            oFODImport.LogRecordAdd("Файл '" + fileName + "' не является ФОД!", true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordMakeRed();
            oFODImport.LogRecordCloseStep();
        }
        
        /// <summary>
        /// Handles the current file, either loading it or logging it as cancelled, then checks the
        /// next file, until the list ends, a stop is requested, or a check result requires a pause.
        /// Errors thrown by LoadData are logged and recorded, and the run goes on to the next file.
        /// Example with three files where the second cannot be opened: file one loads, file two
        /// gets skipLoad and skipLoadNotFOD, the next pass logs it as not FOD and cancelled, and
        /// then file three is checked.
        /// </summary>
        private void LoadDataProcess()
        {
            string sFileName;
            FileInfo fi;
            int checkResult = 0;
            bool endLoad = false;
            while (true)
            {
                sFileName = sFiles[sFilesCurIndex];
                fi = new FileInfo(sFileName);
                if (!skipLoad)
                {
                    try
                    {
                        LoadData(sFileName);
                    }
                    catch (Exception ex)
                    {
                        oFODImport.LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", fi.Name), false);
                        oFODImport.LogRecordCloseStep();
                        (new ErrorLog()).LogError(ex);
                    }
                }
                else
                {
                    skipLoad = false;
                    if (skipLoadNotFOD) 
                    { 
                        skipLoadNotFOD = false;
                        AddNotFODLogRecord(fi.Name);
                    }
                    AddCancelLoadLogRecord(fi.Name);
                }
                // A stop requested while this file was being handled ends the run before the next
                // file is opened.
                if (stopLoadProcess)
                {
                    AddStopLoadLogRecord();
                    endLoad = true;
                    break; 
                }
                sFilesCurIndex++;
                if (sFilesCurIndex >= sFiles.Length) 
                {
                    endLoad = true;
                    break; 
                }
                sFileName = sFiles[sFilesCurIndex];
                checkResult = CreateAndCheckDataSet(sFileName);
                // A stop can also arrive while the next file is being checked, so the flag is
                // tested again before that file is used.
                if (stopLoadProcess)
                {
                    AddStopLoadLogRecord();
                    endLoad = true;
                    break; 
                }
                if (checkResult == -1)
                {
                    skipLoad = true;
                    skipLoadNotFOD = true;
                }
                else
                {
                    if (checkResult == 2) { skipLoad = true; }
                    // The break leaves sFilesCurIndex on the file just checked, so continue, save
                    // or stop will act on it.
                    if ((checkResult == 1 && !chkErrorNotCrit.Checked) || (checkResult == 2 && chkErrorCrit.Checked)) { break; }
                }
            }

            // endLoad is false only after a pause break; then the buttons for the paused file are
            // enabled, with save allowed only if that file's result was 1.
            if (!endLoad)
            {
                printProtocolButton.Enabled = true;
                btnContinueLoad.Enabled = true;
                btnSaveCur.Enabled = (checkResult == 1);
                this.Cursor = Cursors.Default;
            }
            else
            {
                AfterEndLoad();
            }
        }
        
        /// <summary>
        /// Logs the opening of the file, then fills ds from it. It returns -1 if the file could not
        /// be read; otherwise it returns the result of CheckDataSet for the current axis setting,
        /// which the callers treat as 1 (non-critical) or 2 (critical) and otherwise load without
        /// pausing.
        /// </summary>
        private int CreateAndCheckDataSet(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            oFODImport.LogRecordAdd(string.Format("Открытие ФОД '{0}'", fi.Name), true);
            oFODImport.LogRecordMakeBold();
            oFODImport.LogRecordCloseStep();
            //
            if (oFODImport.LoadDataFromFOD(fileName, out ds))
            {
                return oFODImport.CheckDataSet(iAxes);
            }
            else
            {
                return -1;
            }
        }
        
        /// <summary>
        /// Closes the run: it logs completion, stamps the end time on the header step opened in
        /// btnLoadData_Click, shows that time, and leaves only printing enabled.
        /// </summary>
        private void AfterEndLoad()
        {
            oFODImport.LogRecordAdd(string.Format("Обновление данных завершено"), false);
            oFODImport.LogRecordSetValues(iFirstStep, null, DateTime.MinValue, DateTime.Now, 1);
            //
            dsDataLoadLog.dtDataLoadLogRow r = oFODImport.LogRecordGet(iFirstStep);
            stopTime.Text = r.DTEnd.ToLongDateString() + " " + r.DTEnd.ToLongTimeString();
            printProtocolButton.Enabled = true;
            btnContinueLoad.Enabled = false;
            btnSaveCur.Enabled = false;
            this.Cursor = Cursors.Default;
            btnStopLoad.Enabled = false;
            
        }
        
        /// <summary>
        /// Updates one order result in the database from the file in ds. The title row whose F1 is
        /// "APU" gives the notification number, which leads to the order and its earliest result
        /// (lowest OR_ID). If either is not found, the file is abandoned before anything is
        /// changed.
        /// </summary>
        private void LoadData(string sFileName)
        {
            FileInfo fi = new FileInfo(sFileName);
            string notificationNumber = "";
            foreach (dsFGisFOD._Titul_Row _tituleRow in ds._Titul_.Rows)
            {
                if (_tituleRow.F1.ToUpper()== "APU")
                {
                    notificationNumber = _tituleRow.F2.Trim();
                    break;
                }
            }
            oFODImport.LogRecordAdd("Номер уведомления: " + notificationNumber, false);
            DataLoadDBHelper helper = new DataLoadDBHelper();
            oFODImport.PrepareDBHelper();
            //
            
            int razrID = helper.GetRazrID(notificationNumber);
            //
            if (razrID < 1)
            {
                oFODImport.LogRecordAdd("Уведомление не найдено - обработка ФОД прекращена", true);
                oFODImport.LogRecordCloseStep();
                return;
            }
            //Получим сведения о результатах выполнения уведомления
            FGisFODImport._dbhelper.FillOrderResults(razrID);
            if (FGisFODImport._dbhelper.DS.ORDER_RESULT.Rows.Count == 0)
            {
                oFODImport.LogRecordAdd("Результат выполнения для заданного уведомления не найден - обработка ФОД прекращена", true);
                oFODImport.LogRecordCloseStep();
                return;
            }
            ORDER_RESULTRow orderResultRow = FGisFODImport._dbhelper.DS.ORDER_RESULT.Select("", "OR_ID ASC")[0] as ORDER_RESULTRow;

            // The cascading key from ORDER_RESULT to ORDER_RESULT_BOREHOLL is added only if it is
            // missing, and removed at the end, because the helper's data set is shared from one
            // file to the next.
            if (FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints[FGisFODImport.sConstrName] == null)
            {
                FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints.Add(
                    new ForeignKeyConstraint(FGisFODImport.sConstrName, FGisFODImport._dbhelper.DS.ORDER_RESULT.OR_IDColumn, FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.OR_IDColumn) { UpdateRule = Rule.Cascade }
                );
            }
            //Заполним набор данных записями результата отчета вместе с его скважинами, испытаниями и геол. элементами
            FGisFODImport._dbhelper.FillRecordsetForOrderResult(orderResultRow.OR_ID);
            //Добавим в набор данных скважины результата и данные их лаб. испытаний
            foreach (ORDER_RESULT_BOREHOLLRow _otchetSkvRow in FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Rows)
            {
                // Only boreholes of the chosen result are loaded into the data set together with
                // their lab data, so the coordinate lookup below can match nothing outside this
                // result.
                if (_otchetSkvRow.OR_ID == orderResultRow.OR_ID)
                {
                    FGisFODImport._dbhelper.AppendBorehollToDatasetEx(_otchetSkvRow.BH_ID, orderResultRow.OR_ID);
                    FGisFODImport._dbhelper.LoadLabsData(_otchetSkvRow.BH_ID, false);
                }
            }
            //Загрузка геол. элементов из ФОД, если данных по ним не существует
            DataRow[] geoTechDataRows = ds._Sloi_.Select();
            // Geological elements come from the file only when the result has none stored yet. A
            // layer is added only if its i_Leg parses as an integer and no element with that
            // number exists yet, so a repeated number is added once.
            if (FGisFODImport._dbhelper.DS.GEOTECH_BODY.Rows.Count < 1 && geoTechDataRows != null && geoTechDataRows.Length > 0)
            {
                oFODImport.LogRecordAdd("Добавление ИГЭ", true);
                foreach (DataRow geoTechDataRow in geoTechDataRows)
                {
                    dsFGisFOD._Sloi_Row _geoTechDataRow = geoTechDataRow as dsFGisFOD._Sloi_Row;
                    int leg;
                    if (!_geoTechDataRow.Isi_LegNull() && Int32.TryParse(_geoTechDataRow.i_Leg, out leg) && oFODImport.GetGeotechBodyID(leg) == 0)
                    {
                        int soilDecrID = FGisFODImport._dbhelper.GetNewSoilDescriptionID();
                        FGisFODImport._dbhelper.GetNewGeotechID(leg, orderResultRow.OR_ID.ToString(), soilDecrID);
                        oFODImport.SetSoilDescription(soilDecrID, _geoTechDataRow, true, null);
                    }
                }
                oFODImport.LogRecordCloseStep();
            }
            //
            bool updateBaseForSave = false;
            bool wasAdd;
            foreach (DataRow burRow in ds._Bur_.Rows)
            {
                wasAdd = false;
                dsFGisFOD._Bur_Row element = burRow as dsFGisFOD._Bur_Row;
                oFODImport.LogRecordAdd("Обработка выработки " + element.c_Bur, true);
                int iCurStep = oFODImport.iStep;
                //
                int fileSkvId = int.Parse(element.i_Bur);
                double skv_X = double.Parse(element.f_XX);
                double skv_Y = double.Parse(element.f_YY);
                // With axis setting 2 the file's coordinates are swapped. Example: f_XX 100.5 and
                // f_YY 200.25 become X 200.25 and Y 100.5.
                if (iAxes == 2)
                {
                    double X_tmp = skv_X;
                    skv_X = skv_Y;
                    skv_Y = X_tmp;
                    
                }
                // Any of these Parse calls throws on a malformed value; the exception ends
                // LoadData for the whole file and is caught in LoadDataProcess.
                double skv_Z = double.Parse(element.f_ZZ);
                byte skv_Kind = byte.Parse(element.i_BSD);
                //
                DataRow[] boreholls = FGisFODImport._dbhelper.DS.BOREHOLL.Select(
                    string.Format("BH_COORD_X = {0} and BH_COORD_Y = {1} and BH_KIND = {2}", skv_X.ToString().Replace(',','.'), skv_Y.ToString().Replace(',','.'), skv_Kind.ToString())
                );
                // Coordinates are formatted with a dot so the filter expression parses in cultures
                // that write a decimal comma (for example "100,5" becomes 100.5). The match is
                // exact, and anything other than exactly one borehole skips this row.
                if (boreholls == null || boreholls.Length != 1)
                {
                    oFODImport.LogRecordSetValues(iCurStep, 
                        string.Format("Выработка '{0}' по заданным координатам и виду ({1}) не найдена в результате задания - обработка выработки прекращена", element.c_Bur, Consts.GetBorehollKindName((Consts.BorehollKind)skv_Kind)) 
                        , DateTime.MinValue, DateTime.Now, 1);
                    continue;
                }
                BOREHOLLRow _bh = boreholls[0] as BOREHOLLRow;
                ORDER_RESULT_BOREHOLLRow _orderResultBorehole = _bh.GetORDER_RESULT_BOREHOLLRows()[0];
                //
                if (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) && (_bh.GetSOIL_SAMPLERows().Length > 0 || _orderResultBorehole.GetBOREHOLL_STRATUMRows().Length > 0)
                    || _bh.GetGROUNDWATERRows().Length > 0
                    || (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) && _bh.GetBOREHOLL_PROBING_STATICRows().Length > 0 
                    || (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование) && _bh.GetBOREHOLL_PROBING_DYNAMICRows().Length > 0)))
                {
                    // A borehole that already has data for its kind is never overwritten: samples
                    // or strata for a well, any groundwater, or probing rows for a static or
                    // dynamic probe.
                    oFODImport.LogRecordSetValues(iCurStep, string.Format("Выработка '{0}' содержит данные - обработка выработки прекращена", element.c_Bur), DateTime.MinValue, DateTime.Now, 1);
                    continue;
                }
                _bh.BH_NUM_FIELD = element.c_Bur;
                if (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) || _bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование))
                {
                    // Only probe boreholes receive the pressure units chosen in the two combos.
                    _bh.CLU_ID_HEADR = Convert.ToInt32(CLU_ID_HEADR.EditValue.ToString());
                    _bh.CLU_ID_LATR = Convert.ToInt32(CLU_ID_LATR.EditValue.ToString());
                }
                _bh.BH_COORD_Z = skv_Z;
                DateTime dtVal;
                // A date that cannot be parsed, or one earlier than the fixed lower bound, is
                // stored as DateTime.MaxValue.
                if (!DateTime.TryParse(element.d_Date, out dtVal)) { dtVal = DateTime.MaxValue; }
                if (dtVal > DateTime.MaxValue || dtVal < DateTime.Parse("01/01/1753")) { dtVal = DateTime.MaxValue; }
                _bh.BH_DATE_BORE = dtVal;
                
                if (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell))
                {
                    oFODImport.LoadLayers(fileSkvId, _bh, _orderResultBorehole, true);
                    oFODImport.LoadLabData(fileSkvId, _bh);
                    //
                    if (_bh.GetSOIL_SAMPLERows().Length > 0)
                    {
                        // Wells are typed by what the load produced: core when samples exist,
                        // stratum when only strata exist, and the type stays unchanged when
                        // neither exists.
                        _bh.BH_TYPE = Convert.ToByte(Consts.BorehollType.КернСкважины);
                    }
                    else if (_orderResultBorehole.GetBOREHOLL_STRATUMRows().Length > 0)
                    {
                        _bh.BH_TYPE = Convert.ToByte(Consts.BorehollType.ПластСкважины);
                    }
                }
                else if (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование))
                {
                    oFODImport.LoadStaticProbe(fileSkvId, _bh);
                }
                else if (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование))
                {
                    oFODImport.LoadDinamicProbe(fileSkvId, _bh);
                }
                //Проверим, были ли добавлены данные о выработке.
                if (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) && (_bh.GetSOIL_SAMPLERows().Length > 0 || _orderResultBorehole.GetBOREHOLL_STRATUMRows().Length > 0)
                    || _bh.GetGROUNDWATERRows().Length > 0
                    || (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) && _bh.GetBOREHOLL_PROBING_STATICRows().Length > 0
                    || (_bh.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование) && _bh.GetBOREHOLL_PROBING_DYNAMICRows().Length > 0)))
                {
                    // The data check above is repeated after loading, so a borehole counts as
                    // updated only if the file actually added data to it; a borehole at the
                    // task-point status then becomes active.
                    wasAdd = true;
                    updateBaseForSave = true;
                    //
                    if (_bh.STATUS == Consts.GetProcessingStatus((int)Consts.ProcessingStatus.ТочкаЗадания))
                    {
                        _bh.STATUS = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active);
                    }
                }
                //
                oFODImport.LogRecordSetValues(iCurStep, string.Format("Данные по выработке '{0}' ({1}) {2}", 
                    element.c_Bur, Consts.GetBorehollKindName((Consts.BorehollKind)(int)_bh.BH_KIND), wasAdd ? "обновлены" : "не обновлены (отсутствуют)"), DateTime.MinValue, DateTime.Now, 1);
            }
            //
            DataRow[] rows = FGisFODImport._dbhelper.DS.GEOTECH_BODY.Select("", "GB_NMB ASC"); 
            // Geological elements are renumbered in their current order from 1 upward. Example:
            // numbers 3, 7, 9 become 1, 2, 3.
            for(int i = 0; i < rows.Length; i++)
            {
                rows[i]["GB_NMB"] = i + 1;
            }
            if (updateBaseForSave)
            {
                // The result is saved only if at least one borehole gained data; a result in the
                // created status then becomes active, and the current user is recorded as
                // executor.
                if (orderResultRow.OR_STATUS == Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Created))
                {
                    orderResultRow.OR_STATUS = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active);
                }
                orderResultRow.USER_ID_EXEC = CommonUtils.CurrentUserID;
                //Сохранение результатов в БД
                oFODImport.LogRecordAdd("Сохранение данных в БД", true);
                FGisFODImport._dbhelper.SaveOrderResultFromFODToDB();
            }
            else
            {
                oFODImport.LogRecordAdd("Обновление данных из ФОД не произведено", true);
            }
            // The shared data set is cleared and the key constraint removed, so the next file
            // starts from an empty set.
            FGisFODImport._dbhelper.DS.Clear();
            if (FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints[FGisFODImport.sConstrName] != null)
            {
                FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints.Remove(FGisFODImport.sConstrName);
            }
            //
            oFODImport.LogRecordCloseStep();
            oFODImport.LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", fi.Name), false);
            oFODImport.LogRecordMakeBold();
        }
        
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            // Prints the log grid as it is shown, which makes up the load protocol.
            grLog.ShowPrintPreview();
        }
    }
}
