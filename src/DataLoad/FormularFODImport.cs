/*
 * Loads an XML ФОД file into a typed Main dataset after checking it against a schema generated
 * from that dataset, then checks the boreholls of one order result and writes each finding into a
 * step-based log. LoadDataFromFOD builds the dataset, validates the document and reads it, and
 * keeps the result in the ds field. CheckDataSetForLoad and CheckDataSetForUpdate then walk the
 * same tables, or a dataset passed in, and return a status code. All messages go through the
 * LogRecord wrappers at the end of the class, so log must be assigned first. Every LogRecordAdd
 * moves the shared iStep to the newest record, and the bold, red and close-step calls act on that
 * record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DRARARO_Utils.DBAccess;
using System.Xml.Schema;
using System.IO;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using System.Data;

namespace GarveVel.DataLoad
{
    /// <summary>
    /// Класс импорта ФОД в формуляр
    /// </summary>
    public class FormularFODImport
    {
        /// <summary>
        /// Read once per instance. CheckPhysData replaces "." with this separator before its
        /// Convert calls, so text such as "1.5" still parses as 1.5 when the current culture uses a
        /// comma.
        /// </summary>
        private string decimalSeparator = CommonUtils.GetDecimalSeparator();
        /// <summary>
        /// Set by LoadDataFromFOD. Both check methods fall back to it when their sourceDS argument
        /// is null, so that case needs a load to have run first.
        /// </summary>
        private Main ds;
        /// <summary>
        /// Must be assigned before any method that logs, because every LogRecord wrapper calls
        /// through it. If log is null, the first such call throws NullReferenceException.
        /// </summary>
        public Logging log;
        /// <summary>
        /// Index of the log record created last. LogRecordAdd overwrites it on every call, and the
        /// bold, red and close-step wrappers use it, so they affect whatever record was added most
        /// recently.
        /// </summary>
        public int iStep;
        public static string sConstrName = "FKT_ORD_RES_BOREHOLL_ORD_RES_FOD_LOAD";

        public FormularFODImport()
        {
            // Default search radius for both neighbour checks. The messages that use it report it
            // in metres.
            ChkDistance = 0.5;
        }
        /// <summary>
        /// Создание таблицы для терминов
        /// </summary>
        /// <returns></returns>
        public DataTable CreateTerminTable()
        {
            // Builds the CL_Termin term table. CLT_ID is the primary key, so two rows with the
            // same id cannot sit in this table. LoadDataFromFOD hangs its relations on this key
            // column.
            DataTable dt = new DataTable("CL_Termin");
            dt.Columns.Add("CLT_ID", typeof(int));
            dt.Columns.Add("CL_ID", typeof(int));
            dt.Columns.Add("CLT_NAME", typeof(string));
            dt.Columns.Add("CLT_DATA", typeof(string));
            dt.Columns.Add("STATUS", typeof(string));
            dt.Columns.Add("CREATOR", typeof(string));
            dt.Columns.Add("DATE_CR", typeof(DateTime));
            dt.PrimaryKey = new DataColumn[] { dt.Columns["CLT_ID"] };
            return dt;
        }

        /// <summary>
        /// Создание таблицы для никальных значений типов испытаний для выработки
        /// </summary>
        /// <returns></returns>
        public DataTable CreateORTestTable()
        {
            // Single-column table of names, added to the dataset next to CL_Termin. It gets no key
            // and no relations here, so repeated names are allowed.
            DataTable dt = new DataTable("OR_TEST_TYPE");
            dt.Columns.Add("CLT_NAME", typeof(string));
            return dt;
        }

        #region Загрузка ФОД и проверка по XSD

        /// <summary>
        /// Загрузка фода, проверка по XSD
        /// </summary>
        /// <param name="FileName"></param>
        public Main LoadDataFromFOD(string FileName)
        {
            //Создание DataSet
            ds = new Main();

            // The table has to belong to ds before the relations below are added, because a
            // relation's columns must come from tables of the same DataSet.
            DataTable dt = CreateTerminTable();
            ds.Tables.Add(dt);

            // These five relations tie CL_Termin ids to the term-reference columns of ORDERS,
            // SOIL_DESCRIPTION and BOREHOLL_DIRECTIVE. They exist so that WriteXmlSchema below
            // writes them into the schema used for validation. They are cleared again before the
            // file is read into the dataset.
            dt.ChildRelations.Add("FK_TERMIN_CLT_ID_EXECUTOR", dt.Columns["CLT_ID"], ds.ORDERS.CLT_ID_EXECUTORColumn);
            dt.ChildRelations.Add("FK_TERMIN_CLT_ID_OBJ_PURP", dt.Columns["CLT_ID"], ds.ORDERS.CLT_ID_OBJ_PURPColumn);
            dt.ChildRelations.Add("FK_TERMIN_CLT_ID_WORK_KIND", dt.Columns["CLT_ID"], ds.ORDERS.CLT_ID_WORK_KINDColumn);
            dt.ChildRelations.Add("FK_TERMIN_CLT_ID_COLOR", dt.Columns["CLT_ID"], ds.SOIL_DESCRIPTION.CLT_ID_COLORColumn);
            dt.ChildRelations.Add("FK_TERMIN_DIRECTIVE_CLT_ID_TYPE", dt.Columns["CLT_ID"], ds.BOREHOLL_DIRECTIVE.CLT_ID_TYPEColumn);

            // The local dt is reused for the second extra table, which also becomes part of the
            // generated schema.
            dt = CreateORTestTable();
            ds.Tables.Add(dt);

            //Создание XmlDocument и привязка к файлу
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources referenced by the file are not fetched while
            // the document loads.
            doc.XmlResolver = null;
            // Load throws on a missing file or malformed XML. Nothing here catches that, so such
            // errors reach the caller and never reach the log.
            doc.Load(FileName);

            //Проверка по XSD
            if (doc.DocumentElement == null || ds.Namespace != doc.DocumentElement.NamespaceURI)
            {
                // Reached when the root element is missing or its namespace differs from the
                // dataset's Namespace. The record is opened as a start step and closed at once.
                // Null tells the caller nothing was loaded, and ds then holds a dataset with only
                // the two extra tables.
                LogRecordAdd("Обнаружены ошибки в выбранном ФОД. Формат ФОД не соответствует задаче.", true);
                LogRecordCloseStep();
                return null;
            }

            // The typed dataset's schema, including CL_Termin, OR_TEST_TYPE and the relations just
            // added, is written to a string and then parsed back as an XmlSchema.
            StringWriter sw = new StringWriter();
            ds.WriteXmlSchema(sw);

            // Problems found while the schema itself is parsed also go to MyValidationEvent, so
            // they set HasErrors just as document errors do.
            XmlSchema sc = XmlSchema.Read(new StringReader(sw.ToString()), MyValidationEvent);
            doc.Schemas.Add(sc);
            // Because a handler is supplied, Validate reports every problem through
            // MyValidationEvent and keeps going instead of throwing at the first one.
            doc.Validate(MyValidationEvent);

            //Если есть ошибки при валидации
            if (HasErrors)
            {
                // HasErrors is set by any validation event, warnings included, because
                // MyValidationEvent does not look at the severity. Any report at all therefore
                // rejects the file here.
                LogRecordAdd("Обнаружены ошибки в выбранном ФОД. Возможно, формат ФОД не соответствует задаче.", true);
                LogRecordCloseStep();
                return null;
            }

            //Загрузка dataset
            ds.Tables["CL_Termin"].ChildRelations.Clear();
            // The file is read a second time from disk; the validated XmlDocument is not reused.
            // The CL_Termin relations were removed just before, so they served only to shape the
            // validation schema. DTDs are parsed, and with no resolver nothing external is
            // fetched.
            using (XmlReader reader = XmlReader.Create(FileName, new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Parse }))
            {
                ds.ReadXml(reader);
            }

            // The same instance stays in the ds field, so later checks called with a null sourceDS
            // work on it.
            return ds;

        }

        #endregion

        #region Проверки загружаемых данных

        /// <summary>
        /// Convenience overload for callers that do not need to know whether the existing row was
        /// changed; the flag is discarded.
        /// </summary>
        public void CheckAndSetBorehollValues(bool doUpdateForText, bool doUpdate, Main.BOREHOLLRow source, Main.BOREHOLLRow res)
        {
            bool boreUpdated;
            CheckAndSetBorehollValues(doUpdateForText, doUpdate, source, res, out boreUpdated);
        }

        /// <summary>
        /// Compares four fields of a borehole row read from the file (source) with an existing row
        /// (res). For each difference it logs one non-start record, and when doUpdate is true it
        /// copies the source value into res and sets boreUpdated. CheckDataSetForUpdate calls it
        /// with doUpdate false, so there it only reports differences.
        /// </summary>
        public void CheckAndSetBorehollValues(bool doUpdateForText, bool doUpdate, Main.BOREHOLLRow source, Main.BOREHOLLRow res, out bool boreUpdated)
        {
            boreUpdated = false;

            // doUpdateForText only changes the wording of the messages. Whether res is actually
            // changed is decided by doUpdate alone, so the two flags can disagree.
            string txt = doUpdateForText ? "обновление" : "без обновления";

            // Message prefix. For BH_NUM_FIELD "12" it is " - 12", giving " - 12: у загружаемой
            // выработки ..."; with no field number the message starts directly with the colon.
            string strBhNumFiled = (source.IsBH_NUM_FIELDNull() ? string.Empty : " - " + source.BH_NUM_FIELD);
            //Сравнение значений
            if ((!source.IsBH_COORD_ZNull() && res.IsBH_COORD_ZNull()) || (!source.IsBH_COORD_ZNull() && !res.IsBH_COORD_ZNull() && source.BH_COORD_Z != res.BH_COORD_Z))
            {
                // Reached when the source has Z and res has none or a different value. A null Z in
                // the source never triggers a message, so a missing value in the file never clears
                // an existing one.
                LogRecordAdd(strBhNumFiled + ": у загружаемой выработки абсолютная отметка устья отличается от существующей, " + txt, false);
                if (doUpdate)
                {
                    res.BH_COORD_Z = source.BH_COORD_Z;
                    boreUpdated = true;
                }
            }
            // Only the date parts are compared, with no null checks. The same day at different
            // times produces no message.
            if (res.BH_DATE_BORE.Date != source.BH_DATE_BORE.Date)
            {
                LogRecordAdd(strBhNumFiled + ": у загружаемой выработки дата бурения отличается от существующей, " + txt, false);
                if (doUpdate)
                {
                    res.BH_DATE_BORE = source.BH_DATE_BORE;
                    boreUpdated = true;
                }
            }
            // Same rule as for Z: a depth in the file counts as a difference when the existing
            // depth is null or different, and a null depth in the file is ignored.
            if ((!source.IsBH_DEPTHNull() && res.IsBH_DEPTHNull()) || (!source.IsBH_DEPTHNull() && !res.IsBH_DEPTHNull() && source.BH_DEPTH != res.BH_DEPTH))
            {
                LogRecordAdd(strBhNumFiled+": у загружаемой выработки глубина отличается от существующей, " + txt, false);
                if (doUpdate)
                {
                    res.BH_DEPTH = source.BH_DEPTH;
                    boreUpdated = true;
                }
            }
            // Lab dates follow the same null rule and, like the drilling date, are compared by
            // calendar day only.
            if ((!source.IsBH_DATE_LABNull() && res.IsBH_DATE_LABNull()) || (!source.IsBH_DATE_LABNull() && !res.IsBH_DATE_LABNull() && source.BH_DATE_LAB.Date != res.BH_DATE_LAB.Date))
            {
                LogRecordAdd(strBhNumFiled + ": у загружаемой выработки дата лаборатории отличается от существующей, " + txt, false);
                if (doUpdate)
                {
                    res.BH_DATE_LAB = source.BH_DATE_LAB;
                    boreUpdated = true;
                }
            }
        }

        /// <summary>
        /// Проверка загруженных данных - для сценария "Предоставленний выработок из ФОД"
        /// </summary>
        /// <param name="dbhelper"></param>
        /// <param name="or_id"></param>
        /// <param name="sourceDS"></param>
        /// <returns></returns>
        public int CheckDataSetForLoad(MainDBHelper dbhelper, int or_id, Main sourceDS)
        {            
            // Checks the dataset for the load scenario. It returns -1 when there is no order
            // result and otherwise 0 or 1. Every finding runs the same guard: retVal becomes 1
            // unless it already holds 2, and nothing in this method assigns 2. Findings are
            // gathered per borehole and written as one bold log group.
            int retVal = 0; //0 or 2 - предупреждения, 1 - ошибки
            // A non-null sourceDS takes precedence. Otherwise the dataset from the last
            // LoadDataFromFOD is used.
            Main dsCurrent = (sourceDS != null ? sourceDS : ds);

            // Without any order result there is nothing to check. The step is closed right away
            // and -1 tells the caller apart from the 0 and 1 results.
            if (dsCurrent.ORDER_RESULT.Rows.Count == 0)
            {
                LogRecordAdd("В выбранном ФОД отсутствует результат выполнения задания", true);
                LogRecordCloseStep();
                return -1;
            }

            Main.ORDER_RESULTRow drSelOr;

            // An or_id of 0 selects the first ORDER_RESULT row. Any other value is looked up by
            // key.
            if (or_id != 0)
            {
                drSelOr = dsCurrent.ORDER_RESULT.FindByOR_ID(or_id);
            }
            else
            {
                drSelOr = dsCurrent.ORDER_RESULT.Rows[0] as Main.ORDER_RESULTRow;
            }
            

            // An order result with no boreholls is logged as a new start step and marked 1. The
            // loop below then does nothing, and the closing "check complete" record is still
            // written.
            if (drSelOr.GetORDER_RESULT_BOREHOLLRows().Length == 0)
            {
                LogRecordAdd("В выбранном ФОД отсутствуют выработки", true);
                if (retVal != 2)
                {
                    retVal = 1;
                }
            }

            // Remembers the record that is current before the per-borehole groups. The final
            // LogRecordSetValues marks that record completed after all groups have been written.
            int i = iStep;
            int m;

            // Findings for the current borehole only. They are flushed into the log and cleared at
            // the end of each iteration.
            List<string> warnings = new List<string>();

           string srtBh_Kind = string.Empty;
           string strBhFields = "";

            // FT_ID values whose results are added up per sample and must total 100. Within this
            // list, 112/47 and 113/49 also mark the two fraction groups that may not appear
            // together.
            List<int> liPhys_Fraction = new List<int>() { 43, 105, 106, 107, 108, 109, 110, 111, 112, 113, 47, 49 };

            // Depths already seen, rounded to two decimals, one list per kind of test. They are
            // cleared at the top of each iteration, so repeated depths are only reported within
            // one borehole.
            List<decimal> stratumDeepList = new List<decimal>();
            List<decimal> physDeepList = new List<decimal>();
            List<decimal> physAfTestDeepList = new List<decimal>();
          
            List<decimal> chemOwDeepList = new List<decimal>();
            List<decimal> chemOeDeepList = new List<decimal>();

            List<decimal> optMoistDeepList = new List<decimal>();
            List<decimal> corroDeepList = new List<decimal>();
            List<decimal> compDeepList = new List<decimal>();
            List<decimal> shearDeepList = new List<decimal>();

            foreach (Main.ORDER_RESULT_BOREHOLLRow drOsb in drSelOr.GetORDER_RESULT_BOREHOLLRows())
            {
                stratumDeepList.Clear();
                physDeepList.Clear();
                chemOwDeepList.Clear();
                chemOeDeepList.Clear();
                compDeepList.Clear();
                optMoistDeepList.Clear();
                corroDeepList.Clear();
                shearDeepList.Clear();
                physAfTestDeepList.Clear(); 

                // Boreholls with the Outer processing status are skipped completely. They get no
                // log entry and do not affect retVal.
                if (drOsb.BOREHOLLRow.STATUS == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Outer)))
                {
                    continue;
                }

                // Turns the numeric kind into the label used in messages. The label is only set
                // for kinds 1 to 6.
                switch (drOsb.BOREHOLLRow.BH_KIND)
                {
                    case 1:
                        srtBh_Kind = "Скважина ";
                        break;
                    case 2:
                        srtBh_Kind = "ТСЗ ";
                        break;
                    case 3:
                        srtBh_Kind = "ТДЗ ";
                        break;
                    case 4:
                        srtBh_Kind = "Штамповые испытания ";
                        break;
                    case 5:
                        srtBh_Kind = "Гидрогеологические испытания ";
                        break;
                    case 6:
                        srtBh_Kind = "Прессиметрические испытания ";
                        break;
                }

                // Name used in every message. For kind 1 with field number 12 it reads "Скважина
                // '12'"; without a field number the BH_ID is used unquoted.
                strBhFields = srtBh_Kind + (!drOsb.BOREHOLLRow.IsBH_NUM_FIELDNull() ? string.Format("'{0}'", drOsb.BOREHOLLRow.BH_NUM_FIELD) : drOsb.BOREHOLLRow.BH_ID.ToString());

                // The missing Z and missing field-number findings only add messages. Unlike the
                // other checks, they leave retVal unchanged.
                if (drOsb.BOREHOLLRow.IsBH_COORD_ZNull())
                {
                    warnings.Add(strBhFields + " - отсутствует абсолютная отметка устья");
                }
                if (drOsb.BOREHOLLRow.IsBH_NUM_FIELDNull())
                {
                    warnings.Add(strBhFields + " - отсутствует полевой номер");
                }

                // Any row returned by the database search for this position, radius and kind
                // counts as an existing borehole too close to the new one. Such a finding sets
                // retVal to 1.
                if (dbhelper.GetBorehollsWithinRadius(drOsb.BOREHOLLRow.BH_COORD_X, drOsb.BOREHOLLRow.BH_COORD_Y,
                    drOsb.BOREHOLLRow.BH_COORD_Z, ChkDistance, drOsb.BOREHOLLRow.BH_KIND).Rows.Count > 0)
                {
                    warnings.Add(strBhFields + "(X=" + drOsb.BOREHOLLRow.BH_COORD_Y + "; Y=" + drOsb.BOREHOLLRow.BH_COORD_X + ") - в фонде существует выработка, находящаяся от заданной на расстоянии менее " + ChkDistance + " м.");
                    if (retVal != 2)
                    {
                        retVal = 1;
                    }
                }

                // Compares this borehole with every other one of the same kind in the same order
                // result, using plane distance. With ChkDistance 0.5, points (0,0) and (0.3,0.4)
                // are exactly 0.5 apart and pass, while (0,0) and (0.3,0.3) are about 0.42 apart
                // and are flagged. Each close pair is reported from both sides.
                foreach (Main.ORDER_RESULT_BOREHOLLRow xbh in drSelOr.GetORDER_RESULT_BOREHOLLRows())
                {
                    if (drOsb.OSB_ID != xbh.OSB_ID &&
                        drOsb.BOREHOLLRow.BH_KIND == xbh.BOREHOLLRow.BH_KIND &&
                     Math.Sqrt(Math.Pow(drOsb.BOREHOLLRow.BH_COORD_X - xbh.BOREHOLLRow.BH_COORD_X, 2) +
                     Math.Pow(drOsb.BOREHOLLRow.BH_COORD_Y - xbh.BOREHOLLRow.BH_COORD_Y, 2)) < ChkDistance)
                    {
                        warnings.Add(strBhFields + "(X=" + drOsb.BOREHOLLRow.BH_COORD_Y + "; Y=" + drOsb.BOREHOLLRow.BH_COORD_X + @") - в задании существует выработка, находящаяся от заданной на расстоянии менее " + ChkDistance + " м.");
                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }
                }

                // Cut-off date for the drilling-date check below.
                DateTime md = new DateTime(2000, 01, 01);
                // Boreholls already in CommitProcessing status are exempt from the date check. All
                // others with a drilling date before 2000-01-01 are flagged.
                if (drOsb.BOREHOLLRow.STATUS != Consts.GetProcessingStatus(Consts.ProcessingStatus.CommitProcessing))
                {
                    if (drOsb.BOREHOLLRow.BH_DATE_BORE.Date < md.Date)
                    {
                        warnings.Add(strBhFields + " - дата бурения выработки раньше 2000 года");

                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }
                }

                //Проверка наличия попитков точечного зондирования
                if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) && drOsb.BOREHOLLRow.GetBOREHOLL_PROBING_STATICRows().Length == 0)
                {
                    // A static-probing borehole must have at least one static probing row, and the
                    // dynamic kind below must have a dynamic probing row. Otherwise the borehole
                    // is flagged.
                    warnings.Add(strBhFields + " - отсутствуют данные статического зондирования");

                    if (retVal != 2)
                    {
                        retVal = 1;
                    }
                }
                //Проверка наличия попитков непрерывного зондирования
                if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование) && drOsb.BOREHOLLRow.GetBOREHOLL_PROBING_DYNAMICRows().Length == 0)
                {
                    warnings.Add(strBhFields + " - отсутствуют данные динамического зондирования");

                    if (retVal != 2)
                    {
                        retVal = 1;
                    }
                }

                // The depth, groundwater, sample and stratum checks apply only to these four
                // kinds. The probing kinds get only the checks above.
                if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) ||
                    drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание) ||
                    drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание) ||
                    drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.PressiometrTests)
                    )
                {
                    // When the borehole depth is null, the comparisons below that need it are
                    // skipped instead of comparing against a null depth.
                    bool bhDepthExists = true;

                    if (drOsb.BOREHOLLRow.IsBH_DEPTHNull())
                    {
                        bhDepthExists = false;
                        warnings.Add(strBhFields + " - отсутствует значение глубины скважины");

                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }

                    // Runs once per groundwater row, so several early rows produce several
                    // identical messages.
                    foreach (Main.GROUNDWATERRow drGW in dsCurrent.GROUNDWATER.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                    {
                        if (drGW.GW_DATE.Date < drOsb.BOREHOLLRow.BH_DATE_BORE.Date)
                        {
                            warnings.Add(strBhFields + " - дата появления и установления грунтовых вод раньше даты бурения скважины");
                            if (retVal != 2)
                            {
                                retVal = 1;
                            }
                        }
                    }

                    // Chemical analyses are reached through the borehole's samples. Rows with a
                    // null FC_DATE are not date-checked.
                    foreach (DataRow safRow in dsCurrent.SOIL_SAMPLE.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                    {
                        foreach (DataRow searchedRow in dsCurrent.SOIL_FACTOR_CHEMICAL.Select("SS_ID = " + safRow["SS_ID"]))
                        {
                            Main.SOIL_FACTOR_CHEMICALRow drSfc = searchedRow as Main.SOIL_FACTOR_CHEMICALRow;
                            if (!drSfc.IsFC_DATENull())
                            {
                                if (drSfc.FC_DATE.Date < drOsb.BOREHOLLRow.BH_DATE_BORE.Date)
                                {
                                    warnings.Add(strBhFields + " - дата химического анализа водных вытяжек и грунтовых вод не должна быть раньше даты бурения скважины, значение глубины: " + drSfc.SOIL_SAMPLERow.SS_DEEP + "м.");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                            }
                        }
                    }


                    // The appearance depth is always compared; the fixed depth only when it is
                    // present. Either one deeper than the borehole depth is flagged.
                    foreach (DataRow drGw in dsCurrent.GROUNDWATER.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                    {
                        Main.GROUNDWATERRow drGw2 = (Main.GROUNDWATERRow)drGw;

                        if (bhDepthExists)
                        {
                            if (drGw2.GW_DEPTH_AP > drOsb.BOREHOLLRow.BH_DEPTH || (!drGw2.IsGW_DEPTH_FIXNull() && drGw2.GW_DEPTH_FIX > drOsb.BOREHOLLRow.BH_DEPTH))
                            {
                                warnings.Add(strBhFields + " - глубины появления и установления грунтовых вод не должны превышать уровня забоя скважины");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }
                        }
                    }

                    // Per-sample checks. Every message here includes the sample's unrounded depth
                    // so the user can find the row.
                    foreach (DataRow mSsRow in dsCurrent.SOIL_SAMPLE.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                    {
                        Main.SOIL_SAMPLERow drMssr = (Main.SOIL_SAMPLERow)mSsRow;

                        // The sample depth rounded to two decimals, used as the key in the
                        // duplicate-depth lists. For example, 1.234 and 1.231 both become 1.23 and
                        // count as the same depth.
                        decimal mSsDeep = Convert.ToDecimal(Math.Round(drMssr.SS_DEEP, 2));

                        if (bhDepthExists && drMssr.SS_DEEP > drOsb.BOREHOLLRow.BH_DEPTH)
                        {
                            warnings.Add(strBhFields + " - глубина отбора образцов грунта и проб воды не должна превышать уровня забоя скважины (значение глубины: " + drMssr.SS_DEEP + "м.)");
                            if (retVal != 2)
                            {
                                retVal = 1;
                            }
                        }

                        // These accumulators live per sample, not per physical row. Sums and
                        // values build up across all before-test physical rows of the sample and
                        // are re-tested after each row.
                        decimal physSummFact;
                        physSummFact = 0;
                        double porosity = 0, particleDensity = 0, vlazPart=0;
                        string strAfTestNote = string.Empty;
                        bool frKof2Ex = false, frKof3Ex = false;

                        // Before-test physical rows are those with FP_DATA_AFTER_TEST null or 0.
                        // The after-test rows are handled separately below, for the one kind that
                        // has them.
                        foreach (DataRow drMssrPhys in dsCurrent.SOIL_FACTOR_PHYSICAL.Select("SS_ID = " + drMssr.SS_ID + " and (FP_DATA_AFTER_TEST is null or FP_DATA_AFTER_TEST = 0)"))
                        {
                            // Only stamp-test boreholls tag their messages "(до опыта)". For other
                            // kinds the tag stays empty.
                            if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание))
                            {
                                strAfTestNote = "(до опыта)";
                            }

                            Main.SOIL_FACTOR_PHYSICALRow drMssrPhysRow = (Main.SOIL_FACTOR_PHYSICALRow)drMssrPhys;

                            foreach (DataRow drPhysVal in dsCurrent.SOIL_FACTOR_VALUE.Select("FP_ID = " + drMssrPhysRow.FP_ID))
                            {
                                Main.SOIL_FACTOR_VALUERow drMssrPhysValRow = (Main.SOIL_FACTOR_VALUERow)drPhysVal;
                                // A null value is skipped, as are FT_IDs 28, 29 and 171. All three
                                // are left out of both the positivity test and the sums below.
                                if (!drMssrPhysValRow.IsFV_VALUENull() && drMssrPhysValRow.FT_ID != 28 && drMssrPhysValRow.FT_ID != 29 && drMssrPhysValRow.FT_ID != 171) //28 - Предел прочности на сжатие  29 - Предел прочности на сжатие при полном водонасыщении
                                {
                                    if (drMssrPhysValRow.FV_VALUE <= 0)
                                    {
                                        warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote +
                                                                ", показатель \"" + dbhelper.GetFactorTypeNameById(drMssrPhysValRow.FT_ID.ToString()) + "\" не является положительным, значение: " + drMssrPhysValRow.FV_VALUE);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                    if (!drMssrPhysValRow.IsFV_VALUENull())
                                    {
                                        // Fraction values are added as decimal, so a sum such as
                                        // 30.1 + 69.9 compares exactly with 100.
                                        if (liPhys_Fraction.Contains(drMssrPhysValRow.FT_ID))
                                        {
                                            physSummFact += Convert.ToDecimal(drMssrPhysValRow.FV_VALUE);
                                        }
                                        // The FT_ID 21, 24 and 26 values feed the coefficient test
                                        // below. A later row with the same FT_ID replaces an
                                        // earlier value.
                                        if (drMssrPhysValRow.FT_ID == 21)
                                        {
                                            porosity = drMssrPhysValRow.FV_VALUE;
                                        }
                                        if (drMssrPhysValRow.FT_ID == 24)
                                        {
                                            particleDensity = drMssrPhysValRow.FV_VALUE;
                                        }
                                        if (drMssrPhysValRow.FT_ID == 26)
                                        {
                                            vlazPart = (double)drMssrPhysValRow.FV_VALUE;
                                        }
                                        // Flags record which of the two fraction groups appear in
                                        // the sample. Having both at once is reported below.
                                        if (drMssrPhysValRow.FT_ID == 112 || drMssrPhysValRow.FT_ID == 47)
                                        {
                                            frKof2Ex = true;
                                        }
                                        if (drMssrPhysValRow.FT_ID == 113 || drMssrPhysValRow.FT_ID == 49)
                                        {
                                            frKof3Ex = true;
                                        }
                                    }
                                }
                            }
                            // Both group flags set means the sample holds values from both
                            // fraction groups. The non-short-circuit & gives the same result as &&
                            // for these two booleans.
                            if (frKof3Ex & frKof2Ex)
                            {
                                warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote +
                                                            ", содержатся значения для двух групп фракций гран. состава");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }
                            // A sum of 0 means the sample has no fraction values and is not
                            // checked. For example, 30 and 70 give 100 and pass; 30 and 60 give 90
                            // and are flagged.
                            if (physSummFact != 0 && physSummFact!=new decimal(100))
                            {
                                warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", сумма фракций гранулометрического состава не равна 100%");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }
                            // Computed as porosity / (vlazPart·(1+porosity)/particleDensity − 1) ·
                            // vlazPart, rounded to 2 decimals and flagged above 1. For porosity
                            // 0.25, particleDensity 2.0 and vlazPart 2.0: 2·1.25/2 − 1 = 0.25,
                            // then 0.25/0.25·2 = 2.0, so it is flagged. The zero tests on the
                            // divisors keep the division from running when either one rounds to 0.
                            if (porosity > 0 && particleDensity > 0 && vlazPart > 0 && Math.Round(particleDensity, 2) != 0 && Math.Round(vlazPart * (1 + porosity) / particleDensity - 1, 2) != 0 &&
                                Math.Round( porosity / (vlazPart * (1 + porosity) / particleDensity - 1) * vlazPart,2) > 1)
                            {
                                warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", коэффициент водонасыщенности > 1");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }
                            // Checked once per before-test physical row. A sample with two such
                            // rows therefore reports its own depth as repeated, just as two
                            // samples at the same rounded depth would.
                            if (physDeepList.Contains(mSsDeep))
                            {
                                warnings.Add(strBhFields + " - глубина отбора образцов (физ. испытания) повторяется для значения "
        + mSsDeep + "м.");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }

                            physDeepList.Add(mSsDeep);
                        }

                        // Stamp tests also carry after-test rows. The accumulators are reset so
                        // the before-test values do not leak into this pass, and the messages are
                        // tagged "(после опыта)".
                        if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание))
                        {
                            physSummFact = 0;
                            porosity = 0;
                            particleDensity = 0;
                            vlazPart = 0;
                            strAfTestNote = "(после опыта)";

                            // After-test rows are those with FP_DATA_AFTER_TEST = 1. The
                            // fraction-group check is not repeated for them.
                            foreach (DataRow drMssrPhys in dsCurrent.SOIL_FACTOR_PHYSICAL.Select("SS_ID = " + drMssr.SS_ID + " and FP_DATA_AFTER_TEST = 1"))
                            {
                                Main.SOIL_FACTOR_PHYSICALRow drMssrPhysRow = (Main.SOIL_FACTOR_PHYSICALRow)drMssrPhys;

                                foreach (DataRow drPhysVal in dsCurrent.SOIL_FACTOR_VALUE.Select("FP_ID = " + drMssrPhysRow.FP_ID))
                                {
                                    Main.SOIL_FACTOR_VALUERow drMssrPhysValRow = (Main.SOIL_FACTOR_VALUERow)drPhysVal;
                                    if (!drMssrPhysValRow.IsFV_VALUENull() && drMssrPhysValRow.FT_ID != 28 && drMssrPhysValRow.FT_ID != 29 && drMssrPhysValRow.FT_ID != 171) //28 - Предел прочности на сжатие  29 - Предел прочности на сжатие при полном водонасыщении
                                    {
                                        if (drMssrPhysValRow.FV_VALUE <= 0)
                                        {
                                            warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote +
                                                                    ", показатель \"" + dbhelper.GetFactorTypeNameById(drMssrPhysValRow.FT_ID.ToString()) + "\" не является положительным, значение: " + drMssrPhysValRow.FV_VALUE);
                                            if (retVal != 2)
                                            {
                                                retVal = 1;
                                            }
                                        }

                                        if (liPhys_Fraction.Contains(drMssrPhysValRow.FT_ID))
                                        {
                                            physSummFact += Convert.ToDecimal(drMssrPhysValRow.FV_VALUE);
                                        }
                                        if (drMssrPhysValRow.FT_ID == 21)
                                        {
                                            porosity = drMssrPhysValRow.FV_VALUE;
                                        }
                                        if (drMssrPhysValRow.FT_ID == 24)
                                        {
                                            particleDensity = drMssrPhysValRow.FV_VALUE;
                                        }
                                        if (drMssrPhysValRow.FT_ID == 26)
                                        {
                                            vlazPart = (double)drMssrPhysValRow.FV_VALUE;
                                        }
                                    }
                                }

                                // The same sum-to-100 and coefficient tests as before the test,
                                // applied to the after-test values accumulated so far.
                                if (physSummFact != 0 && physSummFact != new decimal(100)) 
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", сумма фракций гранулометрического состава не равна 100%");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                                if (porosity > 0 && particleDensity > 0 && vlazPart > 0 && Math.Round(particleDensity, 2) != 0 && Math.Round(vlazPart * (1 + porosity) / particleDensity - 1, 2)!=0 &&
                                    Math.Round(porosity / (vlazPart * (1 + porosity) / particleDensity - 1) * vlazPart, 2) > 1)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", коэффициент водонасыщенности > 1");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                            }

                            // Recorded once per sample, even when the sample has no after-test
                            // rows. Two samples at the same rounded depth in one stamp borehole
                            // are reported here.
                            if (physAfTestDeepList.Contains(mSsDeep))
                            {
                                warnings.Add(strBhFields + " - глубина отбора образцов (физ. испытания после опыта) повторяется для значения " +
                                    mSsDeep + "м.");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }

                            physAfTestDeepList.Add(mSsDeep);
                        }

                        // Each chemical analysis of the sample is checked for non-positive values
                        // and sorted into one of two duplicate-depth lists.
                        foreach (DataRow drMssrChemR in dsCurrent.SOIL_FACTOR_CHEMICAL.Select("SS_ID = " + drMssr.SS_ID))
                        {
                            Main.SOIL_FACTOR_CHEMICALRow drMssrChem = (Main.SOIL_FACTOR_CHEMICALRow)drMssrChemR;

                            // -1 means the analysis has not been sorted yet. An analysis with no
                            // value rows stays at -1 and is not tracked for duplicates.
                            int tblMulti = -1;

                            foreach (DataRow drChemValR in dsCurrent.SOIL_FACTOR_VALUE.Select("FC_ID = " + drMssrChem.FC_ID))
                            {
                                Main.SOIL_FACTOR_VALUERow drChemVal = (Main.SOIL_FACTOR_VALUERow)drChemValR;

                                if (tblMulti == -1)
                                {
                                    // Only the first value's FT_ID decides the list. If it is a
                                    // member of LabTypeChemicalWaterExtr the analysis counts as a
                                    // water extract (1), otherwise as a water sample (0).
                                    tblMulti = Enum.IsDefined(typeof(Consts.LabTypeChemicalWaterExtr), drChemVal.FT_ID) ? 1 : 0;
                                }

                                if (!drChemVal.IsFV_VALUENull() && drChemVal.FV_VALUE <= 0)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + ", показатель \"" + dbhelper.GetFactorTypeNameById(drChemVal.FT_ID.ToString()) + "\" не является положительным, значение: " + drChemVal.FV_VALUE);
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                            }
                            // 0 goes to the water-sample list and 1 to the water-extract list,
                            // each with its own duplicate message.
                            if (tblMulti == 0)
                            {
                                if (chemOwDeepList.Contains(mSsDeep))
                                {
                                    warnings.Add(strBhFields +
                                        " - глубина отбора образцов (хим. анализ проб воды) повторяется для значения " +
                                        mSsDeep + "м.");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                                chemOwDeepList.Add(mSsDeep);
                            }
                            else if (tblMulti == 1)
                            {
                                if (chemOeDeepList.Contains(mSsDeep))
                                {
                                    warnings.Add(strBhFields +
                                        " - глубина отбора образцов (хим. анализ водных вытяжек) повторяется для значения " +
                                        mSsDeep + "м.");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                                chemOeDeepList.Add(mSsDeep);
                            }
                        }

                        // The moisture, corrosion, compression and shear checks run only for the
                        // BoreHollWell kind, not for the other three kinds of the enclosing group.
                        if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell))
                        {
                            foreach (DataRow drMssrMoistR in dsCurrent.SOIL_FACTOR_MOISTURE.Select("SS_ID = " + drMssr.SS_ID))
                            {
                                Main.SOIL_FACTOR_MOISTURERow drMssrMoist = (Main.SOIL_FACTOR_MOISTURERow)drMssrMoistR;

                                // Each moisture field is checked only when present. A null field
                                // is skipped; a zero or negative one is flagged.
                                if (!drMssrMoist.IsSM_COMPR_COEFNull() && drMssrMoist.SM_COMPR_COEF <= 0)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Коэффициент уплотнения"" не является положительным, значение: " + drMssrMoist.SM_COMPR_COEF);
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }

                                if (!drMssrMoist.IsSM_DENSITYNull() && drMssrMoist.SM_DENSITY <= 0)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Плотность природная"" не является положительным, значение: " + drMssrMoist.SM_DENSITY);
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                                if (!drMssrMoist.IsSM_DENSITY_MAXNull() && drMssrMoist.SM_DENSITY_MAX <= 0)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Максимальная плотность"" не является положительным, значение: " + drMssrMoist.SM_DENSITY_MAX);
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                                if (!drMssrMoist.IsSM_MOISTURE_OPTNull() && drMssrMoist.SM_MOISTURE_OPT <= 0)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Оптимальная влажность в долях"" не является положительным, значение: " + drMssrMoist.SM_MOISTURE_OPT);
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }

                                // The depth is recorded per moisture row, so two moisture rows on
                                // one sample also count as a repeated depth.
                                if (optMoistDeepList.Contains(mSsDeep))
                                {
                                    warnings.Add(strBhFields +
                                                        " - глубина отбора образцов (опт. влажность) повторяется для значения " + mSsDeep + "м.");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }

                                optMoistDeepList.Add(mSsDeep);
                            }

                            // The corrosion fields follow the same null-then-positive rule, with
                            // their own duplicate-depth list.
                            foreach (DataRow drMssrCorroR in dsCurrent.SOIL_FACTOR_CORROSIVE.Select("SS_ID = " + drMssr.SS_ID))
                            {
                                Main.SOIL_FACTOR_CORROSIVERow drMssrCorro = (Main.SOIL_FACTOR_CORROSIVERow)drMssrCorroR;

                                if (!drMssrCorro.IsCO_CURRENT_DENSITYNull() && drMssrCorro.CO_CURRENT_DENSITY <= 0)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Плотность катодного тока"" не является положительным, значение: " + drMssrCorro.CO_CURRENT_DENSITY);
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                                if (!drMssrCorro.IsCO_RESISTIVITYNull() && drMssrCorro.CO_RESISTIVITY <= 0)
                                {
                                    warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Удельное электрическое сопротивление"" не является положительным, значение: " + drMssrCorro.CO_RESISTIVITY);
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }

                                if (corroDeepList.Contains(mSsDeep))
                                {
                                    warnings.Add(strBhFields +
                                                        " - глубина отбора образцов (коррозийные испытания) повторяется для значения " + mSsDeep + "м.");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }

                                corroDeepList.Add(mSsDeep);
                            }

                            // Compression tests are checked through their SOIL_FACTOR_VALUE rows,
                            // linked by CT_ID, and then tracked for repeated depths.
                            foreach (DataRow drMssrCompR in dsCurrent.SOIL_FACTOR_COMPRESSIVE_TEST.Select("SS_ID = " + drMssr.SS_ID))
                            {
                                Main.SOIL_FACTOR_COMPRESSIVE_TESTRow drMssrComp = (Main.SOIL_FACTOR_COMPRESSIVE_TESTRow)drMssrCompR;

                                foreach (DataRow drMssrCompValR in dsCurrent.SOIL_FACTOR_VALUE.Select("CT_ID = " + drMssrComp.CT_ID))
                                {
                                    Main.SOIL_FACTOR_VALUERow drMssrCompVal = (Main.SOIL_FACTOR_VALUERow)drMssrCompValR;

                                    if (!drMssrCompVal.IsFV_VALUENull() && drMssrCompVal.FV_VALUE <= 0)
                                    {
                                        warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + ", показатель \"" + dbhelper.GetFactorTypeNameById(drMssrCompVal.FT_ID.ToString()) + "\" не является положительным, значение: " + drMssrCompVal.FV_VALUE);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                }

                                if (compDeepList.Contains(mSsDeep))
                                {
                                    warnings.Add(strBhFields +
                                                        " - глубина отбора образцов (компрессионные испытания) повторяется для значения " + mSsDeep + "м.");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }

                                compDeepList.Add(mSsDeep);
                            }

                            // Shear tests follow the same scheme, with values linked by ST_ID.
                            foreach (DataRow drMssrShearR in dsCurrent.SOIL_FACTOR_SHEARING_TEST.Select("SS_ID = " + drMssr.SS_ID))
                            {
                                Main.SOIL_FACTOR_SHEARING_TESTRow drMssrShear = (Main.SOIL_FACTOR_SHEARING_TESTRow)drMssrShearR;

                                foreach (DataRow drMssrShearValR in dsCurrent.SOIL_FACTOR_VALUE.Select("ST_ID = " + drMssrShear.ST_ID))
                                {
                                    Main.SOIL_FACTOR_VALUERow drMssrShearVal = (Main.SOIL_FACTOR_VALUERow)drMssrShearValR;

                                    if (!drMssrShearVal.IsFV_VALUENull() && drMssrShearVal.FV_VALUE <= 0)
                                    {
                                        warnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + ", показатель \"" + dbhelper.GetFactorTypeNameById(drMssrShearVal.FT_ID.ToString()) + "\" не является положительным, значение: " + drMssrShearVal.FV_VALUE);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                }

                                if (shearDeepList.Contains(mSsDeep))
                                {
                                    warnings.Add(strBhFields +
                                                        " - глубина отбора образцов (сдвиговые испытания) повторяется для значения " + mSsDeep + "м.");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }

                                shearDeepList.Add(mSsDeep);
                            }
                        }
                    }

                    #region check density

                    // Strata come from the order-result borehole row, not from the BOREHOLL row.
                    // Having no strata at all is flagged.
                    Main.BOREHOLL_STRATUMRow[] drSprows = drOsb.GetBOREHOLL_STRATUMRows();

                    if (drSprows.Length == 0)
                    {
                        warnings.Add(strBhFields + " - отсутствует описание слоев");
                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }

                    foreach (Main.BOREHOLL_STRATUMRow drSpr in drSprows)
                    {
                        // Stratum bottom depths are rounded to two decimals before the zero and
                        // duplicate tests, so 2.004 and 2.001 count as the same 2.00.
                        decimal spDeep = Convert.ToDecimal(Math.Round(drSpr.BS_DEPTH, 2));
                        if (spDeep <= 0)
                        {
                            warnings.Add(strBhFields + string.Format(" - глубина подошвы слоя в скважине <= 0, значение: {0}", spDeep));
                            if (retVal != 2)
                            {
                                retVal = 1;
                            }
                        }
                        // Compared only with strata of the same borehole, because the list is
                        // cleared for each borehole.
                        if (stratumDeepList.Contains(spDeep))
                        {
                            warnings.Add(strBhFields + " - глубина подошвы слоя в скважине повторяется для значения " + spDeep);
                            if (retVal != 2)
                            {
                                retVal = 1;
                            }
                        }
                        stratumDeepList.Add(spDeep);
                    }

                    // For each stratum, looks for a shallower stratum with a higher number. With
                    // stratum 1 at 2.0 m and stratum 2 at 1.5 m, stratum 2 is shallower than
                    // stratum 1 but numbered higher, so it is named in the message. The inner loop
                    // stops after the first such find, giving at most one message per deeper
                    // stratum.
                    foreach (Main.BOREHOLL_STRATUMRow drSpr in drSprows)
                    {
                        foreach (Main.BOREHOLL_STRATUMRow drSprPrec in drSprows.Where(el => el.BS_DEPTH < drSpr.BS_DEPTH))
                        {
                            if (drSprPrec.BS_NMB > drSpr.BS_NMB)
                            {
                                warnings.Add(strBhFields + " - глубина подошвы слоя " + drSprPrec.BS_NMB + " меньше, чем у одного из предыдущих слоев (слои не упорядоченны по возрастанию глубин)");
                                if (retVal == 2)
                                {
                                    break;
                                }
                                else
                                {
                                    retVal = 1;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                }

                // All findings for one borehole form one log group. The header opens a start step
                // and is made bold, and m keeps its index because each warning record added after
                // it moves iStep.
                if (warnings.Count > 0)
                {
                    LogRecordAdd("Ошибки при загрузке данных. " + strBhFields, true);
                    LogRecordMakeBold();
                    m = iStep;

                    foreach (string strWarn in warnings)
                    {
                        LogRecordAdd(strWarn, false);
                    }

                    // Marks the group's header record completed once its warning records are in
                    // place.
                    LogRecordSetValues(m, null, DateTime.MinValue, DateTime.Now, 1);
                }

                // Cleared for every borehole, including ones without findings, so the next group
                // starts empty.
                warnings.Clear();
            }
            // The closing message is written even when the loop was empty, and the record captured
            // in i before the loop is marked completed.
            LogRecordAdd("Проверка загруженных данных завершена.", false);
            LogRecordSetValues(i, null, DateTime.MinValue, DateTime.Now, 1);

            return retVal;
        }

        /// <summary>
        /// Проверка обновления - для сценария "Предоставление выработок из ФОД для обновления/добавления"
        /// </summary>
        /// <param name="dbhelper"></param>
        /// <param name="or_id"></param>
        /// <param name="sourceDS"></param>
        /// <returns></returns>
        public int CheckDataSetForUpdate(MainDBHelper dbhelper, int or_id, Main sourceDS, 
            bool doCheckBorehollProps)
        {
            // Checks the dataset for the update scenario. Each borehole must match one already
            // stored, found by position, kind and field number. Its main fields are compared
            // against the stored row, without changes. Then a smaller set of value checks runs
            // than in CheckDataSetForLoad: no pair-distance, date-before-2000 or sample
            // duplicate-depth tests. The return values mean the same as there.
            int retVal = 0; //0 or 2 - предупреждения, 1 - ошибки
            // As in the load check, a supplied dataset wins over the one from LoadDataFromFOD.
            Main dsCurrent = (sourceDS != null ? sourceDS : ds);

            // No order result: the step is closed at once and -1 is returned, as in the load
            // check.
            if (dsCurrent.ORDER_RESULT.Rows.Count == 0)
            {
                LogRecordAdd("В выбранном ФОД отсутствует результат выполнения задания", true);
                LogRecordCloseStep();
                return -1;
            }

            Main.ORDER_RESULTRow drSelOr;

            // or_id 0 again means the first order result.
            if (or_id != 0)
            {
                drSelOr = dsCurrent.ORDER_RESULT.FindByOR_ID(or_id);
            }
            else
            {
                drSelOr = dsCurrent.ORDER_RESULT.Rows[0] as Main.ORDER_RESULTRow;
            }


            if (drSelOr.GetORDER_RESULT_BOREHOLLRows().Length == 0)
            {
                LogRecordAdd("В выбранном ФОД отсутствуют выработки", true);
                if (retVal != 2)
                {
                    retVal = 1;
                }
            }

            // Captured before the loop so the closing "check complete" record can be marked
            // completed at the end.
            int i = iStep;
            int m;

            string srtBh_Kind = string.Empty;
            string strBhFields = string.Empty;
            // These FT_IDs are the grain-size fractions whose values are summed and must total
            // 100% in the update check.
            List<int> liPhys_Fraction = new List<int>() { 43, 105, 106, 107, 108, 109, 110, 111, 112, 113, 47, 49 };
            // Only the stratum depths are tracked for repeats in this scenario. The list is
            // cleared for each borehole.
            List<decimal> stratumDeepList = new List<decimal>();
            List<string> totalWarnings = new List<string>();

            foreach (Main.ORDER_RESULT_BOREHOLLRow drOsb in drSelOr.GetORDER_RESULT_BOREHOLLRows())
            {
                stratumDeepList.Clear();

                // Outer boreholls are skipped here too, with no log entry.
                if (drOsb.BOREHOLLRow.STATUS == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Outer)))
                {
                    continue;
                }
                switch (drOsb.BOREHOLLRow.BH_KIND)
                {
                    case 1:
                        srtBh_Kind = "Скважина ";
                        break;
                    case 2:
                        srtBh_Kind = "ТСЗ ";
                        break;
                    case 3:
                        srtBh_Kind = "ТДЗ ";
                        break;
                    case 4:
                        srtBh_Kind = "Штамповые испытания ";
                        break;
                    case 5:
                        srtBh_Kind = "Гидрогеологические испытания ";
                        break;
                    case 6:
                        srtBh_Kind = "Прессиметрические испытания ";
                        break;
                }

                // Same naming rule as in the load check: the quoted field number, or the BH_ID
                // when there is none.
                strBhFields = srtBh_Kind + (!drOsb.BOREHOLLRow.IsBH_NUM_FIELDNull() ? string.Format("'{0}'", drOsb.BOREHOLLRow.BH_NUM_FIELD) : drOsb.BOREHOLLRow.BH_ID.ToString());

                //Проверка идентификационного номера
                DataTable dtBh = dbhelper.GetBorehollsWithinRadius(drOsb.BOREHOLLRow.BH_COORD_X, drOsb.BOREHOLLRow.BH_COORD_Y,
                                                        drOsb.BOREHOLLRow.BH_COORD_Z, ChkDistance, 
                                                        (int)drOsb.BOREHOLLRow.BH_KIND, 
                                                        (drOsb.BOREHOLLRow.IsBH_NUM_FIELDNull() ? string.Empty : drOsb.BOREHOLLRow.BH_NUM_FIELD.Trim().ToUpper())
                                                        );
                // The search also takes the field number, trimmed and upper-cased, so " b-7 " is
                // searched as "B-7". With no match, one red record is logged and none of the
                // checks below run for this borehole. This does not change retVal.
                if (dtBh.Rows.Count == 0)
                {
                    LogRecordAdd(strBhFields + "(X=" + drOsb.BOREHOLLRow.BH_COORD_Y + "; Y=" + drOsb.BOREHOLLRow.BH_COORD_X + ") - в фонде отсутствует выработка, находящаяся от заданной на расстоянии менее " + ChkDistance + " м.", false);
                    LogRecordMakeRed();
                }
                else
                {
                    LogRecordAdd(strBhFields + " (X=" + drOsb.BOREHOLLRow.BH_COORD_Y + "; Y=" + drOsb.BOREHOLLRow.BH_COORD_X + @") - найдена", false);
                    // Only the first returned row is used. Its TMP_BH_ID loads the stored row that
                    // the file row is compared against.
                    Main.BOREHOLLRow drBh = dbhelper.GetBorehollRowFromDB(int.Parse(dtBh.Rows[0]["TMP_BH_ID"].ToString()));

                    //Проверка наличия попитков точечного зондирования
                    if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование) && drOsb.BOREHOLLRow.GetBOREHOLL_PROBING_STATICRows().Length == 0)
                    {
                        // The probing-data checks sit inside the match branch, so an unmatched
                        // probing borehole is not checked for missing data.
                        totalWarnings.Add(strBhFields + @" - отсутствуют данные статического зондирования");

                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }
                    //Проверка наличия попитков непрерывного зондирования
                    if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование) && drOsb.BOREHOLLRow.GetBOREHOLL_PROBING_DYNAMICRows().Length == 0)
                    {
                        totalWarnings.Add(strBhFields + @" - отсутствуют данные динамического зондирования");

                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }

                    // doUpdate is false, so the stored row is never changed here.
                    // doCheckBorehollProps only picks the "обновление" or "без обновления"
                    // wording. These difference records go straight into the log, before this
                    // borehole's warning group.
                    CheckAndSetBorehollValues(doCheckBorehollProps, false, drOsb.BOREHOLLRow, drBh);

                    if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) ||
                        drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание) ||
                        drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание) ||
                        drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.PressiometrTests)
                        )
                    {
                        bool bhDepthExists = true;

                        if (drOsb.BOREHOLLRow.IsBH_DEPTHNull())
                        {
                            bhDepthExists = false;
                            // A missing depth disables the groundwater-depth and sample-depth
                            // comparisons below, exactly as in the load check.
                            totalWarnings.Add(strBhFields + " - отсутствует значение глубины скважины");

                            if (retVal != 2)
                            {
                                retVal = 1;
                            }
                        }

                        foreach (DataRow drGW in dsCurrent.GROUNDWATER.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                        {
                            Main.GROUNDWATERRow drGw2 = (Main.GROUNDWATERRow)drGW;

                            if (drGw2.GW_DATE.Date < drOsb.BOREHOLLRow.BH_DATE_BORE.Date)
                            {
                                // Some messages here carry no borehole name. They are still
                                // readable because they are printed under a group header that
                                // names the borehole.
                                totalWarnings.Add(" - дата появления и установления грунтовых вод раньше даты бурения скважины");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }
                        }

                        foreach (DataRow safRow in dsCurrent.SOIL_SAMPLE.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                        {
                            foreach (DataRow searchedRow in dsCurrent.SOIL_FACTOR_CHEMICAL.Select("SS_ID = " + safRow["SS_ID"]))
                            {
                                Main.SOIL_FACTOR_CHEMICALRow drSfc = searchedRow as Main.SOIL_FACTOR_CHEMICALRow;
                                if (!drSfc.IsFC_DATENull())
                                {
                                    if (drSfc.FC_DATE.Date < drOsb.BOREHOLLRow.BH_DATE_BORE.Date)
                                    {
                                        totalWarnings.Add(@" - дата химического анализа водных вытяжек и грунтовых вод не должна быть раньше даты бурения скважины, значение глубины: " + drSfc.SOIL_SAMPLERow.SS_DEEP + "м.");
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                }
                            }
                        }

                        foreach (DataRow drGw in dsCurrent.GROUNDWATER.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                        {
                            Main.GROUNDWATERRow drGw2 = (Main.GROUNDWATERRow)drGw;

                            if (bhDepthExists)
                            {
                                if (drGw2.GW_DEPTH_AP > drOsb.BOREHOLLRow.BH_DEPTH || (!drGw2.IsGW_DEPTH_FIXNull() && drGw2.GW_DEPTH_FIX > drOsb.BOREHOLLRow.BH_DEPTH))
                                {
                                    totalWarnings.Add(@" - глубины появления и установления грунтовых вод не должны превышать уровня забоя скважины");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                            }
                        }

                        foreach (DataRow drMSsRow in dsCurrent.SOIL_SAMPLE.Select("BH_ID = " + drOsb.BOREHOLLRow.BH_ID))
                        {
                            Main.SOIL_SAMPLERow drMssr = (Main.SOIL_SAMPLERow)drMSsRow;

                            // Sample depth beyond the borehole depth is flagged, but repeated
                            // sample depths are not tracked in this scenario.
                            if (bhDepthExists && drMssr.SS_DEEP > drOsb.BOREHOLLRow.BH_DEPTH)
                            {
                                totalWarnings.Add(@" - глубина отбора образцов грунта и проб воды не должна превышать уровня забоя скважины (значение глубины: " + drMssr.SS_DEEP + @"м.)");
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }

                            decimal physSumFact;
                            physSumFact = 0;
                            // Same per-sample accumulators as in the load check, under different
                            // names. The values with FT_ID 21, 24 and 26 feed the same coefficient
                            // formula.
                            double porosity = 0, smallParticles = 0, humidity = 0;
                            string strAfTestNote = string.Empty;

                            // Before-test rows are selected the same way as in the load check. The
                            // fraction-group conflict test is not done here.
                            foreach (DataRow drMssrPhys in dsCurrent.SOIL_FACTOR_PHYSICAL.Select("SS_ID = " + drMssr.SS_ID + " and (FP_DATA_AFTER_TEST is null or FP_DATA_AFTER_TEST = 0)"))
                            {
                                if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание))
                                {
                                    strAfTestNote = "(до опыта)";
                                }

                                Main.SOIL_FACTOR_PHYSICALRow drMssrPhysRow = (Main.SOIL_FACTOR_PHYSICALRow)drMssrPhys;

                                foreach (DataRow drPhysVal in dsCurrent.SOIL_FACTOR_VALUE.Select("FP_ID = " + drMssrPhysRow.FP_ID))
                                {
                                    Main.SOIL_FACTOR_VALUERow drMssrPhysValRow = (Main.SOIL_FACTOR_VALUERow)drPhysVal;

                                    if (!drMssrPhysValRow.IsFV_VALUENull() && drMssrPhysValRow.FT_ID != 28 && drMssrPhysValRow.FT_ID != 29 && drMssrPhysValRow.FT_ID != 171) //28 - Предел прочности на сжатие  29 - Предел прочности на сжатие при полном водонасыщении
                                    {
                                        if (drMssrPhysValRow.FV_VALUE <= 0)
                                        {
                                            totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote +
                                                                    ", показатель \"" + dbhelper.GetFactorTypeNameById(drMssrPhysValRow.FT_ID.ToString()) + "\" не является положительным, значение: " + drMssrPhysValRow.FV_VALUE);
                                            if (retVal != 2)
                                            {
                                                retVal = 1;
                                            }
                                        }
                                        if (liPhys_Fraction.Contains(drMssrPhysValRow.FT_ID))
                                        {
                                            physSumFact += Convert.ToDecimal(drMssrPhysValRow.FV_VALUE);
                                        }
                                        if (drMssrPhysValRow.FT_ID == 21)
                                        {
                                            porosity = drMssrPhysValRow.FV_VALUE;
                                        }
                                        if (drMssrPhysValRow.FT_ID == 24)
                                        {
                                            smallParticles = drMssrPhysValRow.FV_VALUE;
                                        }
                                        if (drMssrPhysValRow.FT_ID == 26)
                                        {
                                            humidity = (double)drMssrPhysValRow.FV_VALUE;
                                        }
                                    }
                                }

                                // Sum of 0 means the sample has no fractions. Any other total must
                                // be exactly 100.
                                if (physSumFact != 0 && physSumFact!=new decimal(100))
                                {
                                    totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", сумма фракций гранулометрического состава не равна 100%");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                                // Same coefficient formula and rounding as in the load check,
                                // flagged when the rounded result exceeds 1.
                                if (porosity > 0 && smallParticles > 0 && humidity > 0 && Math.Round(smallParticles, 2) != 0 && Math.Round(humidity * (1 + porosity) / smallParticles - 1, 2) != 0 &&
                                    Math.Round(porosity / (humidity * (1 + porosity) / smallParticles - 1) * humidity,2) > 1)
                                {
                                    totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", коэффициент водонасыщенности > 1");
                                    if (retVal != 2)
                                    {
                                        retVal = 1;
                                    }
                                }
                            }

                            // Stamp tests reset the accumulators and repeat the sum and
                            // coefficient tests on the after-test rows.
                            if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание))
                            {
                                physSumFact = 0;
                                porosity = 0;
                                smallParticles = 0;
                                humidity = 0;
                                strAfTestNote = "(после опыта)";

                                foreach (DataRow drMssrPhys in dsCurrent.SOIL_FACTOR_PHYSICAL.Select("SS_ID = " + drMssr.SS_ID + " and FP_DATA_AFTER_TEST = 1"))
                                {
                                    Main.SOIL_FACTOR_PHYSICALRow drMssrPhysRow = (Main.SOIL_FACTOR_PHYSICALRow)drMssrPhys;

                                    foreach (DataRow drPhysVal in dsCurrent.SOIL_FACTOR_VALUE.Select("FP_ID = " + drMssrPhysRow.FP_ID))
                                    {
                                        Main.SOIL_FACTOR_VALUERow drMssrPhysValRow = (Main.SOIL_FACTOR_VALUERow)drPhysVal;

                                        if (!drMssrPhysValRow.IsFV_VALUENull() && drMssrPhysValRow.FT_ID != 28 && drMssrPhysValRow.FT_ID != 29 && drMssrPhysValRow.FT_ID != 171) //28 - Предел прочности на сжатие  29 - Предел прочности на сжатие при полном водонасыщении
                                        {
                                            if (drMssrPhysValRow.FV_VALUE <= 0)
                                            {
                                                totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote +
                                                                        ", показатель \"" + dbhelper.GetFactorTypeNameById(drMssrPhysValRow.FT_ID.ToString()) + "\" не является положительным, значение: " + drMssrPhysValRow.FV_VALUE);
                                                if (retVal != 2)
                                                {
                                                    retVal = 1;
                                                }
                                            }
                                            if (liPhys_Fraction.Contains(drMssrPhysValRow.FT_ID))
                                            {
                                                physSumFact += Convert.ToDecimal(drMssrPhysValRow.FV_VALUE);
                                            }
                                            if (drMssrPhysValRow.FT_ID == 21)
                                            {
                                                porosity = drMssrPhysValRow.FV_VALUE;
                                            }
                                            if (drMssrPhysValRow.FT_ID == 24)
                                            {
                                                smallParticles = drMssrPhysValRow.FV_VALUE;
                                            }
                                            if (drMssrPhysValRow.FT_ID == 26)
                                            {
                                                humidity = (double)drMssrPhysValRow.FV_VALUE;
                                            }
                                        }
                                    }

                                    if (physSumFact != 0 && physSumFact!=new decimal(100))
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", сумма фракций гранулометрического состава не равна 100%");
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                    if (porosity > 0 && smallParticles > 0 && humidity > 0 && Math.Round(smallParticles, 2) != 0 && Math.Round(humidity * (1 + porosity) / smallParticles - 1, 2) != 0 &&
                                      Math.Round(porosity / (humidity * (1 + porosity) / smallParticles - 1) * humidity,2) > 1)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + strAfTestNote + ", коэффициент водонасыщенности > 1");
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                }
                            }

                            // Chemical values are only checked for being positive. Water samples
                            // and water extracts are not told apart here.
                            foreach (DataRow drMssrChemR in dsCurrent.SOIL_FACTOR_CHEMICAL.Select("SS_ID = " + drMssr.SS_ID))
                            {
                                Main.SOIL_FACTOR_CHEMICALRow drMssrChem = (Main.SOIL_FACTOR_CHEMICALRow)drMssrChemR;

                                foreach (DataRow drChemValR in dsCurrent.SOIL_FACTOR_VALUE.Select("FC_ID = " + drMssrChem.FC_ID))
                                {
                                    Main.SOIL_FACTOR_VALUERow drChemVal = (Main.SOIL_FACTOR_VALUERow)drChemValR;

                                    if (!drChemVal.IsFV_VALUENull() && drChemVal.FV_VALUE <= 0)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель """ + dbhelper.GetFactorTypeNameById(drChemVal.FT_ID.ToString()) + @""" не является положительным, значение: " + drChemVal.FV_VALUE);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                }
                            }

                            // Moisture, corrosion, compression and shear values are checked only
                            // for BoreHollWell, each null-tolerant and positive-only, without
                            // duplicate-depth tracking.
                            if (drOsb.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell))
                            {
                                foreach (DataRow drMssrMoist in dsCurrent.SOIL_FACTOR_MOISTURE.Select("SS_ID = " + drMssr.SS_ID))
                                {
                                    Main.SOIL_FACTOR_MOISTURERow drMssrMoistR = (Main.SOIL_FACTOR_MOISTURERow)drMssrMoist;

                                    if (!drMssrMoistR.IsSM_COMPR_COEFNull() && drMssrMoistR.SM_COMPR_COEF <= 0)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Коэффициент уплотнения"" не является положительным, значение: " + drMssrMoistR.SM_COMPR_COEF + "");
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }

                                    if (!drMssrMoistR.IsSM_DENSITYNull() && drMssrMoistR.SM_DENSITY <= 0)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Плотность природная"" не является положительным, значение: " + drMssrMoistR.SM_DENSITY);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                    if (!drMssrMoistR.IsSM_DENSITY_MAXNull() && drMssrMoistR.SM_DENSITY_MAX <= 0)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Максимальная плотность"" не является положительным, значение: " + drMssrMoistR.SM_DENSITY_MAX);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                    if (!drMssrMoistR.IsSM_MOISTURE_OPTNull() && drMssrMoistR.SM_MOISTURE_OPT <= 0)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Оптимальная влажность в долях"" не является положительным, значение: " + drMssrMoistR.SM_MOISTURE_OPT);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                }

                                foreach (DataRow drMssrCorroR in dsCurrent.SOIL_FACTOR_CORROSIVE.Select("SS_ID = " + drMssr.SS_ID))
                                {
                                    Main.SOIL_FACTOR_CORROSIVERow drMssrCorro = (Main.SOIL_FACTOR_CORROSIVERow)drMssrCorroR;

                                    if (!drMssrCorro.IsCO_CURRENT_DENSITYNull() && drMssrCorro.CO_CURRENT_DENSITY <= 0)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Плотность катодного тока"" не является положительным, значение: " + drMssrCorro.CO_CURRENT_DENSITY);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                    if (!drMssrCorro.IsCO_RESISTIVITYNull() && drMssrCorro.CO_RESISTIVITY <= 0)
                                    {
                                        totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель ""Удельное электрическое сопротивление"" не является положительным, значение: " + drMssrCorro.CO_RESISTIVITY);
                                        if (retVal != 2)
                                        {
                                            retVal = 1;
                                        }
                                    }
                                }

                                foreach (DataRow drMssrCompR in dsCurrent.SOIL_FACTOR_COMPRESSIVE_TEST.Select("SS_ID = " + drMssr.SS_ID))
                                {
                                    Main.SOIL_FACTOR_COMPRESSIVE_TESTRow drMssrComp = (Main.SOIL_FACTOR_COMPRESSIVE_TESTRow)drMssrCompR;

                                    foreach (DataRow drMssrCompValR in dsCurrent.SOIL_FACTOR_VALUE.Select("CT_ID = " + drMssrComp.CT_ID))
                                    {
                                        Main.SOIL_FACTOR_VALUERow drMssrCompVal = (Main.SOIL_FACTOR_VALUERow)drMssrCompValR;

                                        if (!drMssrCompVal.IsFV_VALUENull() && drMssrCompVal.FV_VALUE <= 0)
                                        {
                                            totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель """ + dbhelper.GetFactorTypeNameById(drMssrCompVal.FT_ID.ToString()) + @""" не является положительным, значение: " + drMssrCompVal.FV_VALUE);
                                            if (retVal != 2)
                                            {
                                                retVal = 1;
                                            }
                                        }
                                    }
                                }

                                foreach (DataRow drMssrShearR in dsCurrent.SOIL_FACTOR_SHEARING_TEST.Select("SS_ID = " + drMssr.SS_ID))
                                {
                                    Main.SOIL_FACTOR_SHEARING_TESTRow drMssrShear = (Main.SOIL_FACTOR_SHEARING_TESTRow)drMssrShearR;

                                    foreach (DataRow drMssrShearValR in dsCurrent.SOIL_FACTOR_VALUE.Select("ST_ID = " + drMssrShear.ST_ID))
                                    {
                                        Main.SOIL_FACTOR_VALUERow drMssrShearVal = (Main.SOIL_FACTOR_VALUERow)drMssrShearValR;

                                        if (!drMssrShearVal.IsFV_VALUENull() && drMssrShearVal.FV_VALUE <= 0)
                                        {
                                            totalWarnings.Add(strBhFields + " - глубина : " + drMssr.SS_DEEP + @", показатель """ + dbhelper.GetFactorTypeNameById(drMssrShearVal.FT_ID.ToString()) + @""" не является положительным, значение: " + drMssrShearVal.FV_VALUE);
                                            if (retVal != 2)
                                            {
                                                retVal = 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #region check density

                        // Strata are read from the order-result borehole. Having none is flagged.
                        Main.BOREHOLL_STRATUMRow[] drOsbStrown = drOsb.GetBOREHOLL_STRATUMRows();
                        if (drOsbStrown.Length == 0)
                        {
                            totalWarnings.Add(strBhFields + " - отсутствует описание слоев");
                            if (retVal != 2)
                            {
                                retVal = 1;
                            }
                        }

                        // Rounded stratum depths are checked for being positive and for repeats,
                        // and collected for the order test below.
                        foreach (Main.BOREHOLL_STRATUMRow drSpr in drOsbStrown)
                        {
                            decimal spDeep = Convert.ToDecimal(Math.Round(drSpr.BS_DEPTH, 2));

                            if (spDeep <= 0)
                            {
                                totalWarnings.Add(string.Format(" - глубина подошвы слоя в скважине <= 0, значение: {0}", spDeep));
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }
                            if (stratumDeepList.Contains(spDeep))
                            {
                                totalWarnings.Add(string.Format(" - глубина подошвы слоя в скважине повторяется для значения {0}", spDeep));
                                if (retVal != 2)
                                {
                                    retVal = 1;
                                }
                            }
                            stratumDeepList.Add(spDeep);
                        }
                        // Sorted copy of the rounded depths, shallowest first, used to find where
                        // each stratum should sit by its depth.
                        List<decimal> stratumDeepListOrdered = stratumDeepList.OrderBy(el => el).ToList<decimal>();

                        foreach (Main.BOREHOLL_STRATUMRow drSpr in drOsbStrown)
                        {
                            decimal spDeep = Convert.ToDecimal(Math.Round(drSpr.BS_DEPTH, 2));

                            // A stratum's number must equal its 1-based place in the sorted list.
                            // Depths 1.5, 3.0 and 2.0 for strata 1, 2 and 3 sort to 1.5, 2.0, 3.0,
                            // so stratum 2 sits third and is flagged. For two equal depths,
                            // IndexOf returns the first place, so the second of the pair
                            // mismatches. The break ends the whole loop, so at most one order
                            // message is logged per borehole.
                            if (drSpr.BS_NMB != stratumDeepListOrdered.IndexOf(spDeep) + 1)
                            {
                                totalWarnings.Add(" - глубина подошвы слоя " + drSpr.BS_NMB + " меньше, чем у предыдущего слоя");
                                if (retVal == 2)
                                {
                                    break;
                                }
                                else
                                {
                                    retVal = 1;
                                    break;
                                }
                            }

                        }
                        #endregion
                    }

                    if (totalWarnings.Count > 0)
                    {
                        // The header reads singular for one finding and plural for more. It opens
                        // a bold start step whose index is kept in m.
                        string errFormat = totalWarnings.Count > 1 ?
                                "Ошибки при загрузке данных " :
                                "Ошибка при загрузке данных ";
                        LogRecordAdd(errFormat + strBhFields + ":", true);
                        LogRecordMakeBold();
                        m = iStep;

                        foreach (string strWarn in totalWarnings)
                        {
                            LogRecordAdd(strWarn, false);
                        }

                        LogRecordSetValues(m, null, DateTime.MinValue, DateTime.Now, 1);
                    }
                }

                // Cleared for every borehole, including unmatched ones, so findings never carry
                // over to the next group.
                totalWarnings.Clear();
            }
            // The closing record is always written, and the record captured before the loop is
            // marked completed.
            LogRecordAdd("Проверка загруженных данных завершена.", false);
            LogRecordSetValues(i, null, DateTime.MinValue, DateTime.Now, 1);

            return retVal;
        }

        /// <summary>
        /// Проверка физических показателей
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="lstWarning"></param>
        /// <param name="dbhelper"></param>
        /// <returns></returns>
        private int CheckPhysData(DataTable dt, List<string> lstWarning, MainDBHelper dbhelper, string expPref)
        {
            // Checks a flat table of physical values with FV_ID, FT_ID, FV_VALUE and SS_DEEP
            // columns. Non-positive values are reported directly. Fraction totals and the
            // coefficient are grouped by sample depth and reported after the whole table has been
            // read. expPref is inserted after the depth in each message, and the return values
            // follow the same 0/1 rule as the two check methods.
            int retVal = 0; //0 or 2 - предупреждения, 1 - ошибки

            // Fraction FT_IDs summed per depth for the 100% test. Unlike the lists in the two
            // check methods, this one does not contain 113 and 49.
            List<int> liPhys_Fraction = new List<int>() { 43, 105, 106, 107, 108, 109, 110, 111, 112, 47 };
            // Fraction totals keyed by depth. The three dictionaries after it hold one value per
            // depth for each of the three lab types read below.
            Dictionary<decimal, decimal> Phys_Dict = new Dictionary<decimal, decimal>();
            Dictionary<double, double> Phys_Hum = new Dictionary<double, double>();
            Dictionary<double, double> Phys_Avg = new Dictionary<double, double>();
            Dictionary<double, double> Phys_Nat = new Dictionary<double, double>();
            double humidity, natural_density, average_density;

            foreach (DataRow factorValueRow in dt.Rows)
            {
                // A row counts only with a non-null value, a non-null and non-zero FV_ID, and a
                // non-null FT_ID. Other rows are ignored completely.
                if (factorValueRow["FV_VALUE"] != DBNull.Value && factorValueRow["FV_ID"] != DBNull.Value && Convert.ToInt32(factorValueRow["FV_ID"]) != 0 && factorValueRow["FT_ID"] != DBNull.Value)
                {
                    // FT_IDs 28, 29 and 171 are exempt from the positivity test. The value is read
                    // as text and parsed after replacing "." with the culture's separator.
                    if (Convert.ToInt32(factorValueRow["FT_ID"]) != 28 && Convert.ToInt32(factorValueRow["FT_ID"]) != 29 && Convert.ToInt32(factorValueRow["FT_ID"]) != 171 && Convert.ToDouble(factorValueRow["FV_VALUE"].ToString().Replace(".", decimalSeparator)) <= 0) //28 - Предел прочности на сжатие  29 - Предел прочности на сжатие при полном водонасыщении
                    {
                        lstWarning.Add(" - глубина : " + factorValueRow["SS_DEEP"] + expPref + ", показатель \"" +
                            dbhelper.GetFactorTypeNameById(factorValueRow["FT_ID"].ToString()) + "\" не является положительным, значение: " + factorValueRow["FV_VALUE"]);
                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }

                    if (factorValueRow["SS_DEEP"] != DBNull.Value)
                    {
                        //фракция
                        if (liPhys_Fraction.Contains(Convert.ToInt32(factorValueRow["FT_ID"])))
                        {
                            // Depth is parsed the same way. Each fraction value is added to its
                            // depth's running total, so fractions from several rows at one depth
                            // combine.
                            decimal mSsDeep = Convert.ToDecimal(factorValueRow["SS_DEEP"].ToString().Replace(".", decimalSeparator));
                            if (Phys_Dict.ContainsKey(mSsDeep))
                            {
                                Phys_Dict[mSsDeep] += Convert.ToDecimal(factorValueRow["FV_VALUE"].ToString().Replace(".", decimalSeparator));
                            }
                            else
                            {
                                Phys_Dict[mSsDeep] = Convert.ToDecimal(factorValueRow["FV_VALUE"].ToString().Replace(".", decimalSeparator));
                            }
                        }

                        //Влажность природная
                        if (Convert.ToInt32(factorValueRow["FT_ID"]) == Convert.ToInt32(Consts.LabTypePhysical.Natural_Humidity))
                        {
                            // A depth may carry only one value of each of these three types. A
                            // second value at the same depth makes Dictionary.Add throw
                            // ArgumentException.
                            Phys_Hum.Add(Convert.ToDouble(factorValueRow["SS_DEEP"].ToString().Replace(".", decimalSeparator)), Convert.ToDouble(factorValueRow["FV_VALUE"].ToString().Replace(".", decimalSeparator)));
                        }
                        //Плотность грунта
                        if (Convert.ToInt32(factorValueRow["FT_ID"]) == Convert.ToInt32(Consts.LabTypePhysical.Volume_Weight))
                        {
                            Phys_Avg.Add(Convert.ToDouble(factorValueRow["SS_DEEP"].ToString().Replace(".", decimalSeparator)), Convert.ToDouble(factorValueRow["FV_VALUE"].ToString().Replace(".", decimalSeparator)));
                        }
                        //Плотность твердых частиц
                        if (Convert.ToInt32(factorValueRow["FT_ID"]) == Convert.ToInt32(Consts.LabTypePhysical.Density))
                        {
                            Phys_Nat.Add(Convert.ToDouble(factorValueRow["SS_DEEP"].ToString().Replace(".", decimalSeparator)), Convert.ToDouble(factorValueRow["FV_VALUE"].ToString().Replace(".", decimalSeparator)));
                        }
                    }
                }
            }

            // Each depth that has fractions must total exactly 100. Depths with no fraction values
            // never appear in the dictionary and are not checked.
            foreach (KeyValuePair<decimal, decimal> a in Phys_Dict)
            {
                if (a.Value != new decimal(100))
                {
                    lstWarning.Add(" - глубина : " + a.Key + expPref + ", сумма фракций гранулометрического состава не равна 100%");
                    if (retVal != 2)
                    {
                        retVal = 1;
                    }
                }
            }

            // The coefficient is computed only at depths that have all three values; depths
            // missing any of them are skipped.
            foreach (KeyValuePair<double, double> a in Phys_Hum)
            {
                if (Phys_Avg.ContainsKey(a.Key) && Phys_Nat.ContainsKey(a.Key))
                {
                    humidity = a.Value;
                    natural_density = Phys_Nat[a.Key];
                    average_density = Phys_Avg[a.Key];

                    // Computed as humidity / (natural_density·(1+humidity)/average_density − 1) ·
                    // natural_density, rounded to two decimals, with the same zero guards as in
                    // the check methods. For humidity 0.25, natural_density 2.0 and
                    // average_density 2.0 the inner term is 0.25 and the result 2.0, so it is
                    // flagged.
                    if (Math.Round(average_density, 2) != 0 && Math.Round(natural_density * (1 + humidity) / average_density - 1,2) != 0 &&
                        Math.Round( humidity / (natural_density * (1 + humidity) / average_density - 1) * natural_density,2) > 1)
                    {
                        lstWarning.Add(" - глубина : " + a.Key + expPref + ", коэффициент водонасыщенности > 1");
                        if (retVal != 2)
                        {
                            retVal = 1;
                        }
                    }
                }
            }

            return retVal;
        }
#endregion

        /// <summary>
        /// Shared handler for schema reading and document validation. It only sets HasErrors and
        /// does not look at the severity or message, so warnings count as errors too.
        /// </summary>
        void MyValidationEvent(object sender, ValidationEventArgs e)
        {
            HasErrors = true;
        }

        public void LogRecordMakeBold()
        {
            // Applies to the record in iStep, which is the one added most recently.
            log.LogRecordMakeBold(iStep);
        }

        public void LogRecordMakeRed()
        {
            // Colours the most recently added record. It is used for the "not found in the fund"
            // line in the update check.
            log.LogRecordMakeRed(iStep);
        }

        public void LogRecordAdd(string sName, bool isStartStep)
        {
            // Stores the new record's index in iStep, which the bold, red and close-step wrappers
            // rely on. With isStartStep true, the record begins a new group.
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            // The parameter hides the iStep field, so this reads the record given by the caller,
            // not the latest one.
            return log.LogRecordGet(iStep);
        }

        public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            // Takes an explicit index, so a group header can be marked completed after other
            // records have moved iStep past it.
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        public void LogRecordCloseStep()
        {
            // Closes the step of the latest record. The load and check methods call it just before
            // returning early.
            log.LogRecordCloseStep(iStep);
        }

        /// <summary>
        /// Set by MyValidationEvent during LoadDataFromFOD. It has a private setter, so only
        /// validation in this class can change it.
        /// </summary>
        public bool HasErrors
        {
            get;
            private set;
        }

        /// <summary>
        /// Radius used both for the database neighbour search and for the pairwise check within one
        /// order result. It can be changed before calling the checks.
        /// </summary>
        public double ChkDistance { get; set; }
    }
}
