/*
 * Imports fund-out requests from XML files (the "ФОД" files) into the database through a WinForms
 * dialog. The user picks one or more files, and the load button runs each one through LoadData.
 * LoadData reads the file into a typed DSOut dataset via LoadDataFromFOD and stops if the request
 * number already exists and the user declines, or if a referenced geo item is missing. Otherwise
 * it rebuilds the request row with classifier ids remapped by GetTerminId and saves through
 * geoOutDS. Progress goes to a grid-bound log, and iStep always holds the number of the last added
 * record, which LogRecordCloseStep then closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using DRARARO_ClassifiersCore;
using GarveVel.GeoItem.GeoItemDS;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DSOut = GarveVel.GeoItem.GeoItemDS.DSOut;
using FUND_OUTRow = GarveVel.GeoItem.GeoItemDS.DSOut.FUND_OUTRow;


namespace GarveVel.GeoItem
{
    public class GeoFundOutFODImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Paths chosen in the dialog; the load button starts disabled and is enabled only after a
        /// selection sets this array.
        /// </summary>
        private string[] sFiles;
        /// <summary>
        /// Reset for each file in LoadDataFromFOD and set by MyValidationEvent when the generated
        /// schema raises an error while being read.
        /// </summary>
        private bool hasXmlErrors;

        /// <summary>
        /// Recreated on every load click, so the LogRecord* wrappers below work only after the
        /// first load has started.
        /// </summary>
        public DRARARO_Utils.Logging.Logging log;

        /// <summary>
        /// Number of the most recently added log record, as returned by log.LogRecordAdd; close,
        /// bold and red calls act on this record.
        /// </summary>
        public int iStep;

        /// <summary>
        /// Rebuilt for every file in LoadData; CopyFORow and GetTerminId read its dataset, so they
        /// are valid only inside that call.
        /// </summary>
        private geoOutDS dbhelperDest;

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
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
        private System.Windows.Forms.GroupBox groupBox1;

        public GeoFundOutFODImport()
        {
            this.InitializeComponent();
        }

        #region [+]EventHandlers
        /// <summary>
        /// Opens the file dialog in the last used directory, kept in the user registry value
        /// "GeoOutImportPath", or in C: when that value is missing or points to a directory that no
        /// longer exists.
        /// </summary>
        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            this.ofSelectFile.InitialDirectory = @"C:";
            object obj = CommonUtils.getUserAppDataRegistryValue("GeoOutImportPath");
            if ((obj != null) && Directory.Exists(obj.ToString()))
            {
                this.ofSelectFile.InitialDirectory = obj.ToString();
            }
            // Cancelling returns before any state changes, so the previous selection and log stay
            // as they were.
            if (this.ofSelectFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            CommonUtils.setUserAppDataRegistryValue("GeoOutImportPath", Path.GetDirectoryName(this.ofSelectFile.FileName));

            this.sFiles = this.ofSelectFile.FileNames;
            this.tbDir.Text = string.Join("; ", new[] { this.ofSelectFile.SafeFileName });
            this.btnLoadData.Enabled = true;
            // Clears the previous run's log rows, start and end times and protocol button, since
            // they describe files that are no longer selected.
            this.dsLog.dtDataLoadLog.Clear();
            this.grLog.Refresh();

            this.printProtocolButton.Enabled = false;
            this.startTime.Text = "";
            this.stopTime.Text = "";
        }

        /// <summary>
        /// Runs the import for every selected file under one main log record whose end time is
        /// filled in after the loop.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.btnLoadData.Enabled = false;
            this.printProtocolButton.Enabled = false;

            if (this.log != null)
                this.log.RemoveStyleEventHandler();
            // The previous logger's style handler is removed first so that only the new logger
            // handles the grid's styling.
            this.log = new DRARARO_Utils.Logging.Logging(this.dsLog, this.grLog, this.viewLog);

            this.iStep = 0;
            this.LogRecordAdd(string.Format("Импорт выбранных ФОД"), true);
            // Keeps the main record's number, because iStep moves on as each file adds its own
            // records.
            int iMainStep = this.iStep;
            // Reads record 1 to show the start time, relying on the main record being the first
            // one in the freshly created log.
            var rowMain = LogRecordGet(1);
            this.startTime.Text = rowMain.DTStart.ToLongDateString() + " " + rowMain.DTStart.ToLongTimeString();

            // Files are independent: an exception in one adds an error record, closes it, writes
            // the exception to ErrorLog, and the loop continues with the next file.
            foreach (string sFileName in sFiles)
            {
                try
                {
                    LoadData(sFileName);
                }
                catch (Exception ex1)
                {
                    FileInfo fiFOD = new FileInfo(sFileName);
                    this.LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", fiFOD.Name), false);
                    this.LogRecordCloseStep();
                    new ErrorLog().LogError(ex1);
                }
            }
            this.LogRecordAdd(string.Format("Импорт завершен"), false);
            // Marks the main record completed (1) with the current time as its end; name and start
            // are passed as null and DateTime.MinValue.
            LogRecordSetValues(iMainStep, null, DateTime.MinValue, DateTime.Now, 1);
            rowMain = LogRecordGet(iMainStep);
            this.stopTime.Text = rowMain.DTEnd.ToLongDateString() + " " + rowMain.DTEnd.ToLongTimeString();

            this.printProtocolButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Order matters: load, check for an empty file, check for a duplicate, copy the request
        /// row, re-parent the geo item links, verify that the geo items exist, drop the source row,
        /// save. Each early exit logs a record and closes it.
        /// </summary>
        private void LoadData(String sFileName)
        {
            // загружаем данные из ФОД
            dbhelperDest = new geoOutDS(LoadDataFromFOD(sFileName));
            // LoadDataFromFOD returns null when the root namespace does not match, which leaves DS
            // null here.
            if ((dbhelperDest == null) || (dbhelperDest.DS == null))
            {
                LogRecordAdd("Загрузка прервана из-за ошибок в ФОД", true);
                this.LogRecordCloseStep();
                return;
            }

            // Turned off because the copied request row and the source row coexist, and link rows
            // are moved between them, before the source row is removed.
            dbhelperDest.DS.EnforceConstraints = false;

            FileInfo fiFOD = new FileInfo(sFileName);
            this.LogRecordAdd(string.Format("Открытие ФОД '{0}'", fiFOD.Name), true);
            this.LogRecordCloseStep();

            if (dbhelperDest.DS.FUND_OUT.Count == 0)
            {
                LogRecordAdd("В выбранном ФОД отсутствуют заявки на выдачу", true);
                this.LogRecordCloseStep();
                return;
            }

            // Only the first request row in the file is imported.
            var srcFundOut = (DSOut.FUND_OUTRow)dbhelperDest.DS.FUND_OUT[0];
            // A request number already in the database does not block the import on its own; the
            // user chooses whether to continue.
            if (geoPointsDBHelper.HasFORecord(srcFundOut.FO_REQ_NMB))
                if (ShowMessage.ShowYesNo("Заявка на выдачу с номером " + srcFundOut.FO_REQ_NMB + " уже присутствует в БД, продолжить загрузку?", "Информация") == DialogResult.No)
                {
                    LogRecordAdd("Загрузка прервана", true);
                    this.LogRecordCloseStep();
                    return;
                }

            // A new row is built instead of reusing the source row, so that it carries the
            // database's classifier ids, the current user and fresh modification stamps.
            FUND_OUTRow fundRow = (FUND_OUTRow)dbhelperDest.DS.FUND_OUT.NewFUND_OUTRow();
            CopyFORow(fundRow, srcFundOut);
            dbhelperDest.DS.FUND_OUT.AddFUND_OUTRow(fundRow);

            //Проверить, что все гео-пункты присутствует в БД
            string sNotFound = string.Empty;
            // Checks each link row's geo item against the database and points the link at the new
            // request row; links are moved even when an item is missing, but the abort below
            // returns before anything is saved.
            foreach (DSOut.GBASE_MARK_FUND_OUTRow rowGMF in dbhelperDest.DS.GBASE_MARK_FUND_OUT)
            {
                int iGeoItemId = rowGMF.GB_MARK_ID;
                if (!geoPointsDBHelper.HasGeoItemId(iGeoItemId))
                {
                    DSOut.GBASE_MARKRow gbRow = dbhelperDest.DS.GBASE_MARK.FindByID(iGeoItemId);
                    // Builds a list such as "ID: 5, номер: A1;ID: 7, номер: B2;", and the final
                    // ';' is trimmed when it is logged.
                    sNotFound += "ID: " + rowGMF.GB_MARK_ID + ", номер: " + gbRow.GNM_NUM + ";";
                }
                rowGMF.FUND_OUTRow = fundRow;
            }

            if (sNotFound.Length>0)
            {
                LogRecordAdd("Загрузка прервана: найдены не все ГеоПункты. Не найдены: "+sNotFound.TrimEnd(';'), true);
                this.LogRecordCloseStep();
                return;
            }

            // Removed only after every link row points to fundRow, so the links stay attached to
            // the row that gets saved.
            dbhelperDest.DS.FUND_OUT.RemoveFUND_OUTRow(srcFundOut);

            LogRecordAdd("Сохранение данных в БД", true);
            // сохраняем данные
            dbhelperDest.SaveFODToDB();
            this.LogRecordCloseStep();

            this.LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", fiFOD.Name), false);
        }

        /// <summary>
        /// Classifier columns are translated to target term ids; optional columns are copied only
        /// when set, because typed row getters throw on DBNull; columns copied without a check must
        /// be present in the file.
        /// </summary>
        private void CopyFORow(FUND_OUTRow newRow, FUND_OUTRow oldRow)
        {
            // The third GetTerminId argument is the classifier id that each column's terms belong
            // to.
            if (oldRow.IsCLT_ID_CUST_TYPENull() == false)
                newRow.CLT_ID_CUST_TYPE = GetTerminId(dbhelperDest, oldRow.CLT_ID_CUST_TYPE, 160);
            if (oldRow.IsCLT_ID_MAT_TYPENull() == false)
                newRow.CLT_ID_MAT_TYPE = GetTerminId(dbhelperDest, oldRow.CLT_ID_MAT_TYPE, 170);
            if (oldRow.IsCLT_ID_OUT_RECNull() == false)
                newRow.CLT_ID_OUT_REC = GetTerminId(dbhelperDest, oldRow.CLT_ID_OUT_REC, 1);
            if (oldRow.IsCLT_ID_PURPNull() == false)
                newRow.CLT_ID_PURP = GetTerminId(dbhelperDest, oldRow.CLT_ID_PURP, 8);

            newRow.DATE_CR = oldRow.DATE_CR;
            newRow.CREATOR = oldRow.CREATOR;
            if (oldRow.IsFO_BILL_REF_NMBNull() == false)
                newRow.FO_BILL_REF_NMB = oldRow.FO_BILL_REF_NMB;
            if (oldRow.IsFO_DATE_OUTNull() == false)
                newRow.FO_DATE_OUT = oldRow.FO_DATE_OUT;
            if (oldRow.IsFO_DOC_COUNTNull() == false)
                newRow.FO_DOC_COUNT = oldRow.FO_DOC_COUNT;
            if (oldRow.IsFO_GMLNull() == false)
                newRow.FO_GML = oldRow.FO_GML;
            if (oldRow.IsFO_LOCATIONNull() == false)
                newRow.FO_LOCATION = oldRow.FO_LOCATION;
            if (oldRow.IsFO_MAP_COUNTNull() == false)
                newRow.FO_MAP_COUNT = oldRow.FO_MAP_COUNT;
            if (oldRow.IsFO_NOTENull() == false)
                newRow.FO_NOTE = oldRow.FO_NOTE;
            if (oldRow.IsFO_PAY_BILLNull() == false)
                newRow.FO_PAY_BILL = oldRow.FO_PAY_BILL;
            if (oldRow.IsFO_PAY_DATENull() == false)
                newRow.FO_PAY_DATE = oldRow.FO_PAY_DATE;
            if (oldRow.IsFO_PAY_SUMMNull() == false)
                newRow.FO_PAY_SUMM = oldRow.FO_PAY_SUMM;
            if (oldRow.IsUIDNull() == false)
                newRow.UID = oldRow.UID;
            if (oldRow.IsFO_DOC_DATENull() == false)
                newRow.FO_DOC_DATE = oldRow.FO_DOC_DATE;
            if (oldRow.IsFO_DOC_NMBNull() == false)
                newRow.FO_DOC_NMB = oldRow.FO_DOC_NMB;
            newRow.FO_REQ_DATE = oldRow.FO_REQ_DATE;
            newRow.FO_REQ_NMB = oldRow.FO_REQ_NMB;
            newRow.STATUS = oldRow.STATUS;

            // These four columns come from the current session and constants, never from the file.
            newRow.USER_ID_EXEC = CommonUtils.CurrentUserID;
            newRow.FO_TYPE = 2;
            newRow.DATE_MODIF = DateTime.Now;
            newRow.MODIFIER = CommonUtils.CurrentUserLogin;
        }

        #region Классификаторы

        /// <summary>
        /// Maps a term id from the file to the database: it finds the term's row in the file's
        /// CL_Termin table, looks up a database term with the same name in the same classifier, and
        /// inserts the file's row when the lookup returns -1.
        /// </summary>
        private int GetTerminId(geoOutDS dbhelperDest, int sourceId, int clId)
        {
            // ищем имя термина в классификаторе источника
            DataRow[] rows = dbhelperDest.DS.Tables["CL_Termin"].Select("CL_ID=" + clId + " and " + "CLT_ID=" + sourceId);
            // ищем такой же термин в классификаторе приемника
            int newClTerminId = DRARARO_ClassifiersCore.Utils.GetTerminByName(clId, rows[0]["CLT_NAME"].ToString());
            if (newClTerminId != -1)
                return newClTerminId;

            return geoPointsDBHelper.InsertTermin(rows[0]);
        }
        #endregion

        /// <summary>
        /// Returns null only when the root element's namespace differs from DSOut's namespace;
        /// malformed XML makes Load throw to the caller.
        /// </summary>
        private DSOut LoadDataFromFOD(String fileName)
        {
            hasXmlErrors = false;

            DSOut dsTemp = new DSOut();

            // Added before ReadXml so that the term rows in the file land in a table that
            // GetTerminId can later query by name.
            DataTable termTable = CreateTerminTable();
            dsTemp.Tables.Add(termTable);

            XmlDocument docXml = new XmlDocument();
            // With a null resolver, no external DTDs or entities are fetched while the document is
            // parsed.
            docXml.XmlResolver = null;
            docXml.Load(fileName);
            if ((docXml.DocumentElement == null) || (dsTemp.Namespace != docXml.DocumentElement.NamespaceURI))
            {
                LogRecordAdd("Обнаружены ошибки в выбранном ФОД. Формат ФОД не соответствует задаче.", true);
                this.LogRecordCloseStep();
                return null;
            }
            StringWriter sw = new StringWriter();
            // The schema is generated from the dataset itself, so it describes exactly the tables
            // that ReadXml will fill.
            dsTemp.WriteXmlSchema(sw);

            XmlSchema xsdSchema = XmlSchema.Read(new StringReader(sw.ToString()), this.MyValidationEvent);
            docXml.Schemas.Add(xsdSchema);

            // The file is read a second time, directly into the dataset; the resolver is cleared
            // here too.
            using (XmlTextReader reader = new XmlTextReader(fileName))
            {
                reader.XmlResolver = null;
                dsTemp.ReadXml(reader);
            }

            return dsTemp;
        }

        private void MyValidationEvent(object sender, ValidationEventArgs e)
        {
            hasXmlErrors = true;
        }

        private DataTable CreateTerminTable()
        {
            // CLT_ID alone is the key, so term ids must be unique across the whole file even
            // between classifiers, or ReadXml fails on the duplicate.
            DataTable table = new DataTable("CL_Termin");
            table.Columns.Add("CLT_ID", typeof(int)); //0
            table.Columns.Add("CL_ID", typeof(int)); //1
            table.Columns.Add("CLT_NAME", typeof(string)); //2
            table.Columns.Add("CLT_DATA", typeof(string)); //3
            table.Columns.Add("STATUS", typeof(string)); //4
            table.Columns.Add("CREATOR", typeof(string)); //5
            table.Columns.Add("DATE_CR", typeof(DateTime)); //6
            table.PrimaryKey = new DataColumn[] { table.Columns["CLT_ID"] };
            return table;
        }

        #region [+]log

        public void LogRecordMakeBold()
        {
            log.LogRecordMakeBold(iStep);
        }

        public void LogRecordMakeRed()
        {
            log.LogRecordMakeRed(iStep);
        }

        /// <summary>
        /// Stores the new record's number in iStep so that the following close or style call
        /// targets it.
        /// </summary>
        public void LogRecordAdd(string sName, bool isStartStep)
        {
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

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
        #endregion

        /// <summary>
        /// Disposes the designer container's components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: multiselect file dialog with an XML filter, load button disabled until
        /// files are chosen, and the log grid bound to dsLog.dtDataLoadLog through bsDataLoadLog,
        /// so rows added by Logging appear in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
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
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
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
            this.ofSelectFile.Filter = "Файл ФОД|*.xml|Все файлы|*.*";
            this.ofSelectFile.Multiselect = true;
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(137, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(621, 20);
            this.tbDir.TabIndex = 1;
            // 
            // dataImport
            // 
            this.dataImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.stopTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stopTime.Enabled = false;
            this.stopTime.Location = new System.Drawing.Point(135, 52);
            this.stopTime.Name = "stopTime";
            this.stopTime.Size = new System.Drawing.Size(423, 20);
            this.stopTime.TabIndex = 4;
            this.stopTime.TabStop = false;
            // 
            // startTime
            // 
            this.startTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(667, 115);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 17;
            this.printProtocolButton.Text = "Напечатать протокол";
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
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.colDTEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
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
            this.colDTStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDTStart.FieldName = "DTStart";
            this.colDTStart.Name = "colDTStart";
            this.colDTStart.Visible = true;
            this.colDTStart.VisibleIndex = 3;
            this.colDTStart.Width = 114;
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
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(805, 295);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
            // 
            // GeoFundOutFODImport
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
            this.Name = "GeoFundOutFODImport";
            this.ShowIcon = false;
            this.Text = "Импорт заявки на выдачу";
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
    }
}
