/*
 * Lets the user pick a folder, then walks three levels of subfolders under it and hands each file
 * to Utils.AddFileToBoreholl, logging every step into a grid bound to dsLog. bntSelectFile_Click
 * must run first: it stores the folder in tbDir and enables the load button. btnLoadData_Click
 * creates a new ReportsFODImport per run, wires its log to the grid, records start and end times
 * around LoadData, and enables printing. All logging goes through oFODImport, whose iStep holds
 * the number of the most recently added log record.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

using DRARARO_Utils;

namespace GarveVel.DataLoad
{
    public partial class BorehollPassportFilesLoad : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by btnLoadData_Click; LoadData and the log helpers assume it is already set.
        /// </summary>
        private ReportsFODImport oFODImport = null;

        public int iORId { get; set; }

        private DRARARO_Utils.DBAccess.MainDBHelper dbhelperDest = null;

        public BorehollPassportFilesLoad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preselects the remembered folder only if it still exists. Cancelling the dialog leaves
        /// the form untouched.
        /// </summary>
        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            object obj = CommonUtils.getUserAppDataRegistryValue("BorehollFilesImportPath");
            if (obj != null)
            {
                if (System.IO.Directory.Exists(obj.ToString()))
                {
                    fbdTopFilesFolder.SelectedPath = obj.ToString();
                }
            }
            if (fbdTopFilesFolder.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            CommonUtils.setUserAppDataRegistryValue("BorehollFilesImportPath", (object)fbdTopFilesFolder.SelectedPath);
            tbDir.Text = fbdTopFilesFolder.SelectedPath;
            btnLoadData.Enabled = true;
            // Clears the previous run's log and times, and disables printing, so the protocol
            // never mixes two runs.
            dsLog.dtDataLoadLog.Clear();
            grLog.Refresh();
            printProtocolButton.Enabled = false;
            startTime.Text = String.Empty;
            stopTime.Text = String.Empty;
        }

        /// <summary>
        /// Disables both buttons during the run. The load button stays disabled afterwards until
        /// another folder is selected.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;

            oFODImport = new ReportsFODImport();
            oFODImport.log = new DRARARO_Utils.Logging.Logging(dsLog, grLog, viewLog);

            oFODImport.iStep = 0; //обнуляем шаг
            oFODImport.LogRecordAdd(String.Format("Импорт файлов выбранного хранилища"), true);

            int newStep = oFODImport.iStep;
            // The start time comes from log record 1, while the end time below is written to the
            // record numbered newStep.
            DRARARO_Utils.Logging.dsDataLoadLog.dtDataLoadLogRow prevStep = oFODImport.LogRecordGet(1);
            startTime.Text = prevStep.DTStart.ToLongDateString() + " " + prevStep.DTStart.ToLongTimeString();

            // Any exception from LoadData is written both to the grid and to ErrorLog. The run
            // still finishes, sets the end time and enables printing.
            try
            {
                LoadData(tbDir.Text);
            }
            catch (Exception exp)
            {
                oFODImport.LogRecordAdd(String.Format("Ошибка обработки хранилища '{0}'", tbDir.Text), false);
                oFODImport.LogRecordCloseStep();

                ErrorLog oLog = new ErrorLog();
                oLog.LogError(exp);
            }
                        
            oFODImport.LogRecordAdd(String.Format("Импорт завершен"), false);
            // Stamps the current time as the end of the opening record. It passes a null name,
            // DateTime.MinValue as the start, and 1 as the completed value.
            oFODImport.LogRecordSetValues(newStep, null, DateTime.MinValue, DateTime.Now, 1);

            prevStep = oFODImport.LogRecordGet(newStep);
            stopTime.Text = prevStep.DTEnd.ToLongDateString() + " " + prevStep.DTEnd.ToLongTimeString();

            printProtocolButton.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Opening the folder is logged as a step that is closed at once. The walk then keeps only
        /// folders whose names chain by prefix. For example, root\12\123\12345\file would be
        /// visited.
        /// </summary>
        private void LoadData(string RootFolder)
        {
            oFODImport.LogRecordAdd(String.Format("Открытие хранилища '{0}'", RootFolder), true);
            System.IO.DirectoryInfo rootInfo = new System.IO.DirectoryInfo(RootFolder);
            oFODImport.LogRecordCloseStep();

            // Checks only the first subfolder at each level. An empty root, or a first subfolder
            // with no subfolders two levels down, aborts the load with a log entry.
            if (rootInfo.GetDirectories().Count() == 0 ||
                rootInfo.GetDirectories()[0].GetDirectories().Count() == 0 ||
                rootInfo.GetDirectories()[0].GetDirectories()[0].GetDirectories().Count() == 0)
            {
                oFODImport.LogRecordAdd("Загрузка прервана из-за ошибок в структуре хранилища.", true);
                oFODImport.LogRecordCloseStep();
                return;
            }
            System.IO.DirectoryInfo[] di = rootInfo.GetDirectories();
            string sBorehollName;
            Consts.ObjectLoadingStatus result;
            int iLoadedFiles = 0;

            // Level-one folders must have names of at most three characters. Level-two names must
            // start with the trimmed level-one name, and level-three names with the untrimmed
            // level-two name.
            var query1 = from di1 in di
                         where di1.Name.Length <= 3
                         select di1;
            foreach (System.IO.DirectoryInfo di1 in query1)
            {
                var query2 = from di2 in di1.GetDirectories()
                             where di2.Name.StartsWith(di1.Name.Trim())
                             select di2 as System.IO.DirectoryInfo;
                foreach (System.IO.DirectoryInfo di2 in query2)
                {
                    var query3 = from di3 in di2.GetDirectories()
                                 where di3.Name.StartsWith(di2.Name)
                                 select di3;
                    foreach (System.IO.DirectoryInfo di3 in query3)
                    {
                        System.IO.FileInfo[] fi = di3.GetFiles();
                        if (fi.Length == 0) continue;
                        foreach (System.IO.FileInfo fInfo in fi)
                        {
                            // Files whose names do not begin with a number are logged and skipped.
                            String oldPassportNum = CommonUtils.GetLeadingNumber(fInfo.Name);
                            if (String.IsNullOrEmpty(oldPassportNum))
                            {
                                oFODImport.LogRecordAdd("Файл '" + fInfo.Name + "' пропущен. Имя файла не соответствует формату задачи.", false);                                
                                continue;
                            }

                            sBorehollName = Utils.MakeBorehollName(di3.Name.Trim(), oldPassportNum, false);
                            result = Utils.AddFileToBoreholl(sBorehollName, fInfo);
                            // Only Loaded and Updated count toward iLoadedFiles. NotFoundBoreholl
                            // is logged, and any other status is ignored silently.
                            switch (result)
                            {
                                case Consts.ObjectLoadingStatus.NotFoundBoreholl:
                                    oFODImport.LogRecordAdd("Скважина '" + sBorehollName + "' не найдена, обработка файла пропущена.", false);
                                    break;
                                case Consts.ObjectLoadingStatus.Loaded:
                                    oFODImport.LogRecordAdd("Скважина " + sBorehollName + ". Добавлен файл '" + fInfo.Name + "'", true);
                                    // The record is opened as a step and closed immediately, so it
                                    // shows as completed.
                                    oFODImport.LogRecordCloseStep(); iLoadedFiles++;
                                    break;
                                case Consts.ObjectLoadingStatus.Updated:
                                    oFODImport.LogRecordAdd("Скважина " + sBorehollName + ". Обновлен файл '" + fInfo.Name + "'", true);
                                    oFODImport.LogRecordCloseStep(); iLoadedFiles++;
                                    break;
                                default: break;
                            }
                        }
                    }

                }
            }
            // The count line is written only when at least one file was added or updated.
            if (iLoadedFiles > 0)
            {
                oFODImport.LogRecordAdd(String.Format("Обработано файлов: {0}", iLoadedFiles), false);
            }

            oFODImport.LogRecordAdd(String.Format("Обработка хранилища '{0}' закончена", RootFolder), false);
        }

        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            grLog.ShowPrintPreview();
        }
    }
}
