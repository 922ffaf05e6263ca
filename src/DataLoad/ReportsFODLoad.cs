/*
 * Imports report records from one or more selected spreadsheet files into the database and writes
 * every step to a log grid shown on the form. The user first picks files, which enables loading;
 * each load run then builds a fresh ReportsFODImport whose Logging object writes into dsLog, the
 * dataset bound to grLog. LoadData handles one file: it reads it into a DataSet, checks each
 * table's shape, validates rows, derives an organisation type and calls the uspAddArchiveOrder
 * stored procedure, logging the texts it returns. Failures are caught per file, so one bad file
 * does not stop the others, and the printed protocol is the grid itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DRARARO_Utils.DBAccess;
using System.Text.RegularExpressions;

namespace GarveVel.DataLoad
{
    public class ReportsFODLoad : DevExpress.XtraEditors.XtraForm
    {
        #region private fields

        /// <summary>
        /// Full paths from the last file selection; stays null until a selection is made, which is
        /// why btnLoadData starts disabled.
        /// </summary>
        private string[] sFiles;
        /// <summary>
        /// Recreated on every load run and used by LoadData for reading files, logging and step
        /// handling.
        /// </summary>
        private ReportsFODImport oFODImport;
        private MainDBHelper dbhelperDest;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grLog;
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private dsDataLoadLog dsLog;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraEditors.TextEdit stopTime;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private DevExpress.XtraEditors.TextEdit startTime;
        private System.Windows.Forms.GroupBox dataImport;
        private DevExpress.XtraEditors.LabelControl finishTimeLabel;
        private DevExpress.XtraEditors.LabelControl startTimeLabel;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private System.Windows.Forms.FolderBrowserDialog fbdDRARARORazr;
        private DevExpress.XtraEditors.TextEdit tbDir;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraEditors.SimpleButton bntSelectFile;
        private System.Windows.Forms.GroupBox dataForImport;
        private System.Windows.Forms.OpenFileDialog ofSelectFile;
        #endregion

        public int iORId { get; set; }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public ReportsFODLoad()
        {
            InitializeComponent();
        }

        #region GUI event handlers
        /// <summary>
        /// Starts the dialog at "C:", or at the folder saved in the user's registry settings when
        /// that folder still exists.
        /// </summary>
        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            ofSelectFile.InitialDirectory = "C:";

            object dir = CommonUtils.getUserAppDataRegistryValue("OrderImportPath");
            if (dir != null && Directory.Exists(dir.ToString()))
            {
                ofSelectFile.InitialDirectory = dir.ToString();
            }

            if (ofSelectFile.ShowDialog() == DialogResult.OK)
            {
                // Stores the folder of the selected files so the next dialog opens there.
                CommonUtils.setUserAppDataRegistryValue("OrderImportPath",
                                                    Path.GetDirectoryName(ofSelectFile.FileName));
                // sFiles keeps full paths, while the text box shows only the file names joined
                // with "; ".
                sFiles = ofSelectFile.FileNames;
                tbDir.Text = string.Join("; ", ofSelectFile.SafeFileNames);
                btnLoadData.Enabled = true;
                // Clears the previous run's log, times and print option so the grid only ever
                // shows one run.
                dsLog.dtDataLoadLog.Clear();
                grLog.Refresh();
                printProtocolButton.Enabled = false;
                startTime.Text = "";
                stopTime.Text = "";
            }
        }

        //Загрузка данных в текущую БД из выбранного файла
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // Runs the import for every selected file on the UI thread, marking start and end
            // times in the log and the two time boxes.
            this.Cursor = Cursors.WaitCursor;
            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;
            oFODImport = new ReportsFODImport();
            oFODImport.log = new Logging(dsLog, grLog, viewLog);
            
            oFODImport.iStep = 0;
            oFODImport.LogRecordAdd(string.Format("Импорт выбранных ФОД"), true);
            // The step number captured right after the opening record is used again at the end to
            // stamp and read that record's end time.
            int iStep = oFODImport.iStep;
            // Record 1 is read for the start time; this is the opening record just added to the
            // freshly created log.
            dsDataLoadLog.dtDataLoadLogRow ts = oFODImport.LogRecordGet(1);
            startTime.Text = ts.DTStart.ToLongDateString() + " " + ts.DTStart.ToLongTimeString();
            foreach (string sFileName in sFiles)
            {
                // Each file gets its own try block, so an exception only ends that file's
                // processing.
                try
                {
                    LoadData(sFileName);
                }
                catch (Exception ex)
                {
                    FileInfo fiFOD = new FileInfo(sFileName);
                    oFODImport.LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", fiFOD.Name), false);
                    // Closes the step that LoadData may have left open before the failure, then
                    // the exception goes to ErrorLog and the loop moves on.
                    oFODImport.LogRecordCloseStep();
                    new ErrorLog().LogError(ex);
                }
            }
            oFODImport.LogRecordAdd(string.Format("Импорт завершен"), false);
            oFODImport.LogRecordSetValues(iStep, null, DateTime.MinValue, DateTime.Now, 1);
            ts = oFODImport.LogRecordGet(iStep);
            stopTime.Text = ts.DTEnd.ToLongDateString() + " " + ts.DTEnd.ToLongTimeString();
            printProtocolButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Processes one file; returns early without touching the database when LoadDataFromFOD
        /// yields a DataSet with no tables.
        /// </summary>
        private void LoadData(string sFileName)
        {
            FileInfo fiFOD = new FileInfo(sFileName);
            oFODImport.LogRecordAdd(string.Format("Открытие ФОД '{0}'", fiFOD.Name), true);
            DataSet resultSet = oFODImport.LoadDataFromFOD(sFileName);

            oFODImport.LogRecordCloseStep();
            if (resultSet.Tables.Count == 0)
            {
                oFODImport.LogRecordAdd("Загрузка прервана из-за ошибок в ФОД", true);
                oFODImport.LogRecordCloseStep();
                return;
            }

            DataLoadDBHelper destDbhelper = new DataLoadDBHelper();
            DataTable dt;
            // Read once per file, so every row in the file is checked against the same maximum.
            int maxInvNum = DbQueries.GetMaxInvNum();
            // The pattern is not anchored, so any value containing "П_" plus four digits, a hyphen
            // and two digits (e.g. "П_1234-56") matches and skips the numeric checks.
            Regex r = new Regex("П_\\d{4}-\\d{2}");
            foreach (DataTable table in resultSet.Tables)
            {
                // Removes "$" from the table name for log messages, e.g. "Sheet1$" becomes
                // "Sheet1".
                string defaultDestName = table.TableName.Replace("$", "");

                //Если есть заказы в листе
                if (table.Rows.Count == 0)
                {
                    oFODImport.LogRecordAdd(string.Format("В '{0}' отсутствуют уведомления", defaultDestName), false);
                    continue;
                }
                // A table is accepted only with at least 10 columns, since columns 0–9 are read,
                // and with "заказчик" in column 5 of its first row, compared case- and
                // space-insensitively; that row is the header.
                if (table.Columns.Count < 10 || table.Rows[0][5].ToString().ToLower().Trim() != "заказчик")
                {
                    oFODImport.LogRecordAdd(string.Format("'{0}' пропущен, т.к не соответствует заданному для задачи формату данных.", defaultDestName), false);
                    continue;
                }

                //Удаляем первую строку
                table.Rows.Remove(table.Rows[0]);
                // iRow is incremented before use, so the first data row is reported as row 2,
                // counting the removed header as row 1.
                int iRow = 1;

                int iTemp;
                foreach (DataRow row in table.Rows)
                {
                    // Rows whose columns 0–5 are all DBNull or an empty string are skipped
                    // silently; a value of only spaces does not count as empty here.
                    iRow++;
                    //Проверка, нужно ли обрабатывать данную строку, или просто перенос строки по высоте
                    if ((row[0] == DBNull.Value || row[0].Equals("")) && (row[1] == DBNull.Value || row[1].Equals(""))
                        && (row[2] == DBNull.Value || row[2].Equals("")) && (row[3] == DBNull.Value || row[3].Equals(""))
                        && (row[4] == DBNull.Value || row[4].Equals(""))
                        && (row[5] == DBNull.Value || row[5].Equals("")))
                        continue;
                    //Обработка данной строки
                    if (row[1] == DBNull.Value || string.IsNullOrEmpty(row[1].ToString()))
                    {
                        oFODImport.LogRecordAdd(string.Format("{1}. Строка {0}. Не заполнено поле 'Инв.№ отчета'. Не обработано.", iRow, defaultDestName), false);
                        continue;
                    }
                    // Values not matching the pattern must parse as int and be no more than
                    // maxInvNum: "125" with a maximum of 200 passes, while "12a" or a number
                    // beyond the int range fails TryParse and is skipped with the same message.
                    if (!r.Match(row[1].ToString()).Success)
                    {
                        if (!int.TryParse(row[1].ToString(), out iTemp))
                        {
                            oFODImport.LogRecordAdd(string.Format("{1}. Строка {0}. Инвентарный номер отчета больше максимально возможного. Не обработано.", iRow, defaultDestName), false);
                            continue;
                        }
                        if (iTemp > maxInvNum)
                        {
                            oFODImport.LogRecordAdd(string.Format("{1}. Строка {0}. Инвентарный номер отчета больше максимального в БД ({2}). Не обработано.", iRow, defaultDestName, maxInvNum), false);
                            continue;
                        }
                    }
                    // The remaining checks run in order on columns 2, 4 and 6; the first missing
                    // value logs a message and skips the row.
                    if (row[2] == DBNull.Value || string.IsNullOrEmpty(row[2].ToString()))
                    {
                        oFODImport.LogRecordAdd(string.Format("{1}. Отчет инв. № {0}. Не заполнено поле '№ разрешения шифр заказа'. Не обработано.", row[1], defaultDestName), false);
                        continue;
                    }
                    if (row[4] == DBNull.Value || string.IsNullOrEmpty(row[4].ToString()))
                    {
                        oFODImport.LogRecordAdd(string.Format("{1}. Уведомление № {0} - не заполнено поле 'Исполнитель'. Не обработано.", row[2], defaultDestName), true);
                        continue;
                    }
                    if (row[6] == DBNull.Value || string.IsNullOrEmpty(row[6].ToString()))
                    {
                        oFODImport.LogRecordAdd(string.Format("{1}. Уведомление № {0} - не заполнено поле 'Назначение объекта'. Не обработано.", row[2], defaultDestName), true);
                        continue;
                    }
                    //Разбивка каком. на тип и название.

                    string strOrgBase = row[4].ToString();
                    string strType;
                    // One organisation name, compared case- and space-insensitively, gets the
                    // fixed type "ОАО".
                    if (strOrgBase.ToLower().Trim() == "трест грии")
                        strType = "ОАО";
                    else
                    {
                        // The organisation type is the text before the first quote or space, but
                        // only when that separator is within the first six characters: "ООО" for
                        // "ООО \"Geo\"". A separator at index 0 gives an empty type.
                        int typeIdx = strOrgBase.IndexOfAny(new char[] { '"', ' ' });
                        // For example, "Администрация города" has its first space at index 13, so
                        // its type becomes "Неизвестно".
                        strType = typeIdx <= 5 && typeIdx != -1 ? strOrgBase.Substring(0, typeIdx).Trim() : "Неизвестно";
                    }

                    // Names and values are paired by position: column 2 is the permission number,
                    // column 1 the inventory number, column 3 the date, then the executor's
                    // organisation ID, the purpose ID from column 6, and columns 5, 7, 8 and 9.
                    // The code then reads dt.Rows[0], so the procedure is expected to return at
                    // least one row with the four text and step columns.
                    dt = DBEngine.GetDataTable(CommandType.StoredProcedure, "uspAddArchiveOrder",
                                               new[]
                                                   {
                                                       "ORDER_PERM_NUM", "OR_INV_NUM", "OR_DATE_PERF",
                                                       "CLT_ID_EXECUTOR", "CLT_ID_OBJ_PURP", "ORDER_CUST", "Address",
                                                       "ReseachScope", "Note"
                                                   },
                                               new object[]
                                                   {
                                                       row[2], row[1], row[3],
                                                       destDbhelper.GetOrgID(row[4].ToString(),
                                                                             strType, "Неизвестно", "", "", "", "", ""),
                                                       destDbhelper.GetDestID(row[6].ToString()),
                                                       row[5], row[7], row[8], row[9]
                                                   });
                    //Добавление информации в протокол
                    oFODImport.LogRecordAdd(string.Format("Уведомление № {0} {1}", row[2], dt.Rows[0]["order_txt"]), dt.Rows[0]["order_step"].Equals(1));
                    //Логирование в гриде
                    if (dt.Rows[0]["order_step"].Equals(1))
                        oFODImport.LogRecordCloseStep();
                    // As with the order line, a step value of 1 adds the record as a step and
                    // closes it at once; any other value adds a plain record.
                    oFODImport.LogRecordAdd(string.Format("Отчет инв. № {0} {1}", row[1], dt.Rows[0]["order_result_txt"]), dt.Rows[0]["order_result_step"].Equals(1));
                    if (dt.Rows[0]["order_result_step"].Equals(1))
                        oFODImport.LogRecordCloseStep();
                }

            }
            // Logged only when the file finished without an exception; on failure the caller
            // writes the error record instead.
            oFODImport.LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", fiFOD.Name), false);
            return;
        }

        #endregion

        /// <summary>
        /// Prints the log grid as it is, which is the protocol of the last run.
        /// </summary>
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            grLog.ShowPrintPreview();
        }

        #region Component Designer generated code
        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and the components it holds, but only on explicit
            // disposal, not from a finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new dsDataLoadLog();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stopTime = new DevExpress.XtraEditors.TextEdit();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTime = new DevExpress.XtraEditors.TextEdit();
            this.dataImport = new System.Windows.Forms.GroupBox();
            this.finishTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.fbdDRARARORazr = new System.Windows.Forms.FolderBrowserDialog();
            this.tbDir = new DevExpress.XtraEditors.TextEdit();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.bntSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).BeginInit();
            this.dataImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
            this.dataForImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 167);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(740, 286);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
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
            this.grLog.Size = new System.Drawing.Size(728, 260);
            this.grLog.TabIndex = 5;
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
            this.viewLog.OptionsView.ShowGroupPanel = false;
            // 
            // colNMB
            // 
            this.colNMB.AppearanceHeader.Options.UseTextOptions = true;
            this.colNMB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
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
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colName.Caption = "Операция";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 120;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 321;
            // 
            // colComplete
            // 
            this.colComplete.AppearanceHeader.Options.UseTextOptions = true;
            this.colComplete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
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
            this.colDTStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDTStart.Caption = "Начало";
            this.colDTStart.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDTStart.FieldName = "DTStart";
            this.colDTStart.Name = "colDTStart";
            this.colDTStart.Visible = true;
            this.colDTStart.VisibleIndex = 3;
            this.colDTStart.Width = 114;
            // 
            // colDTEnd
            // 
            this.colDTEnd.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDTEnd.Caption = "Окончание";
            this.colDTEnd.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDTEnd.FieldName = "DTEnd";
            this.colDTEnd.Name = "colDTEnd";
            this.colDTEnd.Visible = true;
            this.colDTEnd.VisibleIndex = 4;
            this.colDTEnd.Width = 126;
            // 
            // stopTime
            // 
            this.stopTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stopTime.Enabled = false;
            this.stopTime.Location = new System.Drawing.Point(135, 52);
            this.stopTime.Name = "stopTime";
            this.stopTime.Size = new System.Drawing.Size(358, 20);
            this.stopTime.TabIndex = 4;
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(18, 26);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(113, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файл обмена данными";
            // 
            // startTime
            // 
            this.startTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startTime.Enabled = false;
            this.startTime.Location = new System.Drawing.Point(135, 24);
            this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(358, 20);
            this.startTime.TabIndex = 3;
            // 
            // dataImport
            // 
            this.dataImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataImport.Controls.Add(this.stopTime);
            this.dataImport.Controls.Add(this.startTime);
            this.dataImport.Controls.Add(this.finishTimeLabel);
            this.dataImport.Controls.Add(this.startTimeLabel);
            this.dataImport.Location = new System.Drawing.Point(12, 77);
            this.dataImport.Name = "dataImport";
            this.dataImport.Size = new System.Drawing.Size(528, 84);
            this.dataImport.TabIndex = 12;
            this.dataImport.TabStop = false;
            this.dataImport.Text = "Импорт данных";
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
            this.printProtocolButton.Location = new System.Drawing.Point(602, 126);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 14;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // fbdDRARARORazr
            // 
            this.fbdDRARARORazr.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.fbdDRARARORazr.ShowNewFolderButton = false;
            // 
            // tbDir
            // 
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(137, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(556, 20);
            this.tbDir.TabIndex = 5;
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(602, 95);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(131, 23);
            this.btnLoadData.TabIndex = 13;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSelectFile.Location = new System.Drawing.Point(698, 21);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new System.Drawing.Size(23, 23);
            this.bntSelectFile.TabIndex = 6;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.Click += new System.EventHandler(this.bntSelectFile_Click);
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
            this.dataForImport.Size = new System.Drawing.Size(740, 59);
            this.dataForImport.TabIndex = 11;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл ФОД|*.xls|Все файлы|*.*";
            this.ofSelectFile.Multiselect = true;
            // 
            // ReportsFODLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 465);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataImport);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.dataForImport);
            this.Name = "ReportsFODLoad";
            this.Text = "Импорт сведений об отчетах";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).EndInit();
            this.dataImport.ResumeLayout(false);
            this.dataImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
