/*
 * Imports sheet files from a chosen folder tree into the database on a background worker, showing
 * a progress bar and a load log in a grid. Picking a folder stores its path in the user's registry
 * settings and enables loading. Loading resets the counters and name lists, opens a new log and
 * starts the worker. The worker first walks the tree to find 10000 sheet folders and count the
 * matching files, then walks those folders again, creating missing 2000 and 500 sheets and saving
 * each matching file through topoplanDBHelper.SaveFile. Each saved file adds to the counters and
 * may advance the bar, and on completion the totals and name lists are written to the log and
 * printing is enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using GarveVel.GeoItem;

namespace GarveVel.TopoPlan
{
  public partial class PlanArchiveFilesImport : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Its DoWork runs LoadData; its progress and completion events update the form.
    /// </summary>
    private BackgroundWorker bWorker = new System.ComponentModel.BackgroundWorker();
    /// <summary>
    /// Set only by the folder dialog, and the load button stays disabled until then, so a load
    /// always has a path.
    /// </summary>
    private string sDir;
    /// <summary>
    /// Semicolon-separated name lists filled during loading; the trailing ';' is trimmed when they
    /// are written to the log.
    /// </summary>
    private StringBuilder planshetsNotLoaded = new StringBuilder();
    private StringBuilder planshetsCreated = new StringBuilder();
    private StringBuilder filesSkipped = new StringBuilder();
    private StringBuilder topoCreated = new StringBuilder();
    /// <summary>
    /// Created anew on each load, so it is null until the first load starts.
    /// </summary>
    public Logging log;
    /// <summary>
    /// Id of the most recently added log record, as returned by Logging.LogRecordAdd; the log
    /// wrappers below act on it.
    /// </summary>
    public int iStep = 0;
    /// <summary>
    /// Id of a load's opening record, closed with an end time when the worker completes.
    /// </summary>
    private int iFirstStep = 0;
    /// <summary>
    /// Total of expected files, counted before processing; it is the divisor of the progress
    /// percentage.
    /// </summary>
    private int filesCount = 0;
    private int curCount = 0;
    /// <summary>
    /// Last reported percentage, passed by reference to SetProgressinfo so a report goes out only
    /// when the whole percent rises.
    /// </summary>
    private int current_progress = 0;
    /// <summary>
    /// Not anchored, so any directory name holding four digits in a row, such as "1234" or
    /// "x1234y", counts as a 10000 sheet folder.
    /// </summary>
    Regex reg10000 = new Regex(@"(\d){4,4}");
    /// <summary>
    /// 10000 sheet folders found by the counting pass and walked again by the processing pass.
    /// </summary>
    private List<DirectoryInfo> lstDirs = new List<DirectoryInfo>();
    /// <summary>
    /// Summed from SaveFile results: element 1 into not loaded, element 2 into replaced, element 0
    /// into added.
    /// </summary>
    private int filesNotLoadedCount = 0;
    private int filesReplacedCount = 0;
    private int filesAddedCount = 0;
    /// <summary>
    /// Copied from the check box before the worker starts, so the worker never reads the control.
    /// </summary>
    private bool replaceFiles = false;

    /// <summary>
    /// Инициализация формы
    /// </summary>
    public PlanArchiveFilesImport()
    {
      InitializeComponent();

      // Step 1 means each progress report moves the bar by one unit, whatever percentage it
      // carries.
      pgLoadProgress.Properties.Maximum = 100;
      pgLoadProgress.Properties.Step = 1;

      bWorker.WorkerReportsProgress = true;
      // DoWork runs on a pool thread; ProgressChanged and RunWorkerCompleted are raised on the
      // thread that started the worker, here the UI thread, so those handlers may touch the
      // controls.
      bWorker.DoWork += (c, d) => { LoadData(); };
      bWorker.ProgressChanged += (sender, e) => { UpdateProgressBar(e); };
      bWorker.RunWorkerCompleted += BWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Обновление шкалы выполнения
    /// </summary>
    /// <param name="e">параметры события</param>
    private void UpdateProgressBar(ProgressChangedEventArgs e)
    {
      // UserState carries filesCount. Below 100 files the maximum becomes the file count, since
      // every file then raises the percentage and gives one step; otherwise about 100 steps arrive
      // and the maximum of 100 stays. For 40 files the percentages run 2, 5, 7, 10 and so on, and
      // 40 steps fill the bar.
      if ((int)e.UserState < 100)
        pgLoadProgress.Properties.Maximum = (int)e.UserState;
      pgLoadProgress.PerformStep();
      pgLoadProgress.Update();
      pgLoadProgress.Refresh();
    }

    /// <summary>
    /// Обновление прогресса выполнения для background worker-а
    /// </summary>
    /// <param name="curCount">номер текущего файла</param>
    private void SetProgressinfo(int curCount, ref int current_progress)
    {
      // Integer division floors the percentage: with 400 files, file 3 gives 0 and file 4 gives 1,
      // so a report goes out about every fourth file. filesCount is not zero here, since LoadData
      // returns before processing when it is.
      int next_progress = curCount * 100 / filesCount;
      if (next_progress > current_progress)
      {
        bWorker.ReportProgress(curCount * 100 / filesCount, filesCount);
        current_progress = next_progress;
      }
    }

    #region Выбор директории с данными для загрузки

    /// <summary>
    /// Обработчик события OnClick кнопки bntSelectDir
    /// Выбор директории с данными для импорта
    /// </summary>
    /// <param name="sender">отправитель события</param>
    /// <param name="e">сведения о событии</param>
    private void bntSelectDir_Click(object sender, EventArgs e)
    {
      // Starting path when no usable saved path exists; a stored path is taken only if that
      // directory still exists.
      fdDirectorySelect.SelectedPath = "C:";

      object regPath = CommonUtils.getUserAppDataRegistryValue("PlanArchiveFileImportPath");

      if (regPath != null && Directory.Exists(regPath.ToString()))
      {
        fdDirectorySelect.SelectedPath = regPath.ToString();
      }

      // Cancelling leaves the path, log and buttons as they were.
      if (fdDirectorySelect.ShowDialog() != DialogResult.OK)
        return;

      CommonUtils.setUserAppDataRegistryValue("PlanArchiveFileImportPath", fdDirectorySelect.SelectedPath);

      sDir = fdDirectorySelect.SelectedPath;

      tbDir.Text = fdDirectorySelect.SelectedPath;

      // The only place the load button is enabled; after a load the user must pick a folder again,
      // even the same one, to load again.
      btnLoadData.Enabled = true;

      //очищаем лог загрузки
      dsLog.dtDataLoadLog.Clear();
      grLog.Refresh();

      // Printing stays off until a load on the new folder completes.
      printProtocolButton.Enabled = false;
    }

    #endregion

    #region Загрузка данных

    /// <summary>
    /// Обработчик события OnClick кнопки btnLoadData
    /// Загрузка данных в БД
    /// </summary>
    /// <param name="sender">отправитель события</param>
    /// <param name="e">сведения о событии</param>
    private void btnLoadData_Click(object sender, EventArgs e)
    {
      replaceFiles = ceReplaceFiles.Checked;

      // Both buttons stay disabled while the worker runs; RunWorkerCompleted restores the cursor
      // and enables only printing.
      this.Cursor = Cursors.WaitCursor;
      btnLoadData.Enabled = false;
      printProtocolButton.Enabled = false;

      filesCount = 0;
      curCount = 0;
      // -1 so that the first processed file reports even when its percentage rounds down to 0.
      current_progress = -1;
      filesNotLoadedCount = 0;
      filesReplacedCount = 0;
      filesAddedCount = 0;

      planshetsNotLoaded.Clear();
      planshetsCreated.Clear();
      filesSkipped.Clear();
      topoCreated.Clear();

      // The counting pass appends to this list, so without clearing, folders from a previous load
      // would be processed again.
      lstDirs.Clear();

      // The previous Logging is told to remove its style handler before a new one is bound to the
      // same grid and view.
      if (log != null)
        log.RemoveStyleEventHandler();

      log = new Logging(dsLog, grLog, viewLog);
      iStep = 0;

      LogRecordAdd(string.Format(@"Загрузка файлов из папки " + sDir), true);

      // The opening record's id is kept so completion can close it after further records have been
      // added.
      iFirstStep = iStep;

      try
      {
        pgLoadProgress.EditValue = 0;
        // RunWorkerAsync returns at once; the folder walk and all database work happen in LoadData
        // on the worker thread, and its exceptions arrive in RunWorkerCompleted as e.Error, not in
        // this catch.
        bWorker.RunWorkerAsync();
      }
      catch (Exception ex)
      {
        // This catch only sees failures in starting the worker; it logs under the folder's last
        // path segment and passes the exception to ErrorLog.
        DirectoryInfo di = new DirectoryInfo(sDir);
        LogRecordAdd(string.Format("Ошибка при загрузке файлов из папки '{0}'", di.Name), false);
        LogRecordCloseStep();
        new ErrorLog().LogError(ex);
      }
    }

    /// <summary>
    /// Обработчик события DoWork для bWorker
    /// Загрузка данных в БД
    /// </summary>
    private void LoadData()
    {
      // Counting must finish before processing, because filesCount is the divisor in
      // SetProgressinfo.
      DirectoryInfo di = new DirectoryInfo(sDir);

      FindPlan10000Dirs(di);

      // With no matching files nothing is processed; completion still runs and logs a found total
      // of 0.
      if (filesCount == 0) return;

      // Sends filesCount so UpdateProgressBar sets the bar maximum before the first file; this
      // report also performs one step.
      bWorker.ReportProgress(0, filesCount);

      // ProcessFiles walks lstDirs as filled by FindPlan10000Dirs, not the tree under di.
      ProcessFiles(di);
    }

    /// <summary>
    /// Выбор директорий планшетов 10000
    /// </summary>
    /// <param name="di">директория</param>
    private void FindPlan10000Dirs(DirectoryInfo di)
    {
      // A matching folder is counted and kept but not searched for further 10000 folders; only
      // non-matching folders are descended. For a root "archive" with a child "1234", "1234" is
      // taken and its children are seen only through CountFiles10000.
      if (reg10000.IsMatch(di.Name))
      {
        CountFiles10000(di);
        lstDirs.Add(di);
        return;
      }

      // Errors from GetDirectories, such as a denied folder, are not caught here and end the
      // worker with e.Error.
      foreach (DirectoryInfo di10000 in di.GetDirectories())
      {
        FindPlan10000Dirs(di10000);
      }
    }

    /// <summary>
    /// Подсчёт количества файлов для выполнения
    /// до начала алгоритма выполнения работ (для progress bar-а)
    /// </summary>
    /// <param name="di">директория с данными планшетов 10000</param>
    private void CountFiles10000(DirectoryInfo di)
    {
      // The folder name becomes part of the pattern: for "1234", 2000 folders match "1234-" plus
      // two digits, as "1234-05", and 500 folders match "1234" plus four digits, as "12340506".
      // The hyphen keeps a 2000 folder from matching the 500 pattern.
      Regex reg2000 = new Regex(di.Name + "-" + @"(\d{2,2})");
      Regex reg500 = new Regex(di.Name + @"\d{4,4}");

      foreach (DirectoryInfo di2000 in di.GetDirectories())
      {
        if (reg2000.IsMatch(di2000.Name))
        {
          CountFiles2000(di2000);
        }
      }

      // Process10000 has the same two loops in the same order, so the count covers the same
      // folders that are processed.
      foreach (DirectoryInfo di500 in di.GetDirectories())
      {
        if (reg500.IsMatch(di500.Name))
        {
          CountFiles500(di500);
        }
      }
    }

    /// <summary>
    /// Подсчёт количества файлов для выполнения
    /// до начала алгоритма выполнения работ (для progress bar-а)
    /// </summary>
    /// <param name="di">директория с данными топографического плана</param>
    private void CountFiles2000(DirectoryInfo di)
    {
      // Removing the hyphen turns "1234-05" into "123405", so 500 folders such as "12340506"
      // nested in the 2000 folder are counted too.
      Regex reg500 = new Regex(di.Name.Replace("-", "") + @"\d{2,2}");

      foreach (DirectoryInfo di500 in di.GetDirectories())
      {
        if (reg500.IsMatch(di500.Name))
        {
          CountFiles500(di500);
        }
      }

      // "s{1,2}" accepts both "pasport" and "passport"; the dot is a regex wildcard.
      Regex regPasport = new Regex(di.Name + "_pas{1,2}port.dwg");
      Regex regTopovector = new Regex(di.Name + @"_(\d{4,4}).dwg");
      Regex regTopovector1 = new Regex(di.Name + @".dwg");
      Regex regTopovectorTxt = new Regex(di.Name + @"_(\d{4,4}).tif");
      Regex regTopovectorGrp = new Regex(@"p" + di.Name + @"_(\d{4,4}).tif");

      foreach (FileInfo fi in di.GetFiles())
      {
        // A file is counted once even when several patterns match, as ProcessFiles2000 handles it
        // in one branch of an else-if chain. The Index == 0 test excludes "p1234-05_0001.tif",
        // which holds the raster name at index 1 and is counted by the "p" pattern instead.
        if (regPasport.IsMatch(fi.Name) ||
          regTopovector.IsMatch(fi.Name) ||
          regTopovector1.IsMatch(fi.Name) ||
          (regTopovectorTxt.IsMatch(fi.Name) &&
            regTopovectorTxt.Match(fi.Name).Index == 0) ||
          regTopovectorGrp.IsMatch(fi.Name))
          filesCount++;
      }
    }

    /// <summary>
    /// Подсчёт количества файлов для выполнения
    /// до начала алгоритма выполнения работ (для progress bar-а)
    /// </summary>
    /// <param name="di">директория с данными планшетов 500</param>
    private void CountFiles500(DirectoryInfo di)
    {
      // Same pattern set as ProcessFiles500, so each counted file matches one processing branch
      // there.
      Regex regPasport = new Regex(di.Name + "_pas{1,2}port.dwg");
      Regex regExpDir = new Regex(di.Name + "_e");
      Regex regPlanshetVect = new Regex("p" + di.Name + ".tif");
      Regex regPlanshetRast = new Regex("p" + di.Name + ".dwg");
      Regex regUnderVect = new Regex("u" + di.Name + ".tif");
      Regex regUnderRast = new Regex("u" + di.Name + ".dwg");
      Regex regTopoGrp = new Regex(di.Name + ".dwg");
      Regex regExpXls = new Regex(di.Name + ".xls");
      Regex regExpXlsx = new Regex(di.Name + ".xlsx");

      foreach (FileInfo fi in di.GetFiles())
      {
        // The Index == 0 test keeps "p12340506.dwg" and "u12340506.dwg", which contain
        // "12340506.dwg" at index 1, out of the topo survey match; they are counted by their own
        // patterns.
        if (regPasport.IsMatch(fi.Name) ||
          regPlanshetVect.IsMatch(fi.Name) ||
          regPlanshetRast.IsMatch(fi.Name) ||
          regUnderVect.IsMatch(fi.Name) ||
          regUnderRast.IsMatch(fi.Name) ||
          (regTopoGrp.IsMatch(fi.Name) && regTopoGrp.Match(fi.Name).Index == 0) ||
          regExpXls.IsMatch(fi.Name) ||
          regExpXlsx.IsMatch(fi.Name))
          filesCount++;
      }

      // Files in an explication folder such as "12340506_e" are counted except those with
      // extension "db"; the comparison is case-sensitive, so only lowercase "db" is excluded.
      foreach (DirectoryInfo expDi in di.GetDirectories())
      {
        if (regExpDir.IsMatch(expDi.Name))
        {
          foreach (FileInfo fi in expDi.GetFiles())
          {
            if (Path.GetExtension(fi.Name).TrimStart('.') != "db")
              filesCount++;
          }
        }
      }
    }

    /// <summary>
    /// Обработка файлов планшетов 10000
    /// </summary>
    /// <param name="di">директория</param>
    private void Process10000(DirectoryInfo di)
    {
      // Mirrors CountFiles10000: 2000 folders first, then 500 folders directly under the 10000
      // folder.
      Regex reg2000 = new Regex(di.Name + "-" + @"(\d{2,2})");
      Regex reg500 = new Regex(di.Name + @"\d{4,4}");

      foreach (DirectoryInfo di2000 in di.GetDirectories())
      {
        if (reg2000.IsMatch(di2000.Name))
        {
          ProcessFiles2000(di2000);
        }
      }

      foreach (DirectoryInfo di500 in di.GetDirectories())
      {
        if (reg500.IsMatch(di500.Name))
        {
          ProcessFiles500(di500);
        }
      }
    }

    /// <summary>
    /// Обработка файлов планшетов 2000
    /// </summary>
    /// <param name="di">директория</param>
    private void ProcessFiles2000(DirectoryInfo di)
    {
      // Nested 500 folders are processed before this sheet is checked, so they are saved even when
      // the 2000 sheet cannot be found or created.
      Regex reg500 = new Regex(di.Name.Replace("-","") + @"\d{2,2}");

      foreach (DirectoryInfo di500 in di.GetDirectories())
      {
        if (reg500.IsMatch(di500.Name))
        {
          ProcessFiles500(di500);
        }
      }

      // A missing sheet is created from its folder name; if that fails, the name goes to
      // planshetsNotLoaded and this folder's own files are not saved.
      if (topoplanDBHelper.PlanshetExists(di.Name) == false)
      {
        if (CreatePlanshet2000ByPlNum(di.Name))
          planshetsCreated.Append(di.Name + ";");
        else
        {
          planshetsNotLoaded.Append(di.Name + ";");
          return;
        }
      }

      Regex regPasport = new Regex(di.Name + "_pas{1,2}port.dwg");
      Regex regTopovector = new Regex(di.Name + @"_(\d{4,4}).dwg");
      Regex regTopovector1 = new Regex(di.Name + @".dwg");
      Regex regTopovectorTxt = new Regex(di.Name + @"_(\d{4,4}).tif");
      Regex regTopovectorGrp = new Regex(@"p" + di.Name + @"_(\d{4,4}).tif");

      // Calls with a null file are made for each document type before the file loop. Only the
      // first result is examined: a positive fourth element records the sheet in topoCreated,
      // reported as topographic plans created.
      int[] res = topoplanDBHelper.SaveFile(di.Name, null, "Паспорт планшета (dwg)", replaceFiles, false);

      if (res[3] > 0)
        topoCreated.Append(di.Name + ";");

      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (вектор)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (вектор)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (растр)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (плановая - растр)", replaceFiles, false);

      // Each file goes to at most one branch, in the order the patterns are tested; only files
      // that reach a branch update the counters and progress.
      foreach (FileInfo fi in di.GetFiles())
      {
        if (regPasport.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Паспорт планшета (dwg)", replaceFiles, false);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regTopovector.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (вектор)", replaceFiles, false);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regTopovector1.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (вектор)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regTopovectorTxt.IsMatch(fi.Name) && regTopovectorTxt.Match(fi.Name).Index == 0)
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (растр)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regTopovectorGrp.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (плановая - растр)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
      }
    }

    /// <summary>
    /// Обработка файлов планшетов 500
    /// </summary>
    /// <param name="di">директория</param>
    private void ProcessFiles500(DirectoryInfo di)
    {
      // Unlike the 2000 case, the sheet is checked first, so a failed creation skips every file in
      // this folder, nested explication scans included.
      if (topoplanDBHelper.PlanshetExists(di.Name) == false)
      {
        if(CreatePlanshet500ByPlNum(di.Name))
          planshetsCreated.Append(di.Name + ";");
        else
        {
          planshetsNotLoaded.Append(di.Name + ";");
          return;
        }
      }

      Regex regPasport = new Regex(di.Name + @"_pas{1,2}port.dwg");
      Regex regExpDir = new Regex(di.Name + @"_e");
      Regex regPlanshetVect = new Regex("p" + di.Name + @".tif");
      Regex regPlanshetRast = new Regex("p" + di.Name + @".dwg");
      Regex regUnderVect = new Regex("u" + di.Name + @".tif");
      Regex regUnderRast = new Regex("u" + di.Name + @".dwg");
      Regex regTopoGrp = new Regex(di.Name + @".dwg");
      Regex regExpXls = new Regex(di.Name + @".xls");
      Regex regExpXlsx = new Regex(di.Name + @".xlsx");

      // As in ProcessFiles2000, the null-file calls come first and only the first result's fourth
      // element is checked, here for the scan explication type.
      int[] res = topoplanDBHelper.SaveFile(di.Name, null, "Экспликация (скан)", replaceFiles, false);

      if (res[3] > 0)
        topoCreated.Append(di.Name + ";");

      res = topoplanDBHelper.SaveFile(di.Name, null, "Паспорт планшета (dwg)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (плановая - растр)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (плановая - вектор)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (подземная - растр)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Топосъёмка планшета (подземная - вектор)", replaceFiles, false);
      res = topoplanDBHelper.SaveFile(di.Name, null, "Экспликация планшета (xls)", replaceFiles, false);

      // "p" files with tif and dwg go to the plan raster and plan vector types, "u" files to the
      // underground ones, and the passport is passed with false as the last argument while the
      // others pass true. The .xls pattern is not anchored, so it also matches .xlsx names.
      foreach (FileInfo fi in di.GetFiles())
      {
        if (regPasport.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Паспорт планшета (dwg)", replaceFiles, false);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regTopoGrp.IsMatch(fi.Name) && regTopoGrp.Match(fi.Name).Index == 0)
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regPlanshetVect.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (плановая - растр)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regPlanshetRast.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (плановая - вектор)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regUnderVect.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (подземная - растр)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regUnderRast.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Топосъёмка планшета (подземная - вектор)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
        else if (regExpXls.IsMatch(fi.Name) || regExpXlsx.IsMatch(fi.Name))
        {
          res = topoplanDBHelper.SaveFile(di.Name, fi, "Экспликация планшета (xls)", replaceFiles, true);
          UpdateLogInfo(res, fi.Name);
        }
      }

      foreach (DirectoryInfo expDi in di.GetDirectories())
      {
        // The Length check skips empty explication folders; each remaining file except lowercase
        // "db" is saved as a scan explication.
        if (regExpDir.IsMatch(expDi.Name) && expDi.GetFiles().Length > 0)
        {
          foreach (FileInfo fi in expDi.GetFiles())
          {
            if (Path.GetExtension(fi.Name).TrimStart('.') != "db")
            {
              res = topoplanDBHelper.SaveFile(di.Name, fi, "Экспликация (скан)", replaceFiles, false);
              UpdateLogInfo(res, fi.Name);
            }
          }
        }
      }
    }

    /// <summary>
    /// Called once per processed file: adds the SaveFile counts, lists the file as skipped when
    /// element 1 is positive, and advances curCount for the percentage. It runs on the worker
    /// thread; the totals are read only after the worker has finished.
    /// </summary>
    private void UpdateLogInfo(int[] res, string fileName)
    {
      filesNotLoadedCount += res[1];
      filesReplacedCount += res[2];
      filesAddedCount += res[0];

      if (res[1] > 0)
        filesSkipped.Append(fileName + ";");

      curCount++;

      SetProgressinfo(curCount, ref current_progress);
    }

    /// <summary>
    /// Processing pass over the folders collected by FindPlan10000Dirs, in the order they were
    /// found.
    /// </summary>
    private void ProcessFiles(DirectoryInfo di)
    {
      foreach (DirectoryInfo diPl in lstDirs)
      {
        Process10000(diPl);
      }
    }

    /// <summary>
    /// Runs on the UI thread after LoadData returns or throws.
    /// </summary>
    private void BWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // On error only the message is logged; the opening record is not closed and printing stays
      // disabled.
      if (e.Error != null)
      {
        LogRecordAdd("При загрузке файлов возникла ошибка.", true);
        LogRecordAdd("Описание ошибки: " + e.Error.Message, true);
      }
      else
      {
        // The found total is filesCount from the counting pass; the other three are sums of
        // SaveFile results, so they need not add up to it.
        LogRecordAdd("Найдено исходных файлов: " + filesCount, true);
        LogRecordAdd("Число добавленных файлов: " + filesAddedCount, true);
        LogRecordAdd("Число замененных файлов: " + filesReplacedCount, true);
        LogRecordAdd("Число пропущенных файлов: " + filesNotLoadedCount, true);

        if (planshetsNotLoaded.Length > 0)
          LogRecordAdd("Планшеты не найдены, попытка создания не удалась: " + planshetsNotLoaded.ToString().TrimEnd(';'), true);

        if (planshetsCreated.Length > 0)
          LogRecordAdd("Планшеты не найдены, созданы новые: " + planshetsCreated.ToString().TrimEnd(';'), true);

        if (topoCreated.Length > 0)
          LogRecordAdd("Топографические планы не найдены, созданы новые: " + topoCreated.ToString().TrimEnd(';'), true);

        if (filesSkipped.Length > 0)
          LogRecordAdd("Файлы не загружены, найдены совпадающие по имени: " + filesSkipped.ToString().TrimEnd(';'), true);

        LogRecordAdd(string.Format("Загрузка завершена"), false);
        // Closes the opening record, id iFirstStep, with the current time as its end and
        // completion code 1, success in the code list of LogRecordSetValues.
        LogRecordSetValues(iFirstStep, null, DateTime.MinValue, DateTime.Now, 1);

        printProtocolButton.Enabled = true;
      }

      // Runs on both paths; the load button stays disabled until a folder is picked again.
      this.Cursor = Cursors.Default;
    }
    #endregion

    #region Создание геологических элементов

    /// <summary>
    /// Создание планшета 500 по номеру
    /// </summary>
    /// <param name="pl500Num">Номер планшета 500</param>
    private bool CreatePlanshet500ByPlNum(string pl500Num)
    {
      // Expects exactly eight characters: two digits each for block column, block row, 2000 cell
      // and 500 cell; TryParse rejects any part that is not a number.
      if (pl500Num.Length != 8)
        return false;

      double d1, d2, d3, d4;

      if (!double.TryParse(pl500Num.Substring(0, 2), out d1) ||
          !double.TryParse(pl500Num.Substring(2, 2), out d2) ||
          !double.TryParse(pl500Num.Substring(4, 2), out d3) ||
          !double.TryParse(pl500Num.Substring(6), out d4)) return false;

      // A 4000-unit block holds 16 cells of 1000 units for the 2000 number, each holding 16 cells
      // of 250 units for the 500 number; a cell's column is (n-1) mod 4 from the left. For
      // "12340506": x1 = 11*4000 + 0*1000 + 1*250 = 44250.
      double x1 = (d1 - 1) * 4000 + ((d3 - 1) % 4) * 1000 + ((d4 - 1) % 4) * 250;
      // Their row is the whole part of (n-1)/4, counted from the top. For "12340506": y1 = 33*4000 +
      // (3-1)*1000 + (3-1)*250 = 134500.
      double y1 = (d2 - 1) * 4000 + (3 - Math.Floor((d3 - 1) / 4)) * 1000 + (3 - Math.Floor((d4 - 1) / 4)) * 250;

      // A zero block number makes its coordinate negative: d1 = 0 gives at most -4000 + 3*1000 +
      // 3*250 = -250. C#'s % keeps the dividend's sign, so a zero cell number gives column -1.
      if (x1 < 0 || y1 < 0) return false;

      // The stored name drops the leading zeros of the 2000 and 500 cells, as the sheet procedures
      // name it. For example, "12340506" becomes "1234-5-6", not the folder name.
      geoPointsDBHelper.CreatePlanshet(pl500Num.Substring(0, 4) + "-" + d3.ToString() + "-" + d4.ToString(), x1, y1, 500, 250);

      return true;
    }

    /// <summary>
    /// Создание планшета 2000 по номеру
    /// </summary>
    /// <param name="pl2000Num">Номер планшета 2000</param>
    private bool CreatePlanshet2000ByPlNum(string pl2000Num)
    {
      // Expects seven characters such as "1234-05": block column, block row, a separator at index
      // 4 that is not checked, and the 2000 cell at index 5.
      if (pl2000Num.Length != 7)
        return false;

      double d1, d2, d3;

      if (!double.TryParse(pl2000Num.Substring(0, 2), out d1) ||
          !double.TryParse(pl2000Num.Substring(2, 2), out d2) ||
          !double.TryParse(pl2000Num.Substring(5, 2), out d3)) return false;

      // Same grid as the 500 case without the 250-unit step. For "1234-05": x1 = 11*4000 + 0*1000
      // = 44000 and y1 = 33*4000 + (3-1)*1000 = 134000.
      double x1 = (d1 - 1) * 4000 + ((d3 - 1) % 4) * 1000;
      double y1 = (d2 - 1) * 4000 + (3 - Math.Floor((d3 - 1) / 4)) * 1000;

      if (x1 < 0 || y1 < 0) return false;

      // Unlike the 500 case, the name is stored exactly as given, with the cell's leading zero
      // kept.
      geoPointsDBHelper.CreatePlanshet(pl2000Num, x1, y1, 2000, 1000);

      return true;
    }
    #endregion

    #region Работа с лог-файлом
    /// <summary>
    /// Пометить текст записи лога жирным шрифтом
    /// </summary>
    public void LogRecordMakeBold()
    {
      // Like the other wrappers, this needs log, which exists only after a load has started, and
      // acts on iStep, the latest added record.
      log.LogRecordMakeBold(iStep);
    }

    /// <summary>
    /// Пометить текст записи лога красным шрифтом
    /// </summary>
    public void LogRecordMakeRed()
    {
      log.LogRecordMakeRed(iStep);
    }

    /// <summary>
    /// Включение записи в лог
    /// </summary>
    /// <param name="sName">Название шага (записи)</param>
    /// <param name="isStartStep">Начало шага</param>
    public void LogRecordAdd(string sName, bool isStartStep)
    {
      // Stores the new record's id in iStep, so later bold, red and close calls act on this
      // record.
      iStep = log.LogRecordAdd(sName, isStartStep);
    }

    /// <summary>
    /// Получение записи лога
    /// </summary>
    /// <param name="iStep">Код шага (записи)</param>
    /// <returns>Запись области лога</returns>
    public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
    {
      // Takes an explicit record id rather than iStep.
      return log.LogRecordGet(iStep);
    }

    /// <summary>
    /// Модификация записи лога
    /// </summary>
    /// <param name="iStep">Код шага (записи)</param>
    /// <param name="sName">Название шага (записи)</param>
    /// <param name="dtStart">Дата и время начала запсиси лога</param>
    /// <param name="dtEnd">Дата и время конца записи лога</param>
    /// <param name="iCompleted">Код выполнения записи лога - 0 - начато, 1 - успешно, -1 - ошибка, 
    /// -2 - прервано, -3 - в процессе выполнения</param>
    public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
    {
      log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
    }

    /// <summary>
    /// Закрытие записи о загруке
    /// </summary>
    public void LogRecordCloseStep()
    {
      // Closes the latest record; btnLoadData_Click uses it when starting the worker fails.
      log.LogRecordCloseStep(iStep);
    }
    #endregion

    private void printProtocolButton_Click(object sender, EventArgs e)
    {
      // The printed protocol is the load log exactly as the grid shows it.
      grLog.ShowPrintPreview();
    }
  }
}
