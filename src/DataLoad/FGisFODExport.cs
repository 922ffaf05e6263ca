/*
 * Exports one order's boreholes, strata, groundwater, lab results and probing data from the
 * in-memory dataset into a copy of an Excel template, through the Jet OLE DB provider. StartExport
 * calls DoExport, which checks OR_ID and refreshes the order's rows in DBHelper.DS through
 * LoadDataToDataset. DoExport then asks the user where to copy the template and stores that path
 * in _fileName before calling Export. Export opens the copy and writes the title cells, then one
 * table group after another, each row keyed by the borehole's 1-based position in the order, and
 * finally reopens the file to write row-1 caption cells. The four Get...Value helpers look up
 * single lab readings in SOIL_FACTOR_VALUE for those tables; DBHelper and OR_ID must be set before
 * StartExport, and a successful run clears DBHelper.
 */
using System;
using System.Linq;
using GarveVel.DataLoad.dsFGisClassDecodeTableAdapters;
using DRARARO_ClassifiersCore;
using System.Data.OleDb;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;
using CommonUtils = DRARARO_Utils.CommonUtils;
using System.Data;
using DRARARO_Utils;
using DRARARO_Utils.UIServices;
using System.IO;

namespace GarveVel.DataLoad
{
    /// <summary>
    /// Класс экспорта данных в генератор ФОД ФГИС ГФ
    /// </summary>
    public class FGisFODExport
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public FGisFODExport()
        {
        }

        /// <summary>
        /// Full path of the copied template. DoExport sets it just before calling Export, which
        /// takes no arguments and learns its target file only from here.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Загрузка данных из БД OBRERIA в DataSet
        /// </summary>
        void LoadDataToDataset()
        {
            //---------------------------------------------------------
            // Очистка временной таблицы с данными по заказу
            //
            DBHelper.DS.SOIL_FACTOR_VALUE.Clear();
            // LoadDataToDataset empties the lab tables in DBHelper.DS and reloads them for the
            // boreholes of order OR_ID. The value table cleared just above is searched by the
            // Get...Value helpers across the whole table by ID. The factor tables are reached
            // through SOIL_SAMPLE rows during export. Clearing them first means they hold only
            // rows loaded in the loop below.
            DBHelper.DS.SOIL_FACTOR_PHYSICAL.Clear();
            DBHelper.DS.SOIL_FACTOR_CHEMICAL.Clear();
            DBHelper.DS.SOIL_FACTOR_MOISTURE.Clear();
            DBHelper.DS.SOIL_FACTOR_CORROSIVE.Clear();
            DBHelper.DS.SOIL_FACTOR_SHEARING_TEST.Clear();
            DBHelper.DS.SOIL_FACTOR_COMPRESSIVE_TEST.Clear();
            // SOIL_SAMPLE is cleared last. The factor tables above hang off its rows, since Export
            // reads them with GetSOIL_FACTOR_...Rows, so the dependent rows are gone before their
            // parent rows.
            DBHelper.DS.SOIL_SAMPLE.Clear();

            //---------------------------------------------------------
            // Заполнение данных по заказу
            //
            foreach (ORDER_RESULT_BOREHOLLRow dr in DBHelper.DS.ORDER_RESULT_BOREHOLL)
            {
                // Only order-borehole links that belong to the current order are followed. For
                // each match, the borehole is first appended to the dataset in the context of this
                // order, and then its lab data is loaded.
                if (dr.OR_ID == OR_ID)
                {
                    //---------------------------------------------------------
                    // Обновление выпадающих списков в гриде
                    //
                    DBHelper.AppendBorehollToDatasetEx(dr.BH_ID, this.OR_ID);
                    //---------------------------------------------------------
                    // Загрузка выпадающих списков грида лабораторных данных
                    //
                    DBHelper.LoadLabsData(dr.BH_ID, false);

                }
            }
        }

        #region fields
        /// <summary>
        /// Подключение к БД с данными
        /// </summary>
        public MainDBHelper DBHelper { get; set; }
        /// <summary>
        /// Номер заказа
        /// </summary>
        public int OR_ID { get; set; }
        #endregion

        /// <summary>
        /// Экспорт
        /// </summary>
        public void StartExport()
        {
            // Public entry point. All of the work, including the OR_ID check and the save dialog,
            // happens in DoExport.
            DoExport();
        }

        /// <summary>
        /// Экспорт
        /// </summary>
        void DoExport()
        {            
            // OR_ID is 0 on a fresh instance, so 0 is read as "not set". A warning is shown and
            // nothing is loaded, copied or written.
            if (OR_ID == 0)
            {
                ShowMessage.ShowWarning("Не заполнено свойство OR_ID");
                return;
            }

            // Must run before the order lookup below and before Export, because both read
            // borehole, sample and lab rows from DBHelper.DS.
            LoadDataToDataset();

            // Подготовка шаблона экспорта
            string sExportFile = "FOD_TEMPLATE.xls";
            // The template lives in the Resources folder under the application start path, giving
            // <start path>\Resources\FOD_TEMPLATE.xls.
            sExportFile = System.Windows.Forms.Application.StartupPath +
                "\\Resources\\" + sExportFile;

            // The order's permanent number comes through the parent ORDERS row of the ORDER_RESULT
            // row. It seeds the suggested file name here, and Export writes it again on the title
            // sheet.
            string sOrderNumber = DBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID).ORDERSRow.ORDER_PERM_NUM;

            // The dialog opens in the FODExport folder under the start path and defaults to the
            // .xls extension. SupportMultiDottedExtensions lets names with several dots keep their
            // full extension.
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\FODExport";
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            // The suggested name is "fg_" plus the order number after
            // RemoveIllegalFileNameSymbols, so order numbers with characters not allowed in file
            // names still give a usable default.
            saveFileDialog1.FileName = string.Format("fg_{0}.xls", CommonUtils.RemoveIllegalFileNameSymbols(sOrderNumber));

