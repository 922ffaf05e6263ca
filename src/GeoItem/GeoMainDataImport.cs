/*
 * Reads geodetic point data from up to four TAB files (coordinates, heights, general information
 * and adjacent points) into a DSOrders dataset, saves it to the database and shows progress and a
 * protocol grid. The file buttons store paths through OpenFile, and the load button resets the
 * counters and the log before starting bWorker. LoadData reads every file first, then processes
 * them in a fixed order, coordinates first, because the height, general and adjacency passes only
 * find, copy or extend GBASE_MARK rows that the coordinate pass created or loaded. When bWorker
 * finishes without error, bWorker2 saves the dataset, and its completion handler writes the
 * counters and the chunked error text to the protocol. Row-level failures are collected in
 * termsLoadErrors and counters instead of stopping the run, and LogInfoRecords carries per-mark
 * source text from row processing to the import-info insert that runs after saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Drawer_Proxy;
using System.Data;
using DevExpress.XtraSplashScreen;
using GarveVel.GeoItem.GeoItemDS;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DevExpress.XtraPrinting;
using DRARARO_ClassifiersCore;
using System.ComponentModel;
using System.IO;
using GBASE_MARKRow = GarveVel.GeoItem.GeoItemDS.DSOrders.GBASE_MARKRow;
using GBASE_STATIONRow = GarveVel.GeoItem.GeoItemDS.DSOrders.GBASE_STATIONRow;
using ORDER_RESULT_GEODESYRow = GarveVel.GeoItem.GeoItemDS.DSOrders.ORDER_RESULT_GEODESYRow;
using ORDER_RESULT_GEODESY_WORKRow = GarveVel.GeoItem.GeoItemDS.DSOrders.ORDER_RESULT_GEODESY_WORKRow;
using ADDRESSRow = GarveVel.GeoItem.GeoItemDS.DSOrders.ADDRESSRow;
using GBASE_MARK_RELATERow = GarveVel.GeoItem.GeoItemDS.DSOrders.GBASE_MARK_RELATERow;

namespace GarveVel.GeoItem
{
    public partial class GeoMainDataImport : XtraForm
    {
        /// <summary>
        /// Paths of the four inputs, set by OpenFile; only sFileCoord is needed to enable loading.
        /// currFile names the file being processed, so that HasTermin, LogInfo.SourceFiles and the
        /// error message in btnLoadData_Click can refer to it.
        /// </summary>
        private string sFileCoord, sFileHeight, sFileCommon, sFileRelate, currFile;
        public Logging log;
        /// <summary>
        /// Index returned by the latest LogRecordAdd; LogRecordMakeBold, LogRecordMakeRed and
        /// LogRecordCloseStep act on this record.
        /// </summary>
        public int iStep;
        /// <summary>
        /// Its DS is cleared at the start of each load, filled by all four passes and written by
        /// SaveImportedDataToDB in the second worker.
        /// </summary>
        private geoPointsDS _dbhelper; //Класс-чтеня бд 
        /// <summary>
        /// bWorker converts the files and reports progress; bWorker2 saves. They never overlap,
        /// because bWorker2 is started only from bWorker's completion handler.
        /// </summary>
        private BackgroundWorker bWorker = new BackgroundWorker();
        private BackgroundWorker bWorker2 = new BackgroundWorker();
        /// <summary>
        /// Last reported percentage. SetProgressinfo reports only when the percentage rises, so the
        /// bar gets at most one step per percent. LoadData resets it to -1 so that the first
        /// processed row always reports.
        /// </summary>
        private int current_progress = -1;
        /// <summary>
        /// prfId and the two state terms are looked up once, when the form is constructed, and not
        /// again for each load. A prfId of -1 stops the general-information pass from creating
        /// ADDRESS rows; the state terms are what the destroyed flag writes into GBASE_MARK.STATE.
        /// </summary>
        private int prfId = geoPointsDBHelper.GetSpbPrf();
        private int stateLost = Utils.GetTerminByName((int)Consts.CL_Types.GBASE_MARK_STATE, "Утрачен");
        private int stateSaved = Utils.GetTerminByName((int)Consts.CL_Types.GBASE_MARK_STATE, "Сохранён");
        /// <summary>
        /// Entries are matched to marks by CLT_ID, the mark ID. Later passes append their row text
        /// and file name to an existing entry, and InsertGeoClassifImportInfo writes the entries
        /// only after the dataset has been saved.
        /// </summary>
        private List<LogInfo> LogInfoRecords = new List<LogInfo>(); //Информация для таблиц GB_XML_IMPORT_INFO и GB_CLASSIF_IMPORT_INFO для каждой загруженной записи
        /// <summary>
        /// Column names that GetDataString leaves out of the logged row text.
        /// </summary>
        private List<string> infoColsNotAdd = new List<string>() { "Obj", "MI_Style" };

        //Счетчики
        private int iFirstStep, recodrsCount, termsUpdatedCount, termsNotLoadedCount;
        /// <summary>
        /// termsUpdated is reset for each run but not written to. termsLoadErrors collects one
        /// message per problem row, each ending with ';', and is split into chunks for the protocol
        /// at the end.
        /// </summary>
        private string termsUpdated, termsLoadErrors;
        /// <summary>
        /// Read with the selector -2, the same value that InsertGeoClassifImportInfo writes with,
        /// so rows imported in earlier runs are recognized by their INITIAL_ID and SOURCE_FILES.
        /// </summary>
        private DataTable existingCodes; //Найденные ранее загруженные объекты
        /// <summary>
        /// Fetched once per load and attached to every import-info row written after saving.
        /// </summary>
        private int procId;
        /// <summary>
        /// Network given to marks whose work cannot be resolved. LoadData aborts the conversion
        /// when this lookup returns -1.
        /// </summary>
        private int unknownNetId;

        /// <summary>
        /// Builds the helper on a fresh DSOrders, configures the progress bar and wires both
        /// workers. The DoWork lambdas ignore their arguments and results, so data passes between
        /// the workers and the UI only through the form's fields.
        /// </summary>
        public GeoMainDataImport()
        {
            InitializeComponent();
            _dbhelper = new geoPointsDS(new DSOrders());
            // Constraint checks stay off while rows are added and linked in an arbitrary order,
            // such as height copies of a mark or stations whose mark is added afterwards.
            _dbhelper.DS.EnforceConstraints = false;

            //Настройка ProgressBar
            pgLoadProgress.Properties.Maximum = 100;
            pgLoadProgress.Properties.Step = 1;

            // Фоновый процесс создания таблиц
            bWorker.WorkerReportsProgress = true;
            // LoadData runs on a worker thread; only ProgressChanged and RunWorkerCompleted touch
            // controls.
            bWorker.DoWork += new DoWorkEventHandler((c, d) => { LoadData(); });
            // ProgressChanged is raised on the thread that started the worker, here the UI thread,
            // so the bar can be updated directly.
            bWorker.ProgressChanged += new ProgressChangedEventHandler((sender, e) => { UpdateProgressBar(e); });
            bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BWorker_RunWorkerCompleted);

            // bWorker2 does not report progress, so the bar stays where the load left it while
            // saving.
            bWorker2.DoWork += new DoWorkEventHandler((c, d) => { SaveDataToDB(); });
            bWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BWorker2_RunWorkerCompleted);
        }

        #region LoadProgressBar
        /// <summary>
        /// UserState carries the total row count, not a percentage. For totals under 100 the
        /// maximum becomes the total, because each row then raises the percentage by at least one
        /// and so yields one step. Example: 40 rows give 40 steps on a 40-step bar; 250 rows keep
        /// the maximum at 100 and step once per percent.
        /// </summary>
        private void UpdateProgressBar(ProgressChangedEventArgs e)
        {
            if ((int)e.UserState < 100)
            {
                pgLoadProgress.Properties.Maximum = (int)e.UserState;
            }
            // The bar advances by Step (1) on each report; the percentage in e.ProgressPercentage
            // is not read.
            pgLoadProgress.PerformStep();
            // Update and Refresh repaint at once instead of waiting for the next paint cycle.
            pgLoadProgress.Update();
            pgLoadProgress.Refresh();
        }

        /// <summary>
        /// Reports only when the integer percentage grows. Example with 250 rows: curCount 1 gives
        /// 0%, which is above -1 and reported; curCount 2 is still 0% and skipped; curCount 3 gives
        /// 1% and is reported.
        /// </summary>
        private void SetProgressinfo(int curCount)
        {
            // Integer division truncates, so 2 of 250 rows is 0 and not 0.8.
            int progress = (curCount * 100 / recodrsCount);
            if (progress > current_progress)
            {
                bWorker.ReportProgress((curCount * 100 / recodrsCount), recodrsCount);
                current_progress = progress;
            }
        }
        #endregion

        #region Toolbar level1 Button action

        /// <summary>
        /// Each button passes the index that OpenFile uses to pick the path field and text box; the
        /// same indices are the fileType values of the LoadData overload.
        /// </summary>
        private void bntSelectFileCoord_Click(object sender, EventArgs e)
        {
            OpenFile(0);
        }

        private void btnSelectFileHeight_Click(object sender, EventArgs e)
        {
            OpenFile(1);
        }

        private void btnSelectFileCommon_Click(object sender, EventArgs e)
        {
            OpenFile(2);
        }

        private void btnSelectFileRelate_Click(object sender, EventArgs e)
        {
            OpenFile(3);
        }

        /// <summary>
        /// One shared dialog serves all four inputs. The last folder used is kept in the user's
        /// application-data registry value and reused as the starting folder.
        /// </summary>
        private void OpenFile(int fileType)
        {
            // Fallback start folder, replaced below when the remembered folder still exists.
            ofSelectFile.InitialDirectory = "C:";
            object registryValue = CommonUtils.getUserAppDataRegistryValue("GeoItemTABImportPathMain");
            if (registryValue != null && Directory.Exists(registryValue.ToString())) { ofSelectFile.InitialDirectory = registryValue.ToString(); }

            // Cancelling leaves every path, the protocol and the buttons as they were.
            if (ofSelectFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The folder of the chosen file is remembered for the next dialog.
            CommonUtils.setUserAppDataRegistryValue("GeoItemTABImportPathMain", Path.GetDirectoryName(ofSelectFile.FileName));

            switch (fileType)
            {
                case 0:
                    sFileCoord = ofSelectFile.FileName;
                    // SafeFileNames holds names without folders; the box shows only the name,
                    // while the full path goes to the field.
                    txtCoord.Text = String.Join("; ", ofSelectFile.SafeFileNames);
                    break;
                case 1:
                    sFileHeight = ofSelectFile.FileName;
                    txtHeight.Text = String.Join("; ", ofSelectFile.SafeFileNames);
                    break;
                case 2:
                    sFileCommon = ofSelectFile.FileName;
                    txtCommon.Text = String.Join("; ", ofSelectFile.SafeFileNames);
                    break;
                case 3:
                    sFileRelate = ofSelectFile.FileName;
                    txtRelate.Text = String.Join("; ", ofSelectFile.SafeFileNames);
                    break;
            }

            // Only the coordinates file is needed to load; the other three are optional. Choosing
            // any file after a run also enables the load button again.
            if (!string.IsNullOrEmpty(sFileCoord))
            {
                btnLoadData.Enabled = true;
            }

            //Стираем предыдущие записи
            dsLog.dtDataLoadLog.Clear(); //Стираем предыдущие записи
            // Picking any file clears the previous protocol and disables printing until the next
            // run completes.
            grLog.Refresh();
            printProtocolButton.Enabled = false;
        }
        #endregion

        #region LoadDataFunc

        /// <summary>
        /// Запуск бакграунд процесса чтения файлов (вызов кнопки "Загрузить")
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // Set back to Default only at the end of BWorker2_RunWorkerCompleted.
            this.Cursor = Cursors.WaitCursor;
            currFile = string.Empty;

            //Настройка кнопок
            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;

            //Настройка счетчиков
            recodrsCount = 0;
            // The counters are reset for each run, because LoadData adds to recodrsCount with +=
            // and the passes add to the others.
            termsUpdatedCount = 0;
            termsUpdated = string.Empty;
            termsNotLoadedCount = 0;
            termsLoadErrors = string.Empty;

            //Протокол
            if (log != null) { log.RemoveStyleEventHandler(); }
            // A new Logging is bound to dsLog and the grid for each run; the previous instance is
            // first told to remove its style handler.
            log = new Logging(dsLog, grLog, viewLog);

            iStep = 0;
            // This first record stands for the whole import. Its index is kept in iFirstStep so
            // that BWorker2_RunWorkerCompleted can finish it at the end.
            LogRecordAdd(string.Format("Импорт данных"), true);
            iFirstStep = iStep;

            // The try covers only starting the worker. Exceptions thrown inside LoadData are not
            // caught here; they arrive as e.Error in BWorker_RunWorkerCompleted.
            try
            {
                //Загружем данные
                pgLoadProgress.EditValue = 0;
                LogRecordAdd("Загрузка данных о ГеоПунктах из файлов", true);
                bWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // currFile was just reset, so at this point the generic message is the one
                // normally used.
                if (currFile == string.Empty)
                {
                    LogRecordAdd("Ошибка при загрузке данных.", false);
                }
                else
                {
                    FileInfo fi = new FileInfo(currFile);
                    LogRecordAdd(string.Format("Ошибка обработки файла '{0}'", fi.Name), false);
                }
                LogRecordCloseStep();
                new ErrorLog().LogError(ex);
            }
        }

        /// <summary>
        /// Runs on bWorker. All files are read before any row is processed, so recodrsCount is the
        /// total across every file by the time progress starts. The passes then run in file order 0
        /// to 3 against one shared dataset.
        /// </summary>
        private void LoadData()
        {
            // Clearing the dataset and LogInfoRecords keeps rows from a previous run out of this
            // run's save and import-info insert.
            _dbhelper.DS.Clear(); //Очистка датасета
            LogInfoRecords.Clear();
            // The fallback network is looked up from the coordinates file path.
            unknownNetId = geoPointsDBHelper.GetUnknownNetIdForImport(sFileCoord);
            if (unknownNetId == -1)
            {
                // Returning here leaves the dataset empty. The worker still completes normally, so
                // the save step runs and this text appears among the load errors.
                termsLoadErrors += "Не найдена сеть для геопунктов, не призанных к работе";
                return;
            }

            current_progress = -1;
            // Loaded once per run and searched by HasTermin and HasTermin2 for every row.
            existingCodes = Utils.GetTerminInitialCode(-2);
            DataTable dtCoord = ImportDataUtils.ImportDataFromTABFile(sFileCoord, false);
            recodrsCount += dtCoord.Rows.Count;
            DataTable dtHeight = null;
            if (!String.IsNullOrEmpty(sFileHeight))
            {
                dtHeight = ImportDataUtils.ImportDataFromTABFile(sFileHeight, false);
                recodrsCount += dtHeight.Rows.Count;
            }
            DataTable dtCommon = null;
            if (!String.IsNullOrEmpty(sFileCommon))
            {
                dtCommon = ImportDataUtils.ImportDataFromTABFile(sFileCommon, false);
                recodrsCount += dtCommon.Rows.Count;
            }
            DataTable dtRelate = null;
            if (!String.IsNullOrEmpty(sFileRelate))
            {
                dtRelate = ImportDataUtils.ImportDataFromTABFile(sFileRelate, false);
                recodrsCount += dtRelate.Rows.Count;
            }

            int curCount = 0;
            // The first report carries the total, so UpdateProgressBar sets the maximum before any
            // row is processed (and performs one step).
            bWorker.ReportProgress(0, recodrsCount);
            // The process ID is fetched before the passes and written with each import-info row
            // after saving.
            procId = Utils.GetProcessIdForGeoImport();

            //Пошло загрузка
            currFile = sFileCoord;
            // Coordinates go first: the height, general and adjacency passes look marks up by code
            // in the dataset and report "not found" for codes this pass did not add or load.
            LoadData(dtCoord, 0, ref curCount);

            // Each later pass runs only when its file was chosen; the tables read above are null
            // otherwise.
            if (!String.IsNullOrEmpty(sFileHeight))
            {
                currFile = sFileHeight;
                LoadData(dtHeight, 1, ref curCount);
            }

            if (!String.IsNullOrEmpty(sFileCommon))
            {
                currFile = sFileCommon;
                LoadData(dtCommon, 2, ref curCount);
            }

            if (!String.IsNullOrEmpty(sFileRelate))
            {
                currFile = sFileRelate;
                LoadData(dtRelate, 3, ref curCount);
            }
        }

        /// <summary>
        /// Запись в БД из датасета для дальнейщего сохранения
        /// </summary>
        private Boolean LoadData(DataTable dt, int fileType, ref int curCount)
        {
            // Each case walks one file's rows and writes into _dbhelper.DS. Per-row exceptions are
            // caught and logged, so one bad row does not stop a pass. The method returns false on
            // every normal exit, and the caller ignores the value.
            switch (fileType)
            {
                case 0: //coord
                    foreach (DataRow dr in dt.Rows)
                    {
                        string code = dr["Код"].ToString();

                        int idInitial; //ИД записи, локальный для БД импорта данных
                        // Rows whose ID does not parse as an integer are skipped entirely, without
                        // advancing the progress count or any counter.
                        if (int.TryParse(dr["ID_Записи"].ToString(), out idInitial))
                        {
                            try
                            {
                                int clt_id_existing; //ИД записи, если запись загружалась ранее (из БД импорта данных)
                                GBASE_MARKRow drMark = null;
                                GBASE_STATIONRow drStation = null;
                                // A row that an earlier run already imported from a file with the
                                // same name is not created again; it is counted in
                                // termsUpdatedCount and none of its fields are written.
                                if (HasTermin(Convert.ToInt32(dr["ID_Записи"]), currFile, existingCodes, out clt_id_existing))
                                {
                                    // When the earlier mark ID is known, that mark is loaded into
                                    // the dataset, so the later passes of this run can still find
                                    // it by code.
                                    if (clt_id_existing != -1)
                                    {
                                        // FindByID is only used after a successful load, so drMark
                                        // is expected to be in DS here.
                                        if (_dbhelper.FillRecordsetWithGeoForDataImport(clt_id_existing)) //Загрузка существующей записи
                                        {
                                            drMark = _dbhelper.DS.GBASE_MARK.FindByID(clt_id_existing);
                                            drStation = drMark.GBASE_STATIONRow;
                                        }
                                        else
                                        {
                                            // If the earlier mark cannot be loaded, the row counts
                                            // as not loaded instead of updated.
                                            termsLoadErrors += dr["Код"] + "(файл 1): загруженный ранее ГеоПункт не найден;";
                                            termsNotLoadedCount++;
                                            ++curCount;
                                            SetProgressinfo(curCount);
                                            continue;
                                        }
                                    }

                                    // Both the loaded and the found case end here; only the count
                                    // and progress change.
                                    termsUpdatedCount++;
                                    ++curCount;
                                    SetProgressinfo(curCount);
                                    continue;
                                }

                                #region Создание новой записи
                                // Mark and station get their IDs from the helper before they are
                                // added, so the relations, SetMarkParentRelations and
                                // LogInfo.CLT_ID all use these IDs.
                                drMark = _dbhelper.DS.GBASE_MARK.NewGBASE_MARKRow();
                                drMark.ID = geoPointsDBHelper.GetMarkIdForInsert();
                                drStation = _dbhelper.DS.GBASE_STATION.NewGBASE_STATIONRow();
                                drStation.ID = geoPointsDBHelper.GetStationIdForInsert();
                                // The station link is set before both rows are added to their
                                // tables.
                                drMark.GBASE_STATIONRow = drStation;

                                _dbhelper.DS.GBASE_STATION.AddGBASE_STATIONRow(drStation);
                                _dbhelper.DS.GBASE_MARK.AddGBASE_MARKRow(drMark);

                                //Иин. Номер объекта
                                int ID_WORK_INITIAL = Convert.ToInt32(dr["ID_работы"]);
                                // The work ID from the file is mapped through the import-info
                                // table; -1 means no mapping, and the mark then falls back to
                                // unknownNetId with no work row.
                                int ID_WORK = Utils.GetIdFromClassifImportInfo(-1, ID_WORK_INITIAL);
                                if (ID_WORK == -1)
                                {
                                    drMark.GB_NETWORK_ID = unknownNetId; //Сеть для геопунктов не признанных к работе
                                }
                                else
                                {
                                    //найти записи класиф. до загрузки "дочки"
                                    _dbhelper.AddORDER_RESULT_GEODESYRecord(ID_WORK);
                                    // AddORDER_RESULT_GEODESYRecord is called first so that
                                    // FindByOR_ID has the order row to find.
                                    ORDER_RESULT_GEODESYRow orRow = _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(ID_WORK);

                                    // An existing work row for this mark and order is reused;
                                    // otherwise a new row is created and added below.
                                    ORDER_RESULT_GEODESY_WORKRow orw = _dbhelper.DS.ORDER_RESULT_GEODESY_WORK.Where(el => el.ID == clt_id_existing && el.OR_ID == orRow.OR_ID).FirstOrDefault();
                                    if (orw == null)
                                    {
                                        orw = _dbhelper.DS.ORDER_RESULT_GEODESY_WORK.NewORDER_RESULT_GEODESY_WORKRow();
                                    }

                                    // The work row is tied to both parents, the new mark and the
                                    // order.
                                    orw.GBASE_MARKRow = drMark;
                                    orw.ORDER_RESULT_GEODESYRow = orRow; //Родительские записи

                                    // Network and class come from the order's network; GNM_CLASS
                                    // is copied only when the network has one.
                                    if (orRow != null && !orRow.IsGB_NETWORK_IDNull())
                                    {
                                        drMark.GB_NETWORK_ID = orRow.GB_NETWORK_ID;
                                        if (!orRow.GBASE_NETWORKRow.IsGN_CLASSNull())
                                        {
                                            drMark.GNM_CLASS = orRow.GBASE_NETWORKRow.GN_CLASS;
                                        }
                                    }
                                    else
                                    {
                                        drMark.GB_NETWORK_ID = unknownNetId; //Сеть для геопунктов не признанных к работе
                                    }

                                    // A row found in the table is already attached. A new row is
                                    // added only while it is still Detached and its OSB_ID is
                                    // below zero.
                                    if (orw.OSB_ID < 0 && orw.RowState == DataRowState.Detached) { _dbhelper.DS.ORDER_RESULT_GEODESY_WORK.AddORDER_RESULT_GEODESY_WORKRow(orw); }
                                }

                                drMark.GNM_NUM = dr["Код"].ToString();
                                // The file values are divided by 1000: X 6512345 becomes COORD_1
                                // 6512.345.
                                drMark.COORD_1 = Convert.ToDouble(dr["X"]) / 1000d;
                                drMark.COORD_2 = Convert.ToDouble(dr["Y"]) / 1000d;

                                //Координаты XY: Организация-вычислитель
                                int ORG_CALC_INITIAL;
                                // An organization of 0 or non-numeric text leaves CLT_ORG_CALC_ID
                                // unset, as does a lookup result of -1.
                                if (Int32.TryParse(dr["Организация_вычислитель"].ToString(), out ORG_CALC_INITIAL) && ORG_CALC_INITIAL != 0)
                                {
                                    int ORG_CALC = Utils.GetIdFromClassifImportInfo(1, ORG_CALC_INITIAL);
                                    if (ORG_CALC != -1) { drMark.CLT_ORG_CALC_ID = ORG_CALC; }
                                }

                                // STATE_NOTE records which source built a mark version: "1" for
                                // this pass, "2" for height copies and "3" for existing marks
                                // updated in place by the height pass. The height pass filters and
                                // stops on these values.
                                drMark.STATE_NOTE = "1"; //Источник 1
                                DateTime dtDateModify;
                                //Координаты XY: Дата изменения
                                if (DateTime.TryParse(dr["Дата_изменения"].ToString(), out dtDateModify))
                                {
                                    // DATE_MODIF orders the versions of one code. Without it, the
                                    // row is left out of the relinking below and is never chosen
                                    // as the latest XY version by the height pass.
                                    drMark.DATE_MODIF = dtDateModify;
                                    drMark.XY_CALC_DATE = dtDateModify; //Только те кол, что геомонитор
                                }

                                int YEAR;
                                // Only the year is given, so the note shows 1 January: 1995
                                // becomes "Дата вычисления координат X, Y: 01.01.1995". Years
                                // outside 1800 to 9999 or non-numeric text leave the note unset.
                                if (int.TryParse(dr["Дата_вычисления"].ToString(), out YEAR) && IsDateYear(YEAR))
                                {
                                    DateTime dtDateCalc = new DateTime(YEAR, 1, 1);
                                    drMark.GNM_NOTE = "Дата вычисления координат X, Y: " + dtDateCalc.ToString("dd.MM.yyyy");
                                }

                                //Признаки актуальности
                                drMark.STATUS = "A";
                               
                                // Placeholder name, replaced by the general-information pass when
                                // its file gives a name.
                                drMark.GNM_NAME = "<нет>";
                                drMark.GUID = Guid.NewGuid().ToString();

                                //Данные по ГеоПункту
                                drStation.GNS_NAME = "<нет>";
                                drStation.IS_ACTUAL = true;
                                drStation.STATUS = "A";
                                #endregion

                                // All dated, sourced versions of this code are relinked whenever
                                // there are at least two, so adding a newer or older version
                                // reorders the chain and its STATUS flags.
                                List<GBASE_MARKRow> rows = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == drMark.GNM_NUM &&
                                                                                        !el.IsDATE_MODIFNull() &&
                                                                                        !el.IsSTATE_NOTENull()).ToList();
                                if (rows.Count > 1) { SetMarkParentRelations(rows); }

                                //информация для логирования класиф. даных
                                LogInfo li = new LogInfo();
                                // The entry starts with this file's row text; the height, general
                                // and adjacency passes append to it by CLT_ID.
                                li.InitialData = "<record> FILE 0:: " + GetDataString(dr);
                                li.Result = "запись добавлена";
                                li.InitialID = idInitial;
                                li.SourceFiles = Path.GetFileName(currFile);
                                li.CLT_ID = drMark.ID;
                                LogInfoRecords.Add(li);
                            }
                            catch (Exception ex)
                            {
                                // A conversion error is keyed by the row ID; the row still
                                // advances progress below.
                                termsLoadErrors += idInitial + "(файл 1): ошибка при конвертации: " + ex.Message + ";";
                            }

                            ++curCount;
                            SetProgressinfo(curCount);
                        }
                    }
                    break;
                case 1: //height
                    foreach (DataRow dr in dt.Rows)
                    {
                        string code = dr["Код"].ToString();

                        int idInitial; //ИД записи, локальный для БД импорта данных
                        // Rows whose ID does not parse are skipped without advancing progress.
                        if (int.TryParse(dr["ID_Записи"].ToString(), out idInitial))
                        {
                            try
                            {
                                int clt_id_existing; //ИД записи, если запись загружалась ранее (из БД импорта данных)
                                GBASE_MARKRow drMark = null;
                                GBASE_STATIONRow drStation = null;
                                Boolean isNew = false;
                                // Skips heights already imported from this file on their own, that
                                // is, whose earlier import-info entry does not also list the
                                // coordinates file; such heights created their own mark version in
                                // that run.
                                if (HasTermin2(Convert.ToInt32(dr["ID_Записи"]), currFile, existingCodes, out clt_id_existing))
                                {
                                    termsUpdatedCount++;
                                    ++curCount;
                                    SetProgressinfo(curCount);
                                    continue;
                                }

                                //Находим последузю запись с таким кодом
                                drMark = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == code &&
                                                                        !el.IsDATE_MODIFNull() &&
                                                                        el.STATE_NOTE == "1").OrderBy(el => el.DATE_MODIF).LastOrDefault();
                                //Случай, если будем создавать точно такую же (этот код есть только в данных по высотам)
                                if (drMark == null)
                                {
                                    // Fallback for codes with no dated coordinate version: the
                                    // first mark with the code, from any source or date.
                                    drMark = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == code).FirstOrDefault();
                                }

                                // A code missing from the dataset counts as not loaded; the
                                // coordinate pass must have added or loaded it first.
                                if (drMark == null)
                                {
                                    termsLoadErrors += dr["Код"] + "(файл 2): объект не найден;";
                                    termsNotLoadedCount++;
                                    ++curCount;
                                    SetProgressinfo(curCount);
                                    continue;
                                }

                                ORDER_RESULT_GEODESY_WORKRow orw = null;
                                //Иин. Номер объекта
                                int ID_WORK_INITIAL = Convert.ToInt32(dr["ID_работы"]);
                                // A mapping result of -1 means the height is written into the
                                // found mark itself; any other value creates a new version below.
                                int ID_WORK = Utils.GetIdFromClassifImportInfo(-1, ID_WORK_INITIAL);
                                // Stays true whenever a new version is created; the note step
                                // below uses it to decide between replacing and appending.
                                bool isHeightCalcDateAvailable = true;
                                if (ID_WORK == -1)
                                {
                                    isHeightCalcDateAvailable = false;
                                }
                                else
                                {
                                    //найти записи класиф. до загрузки "дочки"
                                    _dbhelper.AddORDER_RESULT_GEODESYRecord(ID_WORK);
                                    // As in the coordinate pass, the order row is added before it
                                    // is looked up.
                                    ORDER_RESULT_GEODESYRow orRow = _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(ID_WORK);

                                    #region Создание новой записи
                                    // For a known work, a new version is created: every column of
                                    // the found mark and its station except ID is copied into new
                                    // rows with fresh IDs, and all later writes of this pass go to
                                    // the copy, leaving the found row unchanged.
                                    GBASE_MARKRow drMarkNew = _dbhelper.DS.GBASE_MARK.NewGBASE_MARKRow();
                                    drMarkNew.ID = geoPointsDBHelper.GetMarkIdForInsert();
                                    GBASE_STATIONRow drStationNew = _dbhelper.DS.GBASE_STATION.NewGBASE_STATIONRow();
                                    drStationNew.ID = geoPointsDBHelper.GetStationIdForInsert();

                                    // The copy includes the station reference, so the next line
                                    // must come after the station copy to point the new mark at
                                    // its own station.
                                    CopyRowData(drMark, drMarkNew, "ID");
                                    CopyRowData(drMark.GBASE_STATIONRow, drStationNew, "ID");
                                    drMarkNew.GBASE_STATIONRow = drStationNew;
                                    // The copied parent link is cleared; SetMarkParentRelations
                                    // sets it again when the code has at least two dated versions.
                                    drMarkNew.SetPARENT_IDNull();

                                    _dbhelper.DS.GBASE_MARK.AddGBASE_MARKRow(drMarkNew);
                                    _dbhelper.DS.GBASE_STATION.AddGBASE_STATIONRow(drStationNew);

                                    drMark = drMarkNew;
                                    isNew = true;

                                    // A height version always gets a new work row; unlike the
                                    // coordinate pass, no existing row is searched.
                                    orw = _dbhelper.DS.ORDER_RESULT_GEODESY_WORK.NewORDER_RESULT_GEODESY_WORKRow();

                                    orw.GBASE_MARKRow = drMark;
                                    orw.ORDER_RESULT_GEODESYRow = orRow; //Родительские записи
                                    
                                    // With a known network, the network ID copied from the found
                                    // mark is kept and only GNM_RANK is taken from the network
                                    // class.
                                    if (orRow != null && !orRow.IsGB_NETWORK_IDNull())
                                    {
                                        //Вид классификации
                                        if (!orRow.GBASE_NETWORKRow.IsGN_CLASSNull()) { drMark.GNM_RANK = orRow.GBASE_NETWORKRow.GN_CLASS; }
                                    }
                                    else
                                    {
                                        // The copied network ID is overwritten when the order or
                                        // its network is missing.
                                        drMark.GB_NETWORK_ID = unknownNetId; //Сеть для геопунктов не признанных к работе
                                    }

                                    if (orw.OSB_ID < 0 && orw.RowState == DataRowState.Detached)
                                    {
                                        _dbhelper.DS.ORDER_RESULT_GEODESY_WORK.AddORDER_RESULT_GEODESY_WORKRow(orw);
                                    }
                                    #endregion
                                }

                                //Высота
                                string H_str = dr["Z"].ToString();
                                double H_val;
                                // The height is divided by 1000, so "152340" becomes 152.34. An
                                // empty or unparsable value only adds an error; the row is still
                                // processed.
                                if (H_str != string.Empty && double.TryParse(H_str, out H_val))
                                {
                                    // The height goes into COORD_3 of the new copy or, without a
                                    // work mapping, of the found mark.
                                    drMark.COORD_3 = H_val / 1000d;
                                }
                                else
                                {
                                    termsLoadErrors += dr["Код"] + "(файл 2): высота не определена;";
                                }

                                //Высота: Организация-вычислитель
                                int ORG_CALC_INITIAL;
                                if (!string.IsNullOrEmpty(dr["Организация_вычислитель"].ToString()))
                                {
                                    // Non-numeric text makes Convert.ToInt32 throw, and the whole
                                    // row then becomes a conversion error, although some fields
                                    // were already written.
                                    ORG_CALC_INITIAL = Convert.ToInt32(dr["Организация_вычислитель"]);
                                    int ORG_CALC;
                                    //Временное решение
                                    if (ORG_CALC_INITIAL == 14)
                                    {
                                        // Input value 14 is mapped straight to 139; every other
                                        // value goes through the import-info lookup.
                                        ORG_CALC = 139;
                                    }
                                    else
                                    {
                                        ORG_CALC = Utils.GetIdFromClassifImportInfo(1, ORG_CALC_INITIAL);
                                    }

                                    // Unlike the coordinate pass, a failed organization mapping
                                    // here is reported as an error.
                                    if (ORG_CALC != -1) 
                                    { 
                                        drMark.CLT_ORG_H_CALC_ID = ORG_CALC; 
                                    }
                                    else { termsLoadErrors += dr["Код"] + "(файл 2): организация-вычислитель не найдена;"; }
                                }

                                //Дата Высота_вычислена: GNM_NOTE
                                int calcYear;
                                // A new version (flag true) gets its note replaced, dropping the
                                // copied XY date: year 2001 gives "Дата вычисления высоты:
                                // 01.01.2001". When the work is unknown and a note exists, "; Дата
                                // вычисления высоты: 01.01.2001" is appended to it instead.
                                if (int.TryParse(dr["Дата_вычисления"].ToString(), out calcYear) && IsDateYear(calcYear))
                                {
                                    DateTime calcDate = new DateTime(calcYear, 1, 1);
                                    if (!drMark.IsGNM_NOTENull() && !isHeightCalcDateAvailable)
                                    {
                                        drMark.GNM_NOTE += "; Дата вычисления высоты: " + calcDate.ToString("dd.MM.yyyy");
                                    }
                                    else
                                    {
                                        drMark.GNM_NOTE = "Дата вычисления высоты: " + calcDate.ToString("dd.MM.yyyy");
                                    }
                                }

                                // "2" marks a copy created from heights; "3" marks an existing
                                // mark updated in place by this pass.
                                if (isNew)
                                {
                                    drMark.STATE_NOTE = "2"; //Источник 2
                                }
                                else
                                {
                                    drMark.STATE_NOTE = "3"; //Источник 3
                                }

                                //Высота: Дата изменения
                                Boolean UpdXYdata = false;
                                DateTime dtDateModify;
                                // Only when the modification date parses does the row take part in
                                // relinking and in the XY/height exchange below.
                                if (DateTime.TryParse(dr["Дата_изменения"].ToString(), out dtDateModify))
                                {
                                    UpdXYdata = true;
                                    // DATE_H_CALC takes the same value as DATE_MODIF.
                                    drMark.DATE_MODIF = dtDateModify;
                                    drMark.DATE_H_CALC = dtDateModify;

                                    //Связывание записей с таким кодом по дате изменения
                                    List<GBASE_MARKRow> rows = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == drMark.GNM_NUM &&
                                                                                            !el.IsDATE_MODIFNull() && 
                                                                                                !el.IsSTATE_NOTENull()).ToList();
                                    // Relinking runs after DATE_MODIF is set, so the new or
                                    // updated version takes its place in the chain.
                                    if (rows.Count > 1) { SetMarkParentRelations(rows); }
                                }
                                
                                //Обновление XYdata
                                if (UpdXYdata)
                                {
                                    //Выбираем более поздние записи с таким кодом, до первой записи из источников 2 и 3
                                    var rowsMarkXY = _dbhelper.DS.GBASE_MARK
                                        .Where(el => el.GNM_NUM == drMark.GNM_NUM &&
                                                    !el.IsDATE_MODIFNull() &&
                                                    el.DATE_MODIF > drMark.DATE_MODIF &&
                                                    el.ID != drMark.ID)
                                        .OrderBy(el => el.DATE_MODIF);
                                    // Later versions carry this height forward until the first
                                    // version that came from heights itself. Example: this row
                                    // dated 2010, later versions 2012 and 2014 with source 1, then
                                    // 2016 with source 2: the 2012 and 2014 rows get this height
                                    // and the loop stops at 2016.
                                    foreach (GBASE_MARKRow drMarkXY in rowsMarkXY)
                                    {
                                        // A source "2" or "3" version carries its own height, so
                                        // it and every later version keep theirs.
                                        if (drMarkXY.STATE_NOTE == "2" || drMarkXY.STATE_NOTE == "3") { break; } 
                                        CopyZDataToXY(drMarkXY, drMark);
                                    }

                                    // A new copy carries the XY values of whichever mark it was
                                    // copied from, which may not belong to its date; they are
                                    // replaced by the latest XY version dated on or before it, or
                                    // cleared when there is none. Its own source "2" keeps it out
                                    // of that search.
                                    if (isNew)
                                    {
                                        //Записи XY не позднее текущей, внесенные из источников 1 и 3
                                        var rowsMarkXYExist = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == drMark.GNM_NUM &&
                                                                                                !el.IsDATE_MODIFNull() &&
                                                                                                el.DATE_MODIF <= drMark.DATE_MODIF &&
                                                                                                (el.STATE_NOTE == "1" || el.STATE_NOTE == "3"));
                                        if (rowsMarkXYExist.Count() == 0)
                                        {
                                            //Строка для новой записи только из Z источников не имеет смысла - нельзя использовать для отображения и печати
                                            //Используем строку высот в режиме только для чтения
                                            drMark.SetCOORD_1Null();
                                            // The copy then carries only height data.
                                            drMark.SetCOORD_2Null();
                                            drMark.SetCLT_ORG_CALC_IDNull();
                                            drMark.SetXY_CALC_DATENull();
                                        }
                                        else
                                        {
                                            //Заполняем информацию по последней записи XY
                                            var rowMarkXY = rowsMarkXYExist.OrderBy(el => el.DATE_MODIF).Last();
                                            // Last after ordering by DATE_MODIF gives the most
                                            // recent XY version not later than this one.
                                            CopyXYDataToZ(rowMarkXY, drMark);
                                        }
                                    }
                                }

                                //обновляем информацию для логирования класиф. даных
                                LogInfo li = null;
                                // Marks added by the coordinate pass in this run stay in the Added
                                // state, so they take the else branch and their existing entry is
                                // extended. New copies and database-loaded marks that became
                                // Modified get an entry of their own.
                                if (isNew || drMark.RowState == DataRowState.Modified)
                                {
                                    li = new LogInfo();
                                    li.InitialData = "<record> FILE 1:: " + GetDataString(dr);
                                    li.Result = "запись добавлена";
                                    li.InitialID = idInitial;
                                    li.SourceFiles = Path.GetFileName(currFile);
                                    li.CLT_ID = drMark.ID;
                                    LogInfoRecords.Add(li);
                                }
                                else 
                                {
                                    // When no entry exists, for example for a database-loaded mark
                                    // that ended up unchanged, nothing is logged for this row.
                                    li = LogInfoRecords.Where(el => el.CLT_ID == drMark.ID).FirstOrDefault();
                                    if (li != null) { li.InitialData += " <record> FILE 1:: " + GetDataString(dr); li.SourceFiles += ";" + Path.GetFileName(currFile); }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Conversion errors use the row ID; progress still advances below.
                                termsLoadErrors += idInitial + "(файл 2): ошибка при конвертации: " + ex.Message + ";";
                            }

                            ++curCount;
                            SetProgressinfo(curCount);
                        }
                    }
                    break;
                case 2: //common
                    // This pass does not check earlier imports; every row is applied to the marks
                    // already in the dataset.
                    foreach (DataRow dr in dt.Rows)
                    {
                        string code = dr["Код"].ToString();
                        
                        try
                        {
                            //Находим все записи с таким кодом, во время загрузки может быть несколько: Изменен пункт или Адрес работ
                            List<GBASE_MARKRow> rowMarks = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == code).ToList();
                            // A code missing from the dataset counts as not loaded.
                            if (rowMarks.Count == 0)
                            {
                                termsLoadErrors += dr["Код"] + "(файл 3): объект не найден;";
                                termsNotLoadedCount++;
                                ++curCount;    
                                SetProgressinfo(curCount);
                                continue;
                            }

                            // Every version of the point gets the same general information, so the
                            // name, station fields and state are updated on all of them.
                            foreach (GBASE_MARKRow drMark in rowMarks)
                            {
                                string NAMEPUNKT = dr["Название"].ToString();
                                // An empty name keeps the current value, such as the "<нет>"
                                // placeholder.
                                if (!string.IsNullOrEmpty(NAMEPUNKT)) { drMark.GNM_NAME = NAMEPUNKT; }

                                GBASE_STATIONRow drStation = drMark.GBASE_STATIONRow;

                                //Тип центра
                                int TP_PUNKT_INITIAL;
                                // Non-numeric or unmapped type values leave the station field
                                // unchanged; the same holds for the sign type below.
                                if (int.TryParse(dr["Тип_центра"].ToString(), out TP_PUNKT_INITIAL))
                                {
                                    int TP_PUNKT = Utils.GetIdFromClassifImportInfo(10, TP_PUNKT_INITIAL);
                                    if (TP_PUNKT != -1) { drStation.GNS_CENTER = TP_PUNKT; }
                                }

                                //Тип знака
                                int TP_SIGN_INITIAL;
                                if (int.TryParse(dr["Тип_знака"].ToString(), out TP_SIGN_INITIAL))
                                {
                                    int TP_SIGN = Utils.GetIdFromClassifImportInfo(11, TP_SIGN_INITIAL);
                                    if (TP_SIGN != -1) { drStation.GNS_TYPE = TP_SIGN; }
                                }

                                //Адрес
                                ADDRESSRow arow;
                                string ADDRES_STR = dr["Адрес"].ToString();
                                // An empty address leaves the station's address as it is.
                                if (!string.IsNullOrEmpty(ADDRES_STR))
                                {
                                    // A new ADDRESS row is created only when the station has none
                                    // and prfId is known; it gets order code 0 and the whole
                                    // address as print text.
                                    if (drStation.IsADR_IDNull() && prfId != -1)
                                    {
                                        //Нет записи ADRESS - добавляем
                                        arow = _dbhelper.DS.ADDRESS.NewADDRESSRow();
                                        arow.ORDER_ID = 0; //Код заказа = 0
                                        arow.PRF_ID = prfId;
                                        arow.ADR_PRINT = ADDRES_STR;

                                        drStation.ADDRESSRow = arow;
                                        _dbhelper.DS.ADDRESS.AddADDRESSRow(arow);
                                    }
                                    else
                                    { //Запись есть - обновляем, так как подгружается самый актуальный по датам файл (адрес по состоянию)
                                        // The address text is overwritten, so with several
                                        // versions sharing one station the last written row's
                                        // address is the one kept.
                                        arow = drStation.ADDRESSRow;
                                        arow.ADR_PRINT = ADDRES_STR;
                                    }
                                }

                                //Высота знака: если знак глубинный, то это глубина его закладки
                                if (dr.Table.Columns.Contains("Высота_знака"))
                                {
                                    // The column is optional in this file, so its presence is
                                    // checked first; reading a missing column would throw.
                                    string HEIGHT_STR = dr["Высота_знака"].ToString();
                                    decimal HEIGHT_VAL;
                                    // decimal.TryParse uses the current culture's decimal
                                    // separator.
                                    if (!string.IsNullOrEmpty(HEIGHT_STR) && decimal.TryParse(HEIGHT_STR, out HEIGHT_VAL)) { drStation.H_CALC = HEIGHT_VAL; }
                                }

                                //Год закладки знака => DATE_LAYING
                                int YEAR;
                                // Only the year is known, so the date is 1 January of it: 1978
                                // becomes 01.01.1978. The destruction year below uses the same
                                // rule.
                                if (int.TryParse(dr["Год_закладки"].ToString(), out YEAR) && IsDateYear(YEAR))
                                {
                                    drStation.DATE_LAYING = new DateTime(YEAR, 1, 1);
                                }

                                //Организация (закладки) => CLT_ORG_LAYING_ID
                                int ORG_INITIAL;
                                // Organization 0, non-numeric text or a failed mapping leaves
                                // CLT_ORG_LAYING_ID unchanged.
                                if (int.TryParse(dr["Организация"].ToString(), out ORG_INITIAL) && ORG_INITIAL != 0)
                                {
                                    int ORG = Utils.GetIdFromClassifImportInfo(1, ORG_INITIAL);
                                    if (ORG != -1) { drStation.CLT_ORG_LAYING_ID = ORG; }
                                }

                                //Год уничтожения => DATE_DESTR
                                if (int.TryParse(dr["Год_уничтожения"].ToString(), out YEAR) && IsDateYear(YEAR))
                                {
                                    // The same YEAR variable is reused; it holds whatever the
                                    // destruction-year parse returned.
                                    drStation.DATE_DESTR = new DateTime(YEAR, 1, 1);
                                }

                                //Акт уничтожения
                                string ACTDestr = dr["Акт_уничтожения"].ToString();
                                // An empty act number keeps the current ACT_DESTR.
                                if (!string.IsNullOrEmpty(ACTDestr)) { drStation.ACT_DESTR = ACTDestr; }

                                //Уничтожен => актуальнось
                                bool isDestroyed;
                                // bool.TryParse accepts only "True" or "False" in any letter case,
                                // with surrounding spaces allowed; values such as "1" leave
                                // actuality, the destroyed tag and the state unchanged.
                                if (bool.TryParse(dr["Уничтожен"].ToString(), out isDestroyed))
                                {
                                    drStation.IS_ACTUAL = !isDestroyed;
                                    drStation.TAG_DESTR = isDestroyed;

                                    // Destroyed marks get the "Утрачен" state term, the others the
                                    // "Сохранён" term, both looked up when the form was built.
                                    if (isDestroyed) 
                                    { 
                                        drMark.STATE = stateLost; 
                                    }
                                    else 
                                    { 
                                        drMark.STATE = stateSaved; 
                                    }
                                }

                                //обновляем информацию для логирования класиф. даных
                                foreach (LogInfo li in LogInfoRecords.Where(el => el.CLT_ID == drMark.ID))
                                {
                                    // Every entry of this mark version gets the row text and the
                                    // file name, joined with ';' as HasTermin expects.
                                    li.InitialData += " <record> FILE 2:: " + GetDataString(dr);
                                    li.SourceFiles += ";" + Path.GetFileName(currFile);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors here are keyed by the point code.
                            termsLoadErrors += code + "(файл 3): ошибка при конвертации: " + ex.Message + ";";
                        }

                        // Progress advances once per file row, however many versions the code has.
                        ++curCount;
                        SetProgressinfo(curCount);
                    }
                    break;
                case 3: //relate
                    // Relations already in the database are loaded first, so the duplicate check
                    // below also catches pairs saved in earlier runs.
                    _dbhelper.FillRecordSetWithMarkRelateForDataImport(); //Наполняем всеми записями для избежания дубликатов

                    foreach (DataRow dr in dt.Rows)
                    {
                        string code = dr["Код"].ToString();
                        
                        try
                        {
                            //Основной пункт
                            List<GBASE_MARKRow> rowsMark = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == code).ToList();
                            // Messages in this pass name the pair ID, not the code.
                            if (rowsMark.Count == 0)
                            {
                                termsLoadErrors += dr["ID_пары"] + "(файл 4): объект не найден;";
                                termsNotLoadedCount++;
                                ++curCount;
                                SetProgressinfo(curCount);
                                continue;
                            }

                            // A relation is added for each version of the main point, each
                            // pointing at the first mark found with the adjacent code.
                            foreach (GBASE_MARKRow drMark in rowsMark)
                            {
                                //Смежный пункт
                                code = dr["Код_смежного"].ToString();
                                // The code variable is reused for the adjacent code, so a later
                                // conversion error names the adjacent code.
                                GBASE_MARKRow drMarkRelate = _dbhelper.DS.GBASE_MARK.Where(el => el.GNM_NUM == code).FirstOrDefault();
                                if (drMarkRelate == null)
                                {
                                    termsLoadErrors += dr["ID_пары"] + "(файл 4): смежный объект не найден;";
                                    termsNotLoadedCount++;
                                    // A missing adjacent point or a duplicate pair is counted once
                                    // per main-point version, and each of these also advances
                                    // curCount.
                                    ++curCount;
                                    SetProgressinfo(curCount);
                                    continue;
                                }

                                //Была ли пара?
                                GBASE_MARK_RELATERow drMarkRelateExist = _dbhelper.DS.GBASE_MARK_RELATE
                                    .Where(el => el.GB_MARK_ID == drMark.ID && el.GB_MARK_RELATE_ID == drMarkRelate.ID).FirstOrDefault();
                                // A pair already present, from the database or added earlier in
                                // this run, is reported and not added again.
                                if (drMarkRelateExist != null)
                                {
                                    termsLoadErrors += dr["ID_пары"] + "(файл 4): смежный объект уже существует;";
                                    termsNotLoadedCount++;
                                    ++curCount;
                                    SetProgressinfo(curCount);
                                    continue;
                                }

                                // The two foreign-key properties take the main point and the
                                // adjacent point.
                                GBASE_MARK_RELATERow drMarkRelateNew = _dbhelper.DS.GBASE_MARK_RELATE.NewGBASE_MARK_RELATERow();
                                drMarkRelateNew.GBASE_MARKRowByFK_GB_MARK_REL_GB_MARK = drMark;
                                drMarkRelateNew.GBASE_MARKRowByFK_GBASE_MA_GBASE_MAR_GBASE_MA = drMarkRelate;
                                DateTime dtDateModify;
                                if (DateTime.TryParse(dr["Дата_изменения"].ToString(), out dtDateModify))
                                {
                                    // A pair without a parsable date gets no DATE_MARK.
                                    drMarkRelateNew.DATE_MARK = dtDateModify;
                                }
                                _dbhelper.DS.GBASE_MARK_RELATE.AddGBASE_MARK_RELATERow(drMarkRelateNew);

                                // Pair data is appended to the main point's import entries only,
                                // not to the adjacent point's.
                                foreach (LogInfo li in LogInfoRecords.Where(el => el.CLT_ID == drMark.ID))
                                {
                                    li.InitialData += " <record> FILE 3:: " + GetDataString(dr);
                                    li.SourceFiles += ";" + Path.GetFileName(currFile);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            termsLoadErrors += code + "(файл 4): ошибка при конвертации: " + ex.Message + ";";
                        }

                        ++curCount;
                        SetProgressinfo(curCount);
                    }
                    break;
            }
            // Row-level failures are reported through termsLoadErrors and the counters, not
            // through this value.
            return false;
        }

        /// <summary>
        /// Вставка строк в GB_CLASSIF_IMPORT_INFO по незагруженным записям
        /// </summary>
        private void InsertGeoClassifImportInfo()
        {
            // Runs after SaveImportedDataToDB, so the written rows refer to saved mark IDs. Only
            // marks that have a LogInfo entry produce rows, and a mark with several entries
            // produces several rows.
            foreach (GBASE_MARKRow dr in _dbhelper.DS.GBASE_MARK)
            {
                foreach (LogInfo li in LogInfoRecords.Where(el => el.CLT_ID == dr.ID))
                {
                    // GNM_NUM must be numeric text; otherwise Convert.ToInt32 throws and the
                    // exception reaches BWorker2_RunWorkerCompleted as e.Error, after the dataset
                    // itself was saved.
                    Utils.InsertGeoClassifImportInfo(-2, dr.ID, Convert.ToInt32(dr.GNM_NUM),
                                                procId, li.InitialData, li.Result, li.InitialID, li.SourceFiles);
                }
            }
        }

        /// <summary>
        /// Существует ли запись (на первом проходе обработки таблицы) - возвращает последний ИД вставленной записи
        /// </summary>
        private bool HasTermin(int termID, string currFile, DataTable existingTerms, out int clt_id)
        {
            // Matching compares file names only, so a file with the same name in another folder
            // counts as already imported. Example: a row with INITIAL_ID 17 and SOURCE_FILES
            // "coord.tab;height.tab" matches ID 17 from any path ending in coord.tab. The first
            // matching row in table order supplies clt_id.
            clt_id = -1;
            string fileName = Path.GetFileName(currFile);

            foreach (DataRow dr in existingTerms.Rows)
            {
                // SOURCE_FILES is split on ';', the separator the passes use when they append file
                // names.
                if (dr["INITIAL_ID"] != DBNull.Value && Convert.ToInt32(dr["INITIAL_ID"]) == termID &&
                    dr["SOURCE_FILES"] != DBNull.Value && (dr["SOURCE_FILES"].ToString().Split(';').Contains(fileName)))
                { clt_id = Convert.ToInt32(dr["CLT_ID"]); return true; }
            }
            return false;
        }

        /// <summary>
        /// Существует ли запись (на втором проходе обработки таблицы после обработки первой) - возвращает последний ИД вставленной записи
        /// </summary>
        private bool HasTermin2(int termID, string currFile, DataTable existingTerms, out int clt_id)
        {
            // Like HasTermin, but it also requires the coordinates file name to be absent from
            // SOURCE_FILES. Example: "height.tab" alone matches for height.tab;
            // "coord.tab;height.tab" does not, because that height was merged into an entry
            // created by the coordinate pass.
            clt_id = -1;
            string FILE_COORD = Path.GetFileName(sFileCoord);
            string FILE_CURR = Path.GetFileName(currFile);

            foreach (DataRow dr in existingTerms.Rows)
            {
                if (dr["SOURCE_FILES"] != DBNull.Value)
                {
                    string[] sources = dr["SOURCE_FILES"].ToString().Split(';');

                    // With no coordinates file name in the list, the condition reduces to an ID
                    // match plus the current file name.
                    if (dr["INITIAL_ID"] != DBNull.Value && Convert.ToInt32(dr["INITIAL_ID"]) == termID &&
                        sources.Contains(FILE_CURR) && !sources.Contains(FILE_COORD)) //Ищем только в других файлов, 
                    { clt_id = Convert.ToInt32(dr["CLT_ID"]); return true; }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Возвращает информацию об исходных значениях записи датафрейма, которая идет в таблицу GB_CLASSIF_IMPORT_INFO (кроме Obj)
        /// </summary>
        private string GetDataString(DataRow dr)
        {
            // Builds "Name: value" pairs joined by "; ", skipping the names in infoColsNotAdd.
            // Example: columns Код = 101, X = 5 and Obj give "Код: 101; X: 5".
            string str = string.Empty;
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (!infoColsNotAdd.Contains(dc.ColumnName))
                {
                    str += dc.ColumnName + ": " + dr[dc] + "; ";
                }
            }
            // Cuts the trailing "; " left by the loop; with no columns the string stays empty.
            if (str.Length > 0) { str = str.Substring(0, str.Length - 2); }
            return str;
        }

        /// <summary>
        /// On an error the load stops without saving, and neither worker runs again until the next
        /// click on the load button.
        /// </summary>
        private void BWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogRecordAdd("При загрузке данных возникла ошибка.", true);
                LogRecordAdd("Описание ошибки: " + e.Error.Message, true);
                return;
            }

            //Запись в БД
            LogRecordAdd("Сохранение данных ГеоПунктов в БД", true);
            // Saving starts only after the conversion worker has completed without an exception.
            bWorker2.RunWorkerAsync();
        }

        /// <summary>
        /// The dataset is saved first and the import-info rows are written afterwards, so these
        /// rows carry saved IDs; an exception in either step comes back as e.Error.
        /// </summary>
        private void SaveDataToDB()
        {
            // Writes everything that the passes added or changed in _dbhelper.DS.
            _dbhelper.SaveImportedDataToDB();
            InsertGeoClassifImportInfo();
        }

        /// <summary>
        /// On success it writes the totals and load errors, finishes the overall record, enables
        /// printing and restores the cursor.
        /// </summary>
        private void BWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogRecordAdd("При сохранении данных возникла ошибка.", true);
                LogRecordAdd("Описание ошибки: " + e.Error.Message, true);
                return;
            }
            
            //Счетчики
            LogRecordAdd("Общее число записей в файлах: " + recodrsCount, true);
            // termsUpdatedCount counts rows skipped because an earlier import already had them.
            LogRecordAdd("Число пропущенных записей ГеоПунктов: " + termsUpdatedCount, true);
            LogRecordAdd("Число незагруженных записей ГеоПунктов: " + termsNotLoadedCount, true);

            //Ошибки при загрузке
            termsLoadErrors = termsLoadErrors.TrimEnd(';');
            // The trailing ';' is trimmed first, so the last chunk does not end with an empty
            // item.
            if (termsLoadErrors.Length > 0)
            {
                // Long error text is split into several protocol rows of at least 2000 characters,
                // each ending at an error boundary.
                List<string> lst = SplitResultString(termsLoadErrors);
                foreach (string errstr in lst)
                {
                    LogRecordAdd("Ошибки при загрузке: " + errstr, true);
                }
            }

            LogRecordAdd(string.Format("Импорт завершен"), false);

            // Completes the record opened in btnLoadData_Click, whose index was saved in
            // iFirstStep, setting its end time to now.
            LogRecordSetValues(iFirstStep, null, DateTime.MinValue, DateTime.Now, 1);
            // The protocol can only be printed after a fully successful run.
            printProtocolButton.Enabled = true;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Cuts the text at the first ';' at or after position 2000. Example: 4500 characters with
        /// ';' at 2010 give a chunk of 2011 characters ending with ';' and leave 2489 characters,
        /// which are cut the same way. When no ';' follows position 2000, the rest stays as one
        /// chunk.
        /// </summary>
        private List<string> SplitResultString(string str)
        {
            List<string> lst = new List<string>();
            while (str.Length > 2000)
            {
                // Searching from 2000 keeps each chunk at least 2000 characters long, while never
                // splitting one message.
                int idx = str.IndexOf(';', 2000);
                if (idx == -1) { break; }
                string resultstr = str.Substring(0, idx + 1);
                lst.Add(resultstr);
                // The remainder starts after the ';', so no chunk begins with a separator.
                if (str.Length > resultstr.Length) { str = str.Substring(idx + 1); }
                else { break; }
            }
            // A remainder of only whitespace adds no row.
            if (!String.IsNullOrWhiteSpace(str)) { lst.Add(str); }
            return lst;
        }

        private Boolean IsDateYear(int year)
        {
            // The upper bound 9999 is DateTime's largest year, so new DateTime(year, 1, 1) cannot
            // throw for an accepted year.
            return year >= 1800 && year <= 9999;
        }


        /// <summary>
        /// Copies every column of the target table except the given ID column. The indexer uses the
        /// target's DataColumn objects, so both rows must belong to the same table, as the mark and
        /// station copies in the height pass do.
        /// </summary>
        private void CopyRowData(DataRow drFrom, DataRow drTo, string idColName)
        {
            foreach (DataColumn dc in drTo.Table.Columns)
            {
                if (dc.ColumnName != idColName)
                {
                    // Reference columns are copied too, so the caller must set new parent links
                    // afterwards.
                    drTo[dc] = drFrom[dc];
                }
            }
        }

        /// <summary>
        /// Chains the versions of one code in MarkRowComparer order: each row becomes the parent of
        /// the next, the last row is marked "A" and every earlier row "H". Example with rows A, B,
        /// C: B's parent is A, C's parent is B, A and B become "H" and C becomes "A".
        /// </summary>
        private void SetMarkParentRelations(List<GBASE_MARKRow> rows)
        {
            // MarkRowComparer decides which row is parent of which; changing it changes the whole
            // chain and the "A" row.
            rows = rows.OrderBy(el => el, new MarkRowComparer()).ToList();

            for(int curr = 0; curr < rows.Count; curr++)
            {
                // All parent links are cleared before rebuilding, so a row that moved in the order
                // keeps no stale parent.
                rows[curr].SetPARENT_IDNull();
            }

            // Stops one short of the end, because each step pairs a row with its successor.
            for (int curr = 0; curr < rows.Count - 1; curr++)
            {
                GBASE_MARKRow drParentMark = rows[curr];
                GBASE_MARKRow drChildMark = rows[curr + 1];

                drParentMark.STATUS = "H";
                drChildMark.STATUS = "A";
                // SetParentRow uses the table's single parent relation to the mark table itself.
                drChildMark.SetParentRow(drParentMark);
            }
        }

        /// <summary>
        /// Applies the single-row overload to each row of a sequence.
        /// </summary>
        private void CopyZDataToXY(IEnumerable<GBASE_MARKRow> rowsMarkXY, GBASE_MARKRow rowLatestZ)
        {
            foreach (GBASE_MARKRow rowXY in rowsMarkXY)
            {
                CopyZDataToXY(rowXY, rowLatestZ);
            }
        }

        /// <summary>
        /// Copies only the height fields that are set, so a missing value in the height version
        /// never clears one already in the XY version.
        /// </summary>
        private void CopyZDataToXY(GBASE_MARKRow rowXY, GBASE_MARKRow rowZ)
        {
            if (!rowZ.IsCOORD_3Null()) { rowXY.COORD_3 = rowZ.COORD_3; }
            if (!rowZ.IsCLT_ORG_H_CALC_IDNull()) { rowXY.CLT_ORG_H_CALC_ID = rowZ.CLT_ORG_H_CALC_ID; }
            if (!rowZ.IsDATE_H_CALCNull()) { rowXY.DATE_H_CALC = rowZ.DATE_H_CALC; }
        }

        /// <summary>
        /// Copies only the XY fields that are set; fields missing in the XY version keep whatever
        /// the height version already had.
        /// </summary>
        private void CopyXYDataToZ(GBASE_MARKRow rowXY, GBASE_MARKRow rowZ)
        {
            if (!rowXY.IsCOORD_1Null()) { rowZ.COORD_1 = rowXY.COORD_1; }
            if (!rowXY.IsCOORD_2Null()) { rowZ.COORD_2 = rowXY.COORD_2; }
            if (!rowXY.IsCLT_ORG_CALC_IDNull()) { rowZ.CLT_ORG_CALC_ID = rowXY.CLT_ORG_CALC_ID; }
            if (!rowXY.IsXY_CALC_DATENull()) { rowZ.XY_CALC_DATE = rowXY.XY_CALC_DATE; }
        }

        #region Button actions
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            // Prints the protocol grid through its print preview.
            grLog.ShowPrintPreview();
        }
        #endregion

        #region LoadProtocol
        // пометка что выполняемый процессе новый (или результирующий итог) - делает строку жирной
        public void LogRecordMakeBold()
        {
            // log is created in btnLoadData_Click, so these wrappers need at least one load to
            // have started.
            log.LogRecordMakeBold(iStep);
        }

        // пометка текущего шага - делает строку красной
        public void LogRecordMakeRed()
        {
            log.LogRecordMakeRed(iStep);
        }

        /// <summary>
        /// Every new record moves iStep to the index returned by Logging.
        /// </summary>
        public void LogRecordAdd(string sName, bool isStartStep)
        {
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

        /// <summary>
        /// The parameter shadows the iStep field, so the record read is the one passed in.
        /// </summary>
        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            return log.LogRecordGet(iStep);
        }

        /// <summary>
        /// Also uses the passed index rather than the iStep field; BWorker2_RunWorkerCompleted
        /// passes iFirstStep.
        /// </summary>
        public void LogRecordSetValues(int iStep, String sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        public void LogRecordCloseStep()
        {
            log.LogRecordCloseStep(iStep);
        }
        #endregion
    }
}
