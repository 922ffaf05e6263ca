/*
 * Imports geodetic points from an Excel workbook into the order result identified by OR_ID, and
 * records each step in a log grid. The user first picks a file, and its folder is remembered in a
 * per-user registry value. Loading then creates a fresh Logging over dsLog, grLog and viewLog,
 * reads the coordinates sheet through OLE DB, and builds station, mark, optional address and
 * work-link rows for each data row before saving them in one call. The field iStep holds the
 * number of the latest log record, and the LogRecord* wrappers act on it, so log must exist before
 * any of them is called.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Data;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DRARARO_ClassifiersCore;
using GarveVel.GeoItem.GeoItemDS;
using Domain;

namespace GarveVel.GeoItem
{
    public class GeoItemExcelImport : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Full path of the chosen workbook, set on a successful file pick and read by LoadData and
        /// by the error handler.
        /// </summary>
        private string sFile;
        /// <summary>
        /// Null until the first load run, and replaced by a new instance on every run.
        /// </summary>
        public Logging log;
        /// <summary>
        /// Number returned by the most recent log.LogRecordAdd call, so it moves forward with every
        /// logged line.
        /// </summary>
        public int iStep;
        /// <summary>
        /// Identifies the ORDER_RESULT_GEODESY row that every imported mark is linked to through an
        /// ORDER_RESULT_GEODESY_WORK row.
        /// </summary>
        private int OR_ID;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog ofSelectFile;
        private DevExpress.XtraEditors.SimpleButton bntSelectFile;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraEditors.TextEdit tbDir;
        private System.Windows.Forms.GroupBox dataImport;
        private DevExpress.XtraEditors.TextEdit stopTime;
        private DevExpress.XtraEditors.TextEdit startTime;
        private DevExpress.XtraEditors.LabelControl finishTimeLabel;
        private DevExpress.XtraEditors.LabelControl startTimeLabel;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private System.Windows.Forms.GroupBox dataForImport;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.GridControl grLog;
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private dsDataLoadLog dsLog;
        private System.Windows.Forms.GroupBox groupBox1;

        public GeoItemExcelImport(int or_id)
        {
            this.InitializeComponent();
            this.OR_ID = or_id;
        }

        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            // This is the fallback; a remembered folder replaces it only while that folder still
            // exists on disk.
            ofSelectFile.InitialDirectory = "C:";

            object objDefPath = CommonUtils.getUserAppDataRegistryValue("FormularGeoExcelPath");
            if (objDefPath != null)
            {
                if (Directory.Exists(objDefPath.ToString()))
                {
                    ofSelectFile.InitialDirectory = objDefPath.ToString();
                }
            }

            if (ofSelectFile.ShowDialog() == DialogResult.OK)
            {
                // The folder of the chosen file is stored under the same key that is read above,
                // so the next dialog opens there.
                CommonUtils.setUserAppDataRegistryValue("FormularGeoExcelPath", Path.GetDirectoryName(ofSelectFile.FileName));
                sFile = ofSelectFile.FileName;
                tbDir.Text = ofSelectFile.SafeFileName;

                // The designer creates this button disabled, so a load is possible only after a
                // file has been chosen.
                btnLoadData.Enabled = true;

                // The previous protocol and times are cleared so the grid reflects only runs
                // against the newly chosen file.
                dsLog.dtDataLoadLog.Clear();
                grLog.Refresh();
                printProtocolButton.Enabled = false;
                this.startTime.Text = "";
                this.stopTime.Text = "";
            }
        }

        private void btnLoadData_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;

            // The earlier Logging instance removes its style event handler before a new one is
            // built over the same dataset and grid.
            if (log != null)
            {
                log.RemoveStyleEventHandler();
            }

            log = new Logging(dsLog, grLog, viewLog);
            iStep = 0;

            LogRecordAdd(string.Format("Импорт данных"), true);

            int step = this.iStep;

            // The start time is read from record 1, the first record of the Logging instance
            // created just above.
            var logRec = LogRecordGet(1);
            this.startTime.Text = logRec.DTStart.ToLongDateString() + " " + logRec.DTStart.ToLongTimeString();

            // Any exception from LoadData is logged here and passed to ErrorLog, and the run still
            // writes its closing entries. btnLoadData stays disabled afterwards until another file
            // is picked.
            try
            {
                this.LoadData();
            }
            catch (Exception exception)
            {
                FileInfo fiFile = new FileInfo(sFile);
                LogRecordAdd(String.Format("Ошибка обработки файла '{0}'", fiFile.Name), false);
                LogRecordCloseStep();

                ErrorLog el = new ErrorLog();
                el.LogError(exception);
            }

            LogRecordAdd("Импорт завершен", false);

            // Marks the opening step as completed, with the end time set to now, using the step
            // number captured before LoadData ran.
            LogRecordSetValues(step, null, DateTime.MinValue, DateTime.Now, iCompleted: 1);

            logRec = LogRecordGet(step);
            this.stopTime.Text = logRec.DTEnd.ToLongDateString() + " " + logRec.DTEnd.ToLongTimeString();

            printProtocolButton.Enabled = true;

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void LoadData()
        {
            // Jet 4.0 with "Excel 8.0" reads .xls files. HDR=No treats the first sheet row as
            // data, so cells are addressed by column index, and IMEX=1 reads mixed columns as
            // text.
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.sFile +@";Extended Properties=""Excel 8.0;HDR=No;IMEX=1""";
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                try
                {
                    connection.Open();
                }
                catch (OleDbException aOleDbEx)
                {
                    // The exception is rethrown to the catch in btnLoadData_Click, which logs it
                    // as a file processing error.
                    throw aOleDbEx;
                }
                // The first sheet whose name contains "координат" is used. Without such a sheet
                // the method logs a message and returns before anything is saved.
                DataTable schema = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                string sql = null;
                foreach (DataRow row in schema.Rows)
                {
                    if (row["TABLE_NAME"].ToString().Contains("координат"))
                    {
                        sql = row["TABLE_NAME"].ToString();
                        break;
                    }
                }
                if (string.IsNullOrEmpty(sql))
                {
                    LogRecordAdd("Таблица координат не найдена", false);
                    return;
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand(string.Format("SELECT * FROM [{0}]", sql), connection)
                {
                    CommandType = CommandType.Text
                });
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                // Scans for the header row, the first whose column 0, lowercased, contains
                // "номер". Data starts two rows below it; for example, a header at row 3 means
                // data from row 5. If no row matches, indexing runs past the table and throws to
                // the caller.
                int iRow = 0;
                while (!dt.Rows[iRow][0].ToString().ToLower().Contains("номер"))
                {
                    iRow++;
                }
                iRow = iRow + 2;
                var geoPointsTA = new geoPointsDS(pDS: new GeoItemDS.DSOrders());
                geoPointsTA.DS.EnforceConstraints = false;
                // Loads the order result for OR_ID. If it is absent, the method logs and returns
                // before any sheet row is read.
                geoPointsTA.FillRecordsetWithORGeodesy(or_id: OR_ID);
                var networkRow = geoPointsTA.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
                if (networkRow == null)
                {
                    LogRecordAdd("Не найдена работа", false);
                    return;
                }

                // A result of -1 disables address creation for every row, but the import itself
                // continues.
                int prfId = DRARARO_ClassifiersCore.Utils.GetPrfIdSpb();
                if (prfId == -1)
                {
                    LogRecordAdd("Префикс адреса 'Санкт-Петербург' не найден, адреса не будут сохранены", false);
                }

                int iRowCount = 0;
                // The loop stops at the end of the table or at the first row whose column 0 is
                // blank, so a blank row ends the import.
                while (iRow < dt.Rows.Count && !string.IsNullOrWhiteSpace(Convert.ToString(dt.Rows[iRow][0])))
                {
                    DataRow dr = dt.Rows[iRow];
                    string strRec = Convert.ToString(dr[0]);
                    var markRow = geoPointsTA.DS.GBASE_MARK.NewGBASE_MARKRow();
                    markRow.ID = geoPointsDBHelper.GetMarkIdForInsert();
                    var stRow = geoPointsTA.DS.GBASE_STATION.NewGBASE_STATIONRow();
                    stRow.ID = geoPointsDBHelper.GetStationIdForInsert();
                    markRow.GBASE_STATIONRow = stRow;
                    markRow.STATUS = "F";
                    stRow.STATUS = "A";
                    stRow.GNS_NAME = "<нет>";
                    stRow.IS_ACTUAL = true;
                    markRow.GUID = Guid.NewGuid().ToString();

                    var NMB = Convert.ToString(dr[0]);
                    markRow.GNM_NUM = NMB;
                    var NAME = Convert.ToString(dr[1]);
                    // Column layout read below: 0 number, 1 name, 2 sign type, 3 height, 4 center
                    // type, 6 address, 8 COORD_2, 9 COORD_1, 10 COORD_3; columns 5 and 7 are not
                    // read.
                    if (!string.IsNullOrWhiteSpace(NAME))
                    {
                        markRow.GNM_NAME = NAME;
                    }
                    else
                    {
                        LogRecordAdd(string.Format("Запись {0}: отсутствует наименование", strRec), false);
                        iRow++;
                        continue;
                    }

                    int gnTypeId = -1;
                    // The network comes from the order result when it has one. Otherwise the
                    // network named "нивелирование" is used, together with the network type term
                    // "неизвестен".
                    if (!networkRow.IsGB_NETWORK_IDNull())
                    {
                        markRow.GB_NETWORK_ID = networkRow.GB_NETWORK_ID;
                        gnTypeId = networkRow.GBASE_NETWORKRow.GN_TYPE;
                    }
                    else
                    {
                        int netId = geoPointsDBHelper.GetUnknownNetIdForImport("нивелирование");
                        if (netId == -1)
                        {
                            LogRecordAdd(string.Format("Запись {0}: не удалось получить ID сети", strRec), false);
                            iRow++;
                            continue;
                        }
                        markRow.GB_NETWORK_ID = netId;
                        gnTypeId = Utils.GetTerminByName((ulong)ClassifierIdentifier.GB_S_NET_TYPE, "неизвестен");
                    }

                    // The network type is needed to resolve sign and center names, so a row
                    // without it is skipped.
                    if (gnTypeId == -1)
                    {
                        LogRecordAdd(string.Format("Запись {0}: не удалось получить ID типа сети 'неизвестен'", strRec), false);
                        iRow++;
                        continue; // неизвестен не найден, работать нельзя
                    }

                    // A sign or center name that finds no match leaves the station field unset,
                    // and nothing is logged.
                    string val = Convert.ToString(dr[2]);
                     if (!string.IsNullOrWhiteSpace(val))
                     {
                         int tcOrSignId = Utils.GetTypeCenterOrSignByNameAndNetType((ulong)ClassifierIdentifier.GB_S_TYPE_SIGN, val, gnTypeId);
                         if (tcOrSignId != -1)
                         {
                             stRow.GNS_TYPE = tcOrSignId;
                         }
                     }

                     val = Convert.ToString(dr[4]);
                     if (!string.IsNullOrWhiteSpace(val))
                     {
                         int tcOrSignId = Utils.GetTypeCenterOrSignByNameAndNetType((ulong)ClassifierIdentifier.GB_S_TYPE_CENTER, val, gnTypeId);
                         if (tcOrSignId != -1)
                         {
                             stRow.GNS_CENTER = tcOrSignId;
                         }
                     }

                     // decimal.TryParse and double.TryParse below use the current culture. For
                     // example, "12,5" parses only where the comma is the decimal separator, and a
                     // value that fails to parse is skipped without a log entry.
                     val = Convert.ToString(dr[3]);
                     if (!string.IsNullOrWhiteSpace(val))
                     {
                         decimal res;
                         if (decimal.TryParse(val, out res))
                         {
                             stRow.H_CALC = res;
                         }
                     }

                    var coord_2 = Convert.ToString(dr[8]);
                     if (!string.IsNullOrWhiteSpace(coord_2))
                     {
                         double res;
                         if (double.TryParse(coord_2, out res))
                         {
                             markRow.COORD_2 = res;
                         }
                     }

                     var coord_1 = Convert.ToString(dr[9]);
                     if (!string.IsNullOrWhiteSpace(coord_1))
                     {
                         double res;
                         if (double.TryParse(coord_1, out res))
                         {
                             markRow.COORD_1 = res;
                         }
                     }

                     var coord_3 = Convert.ToString(dr[10]);
                     if (!string.IsNullOrWhiteSpace(coord_3))
                     {
                         double res;
                         if (double.TryParse(coord_3, out res))
                         {
                             markRow.COORD_3 = res;
                         }
                     }

                     var address = Convert.ToString(dr[6]);
                     if (prfId != -1 && !string.IsNullOrWhiteSpace(address))
                     {
                         var adrRow = geoPointsTA.DS.ADDRESS.NewADDRESSRow();
                         adrRow.ORDER_ID = 0;
                         adrRow.PRF_ID = prfId;
                         adrRow.ADR_PRINT = address;
                         stRow.ADDRESSRow = adrRow;
                         geoPointsTA.DS.ADDRESS.AddADDRESSRow(adrRow);
                     }

                    // The work row links the order result to the new mark. The station is added
                    // before the mark, and the mark before this link.
                    var orgwRow = geoPointsTA.DS.ORDER_RESULT_GEODESY_WORK.NewORDER_RESULT_GEODESY_WORKRow();
                    orgwRow.ORDER_RESULT_GEODESYRow = networkRow;
                    orgwRow.GBASE_MARKRow = markRow;
                    geoPointsTA.DS.GBASE_STATION.AddGBASE_STATIONRow(stRow);
                    geoPointsTA.DS.GBASE_MARK.AddGBASE_MARKRow(markRow);
                    geoPointsTA.DS.ORDER_RESULT_GEODESY_WORK.AddORDER_RESULT_GEODESY_WORKRow(orgwRow);

                    iRow++;
                    // Counts only rows that reached the tables; skipped rows are not included.
                    iRowCount++;
                }

                LogRecordAdd("Новых записей: " + iRowCount, false);
                LogRecordAdd("Сохранение данных в БД", false);

                // One save covers all rows, so an exception anywhere earlier in this method means
                // nothing is written.
                geoPointsTA.SaveImportedDataToDB();
            }
        }

        /// <summary>
        /// These wrappers all call through log and, except for LogRecordGet and LogRecordSetValues,
        /// act on the current iStep, so they fail until btnLoadData_Click has created log.
        /// </summary>
        public void LogRecordMakeBold()
        {
            log.LogRecordMakeBold(iStep);
        }

        public void LogRecordMakeRed()
        {
            log.LogRecordMakeRed(iStep);
        }

        public void LogRecordAdd(string sName, bool isStartStep)
        {
            // Keeps the returned record number so later bold, red or close-step calls target this
            // record.
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

        /// <summary>
        /// The parameter hides the iStep field, so the caller's step number is used here, not the
        /// field.
        /// </summary>
        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            return log.LogRecordGet(iStep);
        }

        public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        public void LogRecordCloseStep()
        {
            log.LogRecordCloseStep(iStep);
        }
        
        #region Вывод данных на печать

        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            // Previews the grid's protocol; the button is enabled only after a load run finishes.
            this.grLog.ShowPrintPreview();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns bsDataLoadLog, which was created with it in InitializeComponent.
            if (disposing && this.components != null) this.components.Dispose();

            base.Dispose(disposing);
        }

        #region Конструктор
        /// <summary>
        /// Designer layout. The grid is bound through bsDataLoadLog to the dtDataLoadLog table of
        /// dsLog, which is the dataset Logging writes to, so log entries appear in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ofSelectFile = new OpenFileDialog();
            this.bntSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.tbDir = new DevExpress.XtraEditors.TextEdit();
            this.dataImport = new System.Windows.Forms.GroupBox();
            this.stopTime = new DevExpress.XtraEditors.TextEdit();
            this.startTime = new DevExpress.XtraEditors.TextEdit();
            this.finishTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new BindingSource(this.components);
            this.dsLog = new dsDataLoadLog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
            this.dataImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).BeginInit();
            this.dataForImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл c данными ГеоПунктов|*.xls|Все файлы|*.*";
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bntSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSelectFile.Location = new System.Drawing.Point(763, 21);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new System.Drawing.Size(23, 23);
            this.bntSelectFile.TabIndex = 2;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.Click += new System.EventHandler(this.bntSelectFile_Click);
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(667, 87);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(131, 23);
            this.btnLoadData.TabIndex = 16;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // tbDir
            // 
            this.tbDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(137, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(621, 20);
            this.tbDir.TabIndex = 1;
            // 
            // dataImport
            // 
            this.dataImport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataImport.Controls.Add(this.stopTime);
            this.dataImport.Controls.Add(this.startTime);
            this.dataImport.Controls.Add(this.finishTimeLabel);
            this.dataImport.Controls.Add(this.startTimeLabel);
            this.dataImport.Location = new System.Drawing.Point(12, 69);
            this.dataImport.Name = "dataImport";
            this.dataImport.Size = new System.Drawing.Size(593, 86);
            this.dataImport.TabIndex = 19;
            this.dataImport.TabStop = false;
            this.dataImport.Text = "Импорт данных";
            // 
            // stopTime
            // 
            this.stopTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.stopTime.Enabled = false;
            this.stopTime.Location = new System.Drawing.Point(135, 52);
            this.stopTime.Name = "stopTime";
            this.stopTime.Size = new System.Drawing.Size(423, 20);
            this.stopTime.TabIndex = 4;
            this.stopTime.TabStop = false;
            // 
            // startTime
            // 
            this.startTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.startTime.Enabled = false;
            this.startTime.Location = new System.Drawing.Point(135, 24);
            this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(423, 20);
            this.startTime.TabIndex = 3;
            this.startTime.TabStop = false;
            // 
            // finishTimeLabel
            // 
            this.finishTimeLabel.Location = new System.Drawing.Point(18, 56);
            this.finishTimeLabel.Name = "finishTimeLabel";
            this.finishTimeLabel.Size = new System.Drawing.Size(87, 13);
            this.finishTimeLabel.TabIndex = 2;
            this.finishTimeLabel.Text = "Время окончания";
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.Location = new System.Drawing.Point(18, 28);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.startTimeLabel.TabIndex = 0;
            this.startTimeLabel.Text = "Время начала";
            // 
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(667, 115);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 17;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(18, 26);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(113, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файл обмена данными";
            // 
            // dataForImport
            // 
            this.dataForImport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataForImport.Controls.Add(this.bntSelectFile);
            this.dataForImport.Controls.Add(this.tbDir);
            this.dataForImport.Controls.Add(this.underlyingFileLabel);
            this.dataForImport.Location = new System.Drawing.Point(12, 12);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(805, 51);
            this.dataForImport.TabIndex = 18;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // colDTEnd
            // 
            this.colDTEnd.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTEnd.Caption = "Окончание";
            this.colDTEnd.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDTEnd.FieldName = "DTEnd";
            this.colDTEnd.Name = "colDTEnd";
            this.colDTEnd.Visible = true;
            this.colDTEnd.VisibleIndex = 4;
            this.colDTEnd.Width = 126;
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
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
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
            // colDTStart
            // 
            this.colDTStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTStart.Caption = "Начало";
            this.colDTStart.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDTStart.FieldName = "DTStart";
            this.colDTStart.Name = "colDTStart";
            this.colDTStart.Visible = true;
            this.colDTStart.VisibleIndex = 3;
            this.colDTStart.Width = 114;
            // 
            // grLog
            // 
            this.grLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right;
            this.grLog.DataSource = this.bsDataLoadLog;
            this.grLog.Location = new System.Drawing.Point(6, 20);
            this.grLog.MainView = this.viewLog;
            this.grLog.Name = "grLog";
            this.grLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.grLog.Size = new System.Drawing.Size(793, 269);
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
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(805, 295);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
            // 
            // GeoItemExcelImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 468);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.dataImport);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.dataForImport);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoItemExcelImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Импорт данных";
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
            this.dataImport.ResumeLayout(false);
            this.dataImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