            // Any dialog result other than OK ends the export here, with nothing copied or
            // written.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The template is copied over the chosen file, with overwrite allowed. The export
                // then writes only into that copy, so the template in Resources stays as it is for
                // the next run.
                System.IO.File.Copy(sExportFile, saveFileDialog1.FileName, true);
                // From here on, sExportFile names the copy, which is also the path shown in the
                // success message.
                sExportFile = saveFileDialog1.FileName;
            }
            else
                return;
            saveFileDialog1.Dispose();
            // Hands the target path to Export through the field.
            _fileName = sExportFile;

            // Export fills the copy. The success message below appears only if Export returns
            // without throwing.
            Export();

            DRARARO_Utils.ShowMessage.ShowOK("Экспорт завершен успешно. Файл:\n\r" + sExportFile, "Экспорт в ФОД");
            // DBHelper is dropped after a successful run, so a caller that reuses this instance
            // must assign DBHelper again before the next StartExport.
            DBHelper = null; 
        }

        /// <summary>
        /// Основной процесс экспорта
        /// </summary>
        [LongAction("Экспорт в ФОД", true)]
        void Export()
        {
            #region Init
            // Export writes the copy in a fixed sequence. First the title cells, then for each
            // borehole its BurTable, SloiTable and HidroTable rows. Then separate passes for
            // FizTable and HimTable, for ComprTable, SdvigTable, OptWTable and KorrTable, and
            // finally for probing; each pass walks the same rows array with index i. The first
            // column of every data row holds i + 1, which ties rows in different tables to the
            // same borehole. After all data inserts, the connection is reopened to write caption
            // cells.
            string sExportFile = _fileName;

            string sSql = "";
            // HDR=No makes Jet treat the first row as data rather than as column names, so the
            // inserts below address columns by the default names F1, F2 and so on.
            string sConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                + "Data Source=" + sExportFile +
                ";Extended Properties=\"Excel 8.0;HDR=No;IMEX=2\"";

            System.Data.OleDb.OleDbConnection Conn = new OleDbConnection(sConnectionString);
            // This one connection stays open for every data insert and is closed only after the
            // probing section.
            Conn.Open();

            // Shared command variable. Each section assigns a fresh command to it and disposes it
            // when that row or section is done.
            System.Data.OleDb.OleDbCommand Comm = null;

            #endregion

            // Same lookup as in DoExport. orderRow supplies the borehole list, and orderDataRow
            // supplies the title values.
            ORDER_RESULTRow orderRow = DBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);
            ORDERSRow orderDataRow = orderRow.ORDERSRow;

            #region Титульный листок
            // Номер объекта
            string sKSSHIFRRegNumber = orderDataRow.ORDER_PERM_NUM;

            // The encoder adapter is created once and pointed at DBEngine.connectionString, then
            // reused for every stratum in the SloiTable section.
            uspFoxGisEncodeTableAdapter encodeAdapter = new uspFoxGisEncodeTableAdapter();
            encodeAdapter.Connection.ConnectionString = DRARARO_Utils.DBEngine.connectionString;

            // Inserting into the one-cell range Titul$B1:B1 writes the order number into cell B1.
            Comm = new OleDbCommand("Insert into [Titul$B1:B1] Values (?)", Conn);
            Comm.Parameters.Add("@p1", OleDbType.VarChar, 500).Value = sKSSHIFRRegNumber;
            Comm.ExecuteNonQuery();
            Comm.Dispose();

            // The executor id is looked up as a classifier term by its text form; for example, an
            // id of 25 is passed as "25".
            int iOrdId = orderDataRow.CLT_ID_EXECUTOR;
            // Fully qualified because the DBHelper property of this class would otherwise hide the
            // classifier helper of the same name.
            DataRow rw = DRARARO_ClassifiersCore.DBHelper.GetTermin(iOrdId.ToString());
            // Cell B2 is written only when a term row exists and its CLT_NAME is not DBNull.
            // Otherwise B2 keeps whatever the template holds.
            if (rw != null && rw["CLT_NAME"] != DBNull.Value)
            {
                string s = rw["CLT_NAME"].ToString();
                Comm = new OleDbCommand("Insert into [Titul$B2:B2] Values (?)", Conn);
                Comm.Parameters.Add("@p1", OleDbType.VarChar, 500).Value = s;
                Comm.ExecuteNonQuery();
                Comm.Dispose();
            }
            //Номер объекта
            Comm = new OleDbCommand("Insert into [Titul$B3:B3] Values (?)", Conn);
            // Cell B3 repeats the order number already written to B1.
            Comm.Parameters.Add("@p1", OleDbType.VarChar, 500).Value = sKSSHIFRRegNumber;
            Comm.ExecuteNonQuery();
            Comm.Dispose();
            #endregion

            #region BurTable
            // The order's borehole links. Their array order fixes i, and i + 1 becomes the
            // borehole number in every table; for example, the third element is written as 3 in
            // BurTable, SloiTable, FizTable and the rest.
            ORDER_RESULT_BOREHOLLRow[] rows = orderRow.GetORDER_RESULT_BOREHOLLRows();


            // For each borehole, this loop writes one BurTable row, then its strata into
            // SloiTable, then its groundwater into HidroTable, so these three tables are filled
            // borehole by borehole.
            for (int i = 0; i < rows.Length; i++)
            {
                // Nine columns per borehole: number, name, kind, drilling date, three coordinates,
                // status category, and a last column that is always written as DBNull.
                sSql = "Insert into BurTable (F1, F2, F3, F4, F5, F6, F7, F8, F9) "
+ "Values (?,?,?,?,?,?,?,?,?)";

                Comm = new OleDbCommand(sSql, Conn);
                // Types are fixed per column: doubles for numeric cells, and 50-character text for
                // the name and for the date, which is sent already formatted as a string.
                Comm.Parameters.Add("@p1", OleDbType.Double);
                Comm.Parameters.Add("@p2", OleDbType.VarChar, 50);
                Comm.Parameters.Add("@p3", OleDbType.Double);
                Comm.Parameters.Add("@p4", OleDbType.VarChar, 50);
                Comm.Parameters.Add("@p5", OleDbType.Double);
                Comm.Parameters.Add("@p6", OleDbType.Double);
                Comm.Parameters.Add("@p7", OleDbType.Double);
                // Only the last two columns are marked nullable, matching the two cells that can
                // receive DBNull below.
                Comm.Parameters.Add("@p8", OleDbType.Double).IsNullable = true;
                Comm.Parameters.Add("@p9", OleDbType.Double).IsNullable = true;

                // Parent BOREHOLL row holding the borehole's own data.
                BOREHOLLRow brw = rows[i].BOREHOLLRow;
                // The borehole's 1-based number in the export, reused as the first column of every
                // other table.
                Comm.Parameters[0].Value = i + 1;
                // The plan number BH_NUM_PL is preferred. The field number is used only when the
                // plan number is null.
                if (brw.IsBH_NUM_PLNull())
                    Comm.Parameters[1].Value = brw.BH_NUM_FIELD;
                else
                    Comm.Parameters[1].Value = brw.BH_NUM_PL;
                Comm.Parameters[2].Value = brw.BH_KIND;
                // The drilling date is sent as text with a two-digit day and month and a
                // four-digit year, separated by dots.
                Comm.Parameters[3].Value = brw.BH_DATE_BORE.ToString("dd.MM.yyyy");

                // Y goes to the fifth column, X to the sixth and Z to the seventh. Swapping these
                // lines changes which cell receives which coordinate.
                Comm.Parameters[4].Value = brw.BH_COORD_Y;
                Comm.Parameters[5].Value = brw.BH_COORD_X;
                Comm.Parameters[6].Value = brw.BH_COORD_Z;

                int iBhFondCat = 0;
                // Status letters map to categories: F gives 1, B gives 2, T gives 3. Any other
                // status, including an empty string, leaves 0, and the cell then receives DBNull.
                switch (brw.STATUS)
                {
                    case "F": iBhFondCat = 1; break;
                    case "B": iBhFondCat = 2; break;
                    case "T": iBhFondCat = 3; break;
                }
                if (iBhFondCat > 0) Comm.Parameters[7].Value = iBhFondCat;
                else Comm.Parameters[7].Value = DBNull.Value;
                // The ninth column is never filled with a value here.
                Comm.Parameters[8].Value = DBNull.Value;

                Comm.ExecuteNonQuery();
                Comm.Dispose();

                #region SloiTable
                {
                    // One SloiTable command serves all strata of the current borehole. The
                    // parameters are created once, only their values change per stratum, and the
                    // command is disposed after the stratum loop.
                    sSql = "Insert into SloiTable(F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18) "
                        + "Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    Comm = new OleDbCommand(sSql, Conn);
                    Comm.Parameters.Add("@p1", OleDbType.Double);
                    Comm.Parameters.Add("@p2", OleDbType.Double);
                    Comm.Parameters.Add("@p3", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p4", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p5", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p6", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p7", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p8", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p9", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p10", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p11", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p12", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p13", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p14", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p15", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p16", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p17", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p18", OleDbType.Double).IsNullable = true;
                    // For each stratum, the encoder procedure is queried with 1 and the stratum's
                    // SD_ID. Only the first returned row is used, and its fields fill the
                    // classification columns.
                    foreach (BOREHOLL_STRATUMRow bsrw in rows[i].GetBOREHOLL_STRATUMRows())
                    {
                        //Классификаторы инженерно-геологических элементов
                        dsFGisClassDecode.uspFoxGisEncodeDataTable dt =
                        encodeAdapter.GetData(1, bsrw.SD_ID);

                        // Column 1 is the borehole number and column 2 is the stratum depth
                        // BS_DEPTH.
                        Comm.Parameters[0].Value = i + 1;
                        Comm.Parameters[1].Value = bsrw.BS_DEPTH;
                        // GB_NMB of the related geotechnical body row goes to the third column;
                        // strata without one get DBNull.
                        if (bsrw.GEOTECH_BODYRow != null)
                            Comm.Parameters[2].Value = bsrw.GEOTECH_BODYRow.GB_NMB;
                        else
                            Comm.Parameters[2].Value = DBNull.Value;
                        // Columns 4 to 18 are reset to DBNull for every stratum before being
                        // filled, because the parameters are reused. Without the reset, a stratum
                        // with no encoder row, a null i_C or a null water level would carry over
                        // the previous stratum's values.
                        Comm.Parameters[3].Value = DBNull.Value;
                        Comm.Parameters[4].Value = DBNull.Value;
                        Comm.Parameters[5].Value = DBNull.Value;
                        Comm.Parameters[6].Value = DBNull.Value;
                        Comm.Parameters[7].Value = DBNull.Value;
                        Comm.Parameters[8].Value = DBNull.Value;
                        Comm.Parameters[9].Value = DBNull.Value;
                        Comm.Parameters[10].Value = DBNull.Value;
                        Comm.Parameters[11].Value = DBNull.Value;
                        Comm.Parameters[12].Value = DBNull.Value;
                        Comm.Parameters[13].Value = DBNull.Value;
                        Comm.Parameters[14].Value = DBNull.Value;
                        Comm.Parameters[15].Value = DBNull.Value;
                        Comm.Parameters[16].Value = DBNull.Value;
                        Comm.Parameters[17].Value = DBNull.Value;

                        // Classification and water-level cells are filled only when the encoder
                        // returned at least one row. Otherwise columns 4 to 18 stay DBNull for
                        // this stratum.
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Any rows after the first one are ignored.
                            dsFGisClassDecode.uspFoxGisEncodeRow dr =
                                dt.Rows[0] as dsFGisClassDecode.uspFoxGisEncodeRow;

                            Comm.Parameters[3].Value = dr.i_A;
                            Comm.Parameters[4].Value = dr.i_B;
                            // i_C is the only encoder field checked for null before use. When it
                            // is null, column 6 keeps the DBNull set above.
                            if (!dr.Isi_CNull())
                                Comm.Parameters[5].Value = dr.i_C;
                            Comm.Parameters[6].Value = dr.i_D;
                            Comm.Parameters[7].Value = dr.i_E;
                            Comm.Parameters[8].Value = dr.i_F;
                            Comm.Parameters[9].Value = dr.i_G;

                            // The water level comes from the stratum, not the encoder, but it is
                            // written only inside this branch. So a stratum with no encoder row
                            // gets no water level, even when BS_WATER_LEVEL is set.
                            if (!bsrw.IsBS_WATER_LEVELNull())
                                Comm.Parameters[10].Value = bsrw.BS_WATER_LEVEL;
                            // Категория грунтов по прочности
                            Comm.Parameters[11].Value = dr.i_Grnd;
                            // i_H_1 to i_H_6 fill the last six columns, matching the six i_H
                            // captions later written to row 1 of the Sloi sheet.
                            Comm.Parameters[12].Value = dr.i_H_1;
                            Comm.Parameters[13].Value = dr.i_H_2;
                            Comm.Parameters[14].Value = dr.i_H_3;
                            Comm.Parameters[15].Value = dr.i_H_4;
                            Comm.Parameters[16].Value = dr.i_H_5;
                            Comm.Parameters[17].Value = dr.i_H_6;
                        }

                        // One SloiTable row per stratum, in the order GetBOREHOLL_STRATUMRows
                        // returns them.
                        Comm.ExecuteNonQuery();
                    }
                    // Disposed once per borehole, after all of its strata.
                    Comm.Dispose();
                }
                #endregion

                #region HidroTable
                // Основная
            {
                // This block still runs inside the borehole loop, so each borehole's groundwater
                // rows are written right after its strata.
                var grDR = DBHelper.DS.GROUNDWATER;
                var sql = "BH_ID = {0}";

                // The filter text becomes, for example, "BH_ID = 42". Rows come back sorted by
                // GW_DEPTH_AP ascending, so shallower water is written first.
                var foundRows = grDR.Select(String.Format(sql, brw.BH_ID), "GW_DEPTH_AP ASC");
                //Подземные воды
                sSql = "Insert into HidroTable(F1, F2, F3, F4, F5) "
                    + "Values (?,?,?,?,?)";
                // One command serves all groundwater rows of this borehole; its parameters are
                // created once and refilled for each row.
                Comm = new OleDbCommand(string.Format(sSql, 2), Conn);
                Comm.Parameters.Add("@p1", OleDbType.Double);
                Comm.Parameters.Add("@p2", OleDbType.Double).IsNullable = true;
                Comm.Parameters.Add("@p3", OleDbType.Double).IsNullable = true;
                Comm.Parameters.Add("@p4", OleDbType.VarChar, 50).IsNullable = true;
                Comm.Parameters.Add("@p5", OleDbType.VarChar, 50).IsNullable = true;
                foreach (DataRow gwRow in foundRows)
                {
                    GROUNDWATERRow grwGW = gwRow as GROUNDWATERRow;
                    Comm.Parameters[0].Value = i + 1;
                    Comm.Parameters[1].Value = grwGW.GW_DEPTH_AP;
                    // The fixed depth is read through the untyped indexer, so a null value passes
                    // through as DBNull instead of hitting the typed accessor.
                    Comm.Parameters[2].Value = gwRow["GW_DEPTH_FIX"];
                    // The observation date is sent as day.month.year text, in the same form as the
                    // drilling date.
                    Comm.Parameters[3].Value = grwGW.GW_DATE.ToString("dd.MM.yyyy");
                    // "+" marks pressure water only when GW_PRESSURE_W is set and true. Null and
                    // false both give an empty string.
                    Comm.Parameters[4].Value = !grwGW.IsGW_PRESSURE_WNull() && grwGW.GW_PRESSURE_W ? "+" : "";
                    Comm.ExecuteNonQuery();
                }
                Comm.Dispose();
            }
                #endregion
            
            }
            #endregion

            #region Грунты лабораторных исследований
            #region FizTable
            // Second pass over the same rows array with the same i numbering, this time writing
            // physical lab properties for every sample of each borehole.
            for (int i = 0; i < rows.Length; i++)
            {
                BOREHOLLRow brw = rows[i].BOREHOLLRow;
                SOIL_SAMPLEDataTable sdsDT = DBHelper.DS.SOIL_SAMPLE;
                string sSqlF = "BH_ID = {0}";

                // This borehole's samples sorted by SS_DEEP ascending, so each borehole's rows run
                // from shallow to deep.
                var foundRows = sdsDT.Select(String.Format(sSqlF, brw.BH_ID), "SS_DEEP ASC");

                foreach (var sdsRow in foundRows)
                {
                    SOIL_SAMPLERow ssrw = sdsRow as SOIL_SAMPLERow;
                    // Samples with no physical-factor row are skipped entirely. For the rest, only
                    // the first physical row is exported, so a sample with several yields a single
                    // FizTable row.
                    if (ssrw.GetSOIL_FACTOR_PHYSICALRows().Length == 0) continue;

                    SOIL_FACTOR_PHYSICALRow sfprw = ssrw.GetSOIL_FACTOR_PHYSICALRows()[0];

                    //Физико-механические характеристики грунтов
                    sSql = "Insert into FizTable(F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18, F19, F20, F21) "
    + "Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    // A new command with 21 nullable double parameters is built for each sample
                    // and disposed after its single insert.
                    Comm = new OleDbCommand(sSql, Conn);

                    Comm.Parameters.Add("@p1", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p2", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p3", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p4", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p5", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p6", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p7", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p8", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p9", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p10", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p11", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p12", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p13", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p14", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p15", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p16", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p17", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p18", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p19", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p20", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p21", OleDbType.Double).IsNullable = true;

                    // Borehole number and sample depth lead the row; columns 3 to 21 each hold one
                    // lab value.
                    Comm.Parameters[0].Value = i + 1;
                    Comm.Parameters[1].Value = ssrw.SS_DEEP;
                    // Each value is fetched by the physical row's FP_ID and a LabTypePhysical
                    // code. A missing or null value comes back as DBNull, so the cell stays empty
                    // rather than failing the insert.
                    Comm.Parameters[2].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.Natural_Humidity));
                    Comm.Parameters[3].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.Humidity_At_Liquefied));
                    Comm.Parameters[4].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.Humidity_At_Rooling));
                    Comm.Parameters[5].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.Volume_Weight));
                    Comm.Parameters[6].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.Density));
                    Comm.Parameters[7].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.PhysSwell));
                    Comm.Parameters[8].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R01));
                    Comm.Parameters[9].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R02));
                    Comm.Parameters[10].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R03));
                    Comm.Parameters[11].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R04));
                    Comm.Parameters[12].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R05));
                    Comm.Parameters[13].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R06));
                    Comm.Parameters[14].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R07));
                    Comm.Parameters[15].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R08));
                    Comm.Parameters[16].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R09));
                    Comm.Parameters[17].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.R10));
                    // The order of codes here defines the column order and lines up with the FizGr
                    // captions C1 to U1 written later, from W through ORG.
                    Comm.Parameters[18].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.PPP));
                    Comm.Parameters[19].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.Inclination_Resistance));
                    Comm.Parameters[20].Value = GetSoilFactorPhysValue(sfprw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePhysical.Organics));

                    Comm.ExecuteNonQuery();
                    Comm.Dispose();
                }
            }
            #endregion

            #region HimTable
            // Chemistry pass. Unlike FizTable, every chemical row of a sample is exported, giving
            // one HimTable row each.
            for (int i = 0; i < rows.Length; i++)
            {
                BOREHOLLRow brw = rows[i].BOREHOLLRow;
                SOIL_SAMPLEDataTable sdsDT = DBHelper.DS.SOIL_SAMPLE;
                string sSqlF = "BH_ID = {0}";

                var foundRows = sdsDT.Select(String.Format(sSqlF, brw.BH_ID), "SS_DEEP ASC");

                foreach (var sdsRow in foundRows)
                {
                    SOIL_SAMPLERow ssrw = sdsRow as SOIL_SAMPLERow;
                    foreach (SOIL_FACTOR_CHEMICALRow sfcrw in ssrw.GetSOIL_FACTOR_CHEMICALRows())
                    {
                        //Химические показатели
                        sSql = "Insert into HimTable(F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18, F19, F20, F21, F22, F23, F24, F25, F26, F27, F28, F29) "
+ "Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        // The command is rebuilt for each chemical row and disposed after its
                        // insert.
                        Comm = new OleDbCommand(string.Format(sSql, 2), Conn);

                        Comm.Parameters.Add("@p1", OleDbType.Double);
                        Comm.Parameters.Add("@p2", OleDbType.Double);
                        Comm.Parameters.Add("@p3", OleDbType.VarChar, 50);
                        Comm.Parameters.Add("@p4", OleDbType.VarChar, 50);
                        Comm.Parameters.Add("@p5", OleDbType.VarChar, 50);
                        Comm.Parameters.Add("@p6", OleDbType.Double);
                        Comm.Parameters.Add("@p7", OleDbType.Double);
                        Comm.Parameters.Add("@p8", OleDbType.Double);
                        Comm.Parameters.Add("@p9", OleDbType.Double);
                        Comm.Parameters.Add("@p10", OleDbType.Double);
                        Comm.Parameters.Add("@p11", OleDbType.Double);
                        Comm.Parameters.Add("@p12", OleDbType.Double);
                        Comm.Parameters.Add("@p13", OleDbType.Double);
                        Comm.Parameters.Add("@p14", OleDbType.Double);
                        Comm.Parameters.Add("@p15", OleDbType.Double);
                        Comm.Parameters.Add("@p16", OleDbType.Double);
                        Comm.Parameters.Add("@p17", OleDbType.Double);
                        Comm.Parameters.Add("@p18", OleDbType.Double);
                        Comm.Parameters.Add("@p19", OleDbType.Double);
                        Comm.Parameters.Add("@p20", OleDbType.Double);
                        Comm.Parameters.Add("@p21", OleDbType.Double);
                        Comm.Parameters.Add("@p22", OleDbType.Double);
                        Comm.Parameters.Add("@p23", OleDbType.Double);
                        Comm.Parameters.Add("@p24", OleDbType.Double);
                        Comm.Parameters.Add("@p25", OleDbType.Double);
                        Comm.Parameters.Add("@p26", OleDbType.Double);
                        Comm.Parameters.Add("@p27", OleDbType.Double);
                        Comm.Parameters.Add("@p28", OleDbType.Double);
                        Comm.Parameters.Add("@p29", OleDbType.Double);

                        Comm.Parameters[0].Value = i + 1;
                        Comm.Parameters[1].Value = ssrw.SS_DEEP;
                        // FC_TYPE 2 writes "+" in the third column; any other type writes an empty
                        // string.
                        Comm.Parameters[2].Value = sfcrw.FC_TYPE == 2 ? "+" : "";
                        // The fourth column gets "+" only when FC_FILTR_KOEFF_MO01 is set and
                        // true.
                        Comm.Parameters[3].Value = !sfcrw.IsFC_FILTR_KOEFF_MO01Null() && sfcrw.FC_FILTR_KOEFF_MO01 ? "+" : "";
                        // A null FC_DATE becomes DBNull. The cast to object lets both branches of
                        // the conditional share one type.
                        Comm.Parameters[4].Value = !sfcrw.IsFC_DATENull() ? sfcrw.FC_DATE.ToString("dd.MM.yyyy") : (object)DBNull.Value;

                        // isExtr chooses which code set identifies each component. FC_TYPE 1 uses
                        // LabTypeChemicalWaterTrial codes, and every other type uses
                        // LabTypeChemicalWaterExtr codes. For example, with FC_TYPE 1 the CA
                        // column looks up LabTypeChemicalWaterTrial.CA, and with FC_TYPE 2 it
                        // looks up LabTypeChemicalWaterExtr.CA.
                        var isExtr = sfcrw.FC_TYPE == 1;

                        Comm.Parameters[5].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.CA)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.CA));
                        Comm.Parameters[6].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Mg)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Mg));
                        Comm.Parameters[7].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.K_Na)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.K_NA));
                        Comm.Parameters[8].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Anion_NH4)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Anion_NH4));
                        Comm.Parameters[9].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.SO4)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.SO4));
                        Comm.Parameters[10].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Cl)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Cl));
                        Comm.Parameters[11].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.HCO3)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.HCO3));
                        Comm.Parameters[12].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.CO3)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.CO3));
                        Comm.Parameters[13].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.NO2)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.NO2));
                        Comm.Parameters[14].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.NO3)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.NO3));
                        // From here on, the two code sets use different member names for the same
                        // column: Salts_Sum and FREST both fill column 16. The same applies to the
                        // pairs that follow, through Organics and Humus.
                        Comm.Parameters[15].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Salts_Sum)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.FREST));
                        Comm.Parameters[16].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Total_Mineral_Salinity)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.MINER));
                        Comm.Parameters[17].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Residue_Of_Evaporation)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Salinity));
                        Comm.Parameters[18].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.HardnessGeneral)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Hard));
                        Comm.Parameters[19].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Carbonate_Rigidity)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.HardTemp));
                        Comm.Parameters[20].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Non_Carbonate_Rigidity)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.HardNotTemp));
                        Comm.Parameters[21].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Fe2_Fe3)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Fe2_Fe3));
                        Comm.Parameters[22].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Fe_Al2O3)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Fe_Al2O3));
                        Comm.Parameters[23].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.H2S)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.H2S));
                        Comm.Parameters[24].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Dissolved_Oxygen)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.O_2));
                        Comm.Parameters[25].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.CO2_Free)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.CO2_FREE));
                        Comm.Parameters[26].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.CO2_Agressive)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.CO2_AGR));
                        Comm.Parameters[27].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.PH)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.PH));
                        Comm.Parameters[28].Value = GetSoilFactorChemValue(sfcrw, isExtr ? Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterTrial.Organics)
                            : Convert.ToInt32(DRARARO_Utils.Consts.LabTypeChemicalWaterExtr.Humus));

                        // Each chemical row is inserted on its own, then its command is disposed.
                        Comm.ExecuteNonQuery();
                        Comm.Dispose();
                    }
                }
            }
            #endregion
            #endregion

            #region Исследования грунтов взаимодействия с фундаментом
            #region Kompr
            // Compression-test pass: one ComprTable row for each sample that has at least one
            // compressive-test row.
            for (int i = 0; i < rows.Length; i++)
            {
                BOREHOLLRow brw = rows[i].BOREHOLLRow;
                SOIL_SAMPLEDataTable sdsDT = DBHelper.DS.SOIL_SAMPLE;
                string sSqlF = "BH_ID = {0}";

                var foundRows = sdsDT.Select(String.Format(sSqlF, brw.BH_ID), "SS_DEEP ASC");

                foreach (var sdsRow in foundRows)
                {
                    SOIL_SAMPLERow ssrw = sdsRow as SOIL_SAMPLERow;
                    // Samples without a compressive test are skipped. Only the first test row of
                    // the others is exported.
                    if (ssrw.GetSOIL_FACTOR_COMPRESSIVE_TESTRows().Length == 0) continue;
                    SOIL_FACTOR_COMPRESSIVE_TESTRow sfctrw = ssrw.GetSOIL_FACTOR_COMPRESSIVE_TESTRows()[0];

                    //Компрессионные испытания
                    sSql = "Insert into ComprTable(F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18, F19, F20) "
+ "Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    Comm = new OleDbCommand(string.Format(sSql, 2), Conn);

                    Comm.Parameters.Add("@p1", OleDbType.Double);
                    Comm.Parameters.Add("@p2", OleDbType.Double);
                    Comm.Parameters.Add("@p3", OleDbType.VarChar, 50).IsNullable = true;
                    Comm.Parameters.Add("@p4", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p5", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p6", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p7", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p8", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p9", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p10", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p11", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p12", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p13", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p14", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p15", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p16", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p17", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p18", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p19", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p20", OleDbType.Double).IsNullable = true;

                    Comm.Parameters[0].Value = i + 1;
                    Comm.Parameters[1].Value = ssrw.SS_DEEP;
                    // The third column is "+" when the test row's FT_ID equals 157, and empty
                    // otherwise.
                    Comm.Parameters[2].Value = sfctrw.FT_ID == 157 ? "+" : "";
                    // CT_CONSOL_COEF is read through the indexer, so a null coefficient passes
                    // through as DBNull.
                    Comm.Parameters[3].Value = sfctrw["CT_CONSOL_COEF"];
                    // Pressure-step values are looked up by the test's CT_ID and FT_ID plus a step
                    // code. The steps P01 to P12, then P16, P18, P19 and P27, fill columns 5 to 20
                    // in that order.
                    Comm.Parameters[4].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P01));
                    Comm.Parameters[5].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P02));
                    Comm.Parameters[6].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P03));
                    Comm.Parameters[7].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P04));
                    Comm.Parameters[8].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P05));
                    Comm.Parameters[9].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P06));
                    Comm.Parameters[10].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P07));
                    Comm.Parameters[11].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P08));
                    Comm.Parameters[12].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P09));
                    Comm.Parameters[13].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P10));
                    Comm.Parameters[14].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P11));
                    Comm.Parameters[15].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P12));
                    Comm.Parameters[16].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P16));
                    Comm.Parameters[17].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P18));
                    Comm.Parameters[18].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P19));
                    Comm.Parameters[19].Value = GetSoilFactorKomprValue(sfctrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P27));

                    Comm.ExecuteNonQuery();
                    Comm.Dispose();
                }
            }
            #endregion

            #region Sdvig
            // Shear-test pass, with the same shape as the compression pass: the first shearing row
            // of each sample gives one SdvigTable row.
            for (int i = 0; i < rows.Length; i++)
            {
                BOREHOLLRow brw = rows[i].BOREHOLLRow;
                SOIL_SAMPLEDataTable sdsDT = DBHelper.DS.SOIL_SAMPLE;
                string sSqlF = "BH_ID = {0}";

                var foundRows = sdsDT.Select(String.Format(sSqlF, brw.BH_ID), "SS_DEEP ASC");

                foreach (var sdsRow in foundRows)
                {
                    SOIL_SAMPLERow ssrw = sdsRow as SOIL_SAMPLERow;
                    if (ssrw.GetSOIL_FACTOR_SHEARING_TESTRows().Length == 0) continue;
                    SOIL_FACTOR_SHEARING_TESTRow sfstrw = ssrw.GetSOIL_FACTOR_SHEARING_TESTRows()[0];

                    //Среза испытания
                    sSql = "Insert into SdvigTable(F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18, F19) "
+ "Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    Comm = new OleDbCommand(string.Format(sSql, 2), Conn);

                    Comm.Parameters.Add("@p1", OleDbType.Double);
                    Comm.Parameters.Add("@p2", OleDbType.Double);
                    Comm.Parameters.Add("@p3", OleDbType.VarChar, 50).IsNullable = true;
                    Comm.Parameters.Add("@p4", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p5", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p6", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p7", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p8", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p9", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p10", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p11", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p12", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p13", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p14", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p15", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p16", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p17", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p18", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p19", OleDbType.Double).IsNullable = true;

                    Comm.Parameters[0].Value = i + 1;
                    Comm.Parameters[1].Value = ssrw.SS_DEEP;
                    // ST_COMPACTION true gives "+" in the third column, false gives an empty
                    // string.
                    Comm.Parameters[2].Value = (sfstrw.ST_COMPACTION ? "+" : "");
                    // Shear values come from GetSoilFactorShearValue, which fixes FT_ID at 158
                    // instead of taking it from the row. The steps P01 to P12, then P19, P20, P27
                    // and P31, fill columns 4 to 19.
                    Comm.Parameters[3].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P01));
                    Comm.Parameters[4].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P02));
                    Comm.Parameters[5].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P03));
                    Comm.Parameters[6].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P04));
                    Comm.Parameters[7].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P05));
                    Comm.Parameters[8].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P06));
                    Comm.Parameters[9].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P07));
                    Comm.Parameters[10].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P08));
                    Comm.Parameters[11].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P09));
                    Comm.Parameters[12].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P10));
                    Comm.Parameters[13].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P11));
                    Comm.Parameters[14].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P12));
                    Comm.Parameters[15].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P19));
                    Comm.Parameters[16].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P20));
                    Comm.Parameters[17].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P27));
                    Comm.Parameters[18].Value = GetSoilFactorShearValue(sfstrw, Convert.ToInt32(DRARARO_Utils.Consts.LabTypePressureVals.P31));

                    Comm.ExecuteNonQuery();
                    Comm.Dispose();
                }
            }
            #endregion

            #region OptW
            // Compaction pass: every moisture row of a sample becomes one OptWTable row.
            for (int i = 0; i < rows.Length; i++)
            {
                BOREHOLLRow brw = rows[i].BOREHOLLRow;
                SOIL_SAMPLEDataTable sdsDT = DBHelper.DS.SOIL_SAMPLE;
                string sSqlF = "BH_ID = {0}";

                var foundRows = sdsDT.Select(String.Format(sSqlF, brw.BH_ID), "SS_DEEP ASC");

                foreach (var sdsRow in foundRows)
                {
                    SOIL_SAMPLERow ssrw = sdsRow as SOIL_SAMPLERow;
                    // Samples with no moisture rows are skipped before any command is built for
                    // them.
                    if (ssrw.GetSOIL_FACTOR_MOISTURERows().Length == 0) continue;
                    var sfmrs = ssrw.GetSOIL_FACTOR_MOISTURERows();

                    //Стандартное уплотнение
                    sSql = "Insert into OptWTable(F1, F2, F3, F4, F5, F6) "
                        + "Values (?,?,?,?,?,?)";
                    // One command per sample, reused for all of that sample's moisture rows and
                    // disposed after them.
                    Comm = new OleDbCommand(string.Format(sSql, 2), Conn);

                    Comm.Parameters.Add("@p1", OleDbType.Double);
                    Comm.Parameters.Add("@p2", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p3", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p4", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p5", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p6", OleDbType.Double).IsNullable = true;

                    foreach (var sfmrw in sfmrs)
                    {

                        Comm.Parameters[0].Value = i + 1;
                        Comm.Parameters[1].Value = ssrw.SS_DEEP;
                        // Optimum moisture, maximum density, density and compaction coefficient
                        // are read through the indexer, so null values pass through as DBNull.
                        Comm.Parameters[2].Value = sfmrw["SM_MOISTURE_OPT"];
                        Comm.Parameters[3].Value = sfmrw["SM_DENSITY_MAX"];
                        Comm.Parameters[4].Value = sfmrw["SM_DENSITY"];
                        Comm.Parameters[5].Value = sfmrw["SM_COMPR_COEF"];

                        Comm.ExecuteNonQuery();
                    }
                    Comm.Dispose();
                }
            }

            #endregion

            #region Коррозионная агрессивность грунтов
            // Corrosion pass: each corrosive row of a sample becomes one KorrTable row with
            // resistivity and current density.
            for (int i = 0; i < rows.Length; i++)
            {
                BOREHOLLRow brw = rows[i].BOREHOLLRow;
                SOIL_SAMPLEDataTable sdsDT = DBHelper.DS.SOIL_SAMPLE;
                string sSqlF = "BH_ID = {0}";

                var foundRows = sdsDT.Select(String.Format(sSqlF, brw.BH_ID), "SS_DEEP ASC");

                foreach (var sdsRow in foundRows)
                {
                    SOIL_SAMPLERow ssrw = sdsRow as SOIL_SAMPLERow;
                    if (ssrw.GetSOIL_FACTOR_CORROSIVERows().Length == 0) continue;
                    var sfcrs = ssrw.GetSOIL_FACTOR_CORROSIVERows();

                    //Коррозионная агрессивность к стали
                    sSql = "Insert into KorrTable(F1, F2, F3, F4) "
+ "Values (?,?,?,?)";
                    Comm = new OleDbCommand(string.Format(sSql, 2), Conn);

                    Comm.Parameters.Add("@p1", OleDbType.Double);
                    Comm.Parameters.Add("@p2", OleDbType.Double);
                    Comm.Parameters.Add("@p3", OleDbType.Double).IsNullable = true;
                    Comm.Parameters.Add("@p4", OleDbType.Double).IsNullable = true;

                    // Same reuse as in OptWTable: parameters are created once per sample and
                    // refilled for each corrosive row.
                    foreach (var sfcrw in sfcrs)
                    {

                        Comm.Parameters[0].Value = i + 1;
                        Comm.Parameters[1].Value = ssrw.SS_DEEP;
                        Comm.Parameters[2].Value = sfcrw["CO_RESISTIVITY"];
                        Comm.Parameters[3].Value = sfcrw["CO_CURRENT_DENSITY"];

                        Comm.ExecuteNonQuery();
                    }
                    Comm.Dispose();
                }
            }
            #endregion
            #endregion

            #region Результаты зондирования
            #region StatZond

            {
                // Counts the boreholes whose probing rows were written. Each such borehole gets
                // its own ZondTable sheet, numbered by this counter.
                int iZondNum = 0;
                // Makes sure the overflow warning is shown at most once per export.
                bool isNotified = false;

                // {0} is replaced by the sheet number; for example, iZondNum 1 gives "Insert into
                // ZondTable1(F1, F2, F3, F4) …".
                string sz = "Insert into ZondTable{0}(F1, F2, F3, F4) "
+ "Values (?,?,?,?)";

                // The text built with 0 is never executed. Every ExecuteNonQuery below follows a
                // CommandText assignment made with a counter of at least 1.
                Comm = new OleDbCommand(string.Format(sz, 0), Conn);

                // One command and one parameter set serve all probing boreholes; only CommandText
                // changes between them.
                Comm.Parameters.Add("@p1", OleDbType.Double);
                Comm.Parameters.Add("@p2", OleDbType.Double);
                Comm.Parameters.Add("@p3", OleDbType.Double).IsNullable = true;
                Comm.Parameters.Add("@p4", OleDbType.Double);

                // Another pass over rows with the same i, so the first column again matches the
                // BurTable numbering.
                for (int i = 0; i < rows.Length; i++)
                {
                    BOREHOLLRow brw = rows[i].BOREHOLLRow;
                    // Boreholes of any kind other than static or dynamic probing are skipped and
                    // leave the counter unchanged.
                    if (brw.BH_KIND != Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование) &&
                        brw.BH_KIND != Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ДинамическоеЗондирование)) continue;
                    // The check comes before the increment, so iZondNum reaches at most 63 and
                    // only ZondTable1 through ZondTable63 can be written. Once 63 sheets are used,
                    // every later probing borehole falls to the warning branch and is not
                    // exported.
                    if (iZondNum < 63)
                    {
                        if (brw.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование))
                        {
                            {
                                var bpsDR = DBHelper.DS.BOREHOLL_PROBING_STATIC;
                                string sSqlF = "BH_ID = {0}";

                                // Static probing rows are sorted by PS_DEPTH and then by PS_ID.
                                // ASC applies to PS_ID, and the depth uses the default ascending
                                // order.
                                var foundRows = bpsDR.Select(String.Format(sSqlF, brw.BH_ID), "PS_DEPTH, PS_ID ASC");

                                // Есть ли такая выработка.
                                if (foundRows.Length != 0)
                                {
                                    // The counter advances only when the borehole has probing
                                    // rows, so boreholes without data do not use up a sheet
                                    // number.
                                    iZondNum += 1;
                                    Comm.CommandText = string.Format(sz, iZondNum);
                                    foreach (var bprw in foundRows)
                                    {
                                        BOREHOLL_PROBING_STATICRow bpsRow = bprw as BOREHOLL_PROBING_STATICRow;

                                        Comm.Parameters[0].Value = i + 1;
                                        Comm.Parameters[1].Value = bpsRow.PS_DEPTH;
                                        // Head resistance is read through the indexer, so a null
                                        // passes through as DBNull. Lateral resistance uses the
                                        // typed accessor.
                                        Comm.Parameters[2].Value = bpsRow["PS_HEAD_RESIST"];
                                        Comm.Parameters[3].Value = bpsRow.PS_LATERAL_RESIST;

                                        Comm.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        else if (brw.BH_KIND == Convert.ToByte(DRARARO_Utils.Consts.BorehollKind.ДинамическоеЗондирование))
                        {

                            {
                                BOREHOLL_PROBING_DYNAMICDataTable bpdDR = DBHelper.DS.BOREHOLL_PROBING_DYNAMIC;
                                string sSqlF = "BH_ID = {0}";

                                var foundRows = bpdDR.Select(String.Format(sSqlF, brw.BH_ID), "PD_DEPTH, PD_ID ASC");

                                // Есть ли такая выработка.
                                if (foundRows.Length != 0)
                                {
                                    iZondNum += 1;
                                    Comm.CommandText = string.Format(sz, iZondNum);
                                    foreach (var bprw in foundRows)
                                    {
                                        BOREHOLL_PROBING_DYNAMICRow bpdRow = bprw as BOREHOLL_PROBING_DYNAMICRow;

                                        Comm.Parameters[0].Value = i + 1;
                                        Comm.Parameters[1].Value = bpdRow.PD_DEPTH;
                                        // Dynamic probing puts PD_DYN_RESIST in the third column
                                        // and always leaves the fourth as DBNull.
                                        Comm.Parameters[2].Value = bpdRow.PD_DYN_RESIST;
                                        Comm.Parameters[3].Value = DBNull.Value;

                                        Comm.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                    else if (!isNotified)
                    {
                        // Flipped to true the first time the limit is met, so any later skipped
                        // boreholes pass without a message.
                        isNotified = !isNotified;
                        DRARARO_Utils.ShowMessage.ShowOK("Невозможно экспортировать данные зондирования в полном объеме, файл экспорта переполнен.",
                            "Данные зондирования", System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                // Disposed once, after all probing boreholes.
                Comm.Dispose();
            }
            #endregion
            #endregion

            // Closing ends the data pass so the connection can be reopened with different extended
            // properties.
            Conn.Close();

            #region Настройка Excel

            // Same file, now opened with IMEX=0 for writing the caption cells.
            sConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                            + "Data Source=" + sExportFile +
                        ";Extended Properties=\"Excel 8.0;HDR=No;IMEX=0\"";

            // The same connection object is reused; its connection string is changed while it is
            // closed, then it is opened again.
            Conn.ConnectionString = sConnectionString;
            Conn.Open();
            
            // Captions go into row 1 of each sheet after the data has been written. These calls
            // address sheets as Bur, Sloi, FizGr and so on with cell ranges, while the data
            // inserts above used the names BurTable, SloiTable and so on.
            SetColumnCaption(Conn, "Bur$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Bur$B1:B1", "c_Bur");
            SetColumnCaption(Conn, "Bur$C1:C1", "i_BSD");
            SetColumnCaption(Conn, "Bur$D1:D1", "d_Date");
            SetColumnCaption(Conn, "Bur$E1:E1", "f_XX");
            SetColumnCaption(Conn, "Bur$F1:F1", "f_YY");
            SetColumnCaption(Conn, "Bur$G1:G1", "f_ZZ");
            SetColumnCaption(Conn, "Bur$H1:H1", "i_NFC");
            SetColumnCaption(Conn, "Bur$I1:I1", "f_Aq");
            
            // Sloi captions follow the SloiTable column order: i_Bur, depth, i_Leg, i_A to i_G,
            // the water-level cell, i_Grng, and six i_H columns.
            SetColumnCaption(Conn, "Sloi$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Sloi$B1:B1", "f_GL");
            SetColumnCaption(Conn, "Sloi$C1:C1", "i_Leg");
            SetColumnCaption(Conn, "Sloi$D1:D1", "i_A");
            SetColumnCaption(Conn, "Sloi$E1:E1", "i_B");
            SetColumnCaption(Conn, "Sloi$F1:F1", "i_C");
            SetColumnCaption(Conn, "Sloi$G1:G1", "i_D");
            SetColumnCaption(Conn, "Sloi$H1:H1", "i_E");
            SetColumnCaption(Conn, "Sloi$I1:I1", "i_F");
            SetColumnCaption(Conn, "Sloi$J1:J1", "i_G");
            SetColumnCaption(Conn, "Sloi$K1:K1", "f_G");
            SetColumnCaption(Conn, "Sloi$L1:L1", "i_Grng");
            SetColumnCaption(Conn, "Sloi$M1:M1", "i_H");
            SetColumnCaption(Conn, "Sloi$N1:N1", "i_H");
            SetColumnCaption(Conn, "Sloi$O1:O1", "i_H");
            SetColumnCaption(Conn, "Sloi$P1:P1", "i_H");
            SetColumnCaption(Conn, "Sloi$Q1:Q1", "i_H");
            SetColumnCaption(Conn, "Sloi$R1:R1", "i_H");

            // FizGr captions C to U follow the same order as the LabTypePhysical codes that fill
            // FizTable columns 3 to 21.
            SetColumnCaption(Conn, "FizGr$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "FizGr$B1:B1", "f_GL");
            SetColumnCaption(Conn, "FizGr$C1:C1", "W");
            SetColumnCaption(Conn, "FizGr$D1:D1", "WT");
            SetColumnCaption(Conn, "FizGr$E1:E1", "WR");
            SetColumnCaption(Conn, "FizGr$F1:F1", "PFIZ");
            SetColumnCaption(Conn, "FizGr$G1:G1", "PS");
            SetColumnCaption(Conn, "FizGr$H1:H1", "CB");
            SetColumnCaption(Conn, "FizGr$I1:I1", "R01");
            SetColumnCaption(Conn, "FizGr$J1:J1", "R02");
            SetColumnCaption(Conn, "FizGr$K1:K1", "R03");
            SetColumnCaption(Conn, "FizGr$L1:L1", "R04");
            SetColumnCaption(Conn, "FizGr$M1:M1", "R05");
            SetColumnCaption(Conn, "FizGr$N1:N1", "R06");
            SetColumnCaption(Conn, "FizGr$O1:O1", "R07");
            SetColumnCaption(Conn, "FizGr$P1:P1", "R08");
            SetColumnCaption(Conn, "FizGr$Q1:Q1", "R09");
            SetColumnCaption(Conn, "FizGr$R1:R1", "R10");
            SetColumnCaption(Conn, "FizGr$S1:S1", "PPP");
            SetColumnCaption(Conn, "FizGr$T1:T1", "SIGMA");
            SetColumnCaption(Conn, "FizGr$U1:U1", "ORG");

            // Him captions cover all 29 HimTable columns: A and B for borehole and depth, C and D
            // for the two "+" flags, E for the date, then the components.
            SetColumnCaption(Conn, "Him$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Him$B1:B1", "f_GL");
            SetColumnCaption(Conn, "Him$C1:C1", "?+IsExtr");
            SetColumnCaption(Conn, "Him$D1:D1", "?+KF_01");
            SetColumnCaption(Conn, "Him$E1:E1", "Date");
            SetColumnCaption(Conn, "Him$F1:F1", "CA");
            SetColumnCaption(Conn, "Him$G1:G1", "Mg");
            SetColumnCaption(Conn, "Him$H1:H1", "K_Na");
            SetColumnCaption(Conn, "Him$I1:I1", "NH4");
            SetColumnCaption(Conn, "Him$J1:J1", "SO4");
            SetColumnCaption(Conn, "Him$K1:K1", "Cl");
            SetColumnCaption(Conn, "Him$L1:L1", "HCO3");
            SetColumnCaption(Conn, "Him$M1:M1", "CO3");
            SetColumnCaption(Conn, "Him$N1:N1", "NO2");
            SetColumnCaption(Conn, "Him$O1:O1", "NO3");
            SetColumnCaption(Conn, "Him$P1:P1", "REST");
            SetColumnCaption(Conn, "Him$Q1:Q1", "MINER");
            SetColumnCaption(Conn, "Him$R1:R1", "PROKAL");
            SetColumnCaption(Conn, "Him$S1:S1", "HARD");
            SetColumnCaption(Conn, "Him$T1:T1", "HARD_C");
            SetColumnCaption(Conn, "Him$U1:U1", "HARD_NOC");
            SetColumnCaption(Conn, "Him$V1:V1", "Fe2_Fe3");
            SetColumnCaption(Conn, "Him$W1:W1", "Fe_Al2O3");
            SetColumnCaption(Conn, "Him$X1:X1", "H2S");
            SetColumnCaption(Conn, "Him$Y1:Y1", "O_2");
            SetColumnCaption(Conn, "Him$Z1:Z1", "CO2_Free");
            SetColumnCaption(Conn, "Him$AA1:AA1", "CO2_Agr");
            SetColumnCaption(Conn, "Him$AB1:AB1", "PH");
            SetColumnCaption(Conn, "Him$AC1:AC1", "Humus");

            SetColumnCaption(Conn, "Hidro$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Hidro$B1:B1", "f_GlLO");
            SetColumnCaption(Conn, "Hidro$C1:C1", "f_GlHI");
            SetColumnCaption(Conn, "Hidro$D1:D1", "d_Date");
            SetColumnCaption(Conn, "Hidro$E1:E1", "l_Napor");
            
            SetColumnCaption(Conn, "Opt_W$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Opt_W$B1:B1", "f_GL");
            SetColumnCaption(Conn, "Opt_W$C1:C1", "f_WO");
            SetColumnCaption(Conn, "Opt_W$D1:D1", "f_PO");
            SetColumnCaption(Conn, "Opt_W$E1:E1", "f_PP");
            SetColumnCaption(Conn, "Opt_W$F1:F1", "f_KPF");
            
            SetColumnCaption(Conn, "Kor_St$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Kor_St$B1:B1", "f_GL");
            SetColumnCaption(Conn, "Kor_St$C1:C1", "f_C");
            SetColumnCaption(Conn, "Kor_St$D1:D1", "f_Pkor");
            
            // Kompr captions P01 to P16 label columns E to T as fixed text, regardless of which
            // pressure-step codes supplied the values.
            SetColumnCaption(Conn, "Kompr$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Kompr$B1:B1", "f_GL");
            SetColumnCaption(Conn, "Kompr$C1:C1", "?+IsKon");
            SetColumnCaption(Conn, "Kompr$D1:D1", "Kkom");
            SetColumnCaption(Conn, "Kompr$E1:E1", "P01");
            SetColumnCaption(Conn, "Kompr$F1:F1", "P02");
            SetColumnCaption(Conn, "Kompr$G1:G1", "P03");
            SetColumnCaption(Conn, "Kompr$H1:H1", "P04");
            SetColumnCaption(Conn, "Kompr$I1:I1", "P05");
            SetColumnCaption(Conn, "Kompr$J1:J1", "P06");
            SetColumnCaption(Conn, "Kompr$K1:K1", "P07");
            SetColumnCaption(Conn, "Kompr$L1:L1", "P08");
            SetColumnCaption(Conn, "Kompr$M1:M1", "P09");
            SetColumnCaption(Conn, "Kompr$N1:N1", "P10");
            SetColumnCaption(Conn, "Kompr$O1:O1", "P11");
            SetColumnCaption(Conn, "Kompr$P1:P1", "P12");
            SetColumnCaption(Conn, "Kompr$Q1:Q1", "P13");
            SetColumnCaption(Conn, "Kompr$R1:R1", "P14");
            SetColumnCaption(Conn, "Kompr$S1:S1", "P15");
            SetColumnCaption(Conn, "Kompr$T1:T1", "P16");
            
            SetColumnCaption(Conn, "Sdvig$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Sdvig$B1:B1", "f_GL");
            SetColumnCaption(Conn, "Sdvig$C1:C1", "?+IsUpl");
            SetColumnCaption(Conn, "Sdvig$D1:D1", "S01");
            SetColumnCaption(Conn, "Sdvig$E1:E1", "S02");
            SetColumnCaption(Conn, "Sdvig$F1:F1", "S03");
            SetColumnCaption(Conn, "Sdvig$G1:G1", "S04");
            SetColumnCaption(Conn, "Sdvig$H1:H1", "S05");
            SetColumnCaption(Conn, "Sdvig$I1:I1", "S06");
            SetColumnCaption(Conn, "Sdvig$J1:J1", "S07");
            SetColumnCaption(Conn, "Sdvig$K1:K1", "S08");
            SetColumnCaption(Conn, "Sdvig$L1:L1", "S09");
            SetColumnCaption(Conn, "Sdvig$M1:M1", "S10");
            SetColumnCaption(Conn, "Sdvig$N1:N1", "S11");
            SetColumnCaption(Conn, "Sdvig$O1:O1", "S12");
            SetColumnCaption(Conn, "Sdvig$P1:P1", "S13");
            SetColumnCaption(Conn, "Sdvig$Q1:Q1", "S14");
            SetColumnCaption(Conn, "Sdvig$R1:R1", "S15");
            SetColumnCaption(Conn, "Sdvig$S1:S1", "S16");
            
            // Zond captions are written to a single Zond sheet as two identical groups of four, in
            // A to D and in E to H.
            SetColumnCaption(Conn, "Zond$A1:A1", "i_Bur");
            SetColumnCaption(Conn, "Zond$B1:B1", "f_GL");
            SetColumnCaption(Conn, "Zond$C1:C1", "f_Lsop");
            SetColumnCaption(Conn, "Zond$D1:D1", "f_Bsop");
            SetColumnCaption(Conn, "Zond$E1:E1", "i_Bur");
            SetColumnCaption(Conn, "Zond$F1:F1", "f_GL");
            SetColumnCaption(Conn, "Zond$G1:G1", "f_Lsop");
            SetColumnCaption(Conn, "Zond$H1:H1", "f_Bsop");
        
            Comm.Dispose();
            // The connection is closed, its state is reset, and it is disposed; nothing after this
            // touches the file.
            Conn.Close();
            Conn.ResetState();
            Conn.Dispose();
            
            #endregion
        }

        /// <summary>
        /// SetColumnCaption writes one text value into the cell named by sAddrr, using the open
        /// connection. For example, "Bur$A1:A1" builds "Insert into [Bur$A1:A1] Values (?)", which
        /// puts "i_Bur" into cell A1 of that sheet. The brackets are needed because the address
        /// contains $ and a colon.
        /// </summary>
        void SetColumnCaption(OleDbConnection conn, string sAddrr, string sCaption)
        {
            OleDbCommand Comm = new OleDbCommand(string.Format("Insert into [{0}] Values (?)", sAddrr), conn);
            Comm.Parameters.Add("@p1", OleDbType.VarChar, 50).Value = sCaption;
            Comm.ExecuteNonQuery();
            Comm.Dispose();
        }


        /// <summary>
        /// Returns the latest value of one physical factor. SOIL_FACTOR_VALUE rows that match the
        /// physical row's FP_ID and the factor code are sorted by FV_ID, and the last one, with the
        /// highest FV_ID, is used. For example, matches with FV_ID 10 and 12 holding "1.5" and
        /// "1.7" give 1.7.
        /// </summary>
        object GetSoilFactorPhysValue(SOIL_FACTOR_PHYSICALRow dr, int iFTId)
        {
            DataRow[] drs = DBHelper.DS.SOIL_FACTOR_VALUE.Select(
                string.Format("FP_ID = {0} and FT_ID = {1}", dr.FP_ID.ToString(), iFTId.ToString()), "FV_ID");

            // No match gives DBNull, which the caller passes straight into a nullable parameter.
            if (drs == null || drs.Length < 1) return DBNull.Value;
            // A null in the latest row also gives DBNull, even when an earlier row for the same
            // factor has a value.
            if (drs[drs.Length - 1]["FV_VALUE"] == DBNull.Value) return DBNull.Value;
            // The stored value is converted to text and parsed with double.Parse under the current
            // culture, so its decimal separator must match that culture.
            return double.Parse(drs[drs.Length - 1]["FV_VALUE"].ToString());

        }

        /// <summary>
        /// Same lookup keyed by the chemical row's FC_ID: the last value by FV_ID, or DBNull when
        /// it is absent or null.
        /// </summary>
        object GetSoilFactorChemValue(SOIL_FACTOR_CHEMICALRow dr, int iFTId)
        {
            DataRow[] drs = DBHelper.DS.SOIL_FACTOR_VALUE.Select(
                string.Format("FC_ID = {0} and FT_ID = {1}", dr.FC_ID.ToString(), iFTId.ToString()), "FV_ID");

            if (drs == null || drs.Length < 1) return DBNull.Value;
            if (drs[drs.Length - 1]["FV_VALUE"] == DBNull.Value) return DBNull.Value;
            return double.Parse(drs[drs.Length - 1]["FV_VALUE"].ToString());
        }

        /// <summary>
        /// Compression values are matched on three ids (the test's CT_ID, its own FT_ID and the
        /// pressure-step TV_ID) and then resolved like the other helpers.
        /// </summary>
        object GetSoilFactorKomprValue(SOIL_FACTOR_COMPRESSIVE_TESTRow dr, int iTVId)
        {
            DataRow[] drs = DBHelper.DS.SOIL_FACTOR_VALUE.Select(
                string.Format("CT_ID = {0} and FT_ID = {1} and TV_ID = {2}", dr.CT_ID.ToString(), dr.FT_ID.ToString(), iTVId.ToString()), "FV_ID");

            if (drs == null || drs.Length < 1) return DBNull.Value;
            if (drs[drs.Length - 1]["FV_VALUE"] == DBNull.Value) return DBNull.Value;
            return double.Parse(drs[drs.Length - 1]["FV_VALUE"].ToString());
        }

        /// <summary>
        /// Shear values are matched on ST_ID and the step TV_ID, but FT_ID is always 158 here
        /// instead of being read from the test row.
        /// </summary>
        object GetSoilFactorShearValue(SOIL_FACTOR_SHEARING_TESTRow dr, int iTVId)
        {
            DataRow[] drs = DBHelper.DS.SOIL_FACTOR_VALUE.Select(
                string.Format("ST_ID = {0} and FT_ID = {1} and TV_ID = {2}", dr.ST_ID.ToString(), 158.ToString(), iTVId.ToString()), "FV_ID");

            if (drs == null || drs.Length < 1) return DBNull.Value;
            if (drs[drs.Length - 1]["FV_VALUE"] == DBNull.Value) return DBNull.Value;
            return double.Parse(drs[drs.Length - 1]["FV_VALUE"].ToString());
        }
    }
}
