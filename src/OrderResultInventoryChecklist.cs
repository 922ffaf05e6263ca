/*
 * Runs a pre-inventory check of one order result and shows the findings as a log in a read-only
 * grid. When no blocking finding was logged, it lets the user run the inventory stored procedure
 * and record the inventory number it returns. ShowFrom stores the helper and order-result ID,
 * builds the num/text/crit table and opens the form modally. The Load handler then runs
 * PerformChecks, which with CheckPhysData writes every finding through the AddStringToLog
 * overloads, sorts and renumbers that table, binds it to the grid and enables the inventory button
 * only if the checks passed. btnInventory_Click calls InventorySQL, appends its result and the
 * BOREHOLL rows taken into the fund to the same table, and enables the registry print.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.UIServices;

namespace GarveVel
{
    public partial class OrderResultInventoryChecklist : XtraForm
    {
        /// <summary>
        /// Only builds the controls. resSource is created in ShowFrom, so opening the form without
        /// ShowFrom leaves it null, and the first AddStringToLog call during Load would hit a null
        /// table.
        /// </summary>
        public OrderResultInventoryChecklist()
        {
            InitializeComponent();
        }

        /// <param name="pDBHelper">основная БД</param>
        /// <param name="parent"> родительская форма </param>
        /// <param name="OR_ID"> или ID</param>
        public bool ShowFrom(MainDBHelper pDBHelper, System.Windows.Forms.Form parent, int OR_ID)
        {
            // _or_id and _dbhelper must be set before ShowDialog, because the Load handler raised
            // inside ShowDialog reads both in PerformChecks.
            _or_id = OR_ID;
            _dbhelper = pDBHelper;
            // The registry print stays off until btnInventory_Click has run.
            btnPrint.Enabled = false;
            // The log table is built here, before ShowDialog, because Load writes to it. crit is
            // true for a blocking finding, false for a warning and DBNull for header lines, and
            // the sort in Load orders rows by it.
            resSource = new DataTable();
            resSource.Columns.Add("num", typeof (string));
            resSource.Columns.Add("text", typeof (string));
            resSource.Columns.Add("crit", typeof (bool));
            // Blocks until the form closes. Load, the checks and any inventory run all happen
            // inside this call.
            ShowDialog(parent);
            // Returns the verdict of PerformChecks, not whether the inventory was actually run.
            return _result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing the form lets ShowDialog in ShowFrom return.
            Close();
        }

        /// <summary>
        /// Runs the checks once, when the form first loads. The verdict is kept in _result, which
        /// sets the button state and is the value ShowFrom returns.
        /// </summary>
        private void OrderResultInventoryChecklist_Load(object sender, EventArgs e)
        {
            _result = PerformChecks();
            // DataView sorting puts DBNull first, then false, then true. The header line therefore
            // comes first, warnings next and blocking findings after them.
            resSource.DefaultView.Sort = "crit";
            // ToTable copies the rows in view order. The sorted copy becomes resSource, so the
            // lines that the inventory adds later are shown and printed too.
            var rs = resSource.DefaultView.ToTable();
            // PerformChecks always appends at least its header and its closing line, so the copy
            // has at least two rows. The crit of whichever row ends up last is cleared to DBNull.
            rs.Rows[rs.Rows.Count - 1]["crit"] = DBNull.Value;
            // Renumbers rows 1 through Count-3, while row 0 and the last two rows keep the num
            // they already had. With 6 rows, rows 1 to 3 get 1 to 3 and rows 4 and 5 keep theirs.
            // The int is stored in the string column as its text.
            for (int i = 1; i < rs.Rows.Count - 2; i++)
            {
                rs.Rows[i]["num"] = i;
            }
            // The copy carries no sort, so rows appended later by btnInventory_Click show at its
            // end in the order they were added.
            gridControl1.DataSource = resSource = rs;
            // Если проверки возвращают false - блокируем кнопку
            btnInventory.Enabled = _result;
        }

        /// <summary>
        /// Logs a numbered line marked as blocking (crit true).
        /// </summary>
        private void AddStringToLog(string NewString)
        {
            AddStringToLog(NewString, true, true);
        }

        /// <summary>
        /// Logs a numbered line with the given crit value. The verdict is kept by callers in their
        /// own res, never here.
        /// </summary>
        private void AddStringToLog(string NewString, object isCrit)
        {
            AddStringToLog(NewString, true, isCrit);
        }

        /// <summary>
        /// Every line passes through here. StepNum true pre-increments resNum, so the first
        /// numbered line gets "1", while false leaves num empty. All occurrences of stringPrefix
        /// are stripped from the text, so a message that starts with two copies of it is stored
        /// without either.
        /// </summary>
        private void AddStringToLog(string NewString, bool StepNum, object isCrit)
        {
            resSource.Rows.Add(StepNum ? (++resNum).ToString() : "", NewString.Replace(stringPrefix, ""), isCrit);
        }

        /// <summary>
        /// Returns true only if no blocking finding was logged: each failed rule logs a line and
        /// sets res to false, while warnings log with crit false and leave res alone. Orders whose
        /// ORDER_IS_FUND is set and non-zero get only the date and file checks.
        /// </summary>
        [LongAction(null, true)]
        private bool PerformChecks()
        {
            // b_cnt only ever reaches 0 or 1, because the loop below stops at the first BOREHOLL
            // row that is not cancelled.
            var b_cnt = 0;

            // признак обработанности выработки
            var OBR = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.CommitProcessing));
            var res = true;
            // The result is used without a null test, so _or_id must be present in the
            // ORDER_RESULT table of the helper's dataset.
            var drOr = _dbhelper.DS.ORDER_RESULT.FindByOR_ID(_or_id);
            // Header line: unnumbered with crit DBNull, so the sort in Load keeps it at the top.
            AddStringToLog("Проверка целостности данных", false, DBNull.Value);
            // У задания в графе "фактическая дата выполнения" не должно быть пустых значений
            if (drOr.IsOR_DATE_PERFNull())
            {
                AddStringToLog(stringPrefix + "у отчета не заполнена дата выполнения");
                res = false;
            }

            // Missing report files are only a warning: the line is numbered, crit is false and res
            // is unchanged.
            if (!_dbhelper.OrderResultHasFiles(_or_id))
                AddStringToLog(stringPrefix + "отсутствуют файлы отчета.", false);

            // All BOREHOLL checks run only for orders whose fund flag is null or zero.
            if (drOr.ORDERSRow.IsORDER_IS_FUNDNull() || drOr.ORDERSRow.ORDER_IS_FUND == 0)
            {
                foreach (ORDER_RESULT_BOREHOLLRow rowOrderBorehoHollRow in drOr.GetORDER_RESULT_BOREHOLLRows())
                {
                    // A row counts as active when its status differs from the Canceled processing
                    // status.
                    if (rowOrderBorehoHollRow.BOREHOLLRow.STATUS != Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Canceled)))
                    {
                        b_cnt++;
                        break;
                    }
                }

                // With no active BOREHOLL row, a non-empty value from GetORGml downgrades the
                // finding to a warning, while an empty or null one blocks.
                if (b_cnt == 0)
                {
                    if (String.IsNullOrEmpty(_dbhelper.GetORGml(_or_id)))
                    {
                        AddStringToLog(stringPrefix + "отсутствуют выработки");
                        res = false;
                    }
                    else
                    {
                        AddStringToLog(stringPrefix + "отсутствуют выработки, но есть контур объекта", false);
                    }
                }

                // Проверки выработок
                var boreTypeName = "";
                // Collects the stratum bottom depths of one BOREHOLL row. It is cleared at the top
                // of each pass, so repeats are only sought within that row.
                var phis_unitsOva = new System.Collections.Generic.List<double>();
                foreach (ORDER_RESULT_BOREHOLLRow orderBorehollRow in drOr.GetORDER_RESULT_BOREHOLLRows())
                {
                    phis_unitsOva.Clear();
                    // Cancelled rows are skipped before anything else is done for them.
                    if (orderBorehollRow.BOREHOLLRow.STATUS == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Canceled)))
                        continue;

                    _dbhelper.AppendBorehollToDatasetEx(orderBorehollRow.BOREHOLLRow.BH_ID, orderBorehollRow.OR_ID);

                    // Kinds 1 to 6 set the label used in messages. Any other kind leaves
                    // boreTypeName as the previous row set it, or empty for the first row.
                    switch (orderBorehollRow.BOREHOLLRow.BH_KIND)
                    {
                        case 1:
                            boreTypeName = "скважина ";
                            break;
                        case 2:
                            boreTypeName = "ТСЗ ";
                            break;
                        case 3:
                            boreTypeName = "ТДЗ ";
                            break;
                        case 4:
                            boreTypeName = "Шт. исп. ";
                            break;
                        case 5:
                            boreTypeName = "Гидрогеол. исп. ";
                            break;
                        case 6:
                            boreTypeName = "Пр. исп. ";
                            break;
                    }
                    // Rows already in the committed processing status get no further checks.
                    if (orderBorehollRow.BOREHOLLRow.STATUS == OBR)
                        continue;

                    // Names the row in messages by its quoted BH_NAME, or by BH_ID when the name
                    // is null.
                    var checkRes = !orderBorehollRow.BOREHOLLRow.IsBH_NAMENull()
                                       ? string.Format("'{0}'", orderBorehollRow.BOREHOLLRow.BH_NAME)
                                       : orderBorehollRow.BOREHOLLRow.BH_ID.ToString();

                    // Для пробуренных скважин (в фонде) должны быть заполнены стратиграфические слои
                    if (orderBorehollRow.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell) && !orderBorehollRow.BOREHOLLRow.IsBH_TYPENull()
                            && orderBorehollRow.GetBOREHOLL_STRATUMRows().Length == 0)
                    {
                        // BH_TYPE 1 is reported as the simple type, and any other non-null value
                        // as geotechnical.
                        AddStringToLog(stringPrefix + boreTypeName + checkRes + (orderBorehollRow.BOREHOLLRow.BH_TYPE == 1 ? " (тип - 'простая'" : " (тип - 'геотехническая'") + ") - отсутствуют слои");
                        res = false;
                    }

                    // Для испытаний штампом и гидрогеологических испытаний должны быть заполнены инженерно-геологические элементы
                    if (orderBorehollRow.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание) ||
                        orderBorehollRow.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание))
                    {
                        if (orderBorehollRow.GetBOREHOLL_STRATUMRows().Length == 0)
                        {
                            AddStringToLog(stringPrefix + boreTypeName + checkRes + " - отсутствуют слои");
                            res = false;
                        }
                    }

                    // 4. Выработка привязана к планшету
                    if (orderBorehollRow.BOREHOLLRow.IsPL_IDNull())
                    {
                        AddStringToLog(stringPrefix + boreTypeName + checkRes + " - отсутствует привязка к планшету");
                        res = false;
                    }

                    // 2. Расстояние между ближайшими объектами, включенными в фонд
                    var error_distance = _dbhelper.GetStratumCheckDistance();
                    // Looks up stored objects of the same BH_KIND within error_distance of this
                    // point, passing X, Y and Z. Any returned row blocks. The message prints
                    // BH_COORD_Y after the label X and BH_COORD_X after Y.
                    var dtObjs = _dbhelper.GetBorehollsWithinRadius(orderBorehollRow.BOREHOLLRow.BH_COORD_X, orderBorehollRow.BOREHOLLRow.BH_COORD_Y,
                                                 orderBorehollRow.BOREHOLLRow.BH_COORD_Z, error_distance, orderBorehollRow.BOREHOLLRow.BH_KIND);
                    if (dtObjs.Rows.Count > 0)
                    {
                        AddStringToLog((stringPrefix + boreTypeName + checkRes
                                      + "(X=" + orderBorehollRow.BOREHOLLRow.BH_COORD_Y + "; Y=" + orderBorehollRow.BOREHOLLRow.BH_COORD_X + ") - в фонде существует выработка, находящаяся от заданной на расстоянии менее " + error_distance + " м."));
                        res = false;
                    }

                    // Compares against every other row of this order with the same BH_KIND,
                    // cancelled ones included. When both rows of a close pair get checked, the
                    // pair is reported from each side.
                    foreach (ORDER_RESULT_BOREHOLLRow row1 in drOr.GetORDER_RESULT_BOREHOLLRows())
                    {
                        if ((row1.OSB_ID != orderBorehollRow.OSB_ID) && (row1.BOREHOLLRow.BH_KIND == orderBorehollRow.BOREHOLLRow.BH_KIND))
                        {
                            // Plane distance that ignores Z. For points (0, 0) and (3, 4) it is 5,
                            // which is logged whenever error_distance is above 5.
                            double tmpdist = Math.Sqrt(Math.Pow(orderBorehollRow.BOREHOLLRow.BH_COORD_X - row1.BOREHOLLRow.BH_COORD_X, 2) + Math.Pow(orderBorehollRow.BOREHOLLRow.BH_COORD_Y - row1.BOREHOLLRow.BH_COORD_Y, 2));
                            if (tmpdist < error_distance)
                            {
                                AddStringToLog(stringPrefix + boreTypeName + checkRes
                                              + "(X=" + orderBorehollRow.BOREHOLLRow.BH_COORD_Y + "; Y=" + orderBorehollRow.BOREHOLLRow.BH_COORD_X +
                                              ") - в задании существует выработка, находящаяся от заданной на расстоянии менее " +
                                              error_distance + " м.");
                                res = false;
                            }
                        }
                    }

                    // 3. Для скважин должны быть указаны:
                    // 3.1. Обязательные атрибуты выработки:
                    var dr_OSB_ID = orderBorehollRow;
                    // глубина выработки 
                    if (orderBorehollRow.BOREHOLLRow.IsBH_DEPTHNull())
                    {
                        // A null depth and a depth of zero or less are separate blocking findings.
                        // The depth-based checks further down skip rows whose depth is null.
                        AddStringToLog(stringPrefix + boreTypeName + checkRes+ " - не указана глубина");
                        res = false;
                    }
                    else if (dr_OSB_ID.BOREHOLLRow.BH_DEPTH <= 0)
                    {
                        AddStringToLog(stringPrefix + boreTypeName + checkRes+ " - некорректно указана глубина");
                        res = false;
                    }

                    // 3.2. Обязательные группы атрибутов, если они указаны однократно:
                    // 3.2.1. Единицы измерения данных зондирования 
                    if (orderBorehollRow.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование))
                    {
                        // For static probing, a missing head or lateral unit ID blocks only when
                        // static probing rows exist.
                        if (orderBorehollRow.BOREHOLLRow.IsCLU_ID_HEADRNull() || orderBorehollRow.BOREHOLLRow.IsCLU_ID_LATRNull())
                        {
                            if (orderBorehollRow.BOREHOLLRow.GetBOREHOLL_PROBING_STATICRows().Length != 0)
                            {
                                AddStringToLog(stringPrefix + boreTypeName + checkRes + " - не указаны единицы измерения данных зондирования");
                                res = false;
                            }
                        }
                    }

                    if (orderBorehollRow.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование))
                    {
                        // For dynamic probing only the head unit ID is required, and again only
                        // when dynamic probing rows exist.
                        if ((orderBorehollRow.BOREHOLLRow.IsCLU_ID_HEADRNull()) &&
                            (orderBorehollRow.BOREHOLLRow.GetBOREHOLL_PROBING_DYNAMICRows().Length != 0))
                        {
                            AddStringToLog(stringPrefix + boreTypeName + checkRes + " - не указаны единицы измерения данных зондирования");
                            res = false;
                        }
                    }

                    // Дата бурения выработки не должна быть раньше 2000 года
                    _dbhelper.LoadLabsData(orderBorehollRow.BOREHOLLRow.BH_ID);
                    var d = new DateTime(2000, 1, 1);
                    // Compared against midnight at the start of 2000, so any bore date in 1999 or
                    // earlier is caught.
                    if (orderBorehollRow.BOREHOLLRow.BH_DATE_BORE < d)
                    {
                        // GetInventCriticalBoreDate decides whether an early bore date blocks or
                        // is only a warning.
                        if (DRARARO_ClassifiersCore.DBHelper.GetInventCriticalBoreDate())
                        {
                            AddStringToLog(stringPrefix + boreTypeName + checkRes + " - дата бурения выработки раньше 2000 года");
                            res = false;
                        }
                        else
                        {
                            AddStringToLog(stringPrefix + boreTypeName + checkRes + " - дата бурения выработки раньше 2000 года", false);
                        }
                    }

                    // Only kinds 1, 4 and 5 get the groundwater, sample, laboratory and
                    // stratum-depth checks below.
                    if (orderBorehollRow.BOREHOLLRow.BH_KIND == 1 ||
                        orderBorehollRow.BOREHOLLRow.BH_KIND == 4 ||
                        orderBorehollRow.BOREHOLLRow.BH_KIND == 5)
                    {
                        DateTime tmpdt;
                        DataTable DT;
                        // Each groundwater row of this BH_ID dated before the bore date logs its
                        // own line. Comparing only the .Date parts means a same-day measurement
                        // passes even if its time is earlier.
                        foreach (var data in _dbhelper.DS.GROUNDWATER.Select("BH_ID = " + orderBorehollRow.BOREHOLLRow.BH_ID))
                        {
                            tmpdt = ((GROUNDWATERRow) data).GW_DATE;
                            if (tmpdt.Date < orderBorehollRow.BOREHOLLRow.BH_DATE_BORE.Date)
                            {
                                AddStringToLog(stringPrefix + boreTypeName + checkRes + " - дата появления и установления грунтовых вод раньше даты бурения скважины");
                                res = false;
                            }
                        }

                        var soilSampleRows = _dbhelper.DS.SOIL_SAMPLE.Select("BH_ID = " + orderBorehollRow.BOREHOLLRow.BH_ID);
                        foreach (DataRow soilSampleRow in soilSampleRows)
                        {
                            var soilFactorChemical = _dbhelper.DS.SOIL_FACTOR_CHEMICAL.Select("SS_ID = " + soilSampleRow["SS_ID"]);
                            foreach (var data in soilFactorChemical)
                            {
                                var fc = data as SOIL_FACTOR_CHEMICALRow;
                                // Chemistry rows without FC_DATE are skipped rather than reported.
                                if (fc.IsFC_DATENull()) continue;
                                tmpdt = fc.FC_DATE;
                                if (tmpdt.Date < orderBorehollRow.BOREHOLLRow.BH_DATE_BORE.Date)
                                {
                                    AddStringToLog(stringPrefix + boreTypeName + checkRes + " - дата химического анализа водных вытяжек и грунтовых вод не должна быть раньше даты бурения скважины");
                                    res = false;
                                }
                            }
                        }

                        foreach (var data in _dbhelper.DS.GROUNDWATER.Select("BH_ID = " + orderBorehollRow.BOREHOLLRow.BH_ID))
                        {
                            if (!orderBorehollRow.BOREHOLLRow.IsBH_DEPTHNull())
                            {
                                var row = data as GROUNDWATERRow;
                                // The appearance depth, or the fixed depth when present, being
                                // greater than BH_DEPTH blocks.
                                if ((row.GW_DEPTH_AP > orderBorehollRow.BOREHOLLRow.BH_DEPTH) || ((!row.IsGW_DEPTH_FIXNull()) && (row.GW_DEPTH_FIX > orderBorehollRow.BOREHOLLRow.BH_DEPTH)))
                                {
                                    AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина отбора проб воды не должна превышать уровня забоя скважины");
                                    res = false;
                                }
                            }
                        }

                        foreach (var data in _dbhelper.DS.SOIL_SAMPLE.Select("BH_ID = " + orderBorehollRow.BOREHOLLRow.BH_ID))
                        {
                            if ((!orderBorehollRow.BOREHOLLRow.IsBH_DEPTHNull()) && (((SOIL_SAMPLERow)data).SS_DEEP > orderBorehollRow.BOREHOLLRow.BH_DEPTH))
                            {
                                AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина отбора образцов грунта и проб воды не должны превышать уровня забоя скважины");
                                res = false;
                            }
                        }

                        // 6. Проверка данных полевых испытаний и химических анализов воды и грунта
                        string optPref = string.Empty;
                        // Stamp tests read physical values twice, before and after the test,
                        // through FP_DATA_AFTER_TEST 0 and 1, and the phase is added to each
                        // message. Other kinds read once without that filter.
                        if (orderBorehollRow.BOREHOLLRow.BH_KIND != Convert.ToByte(Consts.BorehollKind.ШтампИспытание))
                            DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure, "uspSelectPhysicalFactorValues",
                                                     new[] { "BH_ID", "OR_ID" },
                                                     new object[] { orderBorehollRow.BOREHOLLRow.BH_ID, drOr.OR_ID });
                        else
                        {
                            DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure, "uspSelectPhysicalFactorValues",
                                                     new[] { "BH_ID", "OR_ID", "FP_DATA_AFTER_TEST" },
                                                     new object[] { orderBorehollRow.BOREHOLLRow.BH_ID, drOr.OR_ID, 0 });
                            optPref = " (до опыта)";
                        }

                        var checkPhis = CheckPhysData(DT, boreTypeName + checkRes, optPref);
                        // Folds the sub-check into res: once res is false it stays false,
                        // otherwise it takes checkPhis.
                        if (res)
                            res = checkPhis;

                        if (orderBorehollRow.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание))
                        {
                            DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure, "uspSelectPhysicalFactorValues",
                                                     new[] { "BH_ID", "OR_ID", "FP_DATA_AFTER_TEST" },
                                                     new object[] { orderBorehollRow.BOREHOLLRow.BH_ID, drOr.OR_ID, 1 });
                            checkPhis = CheckPhysData(DT, boreTypeName + checkRes, " (после опыта)");
                            if (res)
                                res = checkPhis;
                        }

                        // 6.3
                        DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure, "uspSelectChemicalWaterValues",
                                                  new[] { "BH_ID", "OR_ID" },
                                                  new object[] { orderBorehollRow.BOREHOLLRow.BH_ID, drOr.OR_ID });
                        foreach (DataRow dr1 in DT.Rows)
                        {
                            if ((dr1["FV_VALUE"] != DBNull.Value) && (dr1["FV_ID"] != DBNull.Value) && (Convert.ToInt32(dr1["FV_ID"]) != 0))
                                if (Convert.ToDouble(dr1["FV_VALUE"].ToString().Replace(".", decimalSeparator)) <= 0)
                                {
                                    // A non-positive FT_ID 177 is only a warning when
                                    // GetInventCriticalNotCarbHardness returns false. Otherwise,
                                    // and for every other FT_ID, it blocks.
                                    if (Convert.ToInt32(dr1["FT_ID"]) == 177 && // Жесткость карбонатная Ж
                                        !DRARARO_ClassifiersCore.DBHelper.GetInventCriticalNotCarbHardness())
                                    {
                                        AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина : " + dr1["SS_DEEP"] + ", показатель \"" + _dbhelper.GetFactorTypeNameById(dr1["FT_ID"].ToString()) + "\" не является положительным, значение: " + dr1["FV_VALUE"], false);
                                    }
                                    else
                                    {
                                        AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина : " + dr1["SS_DEEP"] + ", показатель \"" + _dbhelper.GetFactorTypeNameById(dr1["FT_ID"].ToString()) + "\" не является положительным, значение: " + dr1["FV_VALUE"]);
                                        res = false;
                                    }
                                }
                        }
                        // 6.1
                        if (orderBorehollRow.BOREHOLLRow.BH_KIND == 1)
                        {
                            // Moisture, corrosion, compression and shear values are checked only
                            // for kind 1.
                            DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure, "uspSelectMoistureValues",
                                                                 new[] { "BH_ID", "OR_ID" },
                                                                 new object[] { orderBorehollRow.BOREHOLLRow.BH_ID, drOr.OR_ID });
                            foreach (DataRow dr1 in DT.Rows)
                            {
                                if ((dr1["FV_VALUE"] != DBNull.Value) && (dr1["FV_ID"] != DBNull.Value) && (Convert.ToInt32(dr1["FV_ID"]) != 0))
                                    if (Convert.ToDouble(dr1["FV_VALUE"].ToString().Replace(".", decimalSeparator)) <= 0)
                                    {
                                        AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина : " + dr1["SS_DEEP"] + ", показатель \"" + _dbhelper.GetFactorTypeNameById(dr1["FT_ID"].ToString()) + "\" не является положительным, значение: " + dr1["FV_VALUE"]);
                                        res = false;
                                    }
                            }

                            // 6.2.7 Для коррозионных испытаний грунта (показатели – группа коррозионных испытаний)
                            DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure,
                                                                 "uspSelectCorrosiveValues",
                                                                 new[] { "BH_ID", "OR_ID" },
                                                                 new object[]
                                                                     {
                                                                         orderBorehollRow.BOREHOLLRow.BH_ID,
                                                                         drOr.OR_ID
                                                                     });
                            foreach (DataRow dr1 in DT.Rows)
                            {
                                if ((dr1["FV_VALUE"] != DBNull.Value) && (dr1["FV_ID"] != DBNull.Value) && (Convert.ToInt32(dr1["FV_ID"]) != 0))
                                {
                                    if (Convert.ToDouble(dr1["FV_VALUE"].ToString().Replace(".", decimalSeparator)) <= 0)
                                    {
                                        AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина : " + dr1["SS_DEEP"] + ", показатель \"" + _dbhelper.GetFactorTypeNameById(dr1["FT_ID"].ToString()) + "\" не является положительным, значение: " + dr1["FV_VALUE"]);
                                        res = false;
                                    }
                                }
                            }

                            // 6.2.6 Для компрессионных испытаний грунта (показатели – «Компрессионные испытания при давлении (МПа)»)
                            DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure,
                                                                 "uspSelectCompressiveValues",
                                                                 new[] { "BH_ID", "OR_ID" },
                                                                 new object[]
                                                                     {
                                                                         orderBorehollRow.BOREHOLLRow.BH_ID,
                                                                         drOr.OR_ID
                                                                     });
                            foreach (DataRow dr1 in DT.Rows)
                            {
                                if ((dr1["FV_VALUE"] != DBNull.Value) && (dr1["FV_ID"] != DBNull.Value) && (Convert.ToInt32(dr1["FV_ID"]) != 0))
                                {
                                    if (Convert.ToDouble(dr1["FV_VALUE"].ToString().Replace(".", decimalSeparator)) <= 0)
                                    {
                                        // Compression and shear messages name the pressure from
                                        // TV_VALUE instead of looking up the factor name.
                                        AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина : " + dr1["SS_DEEP"] + ", показатель \"Компрессионные испытания при давлении " + dr1["TV_VALUE"] + " МПа\" не является положительным, значение: " + dr1["FV_VALUE"]);
                                        res = false;
                                    }
                                }
                            }

                            // 6.2.5 Для сдвиговых испытаний грунта (показатели – «Сдвиговые испытания при давлении (МПа)»)
                            DT = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure,
                                                                 "uspSelectShearingValues",
                                                                 new[] { "BH_ID", "OR_ID" },
                                                                 new object[]
                                                                     {
                                                                         orderBorehollRow.BOREHOLLRow.BH_ID,
                                                                         drOr.OR_ID
                                                                     });
                            foreach (DataRow dr1 in DT.Rows)
                            {
                                if ((dr1["FV_VALUE"] != DBNull.Value) && (dr1["FV_ID"] != DBNull.Value)
                                    && (Convert.ToInt32(dr1["FV_ID"]) != 0))
                                {
                                    if (Convert.ToDouble(dr1["FV_VALUE"].ToString().Replace(".", decimalSeparator)) <= 0)
                                    {
                                        AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина : " + dr1["SS_DEEP"] + ", показатель \"Сдвиговые испытания при давлении " + dr1["TV_VALUE"] + " МПа\" не является положительным, значение: " + dr1["FV_VALUE"]);
                                        res = false;
                                    }
                                }
                            }
                        }
                        // 6.4 Проверка уникальности глубины стратиграфических слоев
                        foreach (DataRow row in _dbhelper.GetBorehollStratumDepthByOsbId(orderBorehollRow.OSB_ID.ToString()).Rows)
                        {
                            // BS_DEPTH is parsed the same way as the lab values.
                            var depth = Convert.ToDouble(row["BS_DEPTH"].ToString().Replace(".", decimalSeparator));
                            if (depth == 0)
                            {
                                AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина подошвы слоя в скважине = 0");
                                res = false;
                            }
                            // Uses exact double equality. Depths 2.5, 4.0 and 2.5 log one repeat
                            // for 2.5, and a further 2.5 would log another.
                            if (phis_unitsOva.Contains(depth))
                            {
                                AddStringToLog(stringPrefix + boreTypeName + checkRes + " - глубина подошвы слоя в скважине повторяется для значения " + depth);
                                res = false;
                            }
                            phis_unitsOva.Add(depth);
                        }
                    }
                }
            }
            // Closing line: unnumbered, with crit true. When res is false, its text after
            // AddStringToLog strips the prefixes is the notice that the errors must be fixed
            // first.
            AddStringToLog(res ? " - выполнено." : "\r\n     \r\n     Инвентаризация задания возможна только после устранения ошибок.", false, true);
            return res;
        }

        /// <summary>
        /// Проверка данных полевых испытаний
        /// </summary>
        /// <param name="dt">DataTable с проверяемыми данными</param>
        /// <param name="bh_name">Наименование выработки, в которой будут выводиться все предупреждения</param>
        /// <param name="expPref">Префикс для указания опыта- До или После</param>
        private bool CheckPhysData(DataTable dt, string bh_name, string expPref)
        {
            // Returns false if any of its findings was logged. It writes to the shared log table
            // directly and never touches _result.
            var res = true;
            // значения фракций
            var summGranValues = new System.Collections.Generic.Dictionary<decimal, decimal>();
            // Группы фракций
            var distrPlastGroup = new System.Collections.Generic.List<decimal>();
            var distrSandGroup = new System.Collections.Generic.List<decimal>();
            // Фракции одной из групп
            var g1Factions = new System.Collections.Generic.List<int>() { 43, 105, 106, 107, 108, 109, 110, 111, 112, 113, 47, 49 };

            // All three maps are keyed by sample depth: bwaSand holds Natural_Humidity values, plD
            // holds Volume_Weight values and plW holds Density values.
            var bwaSand = new System.Collections.Generic.Dictionary<double, double>();
            var plD = new System.Collections.Generic.Dictionary<double, double>();
            var plW = new System.Collections.Generic.Dictionary<double, double>();
            double wIL, plw, pld;

            // Dictionary.Add below throws ArgumentException if the table holds two humidity,
            // volume weight or density rows for the same depth.
            foreach (DataRow dr in dt.Rows)
            {
                // Rows missing a value, FV_ID or FT_ID, or with FV_ID zero, are ignored entirely.
                if ((dr["FV_VALUE"] != DBNull.Value) && (dr["FV_ID"] != DBNull.Value)
                    && (Convert.ToInt32(dr["FV_ID"]) != 0) && (dr["FT_ID"] != DBNull.Value))
                {
                    // FT_ID 28, 29 and 171 are exempt only from the positive-value rule. The depth
                    // grouping below still applies to them.
                    if ((Convert.ToInt32(dr["FT_ID"]) != 28)
                     && (Convert.ToInt32(dr["FT_ID"]) != 29)
                     && (Convert.ToInt32(dr["FT_ID"]) != 171)
                     && (Convert.ToDouble(dr["FV_VALUE"].ToString().Replace(".", decimalSeparator)) <= 0))
                    {
                        // 6.2
                        AddStringToLog(stringPrefix + bh_name + " - глубина : " + dr["SS_DEEP"] + expPref + ", показатель \"" + _dbhelper.GetFactorTypeNameById(dr["FT_ID"].ToString()) + "\" не является положительным, значение: " + dr["FV_VALUE"]);
                        res = false;
                    }

                    // 6.3

                    if (dr["SS_DEEP"] != DBNull.Value)
                    {
                        // Гранулометрический состав  сумма 100%
                        if (g1Factions.Contains(Convert.ToInt32(dr["FT_ID"])))
                        {
                            var tmpKey = Convert.ToInt32(dr["FT_ID"]);
                            // Depth keys are decimal, so depths compare exactly as written after
                            // the separator swap.
                            var key = Convert.ToDecimal(dr["SS_DEEP"].ToString().Replace(".", decimalSeparator));
                            // Sums fractions per depth. Values 40, 35 and 20 at one depth total
                            // 95, which is reported below.
                            if (summGranValues.ContainsKey(key))
                                summGranValues[key] += Convert.ToDecimal(dr["FV_VALUE"].ToString().Replace(".", decimalSeparator));
                            else summGranValues[key] = Convert.ToDecimal(dr["FV_VALUE"].ToString().Replace(".", decimalSeparator));

                            // Проверка на содержание значений для двух групп
                            if (tmpKey == 112 || tmpKey == 47)
                            {
                                // A depth is listed once per group, however many fractions of that
                                // group it has.
                                if (!distrSandGroup.Contains(key)) distrSandGroup.Add(key);
                            }

                            if (tmpKey == 113 || tmpKey == 49)
                            {
                                if (!distrPlastGroup.Contains(key)) distrPlastGroup.Add(key);
                            }
                        }

                        // 6.4.4 – 6.4.7
                        if (Convert.ToInt32(dr["FT_ID"]) == Convert.ToInt32(Consts.LabTypePhysical.Natural_Humidity))
                            bwaSand.Add(Convert.ToDouble(dr["SS_DEEP"].ToString().Replace(".", decimalSeparator)),
                                        Convert.ToDouble(dr["FV_VALUE"].ToString().Replace(".", decimalSeparator)));
                        // 6.4.5
                        if (Convert.ToInt32(dr["FT_ID"]) == Convert.ToInt32(Consts.LabTypePhysical.Volume_Weight))
                            plD.Add(Convert.ToDouble(dr["SS_DEEP"].ToString().Replace(".", decimalSeparator)),
                                    Convert.ToDouble(dr["FV_VALUE"].ToString().Replace(".", decimalSeparator)));
                        // 6.4.7
                        if (Convert.ToInt32(dr["FT_ID"]) == Convert.ToInt32(Consts.LabTypePhysical.Density))
                            plW.Add(Convert.ToDouble(dr["SS_DEEP"].ToString().Replace(".", decimalSeparator)),
                                    Convert.ToDouble(dr["FV_VALUE"].ToString().Replace(".", decimalSeparator)));
                    }
                }
            }

            // Проверка на содержание значений для групп фракций в разных испытаниях
            foreach (var valueF in distrSandGroup)
                if (distrPlastGroup.Contains(valueF))
                {
                    // Any depth that has fractions from both groups blocks.
                    AddStringToLog(stringPrefix + bh_name + " - глубина : " + valueF + expPref + ", содержатся значения для двух групп фракций гран. состава");
                    res = false;
                }

            // Exact decimal comparison, so a total of 99.99 or 100.01 is reported.
            foreach (var val in summGranValues)
                if (val.Value != 100)
                {
                    AddStringToLog(stringPrefix + bh_name + " - глубина : " + val.Key + expPref + ", сумма фракций гранулометрического состава не равна 100%");
                    res = false;
                }

            // For each depth with humidity w that also has a Density value plw and a Volume_Weight
            // value pld, e = plw*(1+w)/pld - 1 and the ratio is w/e*plw. Depths missing either
            // value are skipped, as are depths where pld or e rounds to 0 at two places.
            foreach (var i in bwaSand)
            {
                if (plD.ContainsKey(i.Key) && plW.ContainsKey(i.Key))
                {
                    wIL = i.Value;
                    plw = plW[i.Key];
                    pld = plD[i.Key];
                    if (Math.Round(pld, 2) != 0 && (Math.Round(plw * (1 + wIL) / pld - 1, 2) != 0))
                    {
                        // Example: w 0.25, plw 2.7 and pld 1.9 give e 0.776 and a ratio of 0.87,
                        // which passes. With w 0.35, e is 0.918 and the ratio about 1.03, which is
                        // above 1 and is logged.
                        if (Math.Round(wIL / (plw * (1 + wIL) / pld - 1) * plw, 2) > 1)
                        {
                            AddStringToLog(stringPrefix + bh_name + " - глубина : " + i.Key + expPref + ", коэффициент водонасыщенности > 1");
                            res = false;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Opens the registry for this order result. ShowFrom disables this button, and only the
        /// end of btnInventory_Click enables it.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Utils.ShowInventoryBorehollReestr(_dbhelper, _or_id);
        }

        /// <summary>
        /// Runs the inventory only when the checks passed. Either way the handler ends by disabling
        /// its own button, so it runs at most once per dialog.
        /// </summary>
        private void btnInventory_Click(object sender, EventArgs e)
        {
            // Если не возникло ошибки по достоверности данных выполняем инвентаризацию
            if (_result == true)
            {
                // These lines use the (string, object) overload, so each gets the next resNum and
                // a crit of false. They land at the end of the table bound in Load.
                AddStringToLog("\r\n     \r\n     Инвентаризация ...", false);
                var dr = _dbhelper.DS.ORDER_RESULT.FindByOR_ID(_or_id);
                // InventorySQL returns an empty string when uspInventory yields no rows. The lines
                // below still log OK and that empty number.
                var invNum = InventorySQL();
                AddStringToLog(" - OK.", false);
                AddStringToLog(string.Format("\r\n     Инвентаризация результата задания: присвоен инвентарный номер '{0}'", invNum), false);
                // Non-fund orders list their main, non-cancelled BOREHOLL rows. Fund orders
                // instead copy ORDER_PERM_NUM from the order row returned by GetOrderFromDB, when
                // one is found.
                if (dr.ORDERSRow.IsORDER_IS_FUNDNull() || dr.ORDERSRow.ORDER_IS_FUND == 0)
                {
                    AddStringToLog("\r\n     \r\n     Перечень выработок, включенных в Фонд:", false);
                    // i numbers the listed rows separately from resNum, so each line carries both
                    // a step number and its own list position.
                    int i = 1; string bh_name = "";
                    foreach (ORDER_RESULT_BOREHOLLRow ORB_row in dr.GetORDER_RESULT_BOREHOLLRows())
                    {
                        if ((ORB_row.OSB_IS_MAIN) && (ORB_row.BOREHOLLRow.STATUS != Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Canceled))))
                        {
                            // Kind 1 adds the type word when BH_TYPE is set. A kind outside 1 to 6
                            // reuses the previous label.
                            switch (ORB_row.BOREHOLLRow.BH_KIND)
                            {
                                case 1:
                                    bh_name = "Скважина ";
                                    if (!ORB_row.BOREHOLLRow.IsBH_TYPENull())
                                        bh_name += ORB_row.BOREHOLLRow.BH_TYPE == 1 ? "простая " : " геотехническая ";
                                    break;
                                case 2:
                                    bh_name = "ТСЗ ";
                                    break;
                                case 3:
                                    bh_name = "ТДЗ ";
                                    break;
                                case 4:
                                    bh_name = "Шт. исп. ";
                                    break;
                                case 5:
                                    bh_name = "Гидрогеол. исп. ";
                                    break;
                                case 6: 
                                    bh_name = "Пр. исп. ";           
                                    break;
                            }
                            // Uses the one-argument overload, so these lines are numbered and
                            // marked crit true.
                            AddStringToLog(i + ". " + bh_name + ORB_row.BOREHOLLRow.BH_NAME);
                            i++;
                        }
                    }
                }
                else
                {
                    var orderRow = _dbhelper.GetOrderFromDB(dr.ORDERSRow.ORDER_ID);
                    if(orderRow != null)
                        dr.ORDERSRow["ORDER_PERM_NUM"] = orderRow["ORDER_PERM_NUM"];
                }

                // The number is written to both the order result row and its parent order row in
                // the dataset.
                dr.OR_INV_NUM = invNum;

                dr.ORDERSRow.SetORDER_INV_NUMNull();
                dr.ORDERSRow.ORDER_INV_NUM = invNum;
            }
            // Reached whether or not _result was true.
            btnInventory.Enabled = false;
            btnCancel.Enabled = true;
            btnPrint.Enabled = true;
        }

        /// <summary>
        /// Calls uspInventory for this order result. When it returns rows,
        /// FillRecordsetForOrderResult refills the helper's data for the order result before
        /// INV_NUM of the first row is returned.
        /// </summary>
        [LongAction(null, true)]
        private string InventorySQL()
        {
            var dt = DRARARO_Utils.DBEngine.GetDataTable(CommandType.StoredProcedure, "uspInventory", new[] { "OR_ID" }, new object[] { _or_id });
            // No rows means no number: returns an empty string and skips the refill.
            if (dt.Rows.Count == 0)
            {
                return "";
            }
            _dbhelper.FillRecordsetForOrderResult(_or_id);
            return dt.Rows[0]["INV_NUM"].ToString();
        }

        private void btnPrintLog_Click(object sender, EventArgs e)
        {
            // Prints the log as shown in the grid, including any inventory lines added after the
            // checks.
            gridControl1.ShowPrintPreview();
        }

        #region property
        /// <summary>
        /// Main database helper passed to ShowFrom. All dataset lookups and helper calls go through
        /// it.
        /// </summary>
        private MainDBHelper _dbhelper;
        /// <summary>
        /// Log table bound to the grid. Load replaces it with its sorted copy, so later writes go
        /// to that copy.
        /// </summary>
        private DataTable resSource;
        /// <summary>
        /// Verdict of PerformChecks. It gates the inventory and is returned by ShowFrom.
        /// </summary>
        bool _result;
        int _or_id;
        /// <summary>
        /// Step counter for numbered log lines. It starts at 0 and is never reset, so lines added
        /// after Load continue from the last number given during the checks.
        /// </summary>
        private int resNum;
        /// <summary>
        /// Marks the start of each finding in message text. AddStringToLog removes every occurrence
        /// before storing.
        /// </summary>
        const string stringPrefix = "\r\n     ";
        /// <summary>
        /// Read once per form instance. It replaces the "." in database values before the text is
        /// passed to Convert.
        /// </summary>
        private readonly string decimalSeparator = CommonUtils.GetDecimalSeparator();
        #endregion
    }
}
