/*
 * Imports the rows of a TAB file either into one of several classifiers or into orders with
 * geodesy results and networks, chosen in a combo box, and shows progress and a log grid of the
 * run. Choosing a file stores its path in sFile and enables loading. The load button resets the
 * counters, binds a new Logging and runs LoadData on a BackgroundWorker. LoadData fills the
 * counters and reports to UpdateProgressBar, and BWorker_RunWorkerCompleted then logs the totals
 * and per-record failures. Processed rows are recorded through InsertGeoClassifImportInfo, and
 * several branches resolve earlier imported IDs through GetIdFromClassifImportInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DRARARO_Drawer_Proxy;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DevExpress.XtraEditors;
using System.IO;
using System.Linq;
using DRARARO_ClassifiersCore;
using GarveVel.GeoItem.GeoItemDS;
using DevExpress.XtraEditors.Controls;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Класс формы импорта информации из классификаторов геоподсистемы
    /// </summary>
    public partial class GeoClassifDataImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Фоновый процесс
        /// </summary>
        private BackgroundWorker bWorker = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Имя файла с данными
        /// </summary>
        private string sFile;
        /// <summary>
        /// Лог импорта данных
        /// </summary>
        public Logging log;
        /// <summary>
        /// ID текущей записи в логе
        /// </summary>
        public int iStep;
        /// <summary>
        /// индентификатор первой записи в логе
        /// </summary>
        private int iFirstStep;

        /// <summary>
        /// Число обрабатываемых записей
        /// </summary>
        private int recodrsCount;

        /// <summary>
        /// Число обновленных терминов
        /// </summary>
        private int termsUpdatedCount;

        /// <summary>
        /// Имена обновленных терминов
        /// </summary>
        private string termsUpdated;

        /// <summary>
        /// Число терминов, незагруженных по той или иной причине
        /// </summary>
        private int termsNotLoadedCount;

        /// <summary>
        /// Имена терминов, незагруженных по той или иной причине
        /// </summary>
        private string termsNotLoaded;

        /// <summary>
        /// Список колонок, информация о которых не добавляется в информацию об импорте
        /// </summary>
        private List<string> infoColsNotAdd = new List<string> { "Obj", "MI_Style"};

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public GeoClassifDataImport()
        {
            // InitializeComponent must run first, because FillCombo adds items to cmbClassifType,
            // which InitializeComponent creates.
            InitializeComponent();
            FillCombo();
            // Default scale of 100 steps of 1. UpdateProgressBar lowers Maximum to the record
            // count when a file has fewer than 100 rows.
            pgLoadProgress.Properties.Maximum = 100;
            pgLoadProgress.Properties.Step = 1;

            // Needed for the ReportProgress calls in LoadData and SetProgressinfo; without it
            // BackgroundWorker throws InvalidOperationException on ReportProgress.
            bWorker.WorkerReportsProgress = true;
            // LoadData runs on a thread-pool thread. An exception thrown inside it ends the work
            // and arrives as e.Error in BWorker_RunWorkerCompleted instead of propagating.
            bWorker.DoWork += (c, d) =>
            {
                LoadData();
            };
            // ProgressChanged and RunWorkerCompleted are raised on the UI thread when the worker
            // is started from it, so both handlers can touch controls directly.
            bWorker.ProgressChanged += (sender, e) =>
            {
                UpdateProgressBar(e);
            };
            bWorker.RunWorkerCompleted += BWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Обновление прогресс-бара.
        /// </summary>
        /// <param name="e"></param>
        private void UpdateProgressBar(ProgressChangedEventArgs e)
        {
            // UserState carries recodrsCount, and ProgressPercentage is not read. Each report
            // advances the bar by one Step. For a 40-row file Maximum becomes 40, so one step per
            // row fills it. For 100 or more rows Maximum is left unchanged. The opening report
            // with 0 from LoadData also counts as a step.
            if((int)e.UserState < 100)
                pgLoadProgress.Properties.Maximum = (int)e.UserState;
            pgLoadProgress.PerformStep();
            // Update and Refresh force a repaint between reports.
            pgLoadProgress.Update();
            pgLoadProgress.Refresh();
            
        }

        /// <summary>
        /// Обновление состояния прогресса
        /// </summary>
        /// <param name="curCount">Текущий номер записи</param>
        /// <param name="current_progress">Текущее значение прогресса в процентах</param>
        private void SetProgressinfo(int curCount, ref int current_progress)
        {
            int temp_progress;

            // Integer percentage of rows processed. It reports only when the value rises, so a
            // large file sends about 101 reports instead of one per row. Example with 250 rows and
            // current_progress -1: row 1 gives 0 and reports, row 2 gives 0 and does not, row 3
            // gives 1 and reports. recodrsCount is not zero here, because callers run inside the
            // loop over the file rows.
            temp_progress = curCount * 100 / recodrsCount;
            if (temp_progress > current_progress)
            {
                bWorker.ReportProgress(curCount * 100 / recodrsCount, recodrsCount);
                current_progress = temp_progress;
            }
        }

        /// <summary>
        /// Заполнение комбобокса доступными классификаторами
        /// </summary>
        private void FillCombo()
        {
            // Each item pairs a description with the type number that LoadData switches on and
            // passes to the classifier calls. -1 selects the orders branch instead.
            ImageComboBoxItem item = new ImageComboBoxItem();
            item.Description = "Справочник источников данных";
            item.Value = 13;
            cmbClassifType.Properties.Items.Add(item);

            item = new ImageComboBoxItem();
            item.Description = "Справочник типов сетей";
            item.Value = 15;
            cmbClassifType.Properties.Items.Add(item);

            item = new ImageComboBoxItem();
            item.Description = "Справочник классов и разрядов";
            item.Value = 12;
            cmbClassifType.Properties.Items.Add(item);

            item = new ImageComboBoxItem();
            item.Description = "Справочник типов центров";
            item.Value = 10;
            cmbClassifType.Properties.Items.Add(item);

            item = new ImageComboBoxItem();
            item.Description = "Справочник типов знаков";
            item.Value = 11;
            cmbClassifType.Properties.Items.Add(item);

            item = new ImageComboBoxItem();
            item.Description = "Справочник организаций";
            item.Value = 1;
            cmbClassifType.Properties.Items.Add(item);

            item = new ImageComboBoxItem();
            item.Description = "Список работ";
            item.Value = -1;
            cmbClassifType.Properties.Items.Add(item);

            cmbClassifType.SelectedIndex = 0; /* справочник источников выбран по умолчанию */
        }
        
        /// <summary>
        /// Обработчик события нажатия кнопки выбора файла
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            // Falls back to the drive root when no folder is remembered or the remembered folder
            // no longer exists.
            ofSelectFile.InitialDirectory = "C:";
            object lastPath = CommonUtils.getUserAppDataRegistryValue("GeoItemTABImportPath");
            if (lastPath != null && Directory.Exists(lastPath.ToString()))
                ofSelectFile.InitialDirectory = lastPath.ToString();

            // On cancel nothing changes, so the previous file, log and button states stay as they
            // were.
            if (ofSelectFile.ShowDialog() == DialogResult.OK)
            {
                // Remembers the directory of the chosen file, so the next dialog opens there.
                CommonUtils.setUserAppDataRegistryValue("GeoItemTABImportPath", 
                    Path.GetDirectoryName(ofSelectFile.FileName));
               
                // Multiselect keeps its default, so SafeFileNames holds only the selected name and
                // the join yields just that name.
                sFile = ofSelectFile.FileName;
                tbDir.Text = string.Join("; ", ofSelectFile.SafeFileNames);

                // A new file clears the previous run's log rows and disables printing until the
                // next import completes.
                btnLoadData.Enabled = true;
                dsLog.dtDataLoadLog.Clear();
                grLog.Refresh();
                printProtocolButton.Enabled = false;                    
            }
        }

        /// <summary>
        /// Обработчик события нажатия кнопки запуска импорта информации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset in BWorker_RunWorkerCompleted, on both its error path and
            // its success path.
            this.Cursor = Cursors.WaitCursor;
            
            // Loading stays disabled after the run. Only choosing a file again in
            // bntSelectFile_Click enables it.
            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;

            // Reset here on the UI thread before the worker starts, because LoadData appends to
            // termsNotLoaded and termsNotLoadedCount without clearing them.
            recodrsCount = 0;
            termsUpdatedCount = 0;
            termsUpdated = string.Empty;
            termsNotLoadedCount = 0;
            termsNotLoaded = string.Empty;

            // The previous Logging, if any, gets RemoveStyleEventHandler called before a new one
            // is bound to the same dsLog, grLog and viewLog.
            if (log != null)
                log.RemoveStyleEventHandler();

            log = new Logging(dsLog, grLog, viewLog);
            // LogRecordAdd stores each returned entry ID in iStep. iFirstStep keeps the ID of this
            // opening entry so that BWorker_RunWorkerCompleted can set its end time.
            iStep = 0;
            LogRecordAdd(String.Format("Импорт данных из файла " + sFile), true);
            iFirstStep = iStep;

            try
            {
                // RunWorkerAsync throws InvalidOperationException if the worker is still busy.
                // That, like any exception here, is logged under the file name and not rethrown.
                pgLoadProgress.EditValue = 0;

                //запуск фонового процесса
                bWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // sFile is set here, since the load button is enabled only after a file has been
                // chosen.
                FileInfo fileInfo = new FileInfo(sFile);
                LogRecordAdd(String.Format("Ошибка обработки файла '{0}'", fileInfo.Name), false);
                LogRecordCloseStep();
                new ErrorLog().LogError(ex);
            }
        }

        /// <summary>
        /// Загрузка данных из файла
        /// </summary>
        private void LoadData()
        {
            // EditValue holds the Value of the chosen combo item, one of the numbers added in
            // FillCombo.
            int clstype = Convert.ToInt32(cmbClassifType.EditValue);
            // The row count becomes recodrsCount, the denominator of every progress percentage.
            DataTable importData = ImportDataUtils.ImportDataFromTABFile(sFile, false);
            recodrsCount = importData.Rows.Count;
            int processedCount = 0;
            // The first report, with 0, lets UpdateProgressBar set Maximum from recodrsCount
            // before any row is processed.
            bWorker.ReportProgress(0, recodrsCount);
            DataTable classifTable = new DataTable();
            
            // For -1 the classifier table gets no columns. That branch writes to order datasets
            // and builds its own organisation table.
            if (clstype != -1)
                AddClassifTableColumnsByType(clstype, classifTable);

            DataRow row;
            // Existing terms of this type. HasTermin matches each source ID against their
            // INITIAL_CODE column to choose between update and insert.
            DataTable terms = DRARARO_ClassifiersCore.Utils.GetTerminInitialCode(clstype);
            termsUpdated = string.Empty;
            termsUpdatedCount = 0;
            int processIDforGeoImport;
            // One process ID tags all import-info records written in this run.
            processIDforGeoImport = DRARARO_ClassifiersCore.Utils.GetProcessIdForGeoImport();

            int cltid;
            switch (clstype)
            {
                // Types 13, 15 and 1 need no links: each row is inserted or updated as a term and
                // then recorded. An ID column that is empty or non-numeric makes Convert.ToInt32
                // throw. That aborts the whole load, and rows handled before it are not undone
                // here.
                case 13:
                    #region Источники данных
                    foreach (DataRow dataRow in importData.Rows)
                    {
                        // termsUpdatedCount counts source IDs that are already known. cltid stays
                        // -1 for new ones.
                        if (HasTermin(Convert.ToInt32((dataRow["ID"])), terms, out cltid))
                            termsUpdatedCount++;

                        row = classifTable.NewRow();
                        row["name_center"] = dataRow["Источник_данных"];
                        // DataRow column lookup falls back to a case-insensitive match, so clt_id
                        // reaches the CLT_ID column. Setting it only for known terms is the only
                        // difference between an update and an insert in the row passed to
                        // SetTermin.
                        if (cltid != -1)
                            row["clt_id"] = cltid;

                        // SetTermin returns the resulting term ID as a string. It is converted and
                        // recorded together with the source ID, the row text from GetDataString
                        // and an added or updated note.
                        string resultID = DRARARO_ClassifiersCore.Utils.SetTermin(clstype.ToString(), row);
                        string actionDescription = cltid == -1 ? "запись добавлена" : "запись обновлена";
                        DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, Convert.ToInt32(resultID), Convert.ToInt32(dataRow["ID"]), processIDforGeoImport, GetDataString(dataRow), actionDescription);

                        // The pre-incremented count gives the percentage, for example row 3 of 12
                        // reports 25.
                        bWorker.ReportProgress(++processedCount * 100 / recodrsCount, recodrsCount);
                    }
                    #endregion
                    break;
                case 15:
                    #region Типов сетей
                    foreach (DataRow dataRow in importData.Rows)
                    {
                        // Same pattern as type 13, keyed on ID_тип_работы, with the name written
                        // to the name column.
                        if (HasTermin(Convert.ToInt32((dataRow["ID_тип_работы"])), terms, out cltid))
                            termsUpdatedCount++;

                        row = classifTable.NewRow();
                        row["name"] = dataRow["Тип_работы"];
                        if (cltid != -1)
                            row["clt_id"] = cltid;

                        string resultID = DRARARO_ClassifiersCore.Utils.SetTermin(clstype.ToString(), row);
                        string actionDescription = cltid == -1 ? "запись добавлена" : "запись обновлена";
                        DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, Convert.ToInt32(resultID), Convert.ToInt32(dataRow["ID_тип_работы"]), processIDforGeoImport, GetDataString(dataRow), actionDescription);

                        bWorker.ReportProgress(++processedCount * 100 / recodrsCount, recodrsCount);
                    }
                    break;
                #endregion
                // Types 12, 10 and 11 need a work-type link. ID_типов_работ is resolved through
                // GetIdFromClassifImportInfo with type 15, the type under which the type-15 branch
                // records its source IDs. A row whose link is empty or unresolved is recorded with
                // result -1, listed in termsNotLoaded and skipped.
                case 12:
                    #region Классов
                    foreach (DataRow dataRow in importData.Rows)
                    {
                        // This count happens before the link check, so a known ID that is then
                        // skipped still adds to termsUpdatedCount.
                        if (HasTermin(Convert.ToInt32((dataRow["ID_класса"])), terms, out cltid))
                            termsUpdatedCount++;

                        int typeID = -1;
                        if (!string.IsNullOrEmpty(dataRow["ID_типов_работ"].ToString()))
                            typeID = DRARARO_ClassifiersCore.Utils.GetIdFromClassifImportInfo(15, Convert.ToInt32(dataRow["ID_типов_работ"]));

                        if (typeID == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_класса"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: тип работ не найден");
                            termsNotLoaded += (dataRow["ID_класса"] + ": тип работ не найден;");
                            termsNotLoadedCount++;
                            // The skip path increments processedCount without reporting, so the
                            // next row's report also covers the skipped rows.
                            processedCount++;
                            continue;
                        }

                        row = classifTable.NewRow();
                        // type_center is a string column, so the integer typeID is converted on
                        // assignment.
                        row["name_center"] = dataRow["Класс_разряд"];
                        row["type_center"] = typeID;
                        
                        if (cltid != -1)
                            row["clt_id"] = cltid;

                        string resultID = DRARARO_ClassifiersCore.Utils.SetTermin(clstype.ToString(), row);
                        string actionDescription = cltid == -1 ? "запись добавлена" : "запись обновлена";
                        DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, Convert.ToInt32(resultID), Convert.ToInt32(dataRow["ID_класса"]), processIDforGeoImport, GetDataString(dataRow), actionDescription);

                        bWorker.ReportProgress(++processedCount * 100 / recodrsCount, recodrsCount);
                    }
                    break;
                #endregion
                // Same as type 12, keyed on ID_тип_центра, with the name from
                // Название_типа_центра.
                case 10:
                    #region Типов центров
                    foreach (DataRow dataRow in importData.Rows)
                    {
                        if (HasTermin(Convert.ToInt32((dataRow["ID_тип_центра"])), terms, out cltid))
                            termsUpdatedCount++;

                        int typeID = -1;
                        if (!string.IsNullOrEmpty(dataRow["ID_типов_работ"].ToString()))
                            typeID = DRARARO_ClassifiersCore.Utils.GetIdFromClassifImportInfo(15, Convert.ToInt32(dataRow["ID_типов_работ"]));

                        if (typeID == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_тип_центра"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: тип работ не найден");
                            termsNotLoaded += (dataRow["ID_тип_центра"] + ": тип работ не найден;");
                            termsNotLoadedCount++;
                            processedCount++;
                            continue;
                        }

                        row = classifTable.NewRow();
                        row["name_center"] = dataRow["Название_типа_центра"];
                        row["type_center"] = typeID;

                        if (cltid != -1)
                            row["clt_id"] = cltid;

                        string resultID = DRARARO_ClassifiersCore.Utils.SetTermin(clstype.ToString(), row);
                        string actionDescription = cltid == -1 ? "запись добавлена" : "запись обновлена";
                        DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, Convert.ToInt32(resultID), Convert.ToInt32(dataRow["ID_тип_центра"]), processIDforGeoImport, GetDataString(dataRow), actionDescription);

                        bWorker.ReportProgress(++processedCount * 100 / recodrsCount, recodrsCount);
                    }
                    break;
                #endregion
                // Same as type 12, keyed on ID_тип_знака, with the name from Название_типа_знака.
                case 11:
                    #region Типов знаков
                    foreach (DataRow dataRow in importData.Rows)
                    {
                        if (HasTermin(Convert.ToInt32((dataRow["ID_тип_знака"])), terms, out cltid))
                            termsUpdatedCount++;

                        int typeID = -1;
                        if (!string.IsNullOrEmpty(dataRow["ID_типов_работ"].ToString()))
                            typeID = DRARARO_ClassifiersCore.Utils.GetIdFromClassifImportInfo(15, Convert.ToInt32(dataRow["ID_типов_работ"]));

                        if (typeID == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_тип_знака"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: тип работ не найден");
                            termsNotLoaded += (dataRow["ID_тип_знака"] + ": тип работ не найден;");
                            termsNotLoadedCount++;
                            processedCount++;
                            continue;
                        }

                        row = classifTable.NewRow();
                        row["name_center"] = dataRow["Название_типа_знака"];
                        row["type_center"] = typeID;

                        if (cltid != -1)
                            row["clt_id"] = cltid;

                        string resultID = DRARARO_ClassifiersCore.Utils.SetTermin(clstype.ToString(), row);
                        string actionDescription = cltid == -1 ? "запись добавлена" : "запись обновлена";
                        DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, Convert.ToInt32(resultID), Convert.ToInt32(dataRow["ID_тип_знака"]), processIDforGeoImport, GetDataString(dataRow), actionDescription);

                        bWorker.ReportProgress(++processedCount * 100 / recodrsCount, recodrsCount);
                    }
                    break;
                #endregion
                // The organisation code goes to address and the name to name. ID_организации is
                // also the source key recorded in import info, which the -1 branch looks up for
                // Исполнитель.
                case 1:
                    #region Организаций
                    foreach (DataRow dataRow in importData.Rows)
                    {
                        if (HasTermin(Convert.ToInt32((dataRow["ID_организации"])), terms, out cltid))
                            termsUpdatedCount++;

                        row = classifTable.NewRow();
                        row["address"] = dataRow["ID_организации"];
                        row["name"] = dataRow["Название_организации"];

                        if (cltid != -1)
                            row["clt_id"] = cltid;

                        string resultID = DRARARO_ClassifiersCore.Utils.SetTermin(clstype.ToString(), row);
                        string actionDescription = cltid == -1 ? "запись добавлена" : "запись обновлена";
                        DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, Convert.ToInt32(resultID), Convert.ToInt32(dataRow["ID_организации"]), processIDforGeoImport, GetDataString(dataRow), actionDescription);

                        bWorker.ReportProgress(++processedCount * 100 / recodrsCount, recodrsCount);
                    }
                    break;
                #endregion
                // Each row becomes an order, a geodesy result row and a network row, which
                // SaveOrderAndORToDB saves together. Unlike the other branches, progress goes
                // through SetProgressinfo.
                case -1:
                    #region Список работ
                    //Общий прогресс 
                    int progress = -1;

                    // All orders are loaded up front so that existing rows can be found by key or
                    // by ORDER_PERM_NUM. EnforceConstraints is turned off before the fill.
                    geoPointsDS orderDataRDS = new geoPointsDS(new DSOrders());
                    orderDataRDS.DS.EnforceConstraints = false;
                    orderDataRDS.FillRecordsetWithOrders();

                    DataTable orgClassifTable = new DataTable();
                    // Fetched once. When it is -1, every row with a readable work type is skipped
                    // at the purpose check.
                    int oraderObjPurp = DRARARO_ClassifiersCore.Utils.GetOrderPurpForGeoItem();
                    // Organisation classifier columns, used only to create placeholder
                    // organisations for unknown executors.
                    AddClassifTableColumnsByType(1, orgClassifTable);

                    // Set on the first new network and never cleared. Later rows rely on the
                    // Detached check to decide whether their network row is added.
                    bool addNetwork = false;

                    foreach (DataRow dataRow in importData.Rows)
                    {
                        if (HasTermin(Convert.ToInt32((dataRow["ID_работы"])), terms, out cltid))
                            termsUpdatedCount++;

                        int customerID;
                        // An empty executor skips the row. A value of 14 maps directly to 139
                        // without a lookup. Other values are resolved through organisation import
                        // info, type 1.
                        if (!string.IsNullOrEmpty(dataRow["Исполнитель"].ToString()))
                        {
                            int customerIDFromData = Convert.ToInt32(dataRow["Исполнитель"]);
                            if (customerIDFromData == 14)
                            {
                                customerID = 139;
                            }
                            else
                            {
                                customerID = DRARARO_ClassifiersCore.Utils.GetIdFromClassifImportInfo(1, customerIDFromData);
                                // For an unknown executor a placeholder organisation is created
                                // with the source code as its address. Its import-info record uses
                                // type 1 and that code, the same key as the lookup above, so later
                                // rows with this executor find it.
                                if (customerID == -1)
                                {
                                    DataRow orgRow = orgClassifTable.NewRow();
                                    orgRow["address"] = dataRow["Исполнитель"];
                                    orgRow["name"] = "Организация создана при конвертации информации о геопунктах";
                                    customerID = Convert.ToInt32(DRARARO_ClassifiersCore.Utils.SetTermin("1", orgRow));
                                    DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(1, customerID, Convert.ToInt32(dataRow["Исполнитель"]), processIDforGeoImport, "Исполнитель: " + dataRow["Исполнитель"] + ", организация создана при конвертации информации о геопунктах", "запись добавлена");
                                }
                            }
                        }
                        else
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: исполнитель отсутсвует");
                            termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": отсутсвует исполнитель;";
                            termsNotLoadedCount++;
                            processedCount++;
                            SetProgressinfo(processedCount, ref progress);
                            continue;
                        }

                        int workKindIDfromData;
                        // A non-integer Тип_работ skips the row before any change is made to the
                        // dataset.
                        if (!int.TryParse(dataRow["Тип_работ"].ToString(), out workKindIDfromData))
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: тип работ не распознан");
                            termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": тип работ не распознан;";
                            termsNotLoadedCount++;
                            processedCount++;
                            SetProgressinfo(processedCount, ref progress);
                            continue;
                        }

                        int workKindID;
                        // The source work type is mapped through GetOrderWorkKindForGeoItem. A
                        // result of -1 from this call or from the purpose lookup skips the row.
                        workKindID = DRARARO_ClassifiersCore.Utils.GetOrderWorkKindForGeoItem(workKindIDfromData);
                        if (oraderObjPurp == -1 || workKindID == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: не найдено назначение работ или тип работ");
                            termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": не найдено назначение работ или тип работ;";
                            termsNotLoadedCount++;
                            processedCount++;
                            SetProgressinfo(processedCount, ref progress);
                            continue;
                        }

                        // Шифр becomes the order's ORDER_PERM_NUM and also decides ORDER_TYPE
                        // below.
                        string graphID = dataRow["Шифр"].ToString();                                                       

                        DSOrders.ORDERSRow orderRow;
                        DSOrders.ORDER_RESULT_GEODESYRow orderRGRow;
                        DSOrders.GBASE_NETWORKRow gbaseRow;

                        // A known ID must find its result row by OR_ID, and through that row its
                        // order and network. If any of the three is missing, the row is logged as
                        // not updated.
                        if (cltid != -1)
                        {
                            orderRGRow = orderDataRDS.DS.ORDER_RESULT_GEODESY.FindByOR_ID(cltid);
                            orderRow = orderRGRow != null ? orderDataRDS.DS.ORDERS.FindByORDER_ID(orderRGRow.ORDER_ID) : null;
                            gbaseRow = orderRGRow != null ? orderDataRDS.DS.GBASE_NETWORK.FindByID(orderRGRow.GB_NETWORK_ID) : null;

                            if (orderRGRow == null || orderRow == null || gbaseRow == null)
                            {
                                DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не обновлена: ранее загруженная запись не найдена");
                                termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": ранее загруженная запись не найдена;";
                                termsNotLoadedCount++;
                                processedCount++;
                                SetProgressinfo(processedCount, ref progress);
                                continue;
                            }
                        }
                        else
                        {
                            // For a new record, a non-blank Шифр reuses an existing order with the
                            // same ORDER_PERM_NUM if one exists, so several results can share one
                            // order. A blank Шифр gets a generated number, for example ID_работы
                            // 57 gives Код_57, and always a new order.
                            if (!string.IsNullOrWhiteSpace(graphID))
                            {
                                orderRow = orderDataRDS.DS.ORDERS.Where(el => el.ORDER_PERM_NUM == graphID).FirstOrDefault(); 
                                if(orderRow == null)
                                    orderRow = orderDataRDS.DS.ORDERS.NewORDERSRow();
                            }
                            else
                            {
                                graphID = "Код_" + dataRow["ID_работы"];
                                orderRow = orderDataRDS.DS.ORDERS.NewORDERSRow();
                            }
                            // The result and network rows are always new here. The network ID is
                            // taken from geoPointsDBHelper before the row is attached.
                            orderRGRow = orderDataRDS.DS.ORDER_RESULT_GEODESY.NewORDER_RESULT_GEODESYRow();
                            gbaseRow = orderDataRDS.DS.GBASE_NETWORK.NewGBASE_NETWORKRow();
                            gbaseRow.ID = geoPointsDBHelper.GetNetworkIdForInsert();
                            addNetwork = true;
                        }

                        // ORDER_TYPE is 2 when Шифр is filled and 0 otherwise, on the update path
                        // as well.
                        byte tp = !string.IsNullOrWhiteSpace(dataRow["Шифр"].ToString()) ? (byte)2 : (byte)0;
                        orderRow.ORDER_PERM_NUM = graphID;
                        string solution = dataRow["Разрешение_ГосГеоНадзора"].ToString();
                        // ORDER_GOSGEO_NUM is set only from a non-blank value, so an update keeps
                        // the stored number when the file leaves it blank.
                        if (!string.IsNullOrWhiteSpace(solution))
                            orderRow.ORDER_GOSGEO_NUM = solution;                        
                        orderRow.ORDER_TYPE = tp;
                        orderRow.ORDER_CUST = "-";
                        orderRow.STATUS = "H";
                        orderRow.CLT_ID_EXECUTOR = customerID;
                        orderRow.CLT_ID_OBJ_PURP = oraderObjPurp;
                        orderRow.CLT_ID_WORK_KIND = workKindID;

                        // Only a row that is still Detached and has ORDER_ID below zero is added.
                        // Orders found in ORDERS are already attached and are edited in place.
                        if (orderRow.ORDER_ID < 0 && orderRow.RowState == DataRowState.Detached)
                            orderDataRDS.DS.ORDERS.AddORDERSRow(orderRow);

                        orderRGRow.OR_NOTE = dataRow["Описание"].ToString();
                        // The typed parent setters link the result to its order, and below to its
                        // network, through the dataset relations.
                        orderRGRow.ORDERSRow = orderRow;
                        orderRGRow.OR_STATUS = "H";
                        orderRGRow.OR_DATE_CR = DateTime.Now;
                        orderRGRow.USER_ID_EXEC = CommonUtils.CurrentUserID;
                        int dateComplete;
                        // Дата holds a year: 1987 gives 1 January 1987, while 87 or text leaves
                        // OR_DATE_EXEC unset.
                        if (!String.IsNullOrEmpty(dataRow["Дата"].ToString()) &&
                             Int32.TryParse(dataRow["Дата"].ToString(), out dateComplete) && 
                             IsDateYear(dateComplete))
                            orderRGRow.OR_DATE_EXEC = new DateTime(dateComplete, 1, 1);

                        string kgsbNum = dataRow["Номер_работы_КГСБ"].ToString();
                        if (!string.IsNullOrWhiteSpace(kgsbNum))
                            orderRGRow.OR_NAME = @"Номер работы КГСБ: " + kgsbNum;
                        orderRGRow.GBASE_NETWORKRow = gbaseRow;

                        if (orderRGRow.OR_ID < 0 && orderRGRow.RowState == DataRowState.Detached)
                            orderDataRDS.DS.ORDER_RESULT_GEODESY.AddORDER_RESULT_GEODESYRow(orderRGRow);

                        // These checks run after the order and result rows are attached to
                        // orderDataRDS. A skip here leaves those rows in the dataset, and the save
                        // call below is not reached for this row.
                        int coordSysID;
                        coordSysID = DRARARO_ClassifiersCore.Utils.GetCoordSysMSK64Id();
                        if (coordSysID == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: система координат не найдена");
                            termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": система координат не найдена;";
                            termsNotLoadedCount++;
                            processedCount++;
                            SetProgressinfo(processedCount, ref progress);
                            continue;
                        }
                        gbaseRow.CL_CS_ID = coordSysID;

                        int heightSysID;
                        heightSysID = DRARARO_ClassifiersCore.Utils.GetAltSysBaltId();
                        if (heightSysID == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: система высот не найдена");
                            termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": система высот не найдена;";
                            termsNotLoadedCount++;
                            processedCount++;
                            SetProgressinfo(processedCount, ref progress);
                            continue;
                        }
                        gbaseRow.CLT_ID_ALT = heightSysID;
                        string gbaseName = dataRow["Описание"].ToString();
                        // GN_NAME takes Описание, the same text as OR_NOTE, or - when Описание is
                        // empty.
                        if (!string.IsNullOrEmpty(gbaseName))
                            gbaseRow.GN_NAME = gbaseName;
                        else
                            gbaseRow.GN_NAME = "-";

                        int workCompleteType = -1;
                        // Network type and class are resolved through import info for types 15 and
                        // 12. A row loads only when both lookups find an entry, such as the
                        // entries recorded by those branches.
                        if (!string.IsNullOrEmpty(dataRow["Тип_работ"].ToString()))
                            workCompleteType = DRARARO_ClassifiersCore.Utils.GetIdFromClassifImportInfo(15, Convert.ToInt32(dataRow["Тип_работ"]));
                        if (workCompleteType == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: тип работ не найден");
                            termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": тип работ не найден;";
                            termsNotLoadedCount++;
                            processedCount++;
                            SetProgressinfo(processedCount, ref progress);
                            continue;
                        }
                        gbaseRow.GN_TYPE = workCompleteType;

                        int workCompClassID = -1;
                        if (!string.IsNullOrEmpty(dataRow["Класс"].ToString()))
                            workCompClassID = DRARARO_ClassifiersCore.Utils.GetIdFromClassifImportInfo(12, Convert.ToInt32(dataRow["Класс"]));
                        if (workCompClassID == -1)
                        {
                            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, -1, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), "запись не добавлена: класс работ не найден");
                            termsNotLoaded += "Работа " + dataRow["ID_работы"] + ": класс работ не найден;";
                            termsNotLoadedCount++;
                            processedCount++;
                            SetProgressinfo(processedCount, ref progress);
                            continue;
                        }
                        gbaseRow.GN_CLASS = workCompClassID;
                        gbaseRow.IS_ACTUAL = true;


                        // The network row is added only for a new record. On the update path
                        // addNetwork may already be true from an earlier row, but the row found
                        // there is attached, not Detached, so it is not added again.
                        if (addNetwork && gbaseRow.RowState == DataRowState.Detached)
                            orderDataRDS.DS.GBASE_NETWORK.AddGBASE_NETWORKRow(gbaseRow);
                        // OR_ID is read from the result row after the save and recorded as this
                        // row's result ID.
                        orderDataRDS.SaveOrderAndORToDB(orderRow, orderRGRow, gbaseRow);

                        int resultId = orderRGRow.OR_ID;

                        string actionDescription = cltid == -1 ? "запись добавлена" : "запись обновлена";
                        DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, resultId, Convert.ToInt32(dataRow["ID_работы"]), processIDforGeoImport, GetDataString(dataRow), actionDescription);

                        processedCount++;
                        SetProgressinfo(processedCount, ref progress);
                    }
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Создание колонок в таблице классификатора на основе его типа
        /// </summary>
        /// <param name="tableType">Тип классификатора</param>
        /// <param name="classifTable">Таблица классификатора</param>
        private void AddClassifTableColumnsByType(int tableType, DataTable classifTable)
        {
            // Every table, including the organisation table used by the -1 branch, starts with an
            // integer CLT_ID column. Row code writes clt_id, which matches this column
            // case-insensitively.
            DataColumn column = new DataColumn("CLT_ID");
            column.DataType = typeof(int);
            classifTable.Columns.Add(column);

            // Each data column gets an n value and the name column a main flag in
            // ExtendedProperties. The n order differs by type: type 12 puts type_center at 1 and
            // name_center at 2, while types 10 and 11 reverse that. Other types, such as -1, get
            // only CLT_ID.
            switch (tableType)
            {
                case 13:
                    column = new DataColumn();
                    column.ColumnName = "name_center";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 1);
                    column.ExtendedProperties.Add("main", true);
                    classifTable.Columns.Add(column);
                    break;
                case 15:
                    column = new DataColumn();
                    column.ColumnName = "name";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 1);
                    column.ExtendedProperties.Add("main", true);
                    classifTable.Columns.Add(column);
                    break;
                case 12:
                    column = new DataColumn();
                    column.ColumnName = "type_center";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 1);
                    classifTable.Columns.Add(column);

                    column = new DataColumn();
                    column.ColumnName = "name_center";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 2);
                    column.ExtendedProperties.Add("main", true);
                    classifTable.Columns.Add(column);
                    break;
                case 10:
                    column = new DataColumn();
                    column.ColumnName = "name_center";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 1);
                    column.ExtendedProperties.Add("main", true);
                    classifTable.Columns.Add(column);

                    column = new DataColumn();
                    column.ColumnName = "type_center";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 2);
                    classifTable.Columns.Add(column);
                    break;
                case 11:
                    column = new DataColumn();
                    column.ColumnName = "name_center";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 1);
                    column.ExtendedProperties.Add("main", true);
                    classifTable.Columns.Add(column);

                    column = new DataColumn();
                    column.ColumnName = "type_center";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 2);
                    classifTable.Columns.Add(column);
                    break;
                case 1:
                    column = new DataColumn();
                    column.ColumnName = "address";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 1);
                    classifTable.Columns.Add(column);

                    column = new DataColumn();
                    column.ColumnName = "name";
                    column.DataType = typeof(string);
                    column.ExtendedProperties.Add("n", 2);
                    column.ExtendedProperties.Add("main", true);
                    classifTable.Columns.Add(column);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Событие завершения работы фоновой задачи
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception from LoadData ends here. Two log entries describe it, the cursor is
            // reset and printing stays disabled. Rows processed before the failure are not undone
            // here.
            if (e.Error != null)
            {
                LogRecordAdd("При загрузке данных возникла ошибка. Возможно, выбран неверный тип классификатора.", true);
                LogRecordAdd("Описание ошибки: " + e.Error.Message, true);
                this.Cursor = Cursors.Default;
                return;
            }

            // The counters were written by LoadData on the worker thread. This handler runs only
            // after DoWork has returned, so their values are final.
            LogRecordAdd("Общее число записей в файле: " + recodrsCount, true);
            LogRecordAdd("Число обновленных записей: " + termsUpdatedCount, true);
            LogRecordAdd("Число незагруженных записей: " + termsNotLoadedCount, true);

            // Each failure text ends with ;, so trimming the last one avoids an empty final piece.
            // The failures are then logged in pieces split at semicolons.
            termsNotLoaded = termsNotLoaded.TrimEnd(';');
            if (termsNotLoaded.Length > 0)
            {               
                List<string> foo = SplitResultString(termsNotLoaded);
                foreach (string str in foo)
                    LogRecordAdd("Ошибки при загрузке: " + str, true);
            }
            LogRecordAdd(String.Format("Импорт завершен"), false);
            // Updates the opening entry from btnLoadData_Click, found through iFirstStep, with the
            // current time as its end and status 1.
            LogRecordSetValues(iFirstStep, null, DateTime.MinValue, DateTime.Now, 1);
            
            // Printing is enabled only after a run that completed without an error.
            printProtocolButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Разбор строки с вызовами ошибок на кусочки <= 2000 символов для корректного вывода в логе
        /// </summary>
        /// <param name="str">Строка, разбиваемая на стоки различной длины</param>
        /// <returns></returns>
        private List<string> SplitResultString(string str)
        {
            List<string> arr = new List<string>();
            // Each cut ends at the first ; at or after index 2000, so each cut piece is at least
            // 2001 characters long. Example: 2500 characters with a ; at 2040 give pieces of 2041
            // and 459 characters. If no ; follows index 2000, the rest is kept whole.
            while (str.Length > 2000)
            {
                int endIndex = str.IndexOf(';', 2000);
                if (endIndex == -1)
                    break;

                string saveStr = str.Substring(0, endIndex + 1);
                arr.Add(saveStr);
                if (str.Length <= saveStr.Length)
                    break;

                str = str.Substring(endIndex + 1);
            }

            // Adds the remaining tail. An empty or whitespace-only tail is dropped.
            if (!String.IsNullOrWhiteSpace(str))
                arr.Add(str);

            return arr;
        }

        /// <summary>
        /// Проверка наличия записи типа в существующей таблице терминов
        /// </summary>
        /// <param name="termName">тип для поиска</param>
        /// <param name="existingTerms">таблица, в которой осуществляется поиск</param>
        /// <param name="clt_id">clt_id типа</param>
        /// <returns></returns>
        private bool HasTermin(int termName, DataTable existingTerms, out int clt_id)
        {            
            clt_id = -1;
            // Linear scan that returns the first match. INITIAL_CODE is compared as an integer, so
            // a null or non-numeric code throws. clt_id is -1 when nothing matches.
            foreach (DataRow termRow in existingTerms.Rows)
            {
                if (Convert.ToInt32(termRow["INITIAL_CODE"]) == termName)
                {
                    clt_id = Convert.ToInt32(termRow["CLT_ID"]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Получение строки полей, типа "имя: значение;"
        /// </summary>
        /// <param name="dr">Строка, из которой получают пары имя-значение</param>
        /// <returns></returns>
        private string GetDataString(DataRow dr)
        {
            string resultString = String.Empty;
            // Builds 'name: value; ' for each column except Obj and MI_Style, then drops the last
            // two characters. Example: columns ID=5, Obj=x, Name=A give "ID: 5; Name: A".
            foreach (DataColumn col in dr.Table.Columns)
            {
                if (infoColsNotAdd.Contains(col.ColumnName))
                    continue;

                resultString += col.ColumnName + ": " + dr[col] + "; ";                 
            }
            if(resultString.Length > 0)
                resultString = resultString.Substring(0, resultString.Length - 2);

            return resultString;
        }

        /// <summary>
        /// Пометка записи для выделения жирным
        /// </summary>
        public void LogRecordMakeBold()
        {
            // Acts on iStep, the entry most recently added through LogRecordAdd.
            log.LogRecordMakeBold(iStep);
        }

        /// <summary>
        /// Пометка записи для окрашивания в красный 
        /// </summary>
        public void LogRecordMakeRed()
        {
            log.LogRecordMakeRed(iStep);
        }

        /// <summary>
        /// Добавление записи в лог
        /// </summary>
        /// <param name="sName">Выводимое значение</param>
        /// <param name="isStartStep">true - старт операции; false - конец операции</param>
        public void LogRecordAdd(string sName, bool isStartStep)
        {
            // Every added entry updates iStep, so LogRecordMakeBold, LogRecordMakeRed and
            // LogRecordCloseStep target the most recent entry.
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

        /// <summary>
        /// Получение информации о записи в логе
        /// </summary>
        /// <param name="iStep">ID записи, информацию о которой необходимо получить</param>
        /// <returns></returns>
        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            // The iStep parameter hides the field, so the given ID is used and not the most recent
            // entry.
            return log.LogRecordGet(iStep);
        }

        /// <summary>
        /// Установка атрибутов для записи лога
        /// </summary>
        /// <param name="iStep">ID записи, информацию о которой необходимо установить</param>
        /// <param name="sName">Выводимое значение</param>
        /// <param name="dtStart">Время начала операции</param>
        /// <param name="dtEnd">Время окончания операции</param>
        /// <param name="iCompleted">Статус завершения: -1 - операция выполняется; 0 - операция выполнена; 1 - операция выполнена с ошибкой</param>
        public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }
        /// <summary>
        /// Закрытие выполняемой в настоящий момент операции
        /// </summary>
        public void LogRecordCloseStep()
        {
            log.LogRecordCloseStep(iStep);
        }

        /// <summary>
        /// Обработчик нажатия на кнопку печати протокола загрузки данных
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            // Previews the grid as it is displayed, that is, the log rows of the last run.
            grLog.ShowPrintPreview();
        }

        /// <summary>
        /// Проверка даты на попадание в интервал от 1800 до 9999
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        private bool IsDateYear(int year)
        {
            // Both bounds are inclusive: 1800 and 9999 pass, 1799 fails. 9999 is also the largest
            // year that DateTime accepts.
            return year >= 1800 && year <= 9999 ? true : false;
        }
    }
}
