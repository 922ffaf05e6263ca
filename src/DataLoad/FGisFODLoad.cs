/*
 * Lets the user pick one or more FOD files and imports each one into the database as a new order
 * result with its boreholes, soundings, layers and lab data. Every step is logged into a grid, and
 * the grid can be print-previewed. The load handler loops over the files and calls LoadData for
 * each one. When LoadData returns normally, the handler runs factor calculation on the saved order
 * result id. LoadData fills the dataset shared through the static FGisFODImport._dbhelper, saves
 * it and clears it again, so the files are processed strictly one after another. The axis order,
 * the sounding pressure units, the fund handling and the check distance are read from the form at
 * the start of each run.
 */
namespace GarveVel.DataLoad
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DRARARO_Utils;
    using DRARARO_Utils.DBAccess;
    using DRARARO_Utils.Logging;
    using GarveVel.DataLoad.dsFGisClassDecodeTableAdapters;
    
    // Форма для загрузки в ИСУПД данных из ФОД
    public class FGisFODLoad : XtraForm
    {
        /// <summary>
        /// Full paths from the open dialog, set only when the dialog returns OK; the load button
        /// stays disabled until then, so the loop in btnLoadData_Click never sees null.
        /// </summary>
        private string[] sFiles; // Имена выбранных файлов
        /// <summary>
        /// Single importer reused for every file and every run; it holds the log, the step counter
        /// and the check distance between calls.
        /// </summary>
        private FGisFODImport oFODImport;
        private IContainer components = (IContainer) null;
        private GroupBox groupBox1;
        private GridControl grLog;
        private BindingSource bsDataLoadLog;
        private dsDataLoadLog dsLog;
        private GridView gridView3;
        private GridColumn colNMB;
        private GridColumn colName;
        private GridColumn colComplete;
        private GridColumn colDTStart;
        private GridColumn colDTEnd;
        private TextEdit stopTime;
        private LabelControl underlyingFileLabel;
        private TextEdit startTime;
        private GroupBox dataImport;
        private LabelControl finishTimeLabel;
        private LabelControl startTimeLabel;
        private SimpleButton printProtocolButton;
        private FolderBrowserDialog fbdDRARARORazr;
        private TextEdit tbDir;
        private SimpleButton btnLoadData;
        private SimpleButton bntSelectFile;
        private GroupBox dataForImport;
        private OpenFileDialog ofSelectFile;
        private LabelControl labelControl1;
        private ImageComboBoxEdit cbeAxes;
        private LabelControl lblCLU_ID_LATR;
        private LabelControl lblCLU_ID_HEADR;
        private ImageComboBoxEdit CLU_ID_LATR;
        private ImageComboBoxEdit CLU_ID_HEADR;
        private CheckBox chkFundAsFictive;
        private SpinEdit seDistanceSelection;
        private LabelControl lblDistance;
        /// <summary>
        /// Axis mode read from cbeAxes when a run starts: 1 keeps the file's X/Y, 2 swaps them
        /// before any lookup or storage.
        /// </summary>
        private int iAxes = 1; // выбранная ось координат

        /// <summary>
        /// Форма для загрузки в ИСУПД данных из ФОД
        /// </summary>
        public FGisFODLoad()
        {
            this.InitializeComponent();
            this.oFODImport = new FGisFODImport();

            // Log records written by the importer land in dsLog, which the grid shows through
            // bsDataLoadLog, so progress appears in grLog.
            this.oFODImport.log = new Logging(this.dsLog, this.grLog, this.gridView3);

            // The designer fills both unit combos with fixed items; here they are cleared and
            // rebuilt from the database list of pressure units.
            DataTable dt = FGisFODImport._dbhelper.GetPressureFactors();
            this.CLU_ID_HEADR.Properties.Items.Clear();
            this.CLU_ID_LATR.Properties.Items.Clear();
            foreach (DataRow r in dt.Rows)
            {
                // Each combo gets its own item object built from the same row, so the two lists
                // never share an instance.
                ImageComboBoxItem item = new ImageComboBoxItem() {
                    Description = r["CLU_CODE"].ToString(),
                    Value = Convert.ToInt32(r["CLU_ID"])
                };
                CLU_ID_HEADR.Properties.Items.Add(item);
                // Preselects the unit whose id matches the default header-resistance factor; if no
                // row matches, the combo keeps no selection.
                if (Convert.ToInt32(item.Value) == Convert.ToInt32(Consts.PressureFactors.HeaderResist))
                {
                    CLU_ID_HEADR.SelectedItem = item;
                }
                item = new ImageComboBoxItem() {
                    Description = r["CLU_CODE"].ToString(),
                    Value = Convert.ToInt32(r["CLU_ID"])
                };
                CLU_ID_LATR.Properties.Items.Add(item);
                if (Convert.ToInt32(item.Value) == Convert.ToInt32(Consts.PressureFactors.LateralResist))
                {
                    CLU_ID_LATR.SelectedItem = item;
                }
            }
            // Seeds the distance spinner from the stored stratum check distance, replacing the
            // designer default.
            this.seDistanceSelection.Value = Convert.ToDecimal(FGisFODImport._dbhelper.GetStratumCheckDistance());
        }

        #region Кнопка с выбором файлов

        // Выбор файлов
        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            // A new selection resets the previous run's log, start and stop times and disables
            // printing until the next load finishes.
            if (this.ofSelectFile.ShowDialog() == DialogResult.OK)
            {
                this.sFiles = this.ofSelectFile.FileNames;
                this.tbDir.Text = string.Join("; ", this.ofSelectFile.SafeFileNames);
                this.btnLoadData.Enabled = true;
                
                this.dsLog.dtDataLoadLog.Clear();
                this.grLog.Refresh();
                this.printProtocolButton.Enabled = false;
                this.startTime.Text = "";
                this.stopTime.Text = "";
            }
        }

        #endregion

        #region Загрузка данных

        // Загрузка данных
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled while the files load; print is re-enabled only after the
            // last file.
            this.Cursor = Cursors.WaitCursor;
            this.btnLoadData.Enabled = false;
            this.printProtocolButton.Enabled = false;

            this.oFODImport.log.ClearStyleData();
            // Resetting the step counter restarts log numbering for this run, and the top-level
            // record is expected to be number 1.
            this.oFODImport.iStep = 0;
            this.oFODImport.ChkDistance = Convert.ToDouble(this.seDistanceSelection.Value);

            this.oFODImport.LogRecordAdd(string.Format("Импорт выбранных ФОД"), true);
            // Remembers the top-level record so it can be marked complete after all files are
            // done.
            int iGlobalStep = this.oFODImport.iStep;

            dsDataLoadLog.dtDataLoadLogRow rowLogger = this.oFODImport.LogRecordGet(1);
            this.startTime.Text = rowLogger.DTStart.ToLongDateString() + " " + rowLogger.DTStart.ToLongTimeString();

            // Takes the value of the selected axis item (1 or 2) rather than its index.
            this.iAxes = int.Parse(((DevExpress.XtraEditors.Controls.ComboBoxItem)this.cbeAxes.Properties.Items[this.cbeAxes.SelectedIndex]).Value.ToString());

            bool bError = false;
            List<int> oORIdList = new List<int>();
            int iFODImportORId;

            foreach (string sFile in this.sFiles)
            {
                // Найдем все выбранные ФОД-файлы и обработаем их
                oORIdList.Clear();
                bError = false;
                // An exception from any file, including a parse failure in its data, is logged and
                // closes that file's step; the loop then moves on, and factor calculation runs
                // only for files that finish without one.
                try
                {
                    this.LoadData(sFile, out iFODImportORId);
                }
                catch (Exception ex)
                {
                    bError = true;
                    FileInfo fi = new FileInfo(sFile);
                    this.oFODImport.LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", fi.Name), false);
                    this.oFODImport.LogRecordCloseStep();
                    new ErrorLog().LogError(ex);
                    continue;
                }
                if (!bError)
                {
                    this.oFODImport.LogRecordAdd("Вычисление расчетных показателей", true);
                    // The step number is captured right after adding the record, so
                    // LogRecordSetValues stamps the end time on this calculation record and not on
                    // a later one.
                    int iTaskStep = this.oFODImport.iStep;
                    FGisFODImport._dbhelper.CalculateFactorValues(iFODImportORId);
                    this.oFODImport.LogRecordSetValues(iTaskStep, null, DateTime.MinValue, DateTime.Now, 1);
                }
            }
            this.oFODImport.LogRecordAdd(string.Format("Импорт завершен"), false);
            // Closes the top-level record opened at the start; its end time then feeds the
            // stop-time box.
            this.oFODImport.LogRecordSetValues(iGlobalStep, null, DateTime.MinValue, DateTime.Now, 1);

            rowLogger = this.oFODImport.LogRecordGet(iGlobalStep);
            this.stopTime.Text = rowLogger.DTEnd.ToLongDateString() + " " + rowLogger.DTEnd.ToLongTimeString();

            this.printProtocolButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Imports one file and returns the saved order result id through iORId. The id stays 0
        /// when the data check rejects the file, and in that case nothing is saved.
        /// </summary>
        private void LoadData(string sFileName, out int iORId)
        {
            iORId = 0;
            FileInfo fi = new FileInfo(sFileName);
            this.oFODImport.LogRecordAdd(string.Format("Открытие ФОД '{0}'", fi.Name), true);
            this.oFODImport.LogRecordMakeBold();
            this.oFODImport.LogRecordCloseStep();
            dsFGisFOD iFOD;
            // Loads the file into a typed dataset, which is also kept inside the importer for the
            // data check and later loaders.
            this.oFODImport.LoadDataFromFOD(sFileName, out iFOD);

            // A check result of 2 ends the import of this file before any database rows are built.
            if (this.oFODImport.CheckDataSet(this.iAxes) == 2)
            {
                return;
            }
            
            // Выделим необходимые поля из титула ФОДа
            string sAPU = "", sZAKAZ = "";
            // Title rows are key/value pairs in F1/F2, with keys compared in upper case. The loop
            // stops at the first APU row, so a ZAKAZ row after it is ignored. For example, rows
            // ZAKAZ=" 12 " then APU="A-5" give sZAKAZ "12" and sAPU "A-5".
            foreach (dsFGisFOD._Titul_Row r in iFOD._Titul_.Rows)
            {
                if (r.F1.ToUpper() == "ZAKAZ") 
                    sZAKAZ = r.F2.Trim();
                if (r.F1.ToUpper() == "APU")
                {
                    sAPU = r.F2.Trim();
                    break;
                }
            }

            // Without a ZAKAZ row, the field number falls back to the notification number.
            if (sZAKAZ == String.Empty)
                sZAKAZ = sAPU;

            this.oFODImport.LogRecordAdd("Номер уведомления: " + sAPU, false);

            DataLoadDBHelper inHelper = new DataLoadDBHelper();
            this.oFODImport.PrepareDBHelper();
            int iORDERRecID = inHelper.GetRazrID(sAPU);
            // When no notification exists for this APU number, a placeholder is created with
            // "unknown" lookups and its id is read back by the same number.
            if (iORDERRecID < 1)
            {
                this.oFODImport.LogRecordAdd("Уведомление не найдено. Создано новое", true);
                string sUNDEF = "Неизвестно";
                inHelper.AddRazr(inHelper.GetPrefiksID("%неизвестно%"), inHelper.GetOrgID(sUNDEF, "Неизвестно", "Неизвестно", "",
                                 "", "", "", ""), inHelper.GetDestID("Неизвестно"), inHelper.GetPuproseID("Неизвестно"), sAPU, "Неизвестно", 
                                 "", DateTime.MinValue, DateTime.MinValue, "", DateTime.MinValue, "", "");
                iORDERRecID = inHelper.GetRazrID(sAPU);
                this.oFODImport.LogRecordCloseStep();
            }

            // Starts the order result row that every borehole link below hangs from.
            Main.ORDER_RESULTRow newOR = FGisFODImport._dbhelper.GetNewOrderResult(iORDERRecID);
            newOR.USER_ID_EXEC = CommonUtils.CurrentUserID;
            newOR.OR_FIELD_NUM = sZAKAZ;
            newOR.OR_DATE_PERF = DateTime.Now;

            // The link table gets a foreign key to ORDER_RESULT with cascading updates, so when
            // OR_ID changes the link rows follow the new id. The key is added only if absent and
            // is removed again after the save.
            if (FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints[FGisFODImport.sConstrName] == null)
            {
                ForeignKeyConstraint FK_orbLabORB = new ForeignKeyConstraint(FGisFODImport.sConstrName,
                    FGisFODImport._dbhelper.DS.ORDER_RESULT.OR_IDColumn,
                    FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.OR_IDColumn);

                FK_orbLabORB.UpdateRule = Rule.Cascade;

                FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints.Add(FK_orbLabORB);
            }
            
            // For each layer with a numeric i_Leg that has no geotechnical body yet, a soil
            // description and a body are created and then filled from the layer. A null or
            // non-numeric i_Leg is skipped.
            dsFGisFOD._Sloi_Row[] foundSlRows = (dsFGisFOD._Sloi_Row[])iFOD._Sloi_.Select();
            if (foundSlRows.Length > 0)
            {
                this.oFODImport.LogRecordAdd("Добавление ИГЭ", true);
                foreach (dsFGisFOD._Sloi_Row r in foundSlRows)
                {
                    int iIGENMB = -1;
                    if (!r.Isi_LegNull() && int.TryParse(r.i_Leg, out iIGENMB) && this.oFODImport.GetGeotechBodyID(iIGENMB) == 0)
                    {
                        // ИГЭ-шифра нет во вновь создаваемом ОР. Ипортируем ее из ФОда
                        int iSoilDescription = FGisFODImport._dbhelper.GetNewSoilDescriptionID();
                        FGisFODImport._dbhelper.GetNewGeotechID(iIGENMB, newOR.OR_ID.ToString(), iSoilDescription);
                        this.oFODImport.SetSoilDescription(iSoilDescription, r, true, null);                        
                    }
                }
                this.oFODImport.LogRecordCloseStep();
            }

            foreach (dsFGisFOD._Bur_Row r in iFOD._Bur_.Rows)
            {
                // В цикле по скважинам из ФОДа
                this.oFODImport.LogRecordAdd(string.Format("Обработка выработки {0}", r.c_Bur), true);
                int iLegLogRecord = this.oFODImport.iStep;
                // int, double and byte Parse throw on malformed values, and that failure is
                // reported by the caller's catch.
                int iBurNMB = int.Parse(r.i_Bur);
                double dXX = double.Parse(r.f_XX);
                double dYY = double.Parse(r.f_YY);
                // Swapping happens before the fund lookup and before storing, so both use the same
                // axis order.
                if (this.iAxes == 2)
                {
                    // Меняем оси
                    double dTmp = dXX;
                    dXX = dYY;
                    dYY = dTmp;
                }
                double dZZ = double.Parse(r.f_ZZ);
                byte iBSDtmp = byte.Parse(r.i_BSD);
                bool bNewBorehole = true;
                Main.BOREHOLLRow bhr = null;
                // A fund borehole gets a new record when the checkbox is ticked (the default).
                // Otherwise it is looked up by kind and coordinates, and only a found id with a
                // value above 0 reuses the existing row.
                if (byte.Parse(r.i_NFC) == (byte)Consts.BorehollConditionKind.Fund)
                {
                    // Скважина находится в фонде
                    if (chkFundAsFictive.Checked)
                    {
                        // Следует создать для нее новую запись в БД
                        bNewBorehole = true;
                    }
                    else
                    {
                        // Необходимо попытаться найти эту скважину в фонде
                        int borehollId = 0;

                        GetFundBorehollByCoordsTableAdapter adp = 
                            new GetFundBorehollByCoordsTableAdapter() { Connection = { ConnectionString = DBEngine.connectionString } };

                        DataTable dt = adp.GetData(iBSDtmp, dXX, dYY, dZZ);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            borehollId = int.Parse(dt.Rows[0][0].ToString());
                        }

                        if (borehollId > 0)
                        {
                            // Если найдена, то импортируем ее 
                            new DRARARO_Utils.DBAccess.MainTableAdapters.BOREHOLLTableAdapter() 
                                { Connection = { ConnectionString = DBEngine.connectionString }, ClearBeforeFill = false}.FillData(FGisFODImport._dbhelper.DS.BOREHOLL, borehollId);
                            bhr = FGisFODImport._dbhelper.DS.BOREHOLL.FindByBH_ID(borehollId);
                            bNewBorehole = false;
                        }
                    }
                }
                // New record path, used for non-fund boreholes, for fund boreholes when the
                // checkbox is ticked, and when the lookup finds nothing.
                if (bNewBorehole)
                {
                    // Необходимо создать в справочнике новую выработку
                    bhr = FGisFODImport._dbhelper.DS.BOREHOLL.FindByBH_ID(FGisFODImport._dbhelper.GetNewBorehollID());
                    bhr.BH_NAME = r.c_Bur;
                    bhr.BH_NUM_FIELD = r.c_Bur;

                    bhr.BH_KIND = iBSDtmp;
                    
                    bhr.BH_DATA_VERIFIED = false; // для ФОД по умолчанию обработки данных не верифицированы

                    // Only static and dynamic soundings take the header and lateral resistance
                    // units from the combos.
                    if (bhr.BH_KIND == (byte)Consts.BorehollKind.СтатическоеЗондирование || 
                        bhr.BH_KIND == (byte)Consts.BorehollKind.ДинамическоеЗондирование) 
                    {
                        bhr.CLU_ID_HEADR = Convert.ToInt32(this.CLU_ID_HEADR.EditValue);
                        bhr.CLU_ID_LATR = Convert.ToInt32(this.CLU_ID_LATR.EditValue);
                    }

                    bhr.BH_COORD_X = dXX;
                    bhr.BH_COORD_Y = dYY;
                    bhr.BH_COORD_Z = dZZ;
                    // New boreholes become Active. Equipment and fund boreholes become Exported,
                    // lose their field number and get a plan number only when the name is an
                    // integer: "125" gives 125, while "C-3" leaves it unset.
                    if (byte.Parse(r.i_NFC) == (byte)Consts.BorehollConditionKind.New)
                        bhr.STATUS = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Active));
                    else       // Скважина/зондирование из фонда или с оборудования
                        if (byte.Parse(r.i_NFC) == (byte)Consts.BorehollConditionKind.Equipment ||
                            byte.Parse(r.i_NFC) == (byte)Consts.BorehollConditionKind.Fund)
                        {
                            bhr.STATUS = Consts.GetProcessingStatus((int)Consts.BorehollStatus.Exported);
                            bhr.BH_NUM_FIELD = string.Empty;
                            int iBHNumPL;

                            if (int.TryParse(r.c_Bur, out iBHNumPL))
                            {
                                bhr.BH_NUM_PL = iBHNumPL;
                            }
                        }

                    DateTime dtBoreDate;
                    // A missing or unparseable date, or one earlier than the parsed lower bound,
                    // is stored as DateTime.MaxValue.
                    if (r.Isd_DateNull() || !DateTime.TryParse(r.d_Date, out dtBoreDate))
                        dtBoreDate = DateTime.MaxValue;
                    if (dtBoreDate > DateTime.MaxValue || dtBoreDate < DateTime.Parse("01/01/1753"))
                        dtBoreDate = DateTime.MaxValue;
                    bhr.BH_DATE_BORE = dtBoreDate;
                    // Uses the existing planshet containing the point or creates one; if creation
                    // returns 0 or less, PL_ID is left unset.
                    int iBurPlanshetId = DRARARO_Utils.CommonUtils.GetPlanshetByPoint(bhr.BH_COORD_X, bhr.BH_COORD_Y);
                    if (iBurPlanshetId > 0)
                    {
                        bhr.PL_ID = iBurPlanshetId;
                    }
                    else
                    {
                        iBurPlanshetId = this.oFODImport.CreatePlanshet(bhr.BH_COORD_X, bhr.BH_COORD_Y);
                        if (iBurPlanshetId > 0)
                        { 
                            bhr.PL_ID = iBurPlanshetId;
                        }
                    }
                }
                // Links the borehole to the new order result; the flag records whether the
                // borehole is new to the database.
                Main.ORDER_RESULT_BOREHOLLRow ORBLnewRow = FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.AddORDER_RESULT_BOREHOLLRow(newOR, bhr, bNewBorehole);
                
                // Wells always get their layers, even when taken from the fund. Lab data and the
                // type update happen only for new wells: samples give the core type, layers
                // without samples give the stratum type, and otherwise the type is left as it was.
                if (bhr.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell))
                {
                    this.oFODImport.LoadLayers(iBurNMB, bhr, ORBLnewRow, bNewBorehole);  // Загрузим данные по геолотическому разрезу
                    if (bNewBorehole)
                    {
                        this.oFODImport.LoadLabData(iBurNMB, bhr); // Загрузим данные по лабораторным испытаниям
                        if (FGisFODImport._dbhelper.DS.SOIL_SAMPLE.Select(string.Format("BH_ID={0}", bhr.BH_ID.ToString())).Length > 0)  // Есть образцы
                        {
                            bhr.BH_TYPE = Convert.ToByte(Consts.BorehollType.КернСкважины); // По умолчанию имеем тип "изыскательская выработка". Если были лаб. испытания - тип не меняем
                        }
                        else if (FGisFODImport._dbhelper.DS.BOREHOLL_STRATUM.Select(string.Format("OSB_ID={0}", ORBLnewRow.OSB_ID.ToString())).Length > 0)  // Есть разрез, но нет лаб.испытаний
                        { 
                            bhr.BH_TYPE = Convert.ToByte(Consts.BorehollType.ПластСкважины); // Опробывательные скважины
                        }
                    }
                }
                else if (bhr.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) && bNewBorehole)
                {
                    this.oFODImport.LoadStaticProbe(iBurNMB, bhr);
                }
                else if (bhr.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование) && bNewBorehole)
                {
                    this.oFODImport.LoadDinamicProbe(iBurNMB, bhr);
                }

                string loadDetails = bNewBorehole ? "добавлена" : "включена из фонда";
                // Rewrites this borehole's log record with its kind and whether it was added or
                // taken from the fund.
                this.oFODImport.LogRecordSetValues(iLegLogRecord, string.Format("Выработка '{0}' ({1}) {2}", r.c_Bur, 
                    Consts.GetBorehollKindName((Consts.BorehollKind)bhr.BH_KIND), loadDetails),
                    DateTime.MinValue, DateTime.Now, 1);
            }
            // Пронумеруем слои
            Main.GEOTECH_BODYRow[] foundRows = (Main.GEOTECH_BODYRow[])FGisFODImport._dbhelper.DS.GEOTECH_BODY.Select("", "GB_NMB ASC");
            for (int irec = 0; irec < foundRows.Length; irec++)
            {
                foundRows[irec].GB_NMB = irec + 1;
            }
            this.oFODImport.LogRecordAdd("Сохранение данных в БД", true);
            FGisFODImport._dbhelper.SaveOrderResultFromFODToDB();
            // Read after the save, so any id change made during the save reaches the caller
            // through the cascade.
            iORId = newOR.OR_ID;

            // Clearing the shared dataset and dropping the constraint leaves a clean state for the
            // next file.
            FGisFODImport._dbhelper.DS.Clear();
            if (FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints[FGisFODImport.sConstrName] != null)
            {
                FGisFODImport._dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints.Remove(FGisFODImport.sConstrName);   
            }
            this.oFODImport.LogRecordCloseStep();
            this.oFODImport.LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", fi.Name), false);
            this.oFODImport.LogRecordMakeBold();
        }
        #endregion

        #region Печать протокола

        // Печать протокола
        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            // Shows a print preview of the log grid exactly as it is currently displayed.
            grLog.ShowPrintPreview();
        }

        #endregion

        #region Деструктор

        /// <summary>
        /// Releases the components container holding the binding source, then the form's own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Конструктор

        /// <summary>
        /// Builds and lays out the controls. The unit combo items set here are replaced in the
        /// constructor. The axis combo defaults to value 2, and multiple file selection is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            this.groupBox1 = new GroupBox();
            this.grLog = new GridControl();
            this.bsDataLoadLog = new BindingSource(this.components);
            this.dsLog = new dsDataLoadLog();
            this.gridView3 = new GridView();
            this.colNMB = new GridColumn();
            this.colName = new GridColumn();
            this.colComplete = new GridColumn();
            this.colDTStart = new GridColumn();
            this.colDTEnd = new GridColumn();
            this.stopTime = new TextEdit();
            this.underlyingFileLabel = new LabelControl();
            this.startTime = new TextEdit();
            this.dataImport = new GroupBox();
            this.finishTimeLabel = new LabelControl();
            this.startTimeLabel = new LabelControl();
            this.printProtocolButton = new SimpleButton();
            this.fbdDRARARORazr = new FolderBrowserDialog();
            this.tbDir = new TextEdit();
            this.btnLoadData = new SimpleButton();
            this.bntSelectFile = new SimpleButton();
            this.dataForImport = new GroupBox();
            this.seDistanceSelection = new SpinEdit();
            this.lblDistance = new LabelControl();
            this.chkFundAsFictive = new CheckBox();
            this.lblCLU_ID_LATR = new LabelControl();
            this.lblCLU_ID_HEADR = new LabelControl();
            this.CLU_ID_LATR = new ImageComboBoxEdit();
            this.CLU_ID_HEADR = new ImageComboBoxEdit();
            this.cbeAxes = new ImageComboBoxEdit();
            this.labelControl1 = new LabelControl();
            this.ofSelectFile = new OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.grLog.BeginInit();
            ((ISupportInitialize)this.bsDataLoadLog).BeginInit();
            this.dsLog.BeginInit();
            this.gridView3.BeginInit();
            this.stopTime.Properties.BeginInit();
            this.startTime.Properties.BeginInit();
            this.dataImport.SuspendLayout();
            this.tbDir.Properties.BeginInit();
            this.dataForImport.SuspendLayout();
            this.seDistanceSelection.Properties.BeginInit();
            this.CLU_ID_LATR.Properties.BeginInit();
            this.CLU_ID_HEADR.Properties.BeginInit();
            this.cbeAxes.Properties.BeginInit();
            this.SuspendLayout();
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add((Control) this.grLog);
            this.groupBox1.Location = new Point(12, 202);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(960, 251);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
            this.grLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grLog.DataSource = (object) this.bsDataLoadLog;
            gridLevelNode1.RelationName = "Level1";
            this.grLog.LevelTree.Nodes.AddRange(new GridLevelNode[1]
            {
        gridLevelNode1
            });
            this.grLog.Location = new Point(6, 20);
            this.grLog.MainView = (BaseView) this.gridView3;
            this.grLog.Name = "grLog";
            this.grLog.Size = new Size(948, 225);
            this.grLog.TabIndex = 5;
            this.grLog.TabStop = false;
            this.grLog.ViewCollection.AddRange(new BaseView[1]
            {
        (BaseView) this.gridView3
            });
            this.bsDataLoadLog.DataMember = "dtDataLoadLog";
            this.bsDataLoadLog.DataSource = (object) this.dsLog;
            this.dsLog.DataSetName = "dsDataLoadLog";
            this.dsLog.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.gridView3.Columns.AddRange(new GridColumn[5]
            {
        this.colNMB,
        this.colName,
        this.colComplete,
        this.colDTStart,
        this.colDTEnd
            });
            this.gridView3.GridControl = this.grLog;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.colNMB.AppearanceHeader.Options.UseTextOptions = true;
            this.colNMB.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colNMB.Caption = "№";
            this.colNMB.FieldName = "NMB";
            this.colNMB.Name = "colNMB";
            this.colNMB.Visible = true;
            this.colNMB.VisibleIndex = 0;
            this.colNMB.Width = 33;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colName.Caption = "Операция";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 120;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 321;
            this.colComplete.AppearanceHeader.Options.UseTextOptions = true;
            this.colComplete.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colComplete.Caption = "Выполнено";
            this.colComplete.FieldName = "Complete";
            this.colComplete.Name = "colComplete";
            this.colComplete.Visible = true;
            this.colComplete.VisibleIndex = 2;
            this.colComplete.Width = 56;
            this.colDTStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTStart.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colDTStart.Caption = "Начало";
            this.colDTStart.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTStart.DisplayFormat.FormatType = FormatType.Custom;
            this.colDTStart.FieldName = "DTStart";
            this.colDTStart.Name = "colDTStart";
            this.colDTStart.Visible = true;
            this.colDTStart.VisibleIndex = 3;
            this.colDTStart.Width = 114;
            this.colDTEnd.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTEnd.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colDTEnd.Caption = "Окончание";
            this.colDTEnd.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTEnd.DisplayFormat.FormatType = FormatType.Custom;
            this.colDTEnd.FieldName = "DTEnd";
            this.colDTEnd.Name = "colDTEnd";
            this.colDTEnd.Visible = true;
            this.colDTEnd.VisibleIndex = 4;
            this.colDTEnd.Width = 126;
            this.stopTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.stopTime.Enabled = false;
            this.stopTime.Location = new Point(135, 52);
            this.stopTime.Name = "stopTime";
            this.stopTime.Size = new Size(578, 20);
            this.stopTime.TabIndex = 4;
            this.stopTime.TabStop = false;
            this.underlyingFileLabel.Location = new Point(18, 26);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new Size(113, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файл обмена данными";
            this.startTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.startTime.Enabled = false;
            this.startTime.Location = new Point(135, 24);
            this.startTime.Name = "startTime";
            this.startTime.Size = new Size(578, 20);
            this.startTime.TabIndex = 3;
            this.startTime.TabStop = false;
            this.dataImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataImport.Controls.Add((Control) this.stopTime);
            this.dataImport.Controls.Add((Control) this.startTime);
            this.dataImport.Controls.Add((Control) this.finishTimeLabel);
            this.dataImport.Controls.Add((Control) this.startTimeLabel);
            this.dataImport.Location = new Point(12, 115);
            this.dataImport.Name = "dataImport";
            this.dataImport.Size = new Size(748, 84);
            this.dataImport.TabIndex = 12;
            this.dataImport.TabStop = false;
            this.dataImport.Text = "Импорт данных";
            this.finishTimeLabel.Location = new Point(18, 56);
            this.finishTimeLabel.Name = "finishTimeLabel";
            this.finishTimeLabel.Size = new Size(87, 13);
            this.finishTimeLabel.TabIndex = 2;
            this.finishTimeLabel.Text = "Время окончания";
            this.startTimeLabel.Location = new Point(18, 28);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new Size(69, 13);
            this.startTimeLabel.TabIndex = 0;
            this.startTimeLabel.Text = "Время начала";
            this.printProtocolButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new Point(822, 164);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new Size(131, 23);
            this.printProtocolButton.TabIndex = 14;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new EventHandler(this.printProtocolButton_Click);
            this.fbdDRARARORazr.RootFolder = Environment.SpecialFolder.MyComputer;
            this.fbdDRARARORazr.ShowNewFolderButton = false;
            this.tbDir.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbDir.EditValue = (object) "";
            this.tbDir.Location = new Point(137, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new Size(776, 20);
            this.tbDir.TabIndex = 5;
            this.btnLoadData.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new Point(822, 133);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new Size(131, 23);
            this.btnLoadData.TabIndex = 13;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new EventHandler(this.btnLoadData_Click);
            this.bntSelectFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bntSelectFile.Location = new Point(918, 21);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new Size(23, 23);
            this.bntSelectFile.TabIndex = 6;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.Click += new EventHandler(this.bntSelectFile_Click);
            this.dataForImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataForImport.Controls.Add((Control) this.seDistanceSelection);
            this.dataForImport.Controls.Add((Control) this.lblDistance);
            this.dataForImport.Controls.Add((Control) this.chkFundAsFictive);
            this.dataForImport.Controls.Add((Control) this.lblCLU_ID_LATR);
            this.dataForImport.Controls.Add((Control) this.lblCLU_ID_HEADR);
            this.dataForImport.Controls.Add((Control) this.CLU_ID_LATR);
            this.dataForImport.Controls.Add((Control) this.CLU_ID_HEADR);
            this.dataForImport.Controls.Add((Control) this.cbeAxes);
            this.dataForImport.Controls.Add((Control) this.labelControl1);
            this.dataForImport.Controls.Add((Control) this.bntSelectFile);
            this.dataForImport.Controls.Add((Control) this.tbDir);
            this.dataForImport.Controls.Add((Control) this.underlyingFileLabel);
            this.dataForImport.Location = new Point(12, 12);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new Size(960, 100);
            this.dataForImport.TabIndex = 11;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";

            this.seDistanceSelection.EditValue = (object)new decimal(new int[]
            {
         5,
         0,
         0,
         65536
            });
            this.seDistanceSelection.Location = new Point(853, 50);
            this.seDistanceSelection.Name = "seDistanceSelection";
            this.seDistanceSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            this.seDistanceSelection.Properties.Increment = new decimal(new int[]
            {
         1,
         0,
         0,
         65536
            });
            this.seDistanceSelection.Properties.MaxValue = new decimal(new int[]
            {
         1000,
         0,
         0,
         0
            });
            this.seDistanceSelection.Size = new Size(60, 20);
            this.seDistanceSelection.TabIndex = 35;

            this.lblDistance.Location = new Point(756, 53);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new Size(79, 13);
            this.lblDistance.TabIndex = 34;
            this.lblDistance.Text = "Расстояние (м.)";
            this.chkFundAsFictive.AutoSize = true;
            this.chkFundAsFictive.Checked = true;
            this.chkFundAsFictive.CheckState = CheckState.Checked;
            this.chkFundAsFictive.Location = new Point(139, 77);
            this.chkFundAsFictive.Name = "chkFundAsFictive";
            this.chkFundAsFictive.Size = new Size(300, 17);
            this.chkFundAsFictive.TabIndex = 12;
            this.chkFundAsFictive.Text = "Импортировать фондовые выработки как фиктивные";
            this.chkFundAsFictive.UseVisualStyleBackColor = true;
            this.lblCLU_ID_LATR.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblCLU_ID_LATR.Location = new Point(517, 54);
            this.lblCLU_ID_LATR.Name = "lblCLU_ID_LATR";
            this.lblCLU_ID_LATR.Size = new Size(122, 13);
            this.lblCLU_ID_LATR.TabIndex = 33;
            this.lblCLU_ID_LATR.Text = "Боковое сопротивление";
            this.lblCLU_ID_HEADR.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblCLU_ID_HEADR.Location = new Point(265, 54);
            this.lblCLU_ID_HEADR.Name = "lblCLU_ID_HEADR";
            this.lblCLU_ID_HEADR.Size = new Size(123, 13);
            this.lblCLU_ID_HEADR.TabIndex = 32;
            this.lblCLU_ID_HEADR.Text = "Лобовое сопротивление";
            this.CLU_ID_LATR.Location = new Point(659, 50);
            this.CLU_ID_LATR.Name = "CLU_ID_LATR";
            this.CLU_ID_LATR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.CLU_ID_LATR.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[3]
            {
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кгс/см2", (object) 22, -1),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("МПа", (object) 23, -1),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кПа", (object) 24, -1)
            });
            this.CLU_ID_LATR.Size = new Size(62, 20);
            this.CLU_ID_LATR.TabIndex = 11;
            this.CLU_ID_HEADR.Location = new Point(405, 50);
            this.CLU_ID_HEADR.Name = "CLU_ID_HEADR";
            this.CLU_ID_HEADR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.CLU_ID_HEADR.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[3]
            {
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кгс/см2", (object) 22, -1),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("МПа", (object) 23, -1),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("КПа", (object) 24, -1)
            });
            this.CLU_ID_HEADR.Size = new Size(77, 20);
            this.CLU_ID_HEADR.TabIndex = 10;
            this.cbeAxes.EditValue = (object) (short) 2;
            this.cbeAxes.Location = new Point(137, 50);
            this.cbeAxes.Name = "cbeAxes";
            this.cbeAxes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.cbeAxes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[2]
            {
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Запад-Восток", (object) (short) 1, -1),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Юг-Север", (object) (short) 2, -1)
            });
            this.cbeAxes.Size = new Size(97, 20);
            this.cbeAxes.TabIndex = 9;
            this.labelControl1.Location = new Point(18, 54);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(102, 13);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Ось X (координаты)";
            this.ofSelectFile.Filter = "Файл ФОД|*.xls|Все файлы|*.*";
            this.ofSelectFile.Multiselect = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 465);
            this.Controls.Add((Control) this.groupBox1);
            this.Controls.Add((Control) this.dataImport);
            this.Controls.Add((Control) this.printProtocolButton);
            this.Controls.Add((Control) this.btnLoadData);
            this.Controls.Add((Control) this.dataForImport);
            this.Name = "FGisFODLoad";
            this.Text = "FGisFODLoad";
            this.groupBox1.ResumeLayout(false);
            this.grLog.EndInit();
            ((ISupportInitialize)this.bsDataLoadLog).EndInit();
            this.dsLog.EndInit();
            this.gridView3.EndInit();
            this.stopTime.Properties.EndInit();
            this.startTime.Properties.EndInit();
            this.dataImport.ResumeLayout(false);
            this.dataImport.PerformLayout();
            this.tbDir.Properties.EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            this.seDistanceSelection.Properties.EndInit();
            this.CLU_ID_LATR.Properties.EndInit();
            this.CLU_ID_HEADR.Properties.EndInit();
            this.cbeAxes.Properties.EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
