/*
 * Reads a workbook of borehole field data (one sheet per kind of data), checks it, and copies it
 * into the shared main dataset held by a static helper. LoadDataFromFOD must run first, because it
 * fills dsFOD, which CheckDataSet, LoadLayers, LoadLabData and the two probe loaders all read.
 * PrepareDBHelper resets the helper's dataset and lookup tables before a new import. For each
 * working, layer rows become strata with soil descriptions decoded through stored procedures, and
 * lab rows become sample and factor records. Progress and problems go to the log object, and iStep
 * holds the index of the record added most recently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DRARARO_Utils.DBAccess;
using GarveVel.DataLoad.dsFGisClassDecodeTableAdapters;
using System.Xml.Linq;

namespace GarveVel.DataLoad
{
    /// <summary>
    /// The caller must assign log before calling any method that writes to the log, because no
    /// method here assigns it. The caller must also call LoadDataFromFOD successfully before any
    /// method that reads dsFOD. The other methods add rows to _dbhelper.DS in memory through the
    /// helper; they do not save anything themselves.
    /// </summary>
    public class FGisFODImport
    {
        /// <summary>
        /// The helper is static, so every instance shares it. Each constructor call replaces it, so
        /// all instances work against the helper created most recently, along with its dataset and
        /// classifiers.
        /// </summary>
        public static MainDBHelper _dbhelper;
        /// <summary>
        /// This is the name of the constraint on ORDER_RESULT_BOREHOLL that PrepareDBHelper removes
        /// before loading. The code refers to the constraint only by this name.
        /// </summary>
        public static string sConstrName = "FKT_ORD_RES_BOREHOLL_ORD_RES_FOD_LOAD";
        /// <summary>
        /// This field stays null until LoadDataFromFOD assigns the filled dataset to it. Every
        /// check and load method indexes its typed tables (_Bur_, _Sloi_, _FizGr_ and the rest)
        /// directly, with no null check.
        /// </summary>
        public dsFGisFOD dsFOD;
        /// <summary>
        /// Every logging wrapper at the end of the class calls this object, so it must be assigned
        /// from outside before the first log call.
        /// </summary>
        public Logging log;

        /// <summary>
        /// Разница в метрах при определении координат возможных существующих выработок
        /// </summary>
        public double ChkDistance { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public FGisFODImport()
        {
            // Each construction builds a new helper over a new Main dataset and fills its
            // classifiers at once. The proximity radius then defaults to 0.5 m, which CheckDataSet
            // uses when it looks for nearby workings.
            _dbhelper = new MainDBHelper(new Main());
            _dbhelper.FillClassifiers();
            this.ChkDistance = 0.5;
        }


        /// <summary>
        /// Подготовка DS для работы с данными
        /// </summary>
        public void PrepareDBHelper()
        {
            // Clearing first empties every table in the shared dataset, lookup tables included, so
            // nothing from an earlier import remains. This is why the classifiers and CL_GEO_INDEX
            // are reloaded afterwards.
            _dbhelper.DS.Clear();
            // The indexer returns null when no constraint has this name, while
            // ConstraintCollection.Remove(string) throws if the name is missing. The check lets
            // this method run more than once on the same helper.
            if (_dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints[sConstrName] != null)
            {
                _dbhelper.DS.ORDER_RESULT_BOREHOLL.Constraints.Remove(sConstrName);
            }

            // The lookup tables were emptied by Clear above, so they are refilled here before any
            // decode or lookup uses them.
            _dbhelper.FillClassifiers(false);
            // CL_GEO_INDEX is filled through its own table adapter, which is pointed at the shared
            // connection string before Fill.
            DRARARO_Utils.DBAccess.MainTableAdapters.CL_GEO_INDEXTableAdapter gctba = new DRARARO_Utils.DBAccess.MainTableAdapters.CL_GEO_INDEXTableAdapter();
            gctba.Connection.ConnectionString = DRARARO_Utils.DBEngine.connectionString;
            gctba.Fill(_dbhelper.DS.CL_GEO_INDEX);
        }

        /// <summary>
        /// Возвращает ID геотеха по номеру для текущего заказа
        /// </summary>
        /// <param name="iGBNmb"></param>
        /// <returns></returns>
        public int GetGeotechBodyID(int iGBNmb)
        {
            // The filter is built from an integer, so it needs no quoting. For example, if a row
            // has GB_NMB 3 and GB_ID 57, a call with 3 returns 57, and a call with a number that
            // has no row returns 0. Only the first match is used.
            DataRow[] drs = _dbhelper.DS.GEOTECH_BODY.Select("GB_NMB = " + iGBNmb.ToString());
            if ((drs == null) || (drs.Length < 1))
                return 0;
            // The GB_ID is read as text and parsed, so a DBNull value in a matched row would throw
            // here rather than return 0.
            return int.Parse(drs[0]["GB_ID"].ToString());
        }


        /// <summary>
        /// Задает словесное описание слоя
        /// </summary>
        /// <param name="iSDId"></param>
        /// <param name="r2"></param>
        /// <param name="isFindTextureAndColor">Необходимо ли уточнять цвет и текстуру грунта</param>
        /// <returns></returns>
        public void SetSoilDescription(int iSDId, dsFGisFOD._Sloi_Row r2, bool isFindTextureAndColor, double? BS_WATER_LEVEL)
        {
            // Each classifier code becomes 0 when its cell is null; any other text that is not an
            // integer throws FormatException. The codes are named by position in the decode call,
            // so iSKB comes from i_G and iSKG comes from i_B.
            int iSKA = r2.Isi_ANull() ? 0 : int.Parse(r2.i_A);
            int iSKB = r2.Isi_GNull() ? 0 : int.Parse(r2.i_G);
            int iSKC = r2.Isi_CNull() ? 0 : int.Parse(r2.i_C);
            int iSKD = r2.Isi_DNull() ? 0 : int.Parse(r2.i_D);
            int iSKE = r2.Isi_ENull() ? 0 : int.Parse(r2.i_E);
            int iSKG = r2.Isi_BNull() ? 0 : int.Parse(r2.i_B);
            int iSKGrng = r2.Isi_GrngNull() ? 0 : int.Parse(r2.i_Grng);
            int iSKF = r2.Isi_FNull() ? 0 : int.Parse(r2.i_F);

            // The decode procedure gets the Common order type and then the layer's codes. The
            // seventh argument is fixed at 0, and iSKG and iSKGrng are passed after it.
            dsFGisClassDecodeTableAdapters.uspFoxGisDecodeTableAdapter spGet = new dsFGisClassDecodeTableAdapters.uspFoxGisDecodeTableAdapter();
            spGet.Connection.ConnectionString = DBEngine.connectionString;
            dsFGisClassDecode.uspFoxGisDecodeDataTable dtClasses = spGet.GetData((int?)NoteOrderType.Common, iSKA, iSKB, iSKC, iSKD, iSKE, 0, iSKG, iSKGrng, iSKF);

            // The description row must already exist in SOIL_DESCRIPTION, because FindBySD_ID
            // returns null otherwise and the assignments below would throw. LoadLayers creates it
            // with GetNewSoilDescriptionID just before calling this method.
            Main.SOIL_DESCRIPTIONRow drDescr = _dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(iSDId);
            // These three lists collect the subkind ids that were saved, as comma-separated text.
            // They are passed to the text builder at the end of the method.
            string sSdBase = "";
            string sSdFill = "";
            string sSdAdj = "";

            //цвет.гранулометрия.влажн.ПЛОТНОСТЬ
            if ((dtClasses != null) && (dtClasses.Rows.Count > 0))
            {
                // Only the first row returned by the decode procedure is used; any further rows
                // are ignored.
                dsFGisClassDecode.uspFoxGisDecodeRow r = dtClasses.Rows[0] as dsFGisClassDecode.uspFoxGisDecodeRow;

                // Only positive ids are copied onto the description row. A null or 0 from the
                // decode leaves the row's current value unchanged.
                if ((!r.IsCLT_ID_COLORNull()) && (r.CLT_ID_COLOR > 0))
                {
                    drDescr.CLT_ID_COLOR = r.CLT_ID_COLOR;
                }

                if ((!r.IsGI_IDNull()) && (r.GI_ID > 0))
                {
                    drDescr.GI_ID = r.GI_ID;
                }

                //Subkind
                if ((!r.IsSK_ID_BASENull()) && (r.SK_ID_BASE > 0))
                {
                    // The base subkind is set first, and then up to five base sub-ids are saved as
                    // child rows and added to the list. For example, if SS_ID_BASE_1 is 12,
                    // SS_ID_BASE_3 is 15 and the others are 0, the list becomes "12,15," and is
                    // trimmed later to "12,15".
                    drDescr.SK_ID_BASE = r.SK_ID_BASE;
                    if ((!r.IsSS_ID_BASE_1Null()) && (r.SS_ID_BASE_1 > 0))
                    {
                        SaveSDescrSubkindBase(iSDId, r.SS_ID_BASE_1);
                        sSdBase += r.SS_ID_BASE_1.ToString() + ",";
                    }

                    if ((!r.IsSS_ID_BASE_2Null()) && (r.SS_ID_BASE_2 > 0))
                    {
                        SaveSDescrSubkindBase(iSDId, r.SS_ID_BASE_2);
                        sSdBase += r.SS_ID_BASE_2.ToString() + ",";
                    }
                    if ((!r.IsSS_ID_BASE_3Null()) && (r.SS_ID_BASE_3 > 0))
                    {
                        SaveSDescrSubkindBase(iSDId, r.SS_ID_BASE_3);
                        sSdBase += r.SS_ID_BASE_3.ToString() + ",";
                    }
                    if ((!r.IsSS_ID_BASE_4Null()) && (r.SS_ID_BASE_4 > 0))
                    {
                        SaveSDescrSubkindBase(iSDId, r.SS_ID_BASE_4);
                        sSdBase += r.SS_ID_BASE_4.ToString() + ",";
                    }
                    if ((!r.IsSS_ID_BASE_5Null()) && (r.SS_ID_BASE_5 > 0))
                    {
                        SaveSDescrSubkindBase(iSDId, r.SS_ID_BASE_5);
                        sSdBase += r.SS_ID_BASE_5.ToString() + ",";
                    }
                }

                // The filler subkind works like the base one, but with at most four sub-ids.
                // Filler sub-ids are read only when the filler subkind itself is positive.
                if ((!r.IsSK_ID_FILLERNull()) && (r.SK_ID_FILLER > 0))
                {
                    drDescr.SK_ID_FILLER = r.SK_ID_FILLER;
                    if ((!r.IsSS_ID_FILL_1Null()) && (r.SS_ID_FILL_1 > 0))
                    {
                        SaveSDescrSubkindFiller(iSDId, r.SS_ID_FILL_1);
                        // Filler subkinds are saved through the filler subkind table, and they are
                        // also collected into the filler text list.
                        sSdFill += r.SS_ID_FILL_1.ToString() + ",";
                    }
                    if ((!r.IsSS_ID_FILL_2Null()) && (r.SS_ID_FILL_2 > 0))
                    {
                        SaveSDescrSubkindFiller(iSDId, r.SS_ID_FILL_2);
                        sSdFill += r.SS_ID_FILL_2.ToString() + ",";
                    }
                    if ((!r.IsSS_ID_FILL_3Null()) && (r.SS_ID_FILL_3 > 0))
                    {
                        SaveSDescrSubkindFiller(iSDId, r.SS_ID_FILL_3);
                        sSdFill += r.SS_ID_FILL_3.ToString() + ",";
                    }
                    if ((!r.IsSS_ID_FILL_4Null()) && (r.SS_ID_FILL_4 > 0))
                    {
                        SaveSDescrSubkindFiller(iSDId, r.SS_ID_FILL_4);
                        sSdFill += r.SS_ID_FILL_4.ToString() + ",";
                    }
                }
            }

            //Деформируемость
            if (iSKA > 0)
            {
                // Adjectives are decoded only when the first code iSKA is positive, because every
                // adjective lookup below is keyed by iSKA together with the adjective code.
                dsFGisClassDecodeTableAdapters.uspFoxGisDecodeAdjTableAdapter spGetAdj = new dsFGisClassDecodeTableAdapters.uspFoxGisDecodeAdjTableAdapter();
                // This adapter gets a new SqlConnection object built from the shared connection
                // string, while the main decode adapter above only has its connection string
                // replaced.
                spGetAdj.Connection = new SqlConnection(DBEngine.connectionString);

                // iOrder numbers the adjectives that are actually saved, starting at 0, and
                // becomes their SA_ORDER.
                int iOrder = 0;

                // The columns i_H1 to i_H6 are read by name. DBNull counts as 0 and is skipped,
                // while non-numeric text throws FormatException.
                for (int i = 1; i <= 6; i++)
                {
                    int iAdjClassId = r2["i_H" + i.ToString()] == DBNull.Value ? 0 : int.Parse(r2["i_H" + i.ToString()].ToString());
                    if (iAdjClassId > 0)
                    {
                        dsFGisClassDecode.uspFoxGisDecodeAdjDataTable dtAdj = spGetAdj.GetData((int?)NoteOrderType.Common, iSKA, iAdjClassId);
                        if ((dtAdj != null) && (dtAdj.Rows.Count > 0))
                        {
                            dsFGisClassDecode.uspFoxGisDecodeAdjRow rAdj = dtAdj.Rows[0] as dsFGisClassDecode.uspFoxGisDecodeAdjRow;
                            // An SSA_ID that is already linked to this description is skipped. For
                            // example, if i_H1 and i_H3 both decode to SSA_ID 7, the second one
                            // finds the row added for the first, so 7 is saved once with order 0.
                            if ((_dbhelper.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.FindBySD_IDSSA_ID(iSDId, rAdj.SSA_ID)) == null)
                            {

                                // The order advances only after a save, so the saved adjectives
                                // get orders 0, 1, 2 with no gaps, even when some codes are
                                // skipped or decode to nothing.
                                SaveSDescrSubkindAdj(iSDId, rAdj.SSA_ID, iOrder);
                                iOrder++;
                                sSdAdj += rAdj.SSA_ID.ToString() + ",";
                            }
                        }
                    }
                }
            }

            // TrimEnd removes the trailing comma left by the appends. A list that received no ids
            // stays an empty string.
            if (sSdBase.Length > 0)
                sSdBase = sSdBase.TrimEnd(new char[] { ',' });

            if (sSdFill.Length > 0)
                sSdFill = sSdFill.TrimEnd(new char[] { ',' });

            if (sSdAdj.Length > 0)
                sSdAdj = sSdAdj.TrimEnd(new char[] { ',' });

            // The description text is built from the ids now on the row, with 0 standing in for
            // null, the three id lists and the stratum's water level. The last two arguments are
            // passed as an empty string and 0.
            drDescr.SD_TEXT = Utils.GetSoilDescriptionText(drDescr.IsSK_ID_BASENull() ? 0 : drDescr.SK_ID_BASE, drDescr.IsSK_ID_FILLERNull() ? 0 : drDescr.SK_ID_FILLER,
                               drDescr.IsCLT_ID_COLORNull() ? 0 : drDescr.CLT_ID_COLOR, sSdBase, sSdFill, sSdAdj, BS_WATER_LEVEL, "", 0);

            // Color and texture are refined only on request; LoadLayers passes false, so this
            // block does not run during a layer import.
            if (isFindTextureAndColor)
            {
                int iColorCLT_ID;
                string sTxtRGB;

                //Определение цвета
                Utils.GetGeotechColorAndCLT_ID(_dbhelper, drDescr.SD_ID, drDescr.IsGI_IDNull() ? 0 : drDescr.GI_ID, out iColorCLT_ID, out sTxtRGB);
                // The color classifier is changed only when the lookup returns a positive id.
                if (iColorCLT_ID > 0)
                {
                    drDescr.CLT_ID = iColorCLT_ID;
                }

                // A non-empty result is expected as three byte values separated by semicolons. For
                // example, "120;80;40" gives R=120, G=80 and B=40. Each part must parse as a byte
                // from 0 to 255, otherwise Byte.Parse throws.
                if (sTxtRGB != string.Empty)
                {
                    string[] colorRGB = sTxtRGB.Split(new char[] { ';' });
                    drDescr.SD_COLOR_R = Byte.Parse(colorRGB[0]);
                    drDescr.SD_COLOR_G = Byte.Parse(colorRGB[1]);
                    drDescr.SD_COLOR_B = Byte.Parse(colorRGB[2]);
                }
            }
        }

        /// <summary>
        /// Adds one link row between a description and a base subkind to the in-memory table. It
        /// does not save to the database and does not look for an existing row with the same pair.
        /// </summary>
        public void SaveSDescrSubkindBase(int SD_ID, int SS_ID)
        {

            Main.SOIL_DESCR_SUBKIND_BASERow newrow = _dbhelper.DS.SOIL_DESCR_SUBKIND_BASE.NewSOIL_DESCR_SUBKIND_BASERow();
            newrow.SS_ID = SS_ID;
            newrow.SD_ID = SD_ID;
            _dbhelper.DS.SOIL_DESCR_SUBKIND_BASE.AddSOIL_DESCR_SUBKIND_BASERow(newrow);
        }

        /// <summary>
        /// Same as the base version, but the row goes into the filler subkind table.
        /// </summary>
        public void SaveSDescrSubkindFiller(int SD_ID, int SS_ID)
        {

            Main.SOIL_DESCR_SUBKIND_FILLERRow newrow = _dbhelper.DS.SOIL_DESCR_SUBKIND_FILLER.NewSOIL_DESCR_SUBKIND_FILLERRow();
            newrow.SS_ID = SS_ID;
            newrow.SD_ID = SD_ID;
            _dbhelper.DS.SOIL_DESCR_SUBKIND_FILLER.AddSOIL_DESCR_SUBKIND_FILLERRow(newrow);
        }


        /// <summary>
        /// Adds an adjective link with its position. SetSoilDescription checks for an existing
        /// SD_ID/SSA_ID pair before it calls this method.
        /// </summary>
        public void SaveSDescrSubkindAdj(int SD_ID, int SSA_ID, int order)
        {

            Main.SOIL_DESCRIPTION_SUBKIND_ADJRow newrow = _dbhelper.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.NewSOIL_DESCRIPTION_SUBKIND_ADJRow();
            newrow.SD_ID = SD_ID;
            newrow.SSA_ID = SSA_ID;
            newrow.SA_ORDER = order;

            _dbhelper.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.AddSOIL_DESCRIPTION_SUBKIND_ADJRow(newrow);
        }


        /// <summary>
        /// Проверка корректности заполнения таблиц FOD
        /// </summary>
        public int CheckDataSet(int axes)
        {
            // The result is 0 when all checks pass and 1 when at least one non-blocking check
            // fails. The closing message also has a text for 2. This method assigns only 0 and 1,
            // and each "iResult != 2" guard keeps a 2 from being lowered to 1.
            int iResult = 0;
            LogRecordAdd("Проверка загруженных данных", true);
            // The index of the "checking" heading record is kept here, because every later
            // LogRecordAdd moves iStep. The final LogRecordSetValues uses it to close the whole
            // check.
            int iChkDataStep = iStep;

            //1 - проверка наличия выработок
            LogRecordAdd("Проверка наличия выработок в ФОД-е", true);
            int iStepBur = iStep;
            // When the sheet has no workings, a message is logged and the result becomes 1. The
            // loop below then has nothing to check, and the method goes on to the summary.
            if (dsFOD._Bur_.Rows.Count == 0)
            {
                LogRecordAdd("Отсутствуются сведения по выработкам", false);
                if (iResult != 2) iResult = 1;
            }

            // The presence step is marked complete with the current time as its end, using the
            // index saved before the message was added.
            LogRecordSetValues(iStepBur, null, DateTime.MinValue, DateTime.Now, 1);

            // January 1, 2000 is the earliest boring date that passes. The same value is also the
            // starting value for the latest-date tracking below.
            DateTime dtMinBurDate = new DateTime(2000, 1, 1);
            DateTime dtMaxBurDate = new DateTime(2000, 1, 1);
            DateTime dtMinBurDateBur = DateTime.Now;
            DateTime dBurDate;
            string sBurName;
            string sBurShtamp = string.Empty;
            // The flag and the date are set from a working's d_Date and are used to compare the
            // groundwater and chemistry dates for that working.
            bool bIsBurDateChk = false;
            DateTime dtBurDateChk = DateTime.Now;
            // Messages for one working are collected here, written under a heading for that
            // working, and then cleared before the next working.
            List<string> bw_messages = new List<string>();

            foreach (DataRow adr in dsFOD._Bur_.Rows)
            {
                dsFGisFOD._Bur_Row r = adr as dsFGisFOD._Bur_Row;

                //проверяем только НОВЫЕ выработки
                if ((!r.Isi_NFCNull()) && (Convert.ToInt32(r.i_NFC) == 1))
                {
                    // The working name is the i_Bur value used to filter every child table below.
                    // In the probe check it is also converted to an integer, so there it must be
                    // numeric.
                    sBurName = r.i_Bur;
                    // i_BSD is converted to an integer in every branch below, so a null or
                    // non-numeric value throws at the first comparison.
                    string sWellOrMini = r.i_BSD; //1 - скв 2 - мини
                    if (!r.Isc_BurNull())
                    {
                        sBurShtamp = r.c_Bur;
                    }

                    if (!r.Isd_DateNull())
                    {
                        dtBurDateChk = Convert.ToDateTime(r.d_Date);
                        bIsBurDateChk = true;
                    }

                    // A well must have at least one row in the layer sheet; a well with no layers
                    // produces one message and the result becomes 1.
                    if (Convert.ToInt32(sWellOrMini) == 1) //Скважина
                    {
                        //2 - проверка наличия слоев
                        if (dsFOD._Sloi_.Select("i_Bur = '" + sBurName + "'").Count() == 0)
                        {
                            bw_messages.Add("Отсутствуют сведения в таблице \"Послойное описание скважин бурения\"");

                            if (iResult != 2) iResult = 1;
                        }
                    }
                    else //Горная выработка
                    {
                        // In row 0 of the probe sheet, the first cell of each four-column group
                        // holds a working number. ItemArray indexes 0, 4, 8 and so on up to 252
                        // match F1, F5, F9 and so on, which gives 64 groups. A working that
                        // matches none of them, or an empty sheet, is reported.
                        if (dsFOD._Zond_.Rows.Count > 0) //есть данные зодонирования
                        {
                            object[] colZond_Values = dsFOD._Zond_.Rows[0].ItemArray;
                            bool bZondFound = false;
                            for (int i = 0; i < 256; i += 4) //делим колонки на группы по 4
                            {
                                if ((colZond_Values[i] != DBNull.Value) && (Convert.ToInt32(colZond_Values[i]) == Convert.ToInt32(sBurName)))
                                {
                                    bZondFound = true;
                                    break;
                                }
                            }
                            if (!bZondFound)
                            {
                                bw_messages.Add("Отсутствуют сведения в таблице \"Зондирование\"");

                                if (iResult != 2) iResult = 1;
                            }
                        }
                        else
                        {
                            bw_messages.Add("Отсутствуют сведения в таблице \"Зондирование\"");

                            if (iResult != 2) iResult = 1;
                        }
                    }

                    //3 - проверка дат
                    if (!r.Isd_DateNull())
                    {
                        // A date before January 1, 2000 is reported as invalid; for example,
                        // 1999-12-31 is reported and 2000-01-01 passes. For wells the earliest and
                        // latest boring dates are also tracked.
                        dBurDate = Convert.ToDateTime(r.d_Date);
                        if (dBurDate < dtMinBurDate)
                        {
                            bw_messages.Add("Дата бурения некорректна (ранее 2000 года)");
                            if (iResult != 2) iResult = 1;
                        }

                        if (Convert.ToInt32(sWellOrMini) == 1)//Скважина
                        {
                            if (dBurDate < dtMinBurDateBur)
                                dtMinBurDateBur = dBurDate;

                            if (dBurDate > dtMaxBurDate)
                                dtMaxBurDate = dBurDate;
                        }
                    }

                    if (Convert.ToInt32(sWellOrMini) == 1) //Скважина
                    {
                        //проверка гидрогеотехнических данных - даты появления и установления УГВ, даты анализа хим состава
                        //относительно даты бурения
                        foreach (DataRow adq in dsFOD._Hidro_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            // A groundwater date earlier than the boring date is reported only
                            // when the working has a boring date. The message quotes the
                            // appearance depth rounded to one decimal place.
                            dsFGisFOD._Hidro_Row r1 = adq as dsFGisFOD._Hidro_Row;
                            {
                                if (!r1.Isd_DateNull())
                                {
                                    DateTime dtDateHidro = Convert.ToDateTime(r1.d_Date);
                                    if (bIsBurDateChk && (dtDateHidro < dtBurDateChk))
                                    {
                                        bw_messages.Add("Глубина появления: " + Math.Round(Convert.ToDouble(r1.f_GlLO), 1) + " м. Дата появления и установления уровня грунтовых вод не должна быть раньше даты бурения скважины");
                                        if (iResult != 2) iResult = 1;
                                    }
                                }
                            }
                        }

                        foreach (DataRow adq in dsFOD._Him_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            // A chemistry row uses FDate as its date and is compared with the same
                            // boring date as the groundwater rows.
                            dsFGisFOD._Him_Row r1 = adq as dsFGisFOD._Him_Row;
                            {
                                if (!r1.IsFDateNull())
                                {
                                    DateTime dtDateHidro = Convert.ToDateTime(r1.FDate);
                                    if (bIsBurDateChk && (dtDateHidro < dtBurDateChk))
                                    {
                                        bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Дата химического анализа грунтовых вод не должна быть раньше даты бурения скважины");
                                        if (iResult != 2) iResult = 1;
                                    }
                                }
                            }


                        }

                        //проверка корректности глубин лабораторных испытаний
                        decimal dMaxBoreDepth = 0;
                        // The reference depth is the deepest layer bottom. For example, with
                        // layers at 1.5, 4.0 and 7.2, any sample deeper than 7.2 is reported and
                        // 7.2 itself passes. A well with no layer rows keeps 0, so every sample
                        // with a positive depth is reported.
                        foreach (DataRow adp in dsFOD._Sloi_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Sloi_Row r1 = adp as dsFGisFOD._Sloi_Row;
                            // A layer row with a null f_GL is skipped. Text that is not a number
                            // makes Convert.ToDecimal throw.
                            if (!r1.Isf_GLNull() && (Convert.ToDecimal(r1.f_GL) > dMaxBoreDepth))
                                dMaxBoreDepth = Convert.ToDecimal(r1.f_GL);
                        }

                        //Физические показатели
                        foreach (DataRow ado in dsFOD._FizGr_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._FizGr_Row r1 = ado as dsFGisFOD._FizGr_Row;
                            // Each lab sheet is compared with the layer depth using a strict
                            // greater-than, so a sample exactly at the deepest layer bottom is
                            // accepted.
                            if (!r1.Isf_GLNull() && (Convert.ToDecimal(r1.f_GL) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Физические показатели: глубина отбора проб не должна превышать глубины скважины");
                                if (iResult != 2) iResult = 1;
                            }
                        }

                        //Химический анализ
                        foreach (DataRow adn in dsFOD._Him_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Him_Row r1 = adn as dsFGisFOD._Him_Row;
                            if (!r1.Isf_GLNull() && (Convert.ToDecimal(r1.f_GL) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Химические показатели: глубина отбора проб не должна превышать глубины скважины");
                                if (iResult != 2) iResult = 1;
                            }
                        }

                        //Грунтовые воды
                        foreach (DataRow adm in dsFOD._Hidro_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Hidro_Row r1 = adm as dsFGisFOD._Hidro_Row;
                            // For groundwater, the appearance depth and the established depth are
                            // checked separately, and each can add its own message.
                            if (!r1.Isf_GlLONull() && (Convert.ToDecimal(r1.f_GlLO) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Грунтовые воды: глубина отбора проб воды не должна превышать глубины скважины "
                                    + "(некорректное значение глубины появления " + Math.Round(Convert.ToDouble(r1.f_GlLO), 1) + " м.)");
                                if (iResult != 2) iResult = 1;
                            }
                            if (!r1.Isf_GlHINull() && (Convert.ToDecimal(r1.f_GlHI) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Грунтовые воды: глубина отбора проб воды не должна превышать глубины скважины "
                                    + "(некорректное значение глубины установления " + Math.Round(Convert.ToDouble(r1.f_GlHI), 1) + " м.)");
                                if (iResult != 2) iResult = 1;
                            }
                        }

                        //Опт. влажность
                        foreach (DataRow adl in dsFOD._Opt_W_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Opt_W_Row r1 = adl as dsFGisFOD._Opt_W_Row;
                            if (!r1.Isf_GLNull() && (Convert.ToDecimal(r1.f_GL) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Показатели влажности: глубина отбора проб не должна превышать глубины скважины");
                                if (iResult != 2) iResult = 1;
                            }
                        }

                        //Коррозия
                        foreach (DataRow adk in dsFOD._Kor_St_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Kor_St_Row r1 = adk as dsFGisFOD._Kor_St_Row;
                            if (!r1.Isf_GLNull() && (Convert.ToDecimal(r1.f_GL) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Показатели коррозийных свойств: глубина отбора проб не должна превышать глубины скважины");
                                if (iResult != 2) iResult = 1;
                            }
                        }

                        //Компрессия
                        foreach (DataRow adj in dsFOD._Kompr_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Kompr_Row r1 = adj as dsFGisFOD._Kompr_Row;
                            if (!r1.Isf_GLNull() && (Convert.ToDecimal(r1.f_GL) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Показатели компрессионных испытаний: глубина отбора проб не должна превышать глубины скважины");
                                if (iResult != 2) iResult = 1;
                            }
                        }

                        //Сдвиг
                        foreach (DataRow adi in dsFOD._Sdvig_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Sdvig_Row r1 = adi as dsFGisFOD._Sdvig_Row;
                            if (!r1.Isf_GLNull() && (Convert.ToDecimal(r1.f_GL) > dMaxBoreDepth))
                            {
                                bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Показатели сдвиговых испытаний: глубина отбора проб не должна превышать глубины скважины");
                                if (iResult != 2) iResult = 1;
                            }
                        }

                        //проверка уникальности глубин слоев в выработке
                        List<double> lstLayerDepths = new List<double>();
                        // Layer depths are rounded to one decimal place before they are compared,
                        // so 1.96 and 2.04 both become 2.0. A depth of 0 is reported. These two
                        // messages do not change the result code.
                        foreach (DataRow adh in dsFOD._Sloi_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Sloi_Row r1 = adh as dsFGisFOD._Sloi_Row;
                            double dLayerDepth;
                            if (!r1.Isf_GLNull() && double.TryParse(r1.f_GL, out dLayerDepth))
                            {
                                dLayerDepth = Math.Round(dLayerDepth, 1);
                                if (dLayerDepth == 0)
                                    bw_messages.Add("Глубина подошвы слоя в скважине = 0");

                                // The repeat message fires only when exactly one equal depth is
                                // already in the list. So a depth seen twice gives one message,
                                // and the third copy (with two earlier matches) adds no further
                                // message.
                                if (lstLayerDepths.Count(x => x == dLayerDepth) == 1)
                                    bw_messages.Add("Глубина подошвы слоя в скважине повторяется для значения " + dLayerDepth);

                                lstLayerDepths.Add(dLayerDepth);
                            }
                        }
                    }

                    if (Convert.ToInt32(sWellOrMini) == 1) //Скважина
                    {
                        //проверка допустимости значений лабораторных испытаний
                        //Физические показатели
                        string[] arrPhysCols = new string[] { "W", "WT", "WR", "PFIZ", "PS", "R01", "R02", "R03", "R04", "R05", "R06", "R07", "R08", "R09", "R10", "PPP", "SIGMA" };
                        foreach (DataRow adh in dsFOD._FizGr_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._FizGr_Row r1 = adh as dsFGisFOD._FizGr_Row;
                            foreach (string sCol in arrPhysCols)
                            {
                                if (!r1.IsNull(sCol) && Convert.ToDouble(r1[sCol]) <= 0)
                                {
                                    bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. В таблице \"Физические показатели\" содержится недопустимое значение для параметра " + CommonUtils.GetNameByNotation(sCol) + ": " + r1[sCol]);
                                    if (iResult != 2) iResult = 1;
                                }
                            }

                            // When at least one grain-size fraction R01 to R10 has a value, the
                            // present fractions must add up to exactly 100. For example, 30, 40
                            // and 29.9 give 99.9 and are reported. LoadDataFromFOD has already
                            // rounded these fields to one decimal place.
                            decimal dSum = 0;
                            bool bWasSum = false;
                            for (int i = 1; i <= 10; i++)
                            {
                                string sCol = "R" + i.ToString("00");
                                if (!r1.IsNull(sCol))
                                {
                                    dSum = dSum + Convert.ToDecimal(r1[sCol]);
                                    bWasSum = true;
                                }
                            }
                            if (dSum != 100 && bWasSum)
                            {
                                bw_messages.Add("Глубина " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. В таблице \"Физические показатели\" сумма фракций гранулометрического состава не равна 100% (сумма = " + dSum + ")");
                                if (iResult != 2) iResult = 1;
                            }

                            double dW, dPFIZ, dPS;
                            // All three values must be present and parse as doubles; otherwise the
                            // saturation check is skipped without a message.
                            if ((!r1.IsWNull()) && (!r1.IsPFIZNull()) && (!r1.IsPSNull()) && Double.TryParse(r1.W, out dW) && Double.TryParse(r1.PS, out dPS) && Double.TryParse(r1.PFIZ, out dPFIZ))
                            {
                                // The expression computes W·PS/((PS·(1+W))/PFIZ − 1) and reports
                                // values above 1. The rounding checks skip a zero PFIZ and a zero
                                // denominator. For example, W=0.2, PS=2.7 and PFIZ=2.0 give
                                // 3.24/2.0−1 = 0.62 and 0.2/0.62·2.7 ≈ 0.87, so nothing is
                                // reported. This message does not change the result code.
                                if ((Math.Round(dPFIZ, 2) != 0) && (Math.Round((dPS * (1 + dW)) / dPFIZ - 1, 2) != 0) && (Math.Round(dW / ((dPS * (1 + dW)) / dPFIZ - 1) * dPS, 2) > 1.0))
                                    bw_messages.Add("Глубина " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. Коэффициент водонасыщенности > 1");
                            }
                        }

                        //Химический анализ
                        string[] arrChemCols = new string[] { "CA", "Mg", "K_Na", "NH4", "SO4", "Cl", "HCO3", "CO3", "NO2", "NO3", "FREST", "MINER", "PROKAL",
                            "HARD", "HARD_C", "HARD_NOC", "Fe2_Fe3", "Fe_Al2O3", "H2S", "O_2", "CO2_Free", "CO2_Agr", "PH", "Humus" };
                        // Chemistry values are read with TryParse, so non-numeric text is skipped
                        // without a message instead of throwing. Parsed values of zero or less are
                        // reported.
                        foreach (DataRow adg in dsFOD._Him_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Him_Row r1 = adg as dsFGisFOD._Him_Row;
                            foreach (string sCol in arrChemCols)
                            {
                                double dValue;
                                if (!r1.IsNull(sCol) && double.TryParse(r1[sCol].ToString(), out dValue) && dValue <= 0)
                                {
                                    bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. В таблице \"Химический анализ\" содержится недопустимое значение для параметра " + CommonUtils.GetNameByNotation(sCol) + ": " + r1[sCol]);
                                    if (iResult != 2) iResult = 1;
                                }
                            }
                        }

                        //Оптимальная влажность
                        string[] arrOptWCols = new string[] { "f_WO", "f_PO", "f_PP", "f_KPF" };
                        foreach (DataRow adf in dsFOD._Opt_W_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Opt_W_Row r1 = adf as dsFGisFOD._Opt_W_Row;
                            foreach (string sCol in arrOptWCols)
                            {
                                if (!r1.IsNull(sCol) && Convert.ToDouble(r1[sCol]) <= 0)
                                {
                                    bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. В таблице \"Оптимальная влажность\" содержится недопустимое значение для параметра " + CommonUtils.GetNameByNotation(sCol) + ": " + r1[sCol]);
                                    if (iResult != 2) iResult = 1;
                                }
                            }
                        }

                        //Коррозия
                        string[] arrKorCols = new string[] { "f_C", "f_Pkor" };
                        // Both corrosion columns follow the same positive-value rule.
                        foreach (DataRow ade in dsFOD._Kor_St_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Kor_St_Row r1 = ade as dsFGisFOD._Kor_St_Row;
                            foreach (string sCol in arrKorCols)
                            {
                                if (!r1.IsNull(sCol) && Convert.ToDouble(r1[sCol]) <= 0)
                                {
                                    bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. В таблице \"Коррозионые свойства\" содержится недопустимое значение для параметра " + CommonUtils.GetNameByNotation(sCol) + ": " + r1[sCol]);
                                    if (iResult != 2) iResult = 1;
                                }
                            }
                        }

                        //Компрессия
                        foreach (DataRow add in dsFOD._Kompr_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            // The label in the message depends on the IsKon flag: "+" selects the
                            // second wording. Each pressure column P01 to P16 that has a value
                            // must be positive.
                            dsFGisFOD._Kompr_Row r1 = add as dsFGisFOD._Kompr_Row;
                            string reading = "коэффициент пористости";
                            if ((!r1.IsIsKonNull()) && (r1.IsKon == "+")) reading = "относительная деформация";
                            for (int i = 1; i <= 16; i++)
                            {
                                string sCol = "P" + i.ToString("00");
                                if (!r1.IsNull(sCol) && Convert.ToDouble(r1[sCol]) <= 0)
                                {
                                    bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. В таблице \"Компрессионные свойства\" содержится недопустимое значение для параметра " + reading + " при " + CommonUtils.GetNameByNotation(sCol) + ": " + r1[sCol]);
                                    if (iResult != 2) iResult = 1;
                                }
                            }
                        }

                        //Сдвиг
                        foreach (DataRow adc in dsFOD._Sdvig_.Select("i_Bur = '" + sBurName + "'"))
                        {
                            dsFGisFOD._Sdvig_Row r1 = adc as dsFGisFOD._Sdvig_Row;
                            // The shear columns S01 to S16 must be positive when they have a
                            // value, and the message names each column through its notation.
                            for (int i = 1; i <= 16; i++)
                            {
                                string sCol = "S" + i.ToString("00");
                                if (!r1.IsNull(sCol) && Convert.ToDouble(r1[sCol]) <= 0)
                                {
                                    bw_messages.Add("Глубина: " + Math.Round(Convert.ToDouble(r1.f_GL), 1) + " м. В таблице \"Испытания грунтов на сдвиг\" содержится недопустимое значение для параметра " + CommonUtils.GetNameByNotation(sCol) + ": " + r1[sCol]);
                                    if (iResult != 2) iResult = 1;
                                }
                            }
                        }
                    }

                    //проверка наличия близко расположенных выработок
                    if (!r.Isf_XXNull() && !r.Isf_YYNull() && !r.Isf_ZZNull())
                    {
                        // The proximity check runs only when X, Y and Z are all present, and
                        // double.Parse throws on text that is not a number.
                        double fX = double.Parse(r.f_XX);
                        double fY = double.Parse(r.f_YY);

                        // When axes is 2, X and Y are swapped before the query. For example,
                        // f_XX=100 and f_YY=200 are passed on as X=200 and Y=100.
                        if (axes == 2)
                        {
                            double d = fX;
                            fX = fY;
                            fY = d;
                        }

                        // Only the number of existing workings returned within ChkDistance of this
                        // point is used; the point's elevation and its type byte are passed along
                        // with it.
                        int borehollscount = _dbhelper.GetBorehollsWithinRadius(fX, fY, double.Parse(r.f_ZZ), ChkDistance, Convert.ToByte(sWellOrMini)).Rows.Count;
                        if (borehollscount > 0)
                        {
                            bw_messages.Add("Существуют выработки, находящиеся от данной выработки на расстоянии менее " + ChkDistance + " м.");
                            if (iResult != 2)
                                iResult = 1;
                        }
                    }


                    //вывод сообщений об ошибках
                    if (bw_messages.Count > 0)
                    {
                        // The heading names the working by its c_Bur value. MakeBold then acts on
                        // iStep, which is this heading record.
                        LogRecordAdd("Ошибки при загрузке данных по выработке " + sBurShtamp, true);

                        LogRecordMakeBold();
                        // iStep still points at the heading here, so after the messages are
                        // written, LogRecordSetValues closes the heading rather than the last
                        // message.
                        int iStepBWMessages = iStep;
                        foreach (string s in bw_messages)
                        {
                            LogRecordAdd(s, false);
                        }

                        LogRecordSetValues(iStepBWMessages, null, DateTime.MinValue, DateTime.Now, 1);
                    }

                    // The list is cleared for every new working, including those with no messages,
                    // so messages never carry over to the next one.
                    bw_messages.Clear();
                }
            }

            string sResult;
            // The result code is turned into the closing summary text written to the log.
            if (iResult == 0)
                sResult = "все проверки пройдены успешно";
            else if (iResult == 1)
                sResult = "есть непройденные неблокирующие проверки";
            else
                sResult = "есть непройденные блокирующие проверки";

            LogRecordAdd("Проверка загруженных данных завершена, " + sResult, false);
            LogRecordSetValues(iChkDataStep, null, DateTime.MinValue, DateTime.Now, 1);

            return iResult;
        }

        /// <summary>
        /// Загружает данные из файла ФОД
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="dsOut"></param>
        public bool LoadDataFromFOD(string sFileName, out dsFGisFOD dsOut)
        {
            // The Jet provider opens the file as an Excel 8.0 workbook. HDR=No makes the columns
            // appear as F1, F2 and so on, and makes the template's heading rows arrive as data.
            // IMEX=1 reads columns with mixed content as text, which is why numbers are parsed
            // from strings later.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + @sFileName + ";Extended Properties=\"Excel 8.0;HDR=No;IMEX=1\"";
            dsOut = new dsFGisFOD();
            using (OleDbConnection dbConn = new OleDbConnection(connectionString))
            {
                try
                {
                    dbConn.Open();
                }
                catch (OleDbException ex)
                {
                    throw ex;
                }

                DataTable t = dbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }); //  passing TABLE gets all tables. VIEW gets all views

                LogRecordAdd("Чтение титульных сведений", true);

                //read title data - шаблон 5.2 и выше
                string sSelect = "SELECT * FROM [Titul$] where F1 is not null";
                OleDbCommand cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                // The mapping sends the adapter's default result name "Table" to the typed table
                // named after the sheet, so Fill writes into that table instead of adding a new
                // one.
                adapter.TableMappings.Add("Table", "Titul$");

                try
                {
                    adapter.Fill(dsOut);
                }
                catch
                {
                    return false;
                }

                // This closes the step that iStep points at, which is the section heading here
                // because nothing else was logged in between.
                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о выработках", true);

                //read BUR data - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as c_Bur, F3 as i_BSD, F4 as d_Date, F5 as f_XX, F6 as f_YY, F7 as f_ZZ, F8 as i_NFC, F9 as f_Aq FROM [Bur$] where F1 is not null";
                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Bur$");
                adapter.Fill(dsOut);

                // The first two rows, which are the template's headings, are dropped only when
                // more than two rows were read. For example, 5 rows leave 3 workings. A sheet with
                // one or two rows is kept as read.
                if (dsOut._Bur_.Rows.Count > 2)
                {
                    dsOut._Bur_.Rows.RemoveAt(0);
                    dsOut._Bur_.Rows.RemoveAt(0);
                }

                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о слоях выработок", true);

                //read SLOI данных - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as f_GL, F3 as i_Leg, F4 as i_A, F5 as i_B, F6 as i_C, F7 as i_D, F8 as i_E, F9 as i_F, F10 as i_G, F11 as f_G, "
                + "F12 as i_Grng, F13 as i_H1, F14 as i_H2, F15 as i_H3, F16 as i_H4, F17 as i_H5, F18 as i_H6 FROM [Sloi$] where F1 is not null";


                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Sloi$");
                adapter.Fill(dsOut);

                string sErr;
                if (dsOut._Sloi_.Rows.Count > 2)
                {
                    dsOut._Sloi_.Rows.RemoveAt(0);
                    dsOut._Sloi_.Rows.RemoveAt(0);

                    // Select() returns an array snapshot, so removing a row inside the loop does
                    // not disturb the iteration. DEEP gets f_GL rounded to two decimal places (for
                    // example, "3.456" becomes 3.46). A row whose depth does not parse is logged
                    // and removed.
                    foreach (DataRow adt in dsOut._Sloi_.Select())
                    {
                        dsFGisFOD._Sloi_Row r = adt as dsFGisFOD._Sloi_Row;
                        double d;
                        if (double.TryParse(r.f_GL, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о слое с глубиной подошвы '{0}' удалена", r.f_GL), false);
                            dsOut._Sloi_.Rows.Remove(r);
                        }
                    }
                }

                // If rows were removed in this section, iStep now points at the last removal note,
                // so the step closed here is that note and not the section heading.
                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о физических показателях", true);
                //read FIZGR данных
                sSelect = "SELECT F1 as i_Bur, F2 as f_GL, F3 as W, F4 as WT, F5 as WR, F6 as PFIZ, F7 as PS, F8 as CB, F9 as R01, F10 as R02, F11 as R03, F12 as R04," +
                "F13 as R05, F14 as R06, F15 as R07, F16 as R08, F17 as R09, F18 as R10, F19 as PPP, F20 as SIGMA, F21 as ORG FROM [FizGr$] where F1 is not null";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "FizGr$");
                adapter.Fill(dsOut);

                if (dsOut._FizGr_.Rows.Count > 2)
                {
                    dsOut._FizGr_.Rows.RemoveAt(0);
                    dsOut._FizGr_.Rows.RemoveAt(0);

                    // The physical rows are walked over a snapshot. After a row is removed,
                    // continue skips the fraction rounding below, so a removed row is never
                    // written to.
                    DataRow[] drs = dsOut._FizGr_.Select();
                    for (int i = 0; i < drs.Length; i++)
                    {
                        dsFGisFOD._FizGr_Row r = drs[i] as dsFGisFOD._FizGr_Row;
                        double d;
                        if (double.TryParse(r.f_GL, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о физических показателях с глубиной '{0}' удалена", r.f_GL), false);
                            dsOut._FizGr_.Rows.Remove(r);
                            continue;
                        }

                        // Each fraction that parses is rounded to one decimal place and stored
                        // back as text, for example "12.34" becomes "12.3". CheckDataSet later
                        // adds up these rounded values.
                        if (!r.IsR01Null() && double.TryParse(r.R01, out d))
                        {
                            r.R01 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR02Null() && double.TryParse(r.R02, out d))
                        {
                            r.R02 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR03Null() && double.TryParse(r.R03, out d))
                        {
                            r.R03 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR04Null() && double.TryParse(r.R04, out d))
                        {
                            r.R04 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR05Null() && double.TryParse(r.R05, out d))
                        {
                            r.R05 = Math.Round(d, 1).ToString();
                        }

                        if (!r.IsR06Null() && double.TryParse(r.R06, out d))
                        {
                            r.R06 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR07Null() && double.TryParse(r.R07, out d))
                        {
                            r.R07 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR08Null() && double.TryParse(r.R08, out d))
                        {
                            r.R08 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR09Null() && double.TryParse(r.R09, out d))
                        {
                            r.R09 = Math.Round(d, 1).ToString();
                        }
                        if (!r.IsR10Null() && double.TryParse(r.R10, out d))
                        {
                            r.R10 = Math.Round(d, 1).ToString();
                        }
                    }
                }

                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о химических показателях", true);

                //read HIM schema - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as f_GL, F3 as IsExtr, F4 as KF_01, F5 as FDate, F6 as CA, F7 as Mg, F8 as K_Na, F9 as NH4, F10 as SO4, F11 as Cl, F12 as HCO3, "
                + "F13 as CO3, F14 as NO2, F15 as NO3, F16 as FREST, F17 as MINER, F18 as PROKAL, F19 as HARD, F20 as HARD_C, F21 as HARD_NOC, F22 as Fe2_Fe3, "
                + "F23 as Fe_Al2O3, F24 as H2S, F25 as O_2, F26 as CO2_Free, F27 as CO2_Agr, F28 as PH, F29 as Humus FROM [Him$] where F1 is not null";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Him$");
                adapter.Fill(dsOut);

                if (dsOut._Him_.Rows.Count > 2)
                {
                    dsOut._Him_.Rows.RemoveAt(0);
                    dsOut._Him_.Rows.RemoveAt(0);

                    // Chemistry rows get the same depth handling: DEEP is set from f_GL, and rows
                    // whose f_GL does not parse are removed.
                    foreach (DataRow adr in dsOut._Him_.Select())
                    {
                        dsFGisFOD._Him_Row r = adr as dsFGisFOD._Him_Row;
                        double d;
                        if (double.TryParse(r.f_GL, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о химических показателях с глубиной '{0}' удалена", r.f_GL), false);
                            dsOut._Him_.Rows.Remove(r);
                        }
                    }
                }

                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о грунтовых водах", true);

                //read HIDRO schema - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as f_GlLO, F3 as f_GlHI, F4 as d_Date, F5 as l_Napor FROM [Hidro$] where F1 is not null";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Hidro$");
                adapter.Fill(dsOut);

                if (dsOut._Hidro_.Rows.Count > 2)
                {
                    dsOut._Hidro_.Rows.RemoveAt(0);
                    dsOut._Hidro_.Rows.RemoveAt(0);

                    // For groundwater, DEEP is taken from the appearance depth f_GlLO, so sorting
                    // and duplicate detection in LoadLabData are based on that column.
                    foreach (DataRow adr in dsOut._Hidro_.Select())
                    {
                        dsFGisFOD._Hidro_Row r = adr as dsFGisFOD._Hidro_Row;
                        double d;
                        if (double.TryParse(r.f_GlLO, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о грунтовых водах с глубиной '{0}' удалена", r.f_GlLO), false);
                            dsOut._Hidro_.Rows.Remove(r);
                        }
                    }
                }

                LogRecordCloseStep();


                LogRecordAdd("Чтение сведений о влажности", true);

                //read OPT_W schema - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as f_GL, F3 as f_WO, F4 as f_PO, F5 as f_PP, F6 as f_KPF FROM [Opt_W$] where F1 is not null";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Opt_W$");
                adapter.Fill(dsOut);

                if (dsOut._Opt_W_.Rows.Count > 2)
                {
                    dsOut._Opt_W_.Rows.RemoveAt(0);
                    dsOut._Opt_W_.Rows.RemoveAt(0);

                    // Optimum-moisture rows are given DEEP or removed in the same way.
                    foreach (DataRow adr in dsOut._Opt_W_.Select())
                    {
                        dsFGisFOD._Opt_W_Row r = adr as dsFGisFOD._Opt_W_Row;
                        double d;
                        if (double.TryParse(r.f_GL, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о влажности с глубиной '{0}' удалена", r.f_GL), false);
                            dsOut._Opt_W_.Rows.Remove(r);
                        }
                    }
                }

                LogRecordCloseStep();


                LogRecordAdd("Чтение сведений о коррозионных свойствах", true);

                //read KOR_ST schema - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as f_GL, F3 as f_C, F4 as f_Pkor FROM [Kor_St$] where F1 is not null";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Kor_St$");
                adapter.Fill(dsOut);

                if (dsOut._Kor_St_.Rows.Count > 2)
                {
                    dsOut._Kor_St_.Rows.RemoveAt(0);
                    dsOut._Kor_St_.Rows.RemoveAt(0);

                    // Corrosion rows are given DEEP or removed in the same way.
                    foreach (DataRow adr in dsOut._Kor_St_.Select())
                    {
                        dsFGisFOD._Kor_St_Row r = adr as dsFGisFOD._Kor_St_Row;
                        double d;
                        if (double.TryParse(r.f_GL, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о коррозионных свойствах с глубиной '{0}' удалена", r.f_GL), false);
                            dsOut._Kor_St_.Rows.Remove(r);
                        }
                    }
                }

                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о компрессионных свойствах", true);

                //read KOMPR schema - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as f_GL, F3 as IsKon, F4 as Kkom, F5 as P01, F6 as P02, F7 as P03, F8 as P04, F9 as P05, F10 as P06, F11 as P07, F12 as P08, "
                + "F13 as P09, F14 as P10, F15 as P11, F16 as P12, F17 as P13, F18 as P14, F19 as P15, F20 as P16 FROM [Kompr$] where F1 is not null";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Kompr$");
                adapter.Fill(dsOut);

                if (dsOut._Kompr_.Rows.Count > 2)
                {
                    dsOut._Kompr_.Rows.RemoveAt(0);
                    dsOut._Kompr_.Rows.RemoveAt(0);

                    // Compression rows are given DEEP or removed in the same way.
                    foreach (DataRow adr in dsOut._Kompr_.Select())
                    {
                        dsFGisFOD._Kompr_Row r = adr as dsFGisFOD._Kompr_Row;
                        double d;
                        if (double.TryParse(r.f_GL, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о компрессионных свойствах с глубиной '{0}' удалена", r.f_GL), false);
                            dsOut._Kompr_.Rows.Remove(r);
                        }
                    }
                }

                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о сдвиговых испытаниях", true);

                //read SDVIG schema - шаблон 5.2 и выше
                sSelect = "SELECT F1 as i_Bur, F2 as f_GL, F3 as IsUpl, F4 as S01, F5 as S02, F6 as S03, F7 as S04, F8 as S05, F9 as S06, F10 as S07, F11 as S08, F12 as S09, "
                + "F13 as S10, F14 as S11, F15 as S12, F16 as S13, F17 as S14, F18 as S15, F19 as S16 FROM [Sdvig$] where F1 is not null";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Sdvig$");
                adapter.Fill(dsOut);

                if (dsOut._Sdvig_.Rows.Count > 2)
                {
                    dsOut._Sdvig_.Rows.RemoveAt(0);
                    dsOut._Sdvig_.Rows.RemoveAt(0);

                    // Shear rows are given DEEP or removed in the same way.
                    foreach (DataRow adr in dsOut._Sdvig_.Select())
                    {
                        dsFGisFOD._Sdvig_Row r = adr as dsFGisFOD._Sdvig_Row;
                        double d;
                        if (double.TryParse(r.f_GL, out d))
                        {
                            r.DEEP = Math.Round(d, 2);
                        }
                        else
                        {
                            LogRecordAdd(string.Format(" - запись о сдвиговых испытаниях с глубиной '{0}' удалена", r.f_GL), false);
                            dsOut._Sdvig_.Rows.Remove(r);
                        }
                    }
                }

                LogRecordCloseStep();

                LogRecordAdd("Чтение сведений о зондировании", true);

                //read ZOND schema - шаблон 5.2 и выше
                sSelect = "SELECT * FROM [Zond$]";

                // The column schema is read for the whole workbook and filtered to the probe
                // sheet. The number of its columns decides whether the sheet is read in one pass
                // or two.
                DataTable schemaTable = dbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, null);
                DataRow[] colDRs = schemaTable.Select("TABLE_NAME = 'Zond$'");

                int iZondCols = colDRs.Length;

                // With more than 252 columns, the first pass reads only F1 to F252. The remaining
                // four columns are read separately below.
                if (iZondCols > 252)
                    sSelect = @"SELECT F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33,F34,F35,
F36,F37,F38,F39,F40,F41,F42,F43,F44,F45,F46,F47,F48,F49,F50,F51,F52,F53,F54,F55,F56,F57,F58,F59,F60,F61,F62,F63,F64,F65,F66,F67,F68,F69,F70,
F71,F72,F73,F74,F75,F76,F77,F78,F79,F80,F81,F82,F83,F84,F85,F86,F87,F88,F89,F90,F91,F92,F93,F94,F95,F96,F97,F98,F99,F100,F101,F102,F103,F104,F105,
F106,F107,F108,F109,F110,F111,F112,F113,F114,F115,F116,F117,F118,F119,F120,F121,F122,F123,F124,F125,F126,F127,F128,F129,F130,F131,F132,F133,F134,F135,
F136,F137,F138,F139,F140,F141,F142,F143,F144,F145,F146,F147,F148,F149,F150,F151,F152,F153,F154,F155,F156,F157,F158,F159,F160,
F161,F162,F163,F164,F165,F166,F167,F168,F169,F170,F171,F172,F173,F174,F175,F176,F177,F178,F179,F180,F181,F182,F183,F184,F185,F186,F187,F188,F189,F190,
F191,F192,F193,F194,F195,F196,F197,F198,F199,F200,F201,F202,F203,F204,F205,F206,F207,F208,F209,F210,F211,F212,F213,F214,F215,F216,F217,F218,F219,F220,
F221,F222,F223,F224,F225,F226,F227,F228,F229,F230,F231,F232,F233,F234,F235,F236,F237,F238,F239,F240,F241,F242,F243,F244,F245,F246,F247,F248,F249,F250,
F251,F252 FROM [Zond$]";

                cmd = new OleDbCommand(sSelect, dbConn);
                cmd.CommandType = CommandType.Text;
                adapter = new OleDbDataAdapter(cmd);
                adapter.TableMappings.Add("Table", "Zond$");
                adapter.Fill(dsOut);

                // The probe sheet has no row filter, so its two heading rows are dropped by
                // position here, and blank rows stay in the table.
                if (dsOut._Zond_.Rows.Count > 2)
                {
                    dsOut._Zond_.Rows.RemoveAt(0);
                    dsOut._Zond_.Rows.RemoveAt(0);
                }

                if (iZondCols > 252)
                {
                    // The second pass reads F253 to F256 into a separate table. It drops the same
                    // two heading rows and copies the cells by row position j. Neither query has a
                    // WHERE clause, so row j in both results refers to the same sheet row.
                    cmd = new OleDbCommand("SELECT F253,F254,F255,F256 FROM [Zond$]", dbConn);
                    cmd.CommandType = CommandType.Text;
                    adapter = new OleDbDataAdapter(cmd);
                    DataTable dt = new DataTable("Table");
                    adapter.Fill(dt);

                    if (dt.Rows.Count > 2)
                    {
                        dt.Rows.RemoveAt(0);
                        dt.Rows.RemoveAt(0);

                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            for (int i = 253; i <= 256; i++)
                                dsOut._Zond_.Rows[j]["F" + i.ToString()] = dt.Rows[j]["F" + i.ToString()];
                        }
                    }
                }

                LogRecordCloseStep();
            }

            // dsFOD is assigned only after every sheet has been read, so the check and load
            // methods see either this complete dataset or whatever was assigned before.
            dsFOD = dsOut;

            XDocument.Parse(dsFOD.GetXml());

            return true;
        }


        /// <summary>
        /// Добавляет слои для заданной скважины ФОД
        /// </summary>
        /// <param name="iBurId"></param>
        /// <param name="drBh"></param>
        /// <param name="drORB"></param>
        /// <param name="bNewBoreholl">Новая скважина - выставлять глубину выработки</param>
        public void LoadLayers(int iBurId, Main.BOREHOLLRow drBh, Main.ORDER_RESULT_BOREHOLLRow drORB, bool bNewBoreholl)
        {
            DataRow[] drs = null;
            // The layers for one working are sorted by DEEP, so equal depths sit next to each
            // other and the duplicate test only has to look at the previous row.
            drs = dsFOD._Sloi_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            if ((drs != null) && (drs.Length > 0))
            {
                int iStratumNmb = 1;
                for (int i = 0; i < drs.Length; i++)
                {

                    dsFGisFOD._Sloi_Row r2 = drs[i] as dsFGisFOD._Sloi_Row;
                    double dDepth = r2.DEEP;
                    // When a depth repeats, the first row at that depth is kept, and each later
                    // row at the same depth is logged and skipped.
                    if (i > 0 && ((dsFGisFOD._Sloi_Row)(drs[i - 1])).DEEP == dDepth)
                    {
                        LogRecordAdd(string.Format(" - слои: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    // A new description id is reserved first, and then a stratum is created for
                    // this working's order-result row with that description. The stratum row must
                    // then be found by its id.
                    int iSDId = _dbhelper.GetNewSoilDescriptionID();
                    int iStId = _dbhelper.GetNewStratumID(drORB.OSB_ID.ToString(), iSDId);
                    Main.BOREHOLL_STRATUMRow drStr = _dbhelper.DS.BOREHOLL_STRATUM.FindByBS_ID(iStId);
                    // Stratum numbers count only the layers that are kept. For example, depths
                    // 1.2, 1.2 and 3.0 give stratum 1 at 1.2 and stratum 2 at 3.0.
                    drStr.BS_NMB = iStratumNmb;
                    iStratumNmb++;
                    drStr.BS_DEPTH = dDepth;

                    if (!r2.Isf_GNull())
                    {
                        // The water level comes from f_G, rounded to two decimal places, and
                        // Double.Parse throws on text that is not a number. BS_MARK is set to 0
                        // before RecalcStratums runs.
                        drStr.BS_WATER_LEVEL = Math.Round(Double.Parse(r2.f_G), 2);
                    }
                    drStr.BS_MARK = 0;

                    // The water level is passed to the description text only when the stratum
                    // actually has one; otherwise null is passed.
                    double? dWaterLevel = null;
                    if (!drStr.IsBS_WATER_LEVELNull())
                    {
                        dWaterLevel = drStr.BS_WATER_LEVEL;
                    }
                    SetSoilDescription(iSDId, r2, false, dWaterLevel);

                    //задаем продукт
                    int iLeg = -1;
                    // The geotech body is assigned only when i_Leg parses and GetGeotechBodyID
                    // finds a matching number. Otherwise the stratum keeps whatever GB_ID it had.
                    if ((!r2.Isi_LegNull()) && (Int32.TryParse(r2.i_Leg, out iLeg)))
                    {
                        int iLegID = GetGeotechBodyID(iLeg);
                        if (iLegID != 0)
                        {
                            drStr.GB_ID = iLegID;
                        }
                    }
                }

                // The strata are recalculated once, after all layers are added, using the
                // working's elevation BH_COORD_Z.
                _dbhelper.RecalcStratums(drORB.OSB_ID.ToString(), decimal.Parse(drBh.BH_COORD_Z.ToString()));
                // For a new working, the depth becomes the last sorted layer's f_GL rounded to two
                // decimal places. For example, layers ending at 7.236 give BH_DEPTH 7.24.
                if (bNewBoreholl)
                    drBh.BH_DEPTH = Math.Round(double.Parse(drs[drs.Length - 1]["f_GL"].ToString()), 2);
            }
        }


        /// <summary>
        /// Проверяет глубину образца на корректность относительно глубины выработки
        /// </summary>
        /// <param name="dDeep"></param>
        /// <param name="drBh"></param>
        /// <param name="sLabType"></param>
        /// <returns></returns>
        public bool CheckMaxDeep(double dDeep, Main.BOREHOLLRow drBh, string sLabType)
        {
            // Only a depth strictly greater than the working's depth is rejected, and it is
            // logged. For example, with BH_DEPTH 10.0, a sample at 10.0 is kept and one at 10.01
            // is ignored.
            if (dDeep > drBh.BH_DEPTH)
            {
                LogRecordAdd(string.Format(" - {0}: глубина образца {1} м превышает глубину выработки {2} м, образец игнорируется",
                    sLabType, dDeep.ToString(), drBh.BH_DEPTH.ToString()), false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Добавляет результаты лабораторных испытаний по выработке
        /// </summary>
        /// <param name="iBurId"></param>
        /// <param name="drBh"></param>
        public void LoadLabData(int iBurId, Main.BOREHOLLRow drBh)
        {
            double dValue;
            DateTime dValueDate = DateTime.MinValue;
            // Every sheet below is handled the same way: its rows are selected for this working
            // and sorted by DEEP, a row whose depth equals the previous row's is skipped, a row
            // deeper than BH_DEPTH is skipped, and the rest is saved. BH_DEPTH must therefore be
            // set before this method runs.
            DataRow[] drs = dsFOD._FizGr_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            double dDepth;

            //Физические показатели
            if ((drs != null) && (drs.Length > 0))
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    dsFGisFOD._FizGr_Row r = drs[i] as dsFGisFOD._FizGr_Row;
                    dDepth = r.DEEP;
                    if (i > 0 && ((dsFGisFOD._FizGr_Row)(drs[i - 1])).DEEP == dDepth)
                    {
                        LogRecordAdd(string.Format(" - физические показатели: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    if (!CheckMaxDeep(dDepth, drBh, "физические показатели"))
                        continue;

                    // A sample is obtained for this working and depth, and then the physical
                    // factor record that all of this row's values attach to.
                    int iSampleId = _dbhelper.GetSoilSampleID(drBh.BH_ID, dDepth);
                    int iSFPId = _dbhelper.GetSFactorPhysID(iSampleId);

                    // The argument slots of SaveSoilFactorValue are: lab type, pressure code,
                    // compression test id, chemical id, shear test id, physical id and value.
                    // Physical values fill only the physical-id slot. Each value is saved only
                    // when it parses.
                    if ((!r.IsWNull()) && Double.TryParse(r.W, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.Natural_Humidity, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.W), 3));
                    if ((!r.IsWTNull()) && Double.TryParse(r.WT, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.Humidity_At_Liquefied, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.WT), 3));
                    if ((!r.IsWRNull()) && Double.TryParse(r.WR, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.Humidity_At_Rooling, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.WR), 3));
                    if ((!r.IsPFIZNull()) && Double.TryParse(r.PFIZ, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.Volume_Weight, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.PFIZ), 2));
                    if ((!r.IsPSNull()) && Double.TryParse(r.PS, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.Density, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.PS), 2));
                    if ((!r.IsCBNull()) && Double.TryParse(r.CB, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.PhysSwell, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.CB), 3));
                    if ((!r.IsPPPNull()) && Double.TryParse(r.PPP, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.PPP, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.PPP), 2));
                    if ((!r.IsSIGMANull()) && Double.TryParse(r.SIGMA, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.Inclination_Resistance, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.SIGMA), 2));
                    if ((!r.IsORGNull()) && Double.TryParse(r.ORG, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.Organics, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.ORG), 2));
                    // The fractions R01 to R10 are rounded to one decimal place, matching the
                    // rounding LoadDataFromFOD already applied to these fields.
                    if ((!r.IsR01Null()) && Double.TryParse(r.R01, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R01, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R01), 1));
                    if ((!r.IsR02Null()) && Double.TryParse(r.R02, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R02, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R02), 1));
                    if ((!r.IsR03Null()) && Double.TryParse(r.R03, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R03, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R03), 1));
                    if ((!r.IsR04Null()) && Double.TryParse(r.R04, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R04, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R04), 1));
                    if ((!r.IsR05Null()) && Double.TryParse(r.R05, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R05, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R05), 1));
                    if ((!r.IsR06Null()) && Double.TryParse(r.R06, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R06, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R06), 1));
                    if ((!r.IsR07Null()) && Double.TryParse(r.R07, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R07, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R07), 1));
                    if ((!r.IsR08Null()) && Double.TryParse(r.R08, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R08, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R08), 1));
                    if ((!r.IsR09Null()) && Double.TryParse(r.R09, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R09, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R09), 1));
                    if ((!r.IsR10Null()) && Double.TryParse(r.R10, out dValue))
                        _dbhelper.SaveSoilFactorValue((int)Consts.LabTypePhysical.R10, null, null, null, null, iSFPId,
                                                                                                Math.Round(Double.Parse(r.R10), 1));
                }
            }

            //Химический анализ
            drs = dsFOD._Him_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            if ((drs != null) && (drs.Length > 0))
            {
                // These two flags record whether a water sample and a water extract have already
                // been taken at the current depth. Only the second row onward at the same depth is
                // tested against them.
                bool bWasSetWater = false;
                bool bWasSetWaterExtr = false;
                for (int i = 0; i < drs.Length; i++)
                {
                    byte iTrial = 1;
                    dsFGisFOD._Him_Row r = drs[i] as dsFGisFOD._Him_Row;
                    dDepth = r.DEEP;
                    // The flags are reset when the depth changes, so each depth can take one water
                    // sample and one extract.
                    if ((i > 0) && (dDepth != ((dsFGisFOD._Him_Row)(drs[i - 1])).DEEP))
                    {
                        bWasSetWater = false;
                        bWasSetWaterExtr = false;
                    }

                    // An IsExtr value of "+" marks the row as a water extract (trial 2); any other
                    // value, or null, means a water sample (trial 1).
                    if ((!r.IsIsExtrNull()) && ((r.IsExtr == "+")))
                    {
                        iTrial = 2;
                    }

                    // For example, rows at 2.0 of kind water, extract and water keep the first two
                    // and skip the third. A second water row at a new depth 3.0 is kept because
                    // the flags were reset.
                    if ((i > 0) && (dDepth == ((dsFGisFOD._Him_Row)(drs[i - 1])).DEEP) && bWasSetWater && iTrial == 1)
                    {
                        LogRecordAdd(string.Format(" - химические показатели: глубина '{0}' продублирована, данные по пробе воды игнорируются", dDepth), false);
                        continue;
                    }
                    else if ((i > 0) && (dDepth == ((dsFGisFOD._Him_Row)(drs[i - 1])).DEEP) && bWasSetWaterExtr && iTrial == 2)
                    {
                        LogRecordAdd(string.Format(" - химические показатели: глубина '{0}' продублирована, данные по водной вытяжке игнорируются", dDepth), false);
                        continue;
                    }
                    else
                    {
                        // The flag is set before the depth check below, so a row that is then
                        // rejected as too deep still marks its kind as taken at that depth.
                        if (iTrial == 1) bWasSetWater = true; else bWasSetWaterExtr = true;
                    }

                    if (!CheckMaxDeep(dDepth, drBh, "химические показатели"))
                        continue;

                    // Chemistry uses GetNewSoilSampleID, while the other sheets in this method use
                    // GetSoilSampleID.
                    int iSampleId = _dbhelper.GetNewSoilSampleID(drBh.BH_ID, dDepth);

                    //дата
                    if (r.IsFDateNull() || (!DateTime.TryParse(r.FDate, out dValueDate)))
                    {
                        // When FDate is null or does not parse, the working's boring date is used
                        // as the analysis date.
                        dValueDate = drBh.BH_DATE_BORE;
                    }

                    // KF_01 counts as set only when its text is exactly "+".
                    bool bIsKF_01 = (!r.IsKF_01Null()) && r.KF_01 == "+";
                    // One chemical factor record is created per kept row, with its date, the trial
                    // kind, false and an empty string. Every value below attaches to it.
                    int iSFChId = _dbhelper.GetSFactorChemical(iSampleId, dValueDate, iTrial, false, "", bIsKF_01);

                    // Water samples use the water-trial type codes, and extracts use the extract
                    // type codes in the branch below. NO2, NO3 and PH are rounded to two decimal
                    // places and the rest to one.
                    if (iTrial == 1)
                    {
                        if ((!r.IsCANull()) && Double.TryParse(r.CA, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.CA, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.CA), 1));
                        if ((!r.IsMgNull()) && Double.TryParse(r.Mg, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Mg, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.Mg), 1));
                        if ((!r.IsK_NaNull()) && Double.TryParse(r.K_Na, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.K_Na, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.K_Na), 1));
                        if ((!r.IsNH4Null()) && Double.TryParse(r.NH4, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Anion_NH4, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.NH4), 1));
                        if ((!r.IsSO4Null()) && Double.TryParse(r.SO4, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.SO4, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.SO4), 1));
                        if ((!r.IsClNull()) && Double.TryParse(r.Cl, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Cl, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.Cl), 1));
                        if ((!r.IsHCO3Null()) && Double.TryParse(r.HCO3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.HCO3, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.HCO3), 1));
                        if ((!r.IsCO3Null()) && Double.TryParse(r.CO3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.CO3, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.CO3), 1));
                        if ((!r.IsNO2Null()) && Double.TryParse(r.NO2, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.NO2, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.NO2), 2));
                        if ((!r.IsNO3Null()) && Double.TryParse(r.NO3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.NO3, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.NO3), 2));
                        if ((!r.IsFRESTNull()) && Double.TryParse(r.FREST, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Salts_Sum, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.FREST), 1));
                        if ((!r.IsMINERNull()) && Double.TryParse(r.MINER, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Total_Mineral_Salinity, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.MINER), 1));
                        if ((!r.IsPROKALNull()) && Double.TryParse(r.PROKAL, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Residue_Of_Evaporation, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.PROKAL), 1));
                        if ((!r.IsHARDNull()) && Double.TryParse(r.HARD, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.HardnessGeneral, null, null, iSFChId, null, null,
                                                                                            Math.Round(Double.Parse(r.HARD), 1));
                        if ((!r.IsHARD_CNull()) && Double.TryParse(r.HARD_C, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Carbonate_Rigidity, null, null, iSFChId, null, null,
                                                                                            Math.Round(Double.Parse(r.HARD_C), 1));
                        if ((!r.IsHARD_NOCNull()) && Double.TryParse(r.HARD_NOC, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Non_Carbonate_Rigidity, null, null, iSFChId, null, null,
                                                                                            Math.Round(Double.Parse(r.HARD_NOC), 1));
                        if ((!r.IsFe2_Fe3Null()) && Double.TryParse(r.Fe2_Fe3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Fe2_Fe3, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.Fe2_Fe3), 1));
                        if ((!r.IsFe_Al2O3Null()) && Double.TryParse(r.Fe_Al2O3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Fe_Al2O3, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.Fe_Al2O3), 1));
                        if ((!r.IsH2SNull()) && Double.TryParse(r.H2S, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.H2S, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.H2S), 1));
                        if ((!r.IsO_2Null()) && Double.TryParse(r.O_2, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Dissolved_Oxygen, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.O_2), 1));
                        if ((!r.IsCO2_FreeNull()) && Double.TryParse(r.CO2_Free, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.CO2_Free, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.CO2_Free), 1));
                        if ((!r.IsCO2_AgrNull()) && Double.TryParse(r.CO2_Agr, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.CO2_Agressive, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.CO2_Agr), 1));
                        if ((!r.IsPHNull()) && Double.TryParse(r.PH, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.PH, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.PH), 2));
                        if ((!r.IsHumusNull()) && Double.TryParse(r.Humus, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Organics, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.Humus), 1));
                    }
                    else
                    {
                        // The extract branch reads the same columns as the water branch and uses
                        // the same rounding.
                        if ((!r.IsCANull()) && Double.TryParse(r.CA, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.CA, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.CA), 1));
                        if ((!r.IsMgNull()) && Double.TryParse(r.Mg, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.Mg, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.Mg), 1));
                        if ((!r.IsK_NaNull()) && Double.TryParse(r.K_Na, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.K_NA, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.K_Na), 1));
                        if ((!r.IsNH4Null()) && Double.TryParse(r.NH4, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.Anion_NH4, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.NH4), 1));
                        if ((!r.IsSO4Null()) && Double.TryParse(r.SO4, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.SO4, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.SO4), 1));
                        if ((!r.IsClNull()) && Double.TryParse(r.Cl, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.Cl, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.Cl), 1));
                        if ((!r.IsHCO3Null()) && Double.TryParse(r.HCO3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.HCO3, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.HCO3), 1));
                        if ((!r.IsCO3Null()) && Double.TryParse(r.CO3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.CO3, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.CO3), 1));
                        if ((!r.IsNO2Null()) && Double.TryParse(r.NO2, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.NO2, null, null, iSFChId, null, null,
                                                                                                            Math.Round(Double.Parse(r.NO2), 2));
                        if ((!r.IsNO3Null()) && Double.TryParse(r.NO3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.NO3, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.NO3), 2));
                        if ((!r.IsFRESTNull()) && Double.TryParse(r.FREST, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.FREST, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.FREST), 1));
                        if ((!r.IsMINERNull()) && Double.TryParse(r.MINER, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.MINER, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.MINER), 1));
                        if ((!r.IsPROKALNull()) && Double.TryParse(r.PROKAL, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.Salinity, null, null, iSFChId, null, null,
                                                                                                Math.Round(Double.Parse(r.PROKAL), 1));
                        if ((!r.IsHARDNull()) && Double.TryParse(r.HARD, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.HardnessGeneral, null, null, iSFChId, null, null,
                                                                                            Math.Round(Double.Parse(r.HARD), 1));
                        if ((!r.IsHARD_CNull()) && Double.TryParse(r.HARD_C, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Carbonate_Rigidity, null, null, iSFChId, null, null,
                                                                                            Math.Round(Double.Parse(r.HARD_C), 1));
                        if ((!r.IsHARD_NOCNull()) && Double.TryParse(r.HARD_NOC, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.Non_Carbonate_Rigidity, null, null, iSFChId, null, null,
                                                                                            Math.Round(Double.Parse(r.HARD_NOC), 1));
                        if ((!r.IsFe2_Fe3Null()) && Double.TryParse(r.Fe2_Fe3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.Fe2_Fe3, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.Fe2_Fe3), 1));
                        if ((!r.IsFe_Al2O3Null()) && Double.TryParse(r.Fe_Al2O3, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.Fe_Al2O3, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.Fe_Al2O3), 1));
                        if ((!r.IsH2SNull()) && Double.TryParse(r.H2S, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.H2S, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.H2S), 1));
                        if ((!r.IsO_2Null()) && Double.TryParse(r.O_2, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.O_2, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.O_2), 1));
                        if ((!r.IsCO2_FreeNull()) && Double.TryParse(r.CO2_Free, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.CO2_FREE, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.CO2_Free), 1));
                        if ((!r.IsCO2_AgrNull()) && Double.TryParse(r.CO2_Agr, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.CO2_AGR, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.CO2_Agr), 1));
                        if ((!r.IsPHNull()) && Double.TryParse(r.PH, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.PH, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.PH), 2));
                        if ((!r.IsHumusNull()) && Double.TryParse(r.Humus, out dValue))
                            _dbhelper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterExtr.Humus, null, null, iSFChId, null, null,
                                                                                      Math.Round(Double.Parse(r.Humus), 1));
                    }
                }
            }

            //Грунтовые воды
            drs = dsFOD._Hidro_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            if ((drs != null) && (drs.Length > 0))
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    // Groundwater rows are sorted and checked for duplicates by DEEP, which was
                    // taken from the appearance depth.
                    dsFGisFOD._Hidro_Row r = drs[i] as dsFGisFOD._Hidro_Row;
                    dDepth = r.DEEP;
                    if (i > 0 && ((dsFGisFOD._Hidro_Row)(drs[i - 1])).DEEP == dDepth)
                    {
                        LogRecordAdd(string.Format(" - грунтовые воды: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    if (!CheckMaxDeep(dDepth, drBh, "грунтовые воды"))
                        continue;

                    double dHor;
                    double? dHorTo = null;
                    bool? lIsNapor = false;
                    // The appearance depth defaults to 0 when it is null or does not parse, and is
                    // then rounded to two decimal places. The established depth stays null unless
                    // it parses.
                    dHor = 0;
                    if (!r.Isf_GlLONull())
                    {
                        Double.TryParse(r.f_GlLO, out dHor);
                    }
                    dHor = Math.Round(dHor, 2);

                    if (!r.Isf_GlHINull() && Double.TryParse(r.f_GlHI, out dValue))
                        dHorTo = Math.Round(Double.Parse(r.f_GlHI), 2);

                    // A missing date is replaced by the boring date and logged. A date that is
                    // present but does not parse is replaced by the boring date without a log
                    // entry.
                    if (r.Isd_DateNull())
                    {
                        dValueDate = drBh.BH_DATE_BORE;
                        LogRecordAdd(string.Format(" - грунтовые воды: дата регистрации глубины появления '{0}' - выставлена дата бурения", dHor), false);
                    }
                    else if (!DateTime.TryParse(r.d_Date, out dValueDate))
                        dValueDate = drBh.BH_DATE_BORE;

                    // An l_Napor value of "+" marks the water as pressured; otherwise false is
                    // passed.
                    if (!r.Isl_NaporNull() && r.l_Napor == "+")
                        lIsNapor = true;

                    // Groundwater is saved against the working itself, with no sample record.
                    _dbhelper.SaveGroundWater(drBh.BH_ID, dHor, dHorTo, dValueDate, lIsNapor);
                }
            }


            //Опт. влажность
            drs = dsFOD._Opt_W_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            if ((drs != null) && (drs.Length > 0))
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    dsFGisFOD._Opt_W_Row r = drs[i] as dsFGisFOD._Opt_W_Row;
                    dDepth = r.DEEP;
                    if (i > 0 && ((dsFGisFOD._Opt_W_Row)(drs[i - 1])).DEEP == dDepth)
                    {
                        LogRecordAdd(string.Format(" - показатели влажности: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    if (!CheckMaxDeep(dDepth, drBh, "показатели влажности"))
                        continue;

                    int iSampleId = _dbhelper.GetSoilSampleID(drBh.BH_ID, dDepth);

                    // Each optimum-moisture value stays null unless it parses as a float. The
                    // values are saved without rounding.
                    float? fOptHum = null;
                    float? fPlast = null;
                    float? fLiquid = null;
                    float? fFactor = null;

                    float fVal;
                    if ((!r.Isf_WONull()) && Single.TryParse(r.f_WO, out fVal))
                        fOptHum = fVal;
                    if ((!r.Isf_PONull()) && Single.TryParse(r.f_PO, out fVal))
                        fPlast = fVal;
                    if ((!r.Isf_PPNull()) && Single.TryParse(r.f_PP, out fVal))
                        fLiquid = fVal;
                    if ((!r.Isf_KPFNull()) && Single.TryParse(r.f_KPF, out fVal))
                        fFactor = fVal;

                    _dbhelper.SaveSFactorMoisture(iSampleId, fOptHum, fPlast, fLiquid, fFactor);
                }
            }

            //Коррозия
            drs = dsFOD._Kor_St_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            if ((drs != null) && (drs.Length > 0))
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    dsFGisFOD._Kor_St_Row r = drs[i] as dsFGisFOD._Kor_St_Row;
                    dDepth = r.DEEP;
                    if (i > 0 && ((dsFGisFOD._Kor_St_Row)(drs[i - 1])).DEEP == dDepth)
                    {
                        LogRecordAdd(string.Format(" - показатели коррозийных свойств: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    if (!CheckMaxDeep(dDepth, drBh, "показатели коррозийных свойств"))
                        continue;

                    int iSampleId = _dbhelper.GetSoilSampleID(drBh.BH_ID, dDepth);

                    double? dInvPottential = null;
                    double? dEarth = null;

                    // Both corrosion values are rounded to two decimal places, and each stays null
                    // when it is missing or does not parse.
                    if ((!r.Isf_CNull()) && Double.TryParse(r.f_C, out dValue))
                        dInvPottential = Math.Round(dValue, 2);
                    if ((!r.Isf_PkorNull()) && Double.TryParse(r.f_Pkor, out dValue))
                        dEarth = Math.Round(dValue, 2);

                    _dbhelper.SaveSFactorCorrosive(iSampleId, dInvPottential, dEarth);
                }
            }

            //Компрессия
            drs = dsFOD._Kompr_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            if ((drs != null) && (drs.Length > 0))
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    dsFGisFOD._Kompr_Row r = drs[i] as dsFGisFOD._Kompr_Row;
                    dDepth = r.DEEP;
                    if (i > 0 && ((dsFGisFOD._Kompr_Row)(drs[i - 1])).DEEP == dDepth)
                    {
                        LogRecordAdd(string.Format(" - показатели компрессионных испытаний: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    if (!CheckMaxDeep(dDepth, drBh, "показатели компрессионных испытаний"))
                        continue;

                    int iSampleId = _dbhelper.GetSoilSampleID(drBh.BH_ID, dDepth);
                    // The default lab type is the porosity coefficient. When IsKon is "+" the code
                    // uses the value 157 instead, and that lab type is used for the test record
                    // and for every pressure value below.
                    int iLabTypeComp = (int)Consts.LabTypeSoilCompressive.CoeficientPorosity; // 156
                    if ((!r.IsIsKonNull()) && (r.IsKon == "+")) iLabTypeComp = 157;

                    double? dCompressureCoef = null;
                    // Kkom is saved unrounded on the test record and stays null when it is missing
                    // or does not parse.
                    if ((!r.IsKkomNull()) && Double.TryParse(r.Kkom, out dValue))
                        dCompressureCoef = dValue;

                    // The compression test record is created first, and every pressure value
                    // attaches to its id through the compression slot.
                    int iSFCompId = _dbhelper.SaveSFactorCompressiveTest(iSampleId, iLabTypeComp, dCompressureCoef);

                    // The values are rounded to three decimal places. P01 to P12 go to pressure
                    // codes P01 to P12.
                    if ((!r.IsP01Null()) && Double.TryParse(r.P01, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P01, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P01), 3));
                    if ((!r.IsP02Null()) && Double.TryParse(r.P02, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P02, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P02), 3));
                    if ((!r.IsP03Null()) && Double.TryParse(r.P03, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P03, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P03), 3));
                    if ((!r.IsP04Null()) && Double.TryParse(r.P04, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P04, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P04), 3));
                    if ((!r.IsP05Null()) && Double.TryParse(r.P05, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P05, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P05), 3));
                    if ((!r.IsP06Null()) && Double.TryParse(r.P06, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P06, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P06), 3));
                    if ((!r.IsP07Null()) && Double.TryParse(r.P07, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P07, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P07), 3));
                    if ((!r.IsP08Null()) && Double.TryParse(r.P08, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P08, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P08), 3));
                    if ((!r.IsP09Null()) && Double.TryParse(r.P09, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P09, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P09), 3));
                    if ((!r.IsP10Null()) && Double.TryParse(r.P10, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P10, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P10), 3));
                    if ((!r.IsP11Null()) && Double.TryParse(r.P11, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P11, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P11), 3));
                    if ((!r.IsP12Null()) && Double.TryParse(r.P12, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P12, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P12), 3));
                    // The last four columns go to other pressure codes: P13 to code P16, P14 to
                    // P18, P15 to P19 and P16 to P27.
                    if ((!r.IsP13Null()) && Double.TryParse(r.P13, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P16, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P13), 3));
                    if ((!r.IsP14Null()) && Double.TryParse(r.P14, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P18, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P14), 3));
                    if ((!r.IsP15Null()) && Double.TryParse(r.P15, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P19, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P15), 3));
                    if ((!r.IsP16Null()) && Double.TryParse(r.P16, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabTypeComp, (int)Consts.LabTypePressureVals.P27, iSFCompId, null, null, null,
                                                                                            Math.Round(Double.Parse(r.P16), 3));
                }
            }

            //Сдвиг
            drs = dsFOD._Sdvig_.Select("i_Bur='" + iBurId.ToString() + "'", "DEEP ASC");
            if ((drs != null) && (drs.Length > 0))
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    dsFGisFOD._Sdvig_Row r = drs[i] as dsFGisFOD._Sdvig_Row;
                    dDepth = r.DEEP;
                    if (i > 0 && ((dsFGisFOD._Sdvig_Row)(drs[i - 1])).DEEP == dDepth)
                    {
                        LogRecordAdd(string.Format(" - показатели сдвиговых испытаний: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    if (!CheckMaxDeep(dDepth, drBh, "показатели сдвиговых испытаний"))
                        continue;

                    int iSampleId = _dbhelper.GetSoilSampleID(drBh.BH_ID, dDepth);
                    bool bIsUpl = false;
                    // The IsUpl flag is "+" or anything else. It is stored on the shear test
                    // record, not on the individual values.
                    if ((!r.IsIsUplNull()) && r.IsUpl == "+")
                        bIsUpl = true;

                    int iSFShearId = _dbhelper.SaveSFactorShearingTest(iSampleId, bIsUpl);

                    // Every shear value is saved under this single lab type, and pressure codes
                    // tell the columns apart.
                    int iLabType = (int)Consts.LabTypeSoilShear.CompressuveStrangthDry;
                    // S01 to S12 go to pressure codes P01 to P12, with values rounded to three
                    // decimal places.
                    if ((!r.IsS01Null()) && Double.TryParse(r.S01, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P01, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S01), 3));
                    if ((!r.IsS02Null()) && Double.TryParse(r.S02, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P02, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S02), 3));
                    if ((!r.IsS03Null()) && Double.TryParse(r.S03, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P03, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S03), 3));
                    if ((!r.IsS04Null()) && Double.TryParse(r.S04, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P04, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S04), 3));
                    if ((!r.IsS05Null()) && Double.TryParse(r.S05, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P05, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S05), 3));
                    if ((!r.IsS06Null()) && Double.TryParse(r.S06, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P06, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S06), 3));
                    if ((!r.IsS07Null()) && Double.TryParse(r.S07, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P07, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S07), 3));
                    if ((!r.IsS08Null()) && Double.TryParse(r.S08, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P08, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S08), 3));
                    if ((!r.IsS09Null()) && Double.TryParse(r.S09, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P09, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S09), 3));
                    if ((!r.IsS10Null()) && Double.TryParse(r.S10, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P10, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S10), 3));
                    if ((!r.IsS11Null()) && Double.TryParse(r.S11, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P11, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S11), 3));
                    if ((!r.IsS12Null()) && Double.TryParse(r.S12, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P12, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S12), 3));
                    // The last four columns go to other codes: S13 to P19, S14 to P20, S15 to P27
                    // and S16 to P31.
                    if ((!r.IsS13Null()) && Double.TryParse(r.S13, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P19, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S13), 3));
                    if ((!r.IsS14Null()) && Double.TryParse(r.S14, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P20, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S14), 3));
                    if ((!r.IsS15Null()) && Double.TryParse(r.S15, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P27, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S15), 3));
                    if ((!r.IsS16Null()) && Double.TryParse(r.S16, out dValue))
                        _dbhelper.SaveSoilFactorValue(iLabType, (int)Consts.LabTypePressureVals.P31, null, null, iSFShearId, null,
                                                            Math.Round(Double.Parse(r.S16), 3));
                }
            }
        }

        /// <summary>
        /// Загружает данные статического зондирования для выработки
        /// </summary>
        /// <param name="iBurId"></param>
        public void LoadStaticProbe(int iBurId, Main.BOREHOLLRow drBh)
        {
            // The probe sheet is split into four-column groups. Row 0 of each group's first column
            // holds a working number, and the other three columns hold depth and two readings. For
            // example, group 2 starts at F5, so its values are in F6, F7 and F8.
            if (dsFOD._Zond_.Rows.Count > 0)
            {
                DataRow[] drs = null;
                int iZondCols = dsFOD._Zond_.Columns.Count;
                DataRow r1 = dsFOD._Zond_.Rows[0];
                // The group count is the table's column count divided by four, and any leftover
                // columns are ignored.
                for (int i = 1; i <= iZondCols / 4; i++)
                {
                    int iCurCol = (i - 1) * 4 + 1;
                    string sCol = "F" + iCurCol.ToString();
                    // An empty cell arrives as DBNull, whose text is empty and never equals a
                    // working number, so blank groups are passed over.
                    if ((r1[sCol] != null) && (r1[sCol].ToString() == iBurId.ToString()))
                    {
                        // This selects every row whose first column in the group holds this
                        // working number, compared as a number.
                        drs = dsFOD._Zond_.Select(sCol + "=" + iBurId.ToString());
                        double dDepth = 0;
                        if ((drs != null) && (drs.Length > 0))
                        {
                            foreach (DataRow r2 in drs)
                            {
                                string sVal1 = r2["F" + (iCurCol + 1).ToString()].ToString();
                                string sVal2 = r2["F" + (iCurCol + 2).ToString()].ToString();
                                string sVal3 = r2["F" + (iCurCol + 3).ToString()].ToString();

                                // Empty cells become 0, and other text is parsed with
                                // double.Parse, which throws if it is not a number. The depth is
                                // rounded to two decimal places.
                                dDepth = sVal1 == string.Empty ? 0 : Math.Round(double.Parse(sVal1), 2);

                                _dbhelper.SaveBHProbingStatic(drBh.BH_ID, dDepth,
                                                              sVal2 == string.Empty ? 0 : double.Parse(sVal2),
                                                              sVal3 == string.Empty ? 0 : double.Parse(sVal3), null);
                            }
                        }
                        // The working's depth becomes the depth of the last selected row. Only the
                        // first matching group is loaded before the method returns.
                        drBh.BH_DEPTH = dDepth;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Загружает данные динамического зондирования для выработки
        /// </summary>
        /// <param name="iBurId"></param>
        public void LoadDinamicProbe(int iBurId, Main.BOREHOLLRow drBh)
        {
            // Same group layout as the static probe, but only the depth and one reading (the
            // group's second and third columns) are used.
            if (dsFOD._Zond_.Rows.Count > 0)
            {
                DataRow[] drs = null;
                int iZondCols = dsFOD._Zond_.Columns.Count;
                DataRow r1 = dsFOD._Zond_.Rows[0];
                for (int i = 1; i <= iZondCols / 4; i++)
                {
                    int iCurCol = (i - 1) * 4 + 1;
                    string sCol = "F" + iCurCol.ToString();
                    if ((r1[sCol] != null) && (r1[sCol].ToString() == iBurId.ToString()))
                    {
                        drs = dsFOD._Zond_.Select(sCol + "=" + iBurId.ToString());
                        double dDepth = 0;
                        if ((drs != null) && (drs.Length > 0))
                        {
                            foreach (DataRow r2 in drs)
                            {
                                string sVal1 = r2["F" + (iCurCol + 1).ToString()].ToString();
                                string sVal2 = r2["F" + (iCurCol + 2).ToString()].ToString();

                                dDepth = sVal1 == string.Empty ? 0 : Math.Round(double.Parse(sVal1), 2);

                                _dbhelper.SaveBHProbingDinamic(drBh.BH_ID, dDepth,
                                                              sVal2 == string.Empty ? 0 : double.Parse(sVal2));
                            }
                        }
                        // As with the static probe, the last row's depth becomes BH_DEPTH, and
                        // only the first matching group is loaded.
                        drBh.BH_DEPTH = dDepth;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Создает новый планшет, содержащий точку с заданными координатами
        /// </summary>
        /// <param name="X">Координата X точки</param>
        /// <param name="Y">Координата Y точки</param>
        /// <returns>ID созданного планшета</returns>
        public int CreatePlanshet(double X, double Y)
        {
            // When the point falls in no known sheet, the error is written to the error log and 0
            // is returned without asking the user.
            DataRow dr = _dbhelper.GetPlanshetInfoByPoint(X, Y);
            if (dr == null)
            {
                ErrorLog logErr = new ErrorLog();
                logErr.LogError("50000", "Ошибка в процедуре uspGetPlanshetInfoByPoint при определении планшета по координатам " + "x=" + X + ", y=" + Y);
                return 0;
            }

            // The user must confirm before anything is created. Any answer other than Yes returns
            // 0.
            if (DialogResult.Yes != ShowMessage.ShowYesNo("Добавить планшет № " + dr["PlNUM"] + " в базу данных?"
                + "\n(координаты левого нижнего угла: X = " + dr["YLowerLeft"] + "; Y = " + dr["XLowerLeft"] + ")", "Добавление планшета"))
                return 0;

            // 0 is returned when the helper fails to create the sheet. Otherwise the id is looked
            // up again by the original point and returned.
            dr = _dbhelper.CreatePlanshet(dr["PlNUM"].ToString(), Convert.ToDouble(dr["XLowerLeft"]), Convert.ToDouble(dr["YLowerLeft"]), 2000);
            if (dr == null)
                return 0;


            return CommonUtils.GetPlanshetByPoint(X, Y);
        }


        public void LogRecordMakeBold()
        {
            // Makes the record at iStep bold, which is the record added most recently.
            log.LogRecordMakeBold(iStep);
        }

        public void LogRecordMakeRed()
        {
            // Makes the record at iStep red, which is the record added most recently.
            log.LogRecordMakeRed(iStep);
        }
        /// <summary>
        /// Добавляет запись в лог о шаге работы
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="isStartStep"></param>
        /// <returns></returns>
        public void LogRecordAdd(string sName, bool isStartStep)
        {
            // Every add moves iStep to the new record, so a caller that needs to reach a heading
            // later must copy iStep right after adding it.
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            // The parameter hides the field of the same name, so the record returned is the one
            // requested, not the latest one.
            return log.LogRecordGet(iStep);
        }

        /// <summary>
        /// Задает значения записи
        /// </summary>
        /// <param name="iStep"></param>
        /// <param name="sName"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <param name="iCompleted"></param>
        public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            // Forwards the values to the log for the given record; CheckDataSet calls it with a
            // null name, DateTime.MinValue as the start and 1 as completed.
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        /// <summary>
        /// Задает время окончания шага
        /// </summary>
        public void LogRecordCloseStep()
        {
            // Closes whichever record was added last, which can be a detail note rather than the
            // section heading.
            log.LogRecordCloseStep(iStep);
        }

        /// <summary>
        /// iStep holds the index returned by the most recent LogRecordAdd. The bold, red and
        /// close-step calls act on this record.
        /// </summary>
        public int iStep;
    }
}
