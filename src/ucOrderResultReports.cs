/*
 * Turns the laboratory results of one order into Excel report files, one button per report, each
 * built from a template workbook in the ExcelReports folder next to the executable. Most handlers
 * follow the same path: a save dialog opened in the remembered folder, a copy of the template to
 * the chosen name (plus suffixed sibling files for multi-file reports), a Create_* method that
 * fills the copy through TemplateWrapper, and an offer to open the result. The load handler fills
 * in the order number and executor name that the report methods print, and the static
 * savedirectory carries the last used folder across instances. DbHelper has to be assigned before
 * the control loads or before OR_ID is set, because loading reads the order through it. Several
 * report methods also compute statistics themselves: shear strength by least squares with repeated
 * outlier rejection, compression parameters per GB_N number, and summary rows for physical and
 * grain-size data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Reporting.OrderResultReports;
using DRARARO_Reporting.BorehollReports;

using DRARARO_Utils.DBAccess;

using static DRARARO_Utils.DBAccess.Main;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.UIServices;
using DRARARO_Reporting;
using System.Linq;
using DRARARO_ClassifiersCore;
using ExcelExporter;
using GarveVel.CoreClasses;

namespace GarveVel
{
    public partial class ucOrderResultReports : UserControl
    {
        #region Поля

        /// <summary>
        /// Folder last used for saving reports. It is static, so every instance of the control
        /// shares it. Each assignment leaves a trailing backslash: Load appends one, the handlers
        /// re-read the registry value they just stored with one, and the filtration handler's
        /// fallback ends with one. The dialogs drop the last character with Remove(Length - 1), so
        /// a value without that backslash would lose a real character of the path.
        /// </summary>
        private static string savedirectory;
        
        /// <summary>
        /// Backing field for OR_ID. It is the identifier of the order result that every data query
        /// and FindByOR_ID receive.
        /// </summary>
        private int _OR_ID;
        /// <summary>
        /// Order number, refreshed in Load. It starts every suggested file name and is printed in
        /// the report headers.
        /// </summary>
        private string OrderPerNum;
        /// <summary>
        /// Executor text, refreshed in Load through GetOrgTypeAndName. Its length also sets the
        /// height of the org_name rows in the shear, compression and soil-characteristics reports.
        /// </summary>
        private string OrgName;
        // для анализа нескольких лабораторных испытаний (вызывается FillTable)
        private bool hasValue;

        #endregion


        #region Свойства

        /// <summary>
        /// Указатель на помощник доступа к БД
        /// </summary>
        public MainDBHelper DbHelper { get; set; }

        /// <summary>
        /// ID результатов заказа
        /// </summary>
        public int OR_ID
        {
            get { return _OR_ID; }
            // A new id reloads the order header at once only when DbHelper is already assigned. If
            // OR_ID is set before DbHelper, OrderPerNum and OrgName keep the previous order's
            // values until the Load event fires.
            set
            {
                _OR_ID = value;
                if (DbHelper != null)
                    ucOrderResultReports_Load(this, null);
            }
        }

        #endregion

        //столбцы с данными грансостава
        private List<string> notGranuloCols = new List<string>
        {
            "col21",  //"Плотность, кг/м3",
            "col22", //"p(s), кг/м3",
            "col23", //"Плотность сухого, кг/м3",
            "col172", // "Плотность сухого грунта после замачивания",
            "col24", //"Природная влажность доли.",
            "col27", //"Влажность на границе раскатывания доли.",
            "col26", //"Влажность на границе текучести доли.",
            "col170", //"Влажность при полной влагоемкости доли.",
            "col173", //"полная влагоемкость",
            "col171", // "коэффициент пористости после замачивания",
            "col28", //"Число пластичности, д.е.",
            "col30", //"Коэффициент пористости, д.е.",
            "col1" //"Влажность, %.",
        };

        //первый столбец единой группы таблицы (для объединения в excel при группировке запроса)
        private string granuloFirstCol = "col43"; //"2-0.5 мм",

        //столбцы - части единой группы грансостава
        private List<string> granuloCols = new List<string>
        {
            "col43", //"2-0.5 мм",
            "col105", //"2-0.25 мм",
            "col106", //"2-0.1 мм",
            "col107", //"0.1-0.05 мм",
            "col108", //"0.05-0.01 мм",
            "col109", //"0.01-0.005 мм",
            "col110", //"0.005-0.002 мм",
            "col111", //"0.002-0.001 мм",
            "col112", //"<0.001 мм",
            "col47" //">2 мм",
        };

        //столбцы в которых должно производится расчет коэф-та вариации и т.п.
        private List<string> variationCols = new List<string>
        {
            "col21", //"Плотность, кг/м3",
            "col22", //"p(s), кг/м3",
            "col23", //"Плотность сухого, кг/м3",
            "col24" //"Природная влажность доли.",
        };

        /// <summary>
        /// Columns for which AddAggrRowsToLabTable also writes the X0.95 and X0.85 rows. That step
        /// sits inside the variationCols check, so a column listed here takes effect only if it is
        /// also in variationCols, and only when it has more than three non-excluded values.
        /// </summary>
        private List<string> variationErrorCols = new List<string>
        {
            "col24", //"Природная влажность доли.",
        };

        public ucOrderResultReports()
        {
            InitializeComponent();
        }
        #region Service

        /// <summary>
        /// Runs on the control's Load event and again from the OR_ID setter. It resolves the save
        /// folder, centres the buttons, and refreshes OrderPerNum and OrgName from the dataset row
        /// of OR_ID. DbHelper must be set by then, because its DS is read without a null check.
        /// </summary>
        private void ucOrderResultReports_Load(object sender, EventArgs e)
        {
            // The stored ReportSavePath is used only if that directory still exists; otherwise the
            // user's profile folder is taken. Both branches append a backslash, which keeps the
            // trailing-backslash rule of savedirectory.
            if (System.IO.Directory.Exists(Convert.ToString(CommonUtils.getUserAppDataRegistryValue("ReportSavePath"))))
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString() + "\\";
            else
                savedirectory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\";
            // The designer places every visible button at x = 6. This call moves them to the
            // middle of the panel's current width.
            CenterControlsHoriz(pnlMain);

            //получаем предварительные данные по заказу
            ORDERSRow mainOrder = DbHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID).ORDERSRow;
            // The order row is reached through the ORDER_RESULT row of OR_ID. The two strings read
            // here are what every report method prints as the order number and the executor.
            OrderPerNum = mainOrder.ORDER_PERM_NUM;
            OrgName = DRARARO_ClassifiersCore.DBHelper.GetOrgTypeAndName(mainOrder.CLT_ID_EXECUTOR);
        }

        /// <summary>
        /// Sets each child's Left so that its centre lies on the parent's centre line. With the
        /// designer sizes, a 650-pixel panel and a 490-pixel button give 650 / 2 - 490 / 2 = 325 -
        /// 245 = 80. Only Left changes; vertical positions stay as designed.
        /// </summary>
        private void CenterControlsHoriz(Control Parent)
        {
            foreach (Control ctrl in Parent.Controls)
            {
                ctrl.Left = Parent.Width / 2 - ctrl.Width / 2;
            }
        }

        /// <summary>
        /// pnlMain is docked to fill the control, so its width changes on every resize and the
        /// buttons are centred again.
        /// </summary>
        private void ucOrderResultReports_Resize(object sender, EventArgs e)
        {
            CenterControlsHoriz(pnlMain);
        }

        #endregion

        /// <summary>
        /// Builds the physical-properties and grain-size report from template 'Приложение
        /// 3_Шаблон.xls'. The button stays disabled while the handler runs, and every return path,
        /// including cancel and a failed copy, turns it back on. CreatePhysGranReport then opens
        /// the template copy and fills it in place.
        /// </summary>
        private void btnGranuloOfSoils_Click(object sender, EventArgs e)
        {
            btnGranuloOfSoils.Enabled = false;
            string curRepName = "лаб_физ_гран"; //для имя сохраняемого файла
            string template_name = "Приложение 3_Шаблон.xls";
            string originaltemp_export = Application.StartupPath + "\\ExcelReports\\" + template_name;

            string path_export_temp;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // Remove(Length - 1) strips the trailing backslash that savedirectory carries, so the
            // dialog starts in the folder itself.
            saveFileDialog1.InitialDirectory = savedirectory.Remove(savedirectory.Length - 1);
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            // The suggested name is the cleaned order number, an underscore and the report tag,
            // giving '<order number>_лаб_физ_гран.xls'.
            saveFileDialog1.FileName = string.Format("{0}_{1}.xls", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), curRepName);
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen folder is written back to the registry with a trailing backslash and
                // read again into savedirectory. The next dialog, in this instance or any other,
                // then starts there.
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog1.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();
                try
                {
                    // The copy overwrites any existing file at the chosen path with a fresh
                    // template. An IOException here, for example a file held open by another
                    // program, ends the handler with a warning and the button re-enabled.
                    System.IO.File.Copy(originaltemp_export, saveFileDialog1.FileName, true);
                    path_export_temp = saveFileDialog1.FileName;
                }
                catch (System.IO.IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    btnGranuloOfSoils.Enabled = true;
                    return;
                }
            }
            else
            {
                btnGranuloOfSoils.Enabled = true;
                return;
            }
            // Lets pending window messages run, so the closed dialog is repainted away before the
            // long report build starts on the UI thread.
            Application.DoEvents();
            CreatePhysGranReport(path_export_temp); 
            btnGranuloOfSoils.Enabled = true;
            if (ShowMessage.ShowYesNo("Вы хотите открыть сформированный файл?", "Открытие файла") == System.Windows.Forms.DialogResult.Yes)
            {
                ShowFile(path_export_temp);
            }
        }

        /// <summary>
        /// Adds one dictionary key for each non-null measured cell of dr, formed as rowString + i +
        /// column name and mapped to rowVal. Callers use it in two ways: with 'row' to mark every
        /// value of a sample as excluded from the statistics, and with prefixes such as 'rowBold'
        /// or 'rowNumFormat' to tag summary rows for formatting. For i = 2 with prefix 'row', a
        /// value in col43 yields the key 'row2col43'. Dictionary.Add throws on a duplicate, so one
        /// prefix and row must not be passed twice for the same dictionary.
        /// </summary>
        void FilldIgnoredToExcel(int i, Dictionary<string, object> dict, DataRow dr, string rowString = "row", object rowVal = null, bool includeDeepCol = false)
        {
            if (dr["col43"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col43", rowVal); //"2-0.5 мм",
            }

            if (dr["col105"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col105", rowVal); //"2-0.25 мм",
            }

            if (dr["col106"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col106", rowVal); //"2-0.1 мм",
            }

            if (dr["col107"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col107", rowVal); //"0.1-0.05 мм",
            }

            if (dr["col108"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col108", rowVal); //"0.05-0.01 мм",
            }

            if (dr["col109"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col109", rowVal); //"0.01-0.005 мм",
            }

            if (dr["col110"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col110", rowVal); //"0.005-0.002 мм",
            }

            if (dr["col111"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col111", rowVal); //"0.002-0.001 мм",
            }

            if (dr["col112"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col112", rowVal); //"<0.001 мм",
            }

            if (dr["col47"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col47", rowVal); //">2 мм",
            }

            if (dr["col21"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col21", rowVal); //"Плотность, кг/м3",
            }

            if (dr["col22"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col22", rowVal); //"p(s), кг/м3",
            }

            if (dr["col23"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col23", rowVal); //"Плотность сухого, кг/м3",
            }

            if (dr["col172"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col172", rowVal); //"Плотность сухого грунта после замачивания, г/см3"
            }

            if (dr["col24"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col24", rowVal); //"Природная влажность доли.",
            }

            if (dr["col27"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col27", rowVal); //"Влажность на границе раскатывания доли.",
            }

            if (dr["col26"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col26", rowVal); //"Влажность на границе текучести доли.",
            }

            if (dr["col170"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col170", rowVal); //"Влажность при полной влагоемкости доли.",
            }

            if (dr["col173"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col173", rowVal); //"полная влагоемкость"
            }

            if (dr["col171"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col171", rowVal); //"коэффициент пористости после замачивания",

            }
            if (dr["col28"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col28", rowVal); //"Число пластичности, д.е.",
            }

            if (dr["col30"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col30", rowVal); //"Коэффициент пористости, д.е.",
            }

            if (dr["col1"] != DBNull.Value)
            {
                dict.Add(rowString + i + "col1", rowVal); //"Влажность, %.",
            }

            // SS_DEEP is added only on request, under the lowercase key 'ss_deep'.
            // AddAggrRowsToLabTable requests it for the count row, and CreatePhysGranReport
            // requests it for excluded samples.
            if (includeDeepCol && dr["SS_DEEP"] != DBNull.Value)
            {
                dict.Add(rowString + i + "ss_deep", rowVal);
            }
        }

        /// <summary>
        /// Shows the grain-size data of OR_ID in a print preview of GranuloTableReport instead of
        /// an Excel file. The data comes from Utils.GetOrderReportData_GranPhys.
        /// </summary>
        private void btnGranuloOfSoils_ClickOld(object sender, EventArgs e)
        {
            GranuloTableReport report = new GranuloTableReport();
            report.BindData(Utils.GetOrderReportData_GranPhys(OR_ID, this.DbHelper), OrderPerNum, OrgName);
            CommonUtils.ShowPreview(report);
        }

        /// <summary>
        /// Print-preview counterpart of the soil-characteristics report. It binds the same
        /// GetOrderReportData_NormSoils data that Create_NormSoils_Report writes to Excel.
        /// </summary>
        private void btnNormSoils_ClickOld(object sender, EventArgs e)
        {
            NormSoils report = new NormSoils();
            report.BindData(Utils.GetOrderReportData_NormSoils(OR_ID, this.DbHelper), OrderPerNum, OrgName);
            CommonUtils.ShowPreview(report);
        }

        /// <summary>
        /// Produces two chemistry workbooks from one template: the chosen file for rows of type 1,
        /// and a sibling with '(выт)' before the extension for rows of type 2. Each file is filled
        /// by its own CreateChemReport call, and only a file that received rows is offered for
        /// opening.
        /// </summary>
        private void btnChemStat_Click(object sender, EventArgs e)
        {
            btnChemStat.Enabled = false;
            string curRepName = "лаб_хим"; //для имя сохраняемого файла
            string template_name = "Приложение 4_Шаблон.xls";
            string originaltemp_export = Application.StartupPath + "\\ExcelReports\\" + template_name;

            string path_export_temp;
            string path_export_tempWater = string.Empty;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = savedirectory.Remove(savedirectory.Length - 1);
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            saveFileDialog1.FileName = string.Format("{0}_{1}.xls", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), curRepName);
            bool hasContentStandart; //конвертируемые данные xls-документа, есть в эталоне
            bool hasContentExt;

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog1.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();

                try
                {
                    System.IO.File.Copy(originaltemp_export, saveFileDialog1.FileName, true);
                    path_export_temp = saveFileDialog1.FileName;
                    // The sibling path keeps the folder and extension and inserts the suffix, so
                    // 'dir\A_лаб_хим.xls' becomes 'dir\A_лаб_хим(выт).xls'.
                    path_export_tempWater = Path.GetDirectoryName(path_export_temp) + "\\" + Path.GetFileNameWithoutExtension(path_export_temp) + "(выт)" + Path.GetExtension(path_export_temp);
                    // The sibling is first created and closed, then overwritten with the template.
                    // An IOException in either step is caught in the same way as for the first
                    // copy.
                    System.IO.File.Create(path_export_tempWater).Close();
                    System.IO.File.Copy(originaltemp_export, path_export_tempWater, true); 
                }
                catch (System.IO.IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    btnChemStat.Enabled = true;
                    return;
                }
            }
            else
            {
                btnChemStat.Enabled = true;
                return;
            }
            Application.DoEvents();

            // Each call returns false without opening its file when the order has no rows of its
            // type. These results decide which files are offered.
            hasContentStandart = CreateChemReport(path_export_temp, false);
            hasContentExt = CreateChemReport(path_export_tempWater, true);

            btnChemStat.Enabled = true;
            if (ShowMessage.ShowYesNo("Вы хотите открыть сформированные файлы?", "Открытие файлов") == System.Windows.Forms.DialogResult.Yes)
            {
                // If the user agrees, both files open when both were filled, otherwise only the
                // one that was filled. When neither was filled, nothing opens even though the
                // question is still asked.
                if (hasContentStandart && hasContentExt)
                {
                    ShowFile(path_export_temp);
                    ShowFile(path_export_tempWater);
                }
                else if (hasContentStandart)
                    ShowFile(path_export_temp);
                else if (hasContentExt)
                    ShowFile(path_export_tempWater);
            }
        }

        /// <summary>
        /// Print-preview counterpart of the chemistry report, bound to
        /// Utils.GetOrderReportData_Chemical.
        /// </summary>
        private void btnChemStat_ClickOld(object sender, EventArgs e)
        {
            ChemicalTableReport report = new ChemicalTableReport();
            report.BindData(Utils.GetOrderReportData_Chemical(OR_ID, this.DbHelper), OrderPerNum, OrgName);
            CommonUtils.ShowPreview(report);
        }

        /// <summary>
        /// Print-preview counterpart of the corrosivity report, bound to
        /// Utils.GetOrderReportData_Corrosive.
        /// </summary>
        private void btnCorrosive_Click_(object sender, EventArgs e)
        {
            CorrosiveReport report = new CorrosiveReport();
            string dopExplanation;
            report.BindData(Utils.GetOrderReportData_Corrosive(OR_ID, this.DbHelper, out dopExplanation), OrderPerNum, OrgName);
            CommonUtils.ShowPreview(report);
        }

        /// <summary>
        /// Handler of the compression button that the designer hides (Visible = false). It previews
        /// CompressiveTestReport instead of writing Excel. The same compression test data is loaded
        /// twice: once as the prepared lab table, and once through LabGridHelper with BH_ID set to
        /// 0.
        /// </summary>
        private void btnCompress_Click(object sender, EventArgs e)
        {
            DataTable dtLab = Utils.PrepareLabDataTable(CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия, 0, AnaliticMode.GeoEngineering, Convert.ToInt32(OR_ID), DbHelper, true);

            CoreClasses.LabGridHelper labGridHelper =
            new CoreClasses.LabGridHelper { BH_ID = 0, DBHelper = DbHelper };

            DataTable dtBhs = labGridHelper.GetData(AnaliticMode.GeoEngineering, CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия, Convert.ToInt32(OR_ID));

            CompressiveTestReport report = new CompressiveTestReport();
            report.BindData(Convert.ToInt32(OR_ID), dtBhs, dtLab, OrderPerNum, OrgName);
            CommonUtils.ShowPreview(report);
        }

        /// <summary>
        /// Exports normative and design soil characteristics from template NormSoilsA.xls. Unlike
        /// the other single-file handlers, it re-enables the button only after the open question
        /// has been answered.
        /// </summary>
        private void btnNormSoils_Click(object sender, EventArgs e)
        {
            btnNormSoils.Enabled = false;
            string template_export_temp = Application.StartupPath + "\\ExcelReports\\NormSoilsA.xls";

            string path_export_temp;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = savedirectory.Remove(savedirectory.Length - 1);
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            saveFileDialog1.FileName = string.Format("{0}_{1}.xls", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), "характеристики_грунтов");
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog1.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();
                try
                {
                    System.IO.File.Copy(template_export_temp, saveFileDialog1.FileName, true);
                    path_export_temp = saveFileDialog1.FileName;
                }
                catch (System.IO.IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    btnNormSoils.Enabled = true;
                    return;
                }
            }
            else
            {
                btnNormSoils.Enabled = true;
                return;
            }
            Application.DoEvents();
            Create_NormSoils_Report(path_export_temp);
            if (ShowMessage.ShowYesNo("Вы хотите открыть сформированный файл?", "Открытие файла") == System.Windows.Forms.DialogResult.Yes)
            {
                ShowFile(path_export_temp);
            }
            btnNormSoils.Enabled = true;
        }

        /// <summary>
        /// Compression report in two workbooks. The chosen file comes from template 'Приложение
        /// 6_ШаблонКомпр.xls', and a sibling with '(отн. деформация)' before the extension comes
        /// from the deformation template. Both are filled by Create_Compress_Report, which returns
        /// a code: 0 when written, 1 when there is no data, 2 when the parameter dialog was
        /// cancelled.
        /// </summary>
        private void btnCompress_Excel_Click(object sender, EventArgs e)
        {
            btnCompress_Excel.Enabled = false;
            string template_export = Application.StartupPath + "\\ExcelReports\\Приложение 6_ШаблонКомпр.xls";
            string template_exportDeform = Application.StartupPath + "\\ExcelReports\\Приложение 6_ШаблонКомпрДеф.xls";
            string path_export_temp, path_exportDeform_temp;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = savedirectory.Remove(savedirectory.Length - 1);
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            saveFileDialog1.FileName = string.Format("{0}_{1}.xls", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), "компрессионное_сжатие");
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog1.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();
                try
                {
                    System.IO.File.Copy(template_export, saveFileDialog1.FileName, true);
                    path_export_temp = saveFileDialog1.FileName;

                    // The second file sits in the same folder, with the suffix inserted before the
                    // extension of the chosen name.
                    path_exportDeform_temp = Path.GetDirectoryName(path_export_temp) + "\\" + Path.GetFileNameWithoutExtension(path_export_temp) + "(отн. деформация)" + Path.GetExtension(path_export_temp);
                    System.IO.File.Create(path_exportDeform_temp).Close();
                    System.IO.File.Copy(template_exportDeform, path_exportDeform_temp, true);
                }
                catch (System.IO.IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    btnCompress_Excel.Enabled = true;
                    return;
                }
            }
            else
            {
                btnCompress_Excel.Enabled = true;
                return;
            }
            Application.DoEvents();

            // dataParams starts as null, so the first Create_Compress_Report call builds the
            // per-IGE parameter table and shows the options dialog. It is passed by ref, so the
            // second call receives the same table and skips the dialog.
            DataTable dataParams = null;
            int hasContentCompress = Create_Compress_Report(path_export_temp, ref dataParams);
            int hasContentDefo = -1;

            // A cancel (code 2) in the first call skips the deformation file entirely and leaves
            // hasContentDefo at -1. In that case neither the warning nor the open question
            // appears.
            if (hasContentCompress != 2)
            {
                hasContentDefo = Create_Compress_Report(path_exportDeform_temp, ref dataParams, true);
            }

            // The warning needs both codes to be 1. One file with data is enough for the open
            // question below, which then opens only the files with code 0.
            if (hasContentCompress == 1 && hasContentDefo == 1)
            {
                ShowMessage.ShowWarning("Отсутствуют данные для отчета.\n");
            }
            
            if (hasContentCompress == 0 || hasContentDefo == 0)
            {
                if (ShowMessage.ShowYesNo("Вы хотите открыть сформированные файлы?", "Открытие файлов") == System.Windows.Forms.DialogResult.Yes)
                {
                    if (hasContentCompress == 0)
                        ShowFile(path_export_temp);
                    if (hasContentDefo == 0)
                        ShowFile(path_exportDeform_temp);
                }
            }
            btnCompress_Excel.Enabled = true;
        }

        /// <summary>
        /// Writes the filtration-coefficient chart workbook from FiltrationFactorChart.xlsx. The
        /// button is never disabled here, and the handler ends without offering to open the result.
        /// </summary>
        private void filtrationFactorButton_Click(object sender, EventArgs e)
        {
            string pathTemplateExport = Application.StartupPath + "\\ExcelReports\\FiltrationFactorChart.xlsx";
            string pathExport;

            var saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = savedirectory.Remove(savedirectory.Length - 1),
                DefaultExt = "xlsx",
                SupportMultiDottedExtensions = true,
                FileName = string.Format("{0}_{1}.xlsx", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), "коэффициент_фильтрации"),
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();

                pathExport = saveFileDialog.FileName;

                try
                {
                    File.Copy(pathTemplateExport, saveFileDialog.FileName, true);
                }
                catch (IOException)
                {
                    // On an IOException from the copy, savedirectory is pointed at the templates
                    // folder (which ends with a backslash) and the handler returns. The registry
                    // value written just above is left as it is.
                    savedirectory = Application.StartupPath + "\\ExcelReports\\";
                    return;
                }
            }
            else
                return;

            saveFileDialog.Dispose();

            // The chart data is read only after the copy has succeeded.
            DataTable graphData = GetFiltrationFactorData();

            // TemplateWrapper.Open is held in a dynamic variable, so ShiftRanges and SetData below
            // are bound at run time. The using block disposes the wrapper after Save, or when
            // either call throws.
            dynamic template = TemplateWrapper.Open(pathExport);

            using (template)
            {
                // Fills three blocks with the same depth/kf table: block 0 in place, then blocks 1
                // and 2 after ShiftRanges on 'end_loop' with step 5 and the block index.
                for (int i = 0; i < 3; i++)
                {
                    if (i > 0)
                        template.ShiftRanges("end_loop", 5, i);

                    template.SetData(new { graphData }, i);
                }

                template.Save();
            }
        }

        /// <summary>
        /// Exports the shear-strength report from template 'Приложение 6_Шаблон.xls'. When there is
        /// nothing to print, Create_Shearing_Report shows its own warning and returns false. The
        /// open question is asked only on true.
        /// </summary>
        private void btnSoils_Click(object sender, EventArgs e)
        {
            btnSoils.Enabled = false;
            string template_export_temp = Application.StartupPath + "\\ExcelReports\\Приложение 6_Шаблон.xls";

            string path_export_temp;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = savedirectory.Remove(savedirectory.Length - 1);
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            saveFileDialog1.FileName = string.Format("{0}_{1}.xls", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), "прочность_грунтов");
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog1.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();
                try
                {
                    System.IO.File.Copy(template_export_temp, saveFileDialog1.FileName, true);
                    path_export_temp = saveFileDialog1.FileName;
                }
                catch (System.IO.IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    btnSoils.Enabled = true;
                    return;
                }
            }
            else
            {
                btnSoils.Enabled = true;
                return;
            }
            Application.DoEvents();
            if (Create_Shearing_Report(path_export_temp))
            {
                if (ShowMessage.ShowYesNo("Вы хотите открыть сформированные файлы?", "Открытие файлов") == System.Windows.Forms.DialogResult.Yes)
                {
                    ShowFile(path_export_temp);
                }
            }
            btnSoils.Enabled = true;
        }

        /// <summary>
        /// Corrosivity report in three workbooks from three templates: steel at the chosen name,
        /// soil with '(грунт)' inserted before the extension, and water with '(вода)'. All three
        /// Create_Corrosive_Report* methods run regardless of each other's results. Each file is
        /// offered only if its method returned true.
        /// </summary>
        private void btnCorrosive_Click(object sender, EventArgs e)
        {
            string curRepName = "коррозионность"; //для имя сохраняемого файла
            string template_nameCorrosiveSteel = "Приложение 5_ШаблонСталь.xls";
            string template_nameCorrosiveGran = "Приложение 5_ШаблонГрунт.xls";
            string template_nameCorrosiveWater = "Приложение 5_ШаблонВода.xls";
            string originaltemp_exportCorrosiveSteel = Application.StartupPath + "\\ExcelReports\\" + template_nameCorrosiveSteel;
            string originaltemp_exportCorrosiveGran = Application.StartupPath + "\\ExcelReports\\" + template_nameCorrosiveGran;
            string originaltemp_exportCorrosiveWater = Application.StartupPath + "\\ExcelReports\\" + template_nameCorrosiveWater;

            string path_export_tempSteel;
            string path_export_tempGran = string.Empty;
            string path_export_tempWater = string.Empty;
            btnCorrosive.Enabled = false;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = savedirectory.Remove(savedirectory.Length - 1);
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            saveFileDialog1.FileName = string.Format("{0}_{1}.xls", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), curRepName);
            bool hasContentSteel, hasContentGran, hasContentWater; //конвертируемые данные xls-документа, есть в эталоне
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog1.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();
                try
                {
                    System.IO.File.Copy(originaltemp_exportCorrosiveSteel, saveFileDialog1.FileName, true);
                    path_export_tempSteel = saveFileDialog1.FileName;
                    // For 'A_коррозионность.xls' the siblings are 'A_коррозионность(грунт).xls'
                    // and 'A_коррозионность(вода).xls' in the same folder.
                    path_export_tempGran = Path.GetDirectoryName(path_export_tempSteel) + "\\" + Path.GetFileNameWithoutExtension(path_export_tempSteel) + "(грунт)" + Path.GetExtension(path_export_tempSteel);
                    System.IO.File.Create(path_export_tempGran).Close();
                    System.IO.File.Copy(originaltemp_exportCorrosiveGran, path_export_tempGran, true);

                    path_export_tempWater = Path.GetDirectoryName(path_export_tempSteel) + "\\" + Path.GetFileNameWithoutExtension(path_export_tempSteel) + "(вода)" + Path.GetExtension(path_export_tempSteel);
                    System.IO.File.Create(path_export_tempWater).Close();
                    System.IO.File.Copy(originaltemp_exportCorrosiveWater, path_export_tempWater, true);
                }
                catch (System.IO.IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    btnCorrosive.Enabled = true;
                    return;
                }
            }
            else
            {
                btnCorrosive.Enabled = true;
                return;
            }
            Application.DoEvents();

            hasContentSteel = Create_Corrosive_ReportSteel(path_export_tempSteel);
            hasContentGran = Create_Corrosive_ReportGran(path_export_tempGran);
            hasContentWater = Create_Corrosive_ReportWater(path_export_tempWater); 

            // The open question is skipped when none of the three methods wrote data; each of them
            // has already shown a warning.
            if (hasContentSteel || hasContentGran || hasContentWater)
            {
                if (ShowMessage.ShowYesNo("Вы хотите открыть сформированные файлы?", "Открытие файлов") == System.Windows.Forms.DialogResult.Yes)
                {
                    if (hasContentSteel)
                        ShowFile(path_export_tempSteel);
                    if (hasContentGran)
                        ShowFile(path_export_tempGran);
                    if (hasContentWater)
                        ShowFile(path_export_tempWater);
                }
            }
            btnCorrosive.Enabled = true;
        }

        private DataTable GetFiltrationFactorData()
        {
            // Kф at natural density (col141) of the samples of each working, by depth.
            DataTable dtLabs = Utils.PrepareLabDataTable(CommonUtils.LabTypes.Filtration, 0, AnaliticMode.GeoEngineering, Convert.ToInt32(OR_ID), DbHelper);
            // Rows whose col141 is null are left out, so the table can be empty. Each kept row
            // copies SS_DEEP into depth and col141 into kf, both typed as double.
            DataTable graphData = new DataTable();
            graphData.Columns.Add(new DataColumn("depth", typeof(double)));
            graphData.Columns.Add(new DataColumn("kf", typeof(double)));
            foreach (DataRow dr in dtLabs.Select("col141 IS NOT NULL"))
                graphData.Rows.Add(dr["SS_DEEP"], dr["col141"]);
            return graphData;
        }

        private double ConvertToDouble(object d)
        {
            return d == DBNull.Value ? 0 : Convert.ToDouble(d);
        }

        /// <summary>
        /// Fills one compression workbook and returns 0 when written, 1 when there is nothing to
        /// print (no IGE list, or no samples of the requested kind), or 2 when the user cancels the
        /// options dialog. It reads the order's compression samples through LabGridHelper, fills
        /// missing e0 values from physical-mechanical lab data, then builds or reuses the per-IGE
        /// parameter table dataParams. It then walks the IGE list and writes one block for each IGE
        /// number that has samples. With isDeform it uses the deformation samples and column E0_bh
        /// and sets coef0 to zero; otherwise it uses the other samples and coef0.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private int Create_Compress_Report(string path_export_temp, ref DataTable dataParams, bool isDeform = false)
        {
            //запрос выбирает сразу все пробы 
            //на выходе DataTable , в которой строки - это пробы (возможно, объединенные по горизонтали), а столбцы - показатели
            LabGridHelper labGridHelper =
                new LabGridHelper
                {
                    BH_ID = 0,
                    DBHelper = DbHelper
                };

            DataTable dtBhsFull = labGridHelper.GetData(AnaliticMode.GeoEngineering, CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия, Convert.ToInt32(OR_ID));

            List<KeyValuePair<int, string>> acceleratedCompressesIds;
            // FormatCompressData also returns acceleratedCompressesIds as (sample number, column
            // name) pairs. Those cells are later marked as excluded in the block that holds the
            // sample.
            DataTable dtBhsClear = labGridHelper.FormatCompressData(dtBhsFull, out acceleratedCompressesIds);

            // These physical-mechanical rows are used only to average col170 into e0 per IGE when
            // dataParams is built.
            DataTable dtLabs = Utils.PrepareLabDataTable(CommonUtils.LabTypes.PhisMechSandClayHalf, 0, AnaliticMode.GeoEngineering, Convert.ToInt32(OR_ID), DbHelper);

            // The e0 column checked and filled below is E0_bh for the deformation file, added here
            // as a new double column, and coef0 otherwise.
            string field_e0 = isDeform ? "E0_bh" : "coef0";
            if (isDeform)
            {
                dtBhsClear.Columns.Add(new DataColumn("E0_bh", typeof(double)));
            }

            // если получить c1 c2 не удалось, то значения берем из лаб_исп "естественная влажность"
            foreach (DataRow dr in dtBhsClear.Rows)
            {
                // For each sample with no e0, the physical-mechanical lab data of its borehole is
                // read in Boreholl mode, with BH_ID set to that sample's borehole. It is searched
                // for FT_ID 31 or 170 at the same depth. Depths are compared as strings, and when
                // several rows match, the last one wins.
                if (dr[field_e0] == DBNull.Value || dr[field_e0] == null)
                {
                    labGridHelper.BH_ID = Convert.ToInt32(dr["bh_id"]);
                    DataTable labs = labGridHelper.GetData(AnaliticMode.Boreholl, CommonUtils.LabTypes.PhisMechSandClayHalf, Convert.ToInt32(OR_ID));
                    for (int k = 0; k < labs.Rows.Count; k++)
                    {
                        if ((labs.Rows[k]["FT_ID"].ToString() == "31" || labs.Rows[k]["FT_ID"].ToString() == "170") &&
                            labs.Rows[k]["SS_DEEP"].ToString() == dr["deep"].ToString() &&
                            labs.Rows[k]["FV_VALUE"] != DBNull.Value && labs.Rows[k]["FV_VALUE"] != null)
                        {
                            string str = labs.Rows[k]["FV_VALUE"].ToString();
                            if (str.Contains('.')) str = str.Replace(".", CommonUtils.GetDecimalSeparator());
                            dr[field_e0] = Convert.ToDouble(str);
                        }
                    }
                }
            }

            // In the deformation file, coef0 is set to 0 for every sample after the e0 lookup.
            if (isDeform)
                foreach (DataRow dr in dtBhsClear.Rows)
                    dr["coef0"] = 0;            

            // IGAList holds IGE intervals per borehole (bh_id, deepmin, deepmax) with IGA number,
            // gb_nmb, code and description. IGE holds the compression lab rows, whose GB_N values
            // decide which IGE numbers get a parameter row.
            DataTable IGAList = labGridHelper.GetGBwithBH(OR_ID);
            DataTable IGE = Utils.PrepareLabDataTable(CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия, 0, AnaliticMode.GeoEngineering, Convert.ToInt32(OR_ID), DbHelper);

            if (IGAList == null)
            {
                return 1;
            }
            if (IGAList.Rows.Count == 0)
            {
                return 1;
            }

            // Select receives 'is_deform = True' or 'is_deform = False' from bool.ToString(). With
            // no sample of the requested kind, the file stays the template copy and 1 is returned.
            if (dtBhsClear.Select("is_deform = " + isDeform).Length == 0)
            {
                return 1;
            }

            #region 'Выводим окно с выбором расчетных показателей'

            // The parameter table is built only on the first call. The second call of the same
            // button press reuses the table as it stood after the dialog, so both files use the
            // same B, pressure range, e0 and mk for each IGE.
            if (dataParams == null)
            {
                dataParams = new DataTable();
                dataParams.Columns.Add(new DataColumn("gb_nmb", typeof(int)));
                dataParams.Columns.Add(new DataColumn("gb_name", typeof(string)));
                dataParams.Columns.Add(new DataColumn("gi_code", typeof(string)));
                dataParams.Columns.Add(new DataColumn("sd_text", typeof(string)));
                dataParams.Columns.Add(new DataColumn("e0", typeof(double)));
                dataParams.Columns.Add(new DataColumn("pressFrom", typeof(double)));
                dataParams.Columns.Add(new DataColumn("pressTo", typeof(double)));
                dataParams.Columns.Add(new DataColumn("B", typeof(double)));
                dataParams.Columns.Add(new DataColumn("mk", typeof(double)));

                // Only the keys of Added_IGE_Ns matter. Each GB_N gets one parameter row, however
                // many lab rows share it.
                Dictionary<int, double> Added_IGE_Ns = new Dictionary<int, double>();

                //цикл по всем ИГЭ, которые присутствуют в заказе
                foreach (DataRow dr in IGE.Rows)
                {
                    if (dr["GB_N"] != DBNull.Value)
                    {
                        int IGE_N = dr["GB_N"] != DBNull.Value ? Convert.ToInt32(dr["GB_N"]) : 0;
                        if (!Added_IGE_Ns.Keys.Contains(IGE_N))
                        {
                            Added_IGE_Ns.Add(IGE_N, 0);

                            DataRow dRow = dataParams.NewRow();
                            dRow["gb_nmb"] = IGE_N;
                            // Defaults before the dialog are a pressure range of 0.1 to 0.5 and B
                            // = 1. B is lowered below according to the soil kind.
                            dRow["pressFrom"] = 0.1;
                            dRow["pressTo"] = 0.5;
                            dRow["B"] = 1;
                            //находим описание и код грунта
                            foreach (DataRow dr1 in IGAList.Rows)
                            {
                                // Description, code and name come from the first IGAList row with
                                // the same gb_nmb. A null gb_nmb counts as 0.
                                if ((dr1["gb_nmb"] != DBNull.Value ? Convert.ToInt32(dr1["gb_nmb"]) : 0) == IGE_N)
                                {
                                    dRow["sd_text"] = dr1["sd_text"];
                                    dRow["gi_code"] = dr1["gi_code"];
                                    dRow["gb_name"] = dr1["gb_name"];
                                    break;
                                }
                            }
                            //находим e0
                            double sum = 0;
                            double val = 0;
                            int count = 0;
                            // e0 is the mean of every col170 value of this IGE that parses in the
                            // current culture, rounded to three places; for example, 0.61 and 0.65
                            // give 0.63. With no parsable value, e0 stays DBNull, and GetMk later
                            // receives 0 for it.
                            foreach (DataRow dr1 in dtLabs.Rows)
                            {
                                if ((dr1["GB_N"] != DBNull.Value ? Convert.ToInt32(dr1["GB_N"]) : 0) == IGE_N)
                                {
                                    if (Double.TryParse(dr1["col170"].ToString(), out val))
                                    {
                                        sum += val;
                                        count++;
                                    }
                                }
                            }
                            if (count != 0) dRow["e0"] = Math.Round(sum / count, 3);
                            dataParams.Rows.Add(dRow);
                        }
                    }
                }
                //Ищем для какого ИГЭ какую формулу для вычислений применять
                foreach (DataRow dr in dataParams.Rows)
                {
                    // mk starts at -1. That value marks sand or an unrecognised kind and keeps the
                    // row out of the GetMk step. The clayey branches set 0, 1 or 2, the subkind
                    // code that GetMk expects.
                    dr["mk"] = -1; //предполагаемый вид грунта
                    int type = dr["gb_nmb"] != DBNull.Value ? Convert.ToInt32(dr["gb_nmb"]) : 0;
                    string p_prev_ID = string.Empty;
                    foreach (DataRow dr1 in IGAList.Rows)
                    {
                        if ((dr1["gb_nmb"] != DBNull.Value ? Convert.ToInt32(dr1["gb_nmb"]) : 0) == type)
                        {
                            // The scan stops at the second consecutive IGAList row of this IGE
                            // with the same sd_id. With a different sd_id the kind is checked
                            // again, and the later result overwrites B and mk.
                            if (p_prev_ID == dr1["sd_id"].ToString()) break;  //для каждого индекса только первый раз проверяем тип грунта
                            p_prev_ID = dr1["sd_id"].ToString();
                            string type2 = DbHelper.GetSkKind(p_prev_ID); //тип (глинистый/песчанный)
                            // 'пески' gives B = 0.86. For other kinds, each subkind name is tested
                            // in turn for 'супес' (B 0.72, mk 0), 'суглинок' (B 0.57, mk 1) and
                            // 'глина' (B 0.43, mk 2), and the first hit ends the search. With no
                            // hit, B stays 1 and mk stays -1.
                            if (type2 == "пески") // если песчанный
                                dr["B"] = 0.86;
                            else // если глинистый, то запрос на получение типа грунта (суглинок/супесь)
                            {
                                foreach (DataRow dr2 in DbHelper.GetSkSubkind(p_prev_ID).Rows)
                                {
                                    if (dr2[0].ToString().Contains("супес"))
                                    {
                                        dr["B"] = 0.72;
                                        dr["mk"] = 0; //супесь
                                        break;
                                    }
                                    if (dr2[0].ToString().Contains("суглинок"))
                                    {
                                        dr["B"] = 0.57;
                                        dr["mk"] = 1; //суглинок
                                        break;
                                    }
                                    if (dr2[0].ToString().Contains("глина"))
                                    {
                                        dr["B"] = 0.43;
                                        dr["mk"] = 2; //глина
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The rows are sorted by gb_nmb through DefaultView and copied into a new table,
                // so the dialog lists IGE numbers in ascending order. The ref parameter then holds
                // this sorted copy.
                dataParams.DefaultView.Sort = "gb_nmb";
                dataParams = dataParams.DefaultView.ToTable();

                // Any dialog result other than OK returns 2 before any output is written, and the
                // file stays the unfilled template copy.
                CompressiveReportOptions compressiveReportOptionsForm = new CompressiveReportOptions(dataParams);
                if (compressiveReportOptionsForm.ShowDialog() != DialogResult.OK)
                {
                    return 2;
                }

                // After the dialog, each clayey row (mk 0, 1 or 2) has its subkind code replaced
                // by the coefficient GetMk computes for its e0, while rows at -1 keep that value.
                // From here on mk holds a coefficient, which is why the block loop ignores values
                // of 0 or below.
                foreach (DataRow dr in dataParams.Rows)
                {
                    if (Convert.ToDecimal(dr["mk"]) >= 0)
                        dr["mk"] = GetMk(Convert.ToInt32(dr["mk"]), ConvertToDouble(dr["e0"]));
                }
            }

            #endregion

            Application.DoEvents();

            //создаем объект для экспорта
            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);

            // curBlock numbers the output blocks. A block is written only for an IGE that
            // collected at least one sample, so block numbers and IGE numbers can differ.
            int curBlock = 0;

            // dtBhsClearCur is an empty clone that collects the samples of the IGE being
            // processed. It is emptied at each IGE change.
            DataTable dtBhsClearCur = dtBhsClear.Clone();
            string p_IGA_gb_nmb = "",
                   p_IGA_gi_code= "",
                   p_IGA_sd_text = "";

            //Out common data for whole Order
            template.SetData(new { m2 = FundOut.GetIGSDir() }, 0);
            // The order number is set for block 0 here, and again for each block inside the loop.
            template.SetData(new { order_perm_num = OrderPerNum }, 0);

            // Keys of the cells to print as excluded in the current block, in the form
            // 'row<i><column>', with '_?<block>' appended for blocks after the first. The
            // dictionary is cleared at each IGE change.
            var dictIgnoredToExcelNone = new Dictionary<string, object>();

            //грузим по такому алгоритму: есть две таблицы -- буровые скважины и  пробы
            //у нас есть мастер-цикл по буровым иразведочным точкам (IGAList)
            // внутри него вложенный цикл по всем пробам (dtBhsClear)
            //пробы проходим в упорядоченности по ИГЭ
            for (int i = 0; i < IGAList.Rows.Count; i++)
            {
                string bh_id = IGAList.Rows[i]["bh_id"].ToString();

                //берем очередную строку из списка; в каждой строке описывается единая ИГА (ИГЭ)
                string p_IGA_N = IGAList.Rows[i]["IGA_nmb"].ToString(); // номер ИГЭ
                p_IGA_gb_nmb = IGAList.Rows[i]["gb_nmb"].ToString();
                p_IGA_gi_code = IGAList.Rows[i]["gi_code"].ToString();

                p_IGA_sd_text = IGAList.Rows[i]["sd_text"].ToString();

                // A row without bh_id contributes no samples, but it still takes part in the
                // IGE-change test below.
                if (bh_id != "") //строки с заполенным bh_id просто сохряняем в буфер
                {
                    double minDeepIGE = ConvertToDouble(IGAList.Rows[i]["deepmin"]);
                    double maxDeepIGE = ConvertToDouble(IGAList.Rows[i]["deepmax"]);

                    for (int indexSamples = 0; indexSamples < dtBhsClear.Rows.Count; indexSamples++)
                    {
                        // A sample belongs to this row when it is in the same borehole, has the
                        // requested is_deform kind, and its depth lies in (deepmin, deepmax]. With
                        // deepmin 2.0 and deepmax 5.0, a sample at 2.0 is left out and one at 5.0
                        // is taken.
                        if (Convert.ToDouble(dtBhsClear.Rows[indexSamples]["deep"]) > minDeepIGE &&
                            Convert.ToDouble(dtBhsClear.Rows[indexSamples]["deep"]) <= maxDeepIGE &&
                            dtBhsClear.Rows[indexSamples]["bh_id"].ToString() == bh_id &&
                            isDeform == Convert.ToBoolean(dtBhsClear.Rows[indexSamples]["is_deform"]))
                        {
                            dtBhsClearCur.Rows.Add(dtBhsClear.Rows[indexSamples].ItemArray);

                            foreach (KeyValuePair<int, string> accelSampleId in acceleratedCompressesIds)
                            {
                                int currentSampleNumber = dtBhsClear.Rows[indexSamples]["sample_number"] != DBNull.Value
                                                              ? Convert.ToInt32(dtBhsClear.Rows[indexSamples]["sample_number"])
                                                              : 0;

                                // The row part of the key is the sample's position in
                                // dtBhsClearCur, which is its row in this block's table.
                                if (accelSampleId.Key == currentSampleNumber)
                                    dictIgnoredToExcelNone.Add("row" + (dtBhsClearCur.Rows.Count - 1) + accelSampleId.Value + (curBlock == 0 ? string.Empty : "_?" + curBlock), null);
                            }
                        }
                    }
                }

                string p_IGA_N_NextRow;
                // The next row's IGA number decides whether the current IGE ends here; on the last
                // row the current number is reused, and the test below counts the last row as an
                // end anyway. IGAList therefore has to list the rows of one IGE next to each
                // other.
                if (i + 1 < IGAList.Rows.Count)
                    p_IGA_N_NextRow = IGAList.Rows[i + 1]["IGA_nmb"].ToString();
                else
                    p_IGA_N_NextRow = p_IGA_N; // обнаружение смены номера ИГЭ

                if (i + 1 == IGAList.Rows.Count || p_IGA_N != p_IGA_N_NextRow)
                {
                    // An IGE with an empty number or no collected samples produces no block and
                    // does not advance curBlock.
                    if (p_IGA_N != "" && dtBhsClearCur.Rows.Count > 0)
                    {
                        double B = 0; // 0<B<1 для определения F
                        double pressFrom = 0; // от
                        double pressTo = 0;  // до
                        double E0 = 0; //коэффициент пористости при природном напряжении
                        double Mk = 0;

                        // Parameters come from the dataParams row whose gb_nmb text equals this
                        // IGE's gb_nmb. Mk is taken only when positive. A row left at -1, or a
                        // GetMk result of 0 for e0 outside the table, leaves Mk at 0, and then
                        // m2_2 is not written.
                        foreach (DataRow dr in dataParams.Rows)
                        {
                            if (dr["gb_nmb"] != DBNull.Value && dr["gb_nmb"].ToString() == p_IGA_gb_nmb)
                            {
                                B = ConvertToDouble(dr["B"]);
                                pressFrom = ConvertToDouble(dr["pressFrom"]);
                                pressTo = ConvertToDouble(dr["pressTo"]);
                                E0 = ConvertToDouble(dr["e0"]);
                                if (ConvertToDouble(dr["mk"]) <= 0)
                                    break;
                                Mk = ConvertToDouble(dr["mk"]);
                                break;
                            }
                        }
                        // Every block after the first is preceded by ShiftRanges on 'end_loop'
                        // with step 25 and the block index, so each IGE is written at its own
                        // block index.
                        if (curBlock > 0)
                            template.ShiftRanges("end_loop", 25, curBlock, false, 0);
                        template.SetData(new { order_perm_num = OrderPerNum }, curBlock);
                        template.SetData(new { m1_0 = CommonUtils.CurrentUserFIO }, curBlock);
                        template.SetData(new { org_name = OrgName }, curBlock);

                        // Row height grows by 12.75 points for each started 60 characters of the
                        // executor name. For example, 130 characters give 130 / 60 + 1 = 3 rows,
                        // and Convert.ToInt32(38.25) = 38.
                        int rowsNeedToOrgNameBePlaced = OrgName.Length / 60 + 1;              //выводим обозначение лаборатории для слоев > 60 символов
                        template.SetRowHeight("org_name", Convert.ToInt32(12.75 * rowsNeedToOrgNameBePlaced), curBlock);

                        template.SetData(new { sumSigmaX = B.ToString().TrimEnd(new char[] { '0' }) }, curBlock);
                        template.SetData(new { e0 = E0.ToString().TrimEnd(new char[] { '0' }) }, curBlock);
                        if (Mk > 0)
                        {
                            template.SetData(new { m2_2 = Mk.ToString().TrimEnd(new char[] { '0' }) }, curBlock);
                        }
                        template.SetData(new { gb_nmb = "ИГЭ " + p_IGA_gb_nmb.ToString() }, curBlock);
                        template.SetData(new { gi_code = p_IGA_gi_code }, curBlock);
                        template.SetData(new { sd_text = p_IGA_sd_text }, curBlock);
                        template.SetRowHeight("sd_text", 25, curBlock);

                        //если добавили новые колонки, то запишем их в список имен полей для выгрузки в excel
                        var columnNamesEtalon = new List<string>();

                        // coef0 always heads the column list. Every other coef column without
                        // '_calc' joins only if at least one sample of this block has a value in
                        // it, so columns that are empty for this block are left out.
                        columnNamesEtalon.Add("coef0");

                        foreach (DataColumn currentColumn in dtBhsClearCur.Columns)
                        {
                            if (currentColumn.ColumnName.Contains("coef") &&
                                !currentColumn.ColumnName.Contains("_calc") &&
                                currentColumn.ColumnName != "coef0")
                            {
                                foreach (DataRow rowInBhs in dtBhsClearCur.Rows)
                                {
                                    if (rowInBhs[currentColumn] != DBNull.Value)
                                    {
                                        columnNamesEtalon.Add(currentColumn.ColumnName);
                                        break;
                                    }
                                }
                            }
                        }

                        // Sorting compares strings, not numbers, so 'coef05' comes before 'coef1'
                        // and 'coef10' before 'coef2'.
                        columnNamesEtalon.Sort();

                        // The list is padded to seven coef columns with string columns named
                        // 'empty??0', 'empty??1' and so on. With coef0, coef01 and coef02 present,
                        // four such columns are added. The loop bound stays fixed because these
                        // names do not contain 'coef'.
                        if (columnNamesEtalon.Where(el => el.Contains("coef")).Count() < 7)
                        {
                            for (int i1 = 0; i1 < 7 - columnNamesEtalon.Where(el => el.Contains("coef")).Count(); i1++)
                            {
                                dtBhsClearCur.Columns.Add("empty??" + i1, typeof(string));
                                columnNamesEtalon.Add("empty??" + i1);
                            }
                        }

                        // ColumnNamesDynamic receives the padded list as the column order for the
                        // header and table calls that follow.
                        template.ColumnNamesDynamic = columnNamesEtalon;

                        template.FillTableHeaderDynamic("colStart", "dataField", dtBhsClearCur, curBlock);

                        template.FillTable1("dataField", dtBhsClearCur, dictIgnoredToExcelNone, 3, curBlock, false);

                        //удаляем пустые колонки после формирования таблицы
                        for (int i1 = dtBhsClearCur.Columns.Count - 1; i1 >= 0; i1--)
                        {
                            // The padding columns are removed from dtBhsClearCur again, walking
                            // backwards so that removals do not shift indexes not yet visited.
                            // Without this step the clone would carry them into the next IGE, and
                            // its column count would keep growing.
                            var curColumn = dtBhsClearCur.Columns[i1];
                            if (curColumn.ColumnName.Contains("empty??"))
                            {
                                dtBhsClearCur.Columns.Remove(curColumn);
                            }
                        }

                        // SetFormulaCompressing receives this IGE's pressure range and the
                        // isDeform flag for the block's formulas.
                        template.SetFormulaCompressing("dataField", pressFrom, pressTo, isDeform, curBlock);

                        template.ModifyChartRange("chartData_chart3", "dataField", 3, -1, false, curBlock);
                        template.UpdateChart("chart2", "chartData_chart3", true, curBlock);
                        template.SetColorChart("chart2", new Dictionary<string, double>(), curBlock);
                        // The date uses the current culture's 'd MMM yyyy' pattern, and the sheet
                        // number is the block index plus one.
                        template.SetData(new { m_1 = DateTime.Now.Date.ToString("d MMM yyyy") }, curBlock);
                        template.SetData(new { m_3 = "Лист №" + (curBlock + 1) }, curBlock);
                        // The note about italic values appears only when this IGE had excluded
                        // cells, because the dictionary still belongs to the current IGE.
                        if (dictIgnoredToExcelNone.Count > 0)
                             template.SetData(new { m1 = "Значения, выделенные курсивом, исключены из расчётов" }, curBlock);
                        
                        curBlock++;
                    }

                    // Both buffers are cleared whenever an IGE ends, even when no block was
                    // written, so samples never carry over into the next IGE.
                    dtBhsClearCur.Rows.Clear();
                    dictIgnoredToExcelNone.Clear();
                }
            }
            template.Save();
            template.Close();
            return 0;
        }

        /// <summary>
        /// Returns the coefficient for subkind code 0, 1 or 2 (set in Create_Compress_Report) from
        /// piecewise-linear tables over e0. Outside a subkind's e0 range, or for any other code, it
        /// returns 0. Each range starts with a flat value (4, 5 or 6) up to its first breakpoint,
        /// then interpolates between breakpoints 0.1 apart. Example: code 1 with e0 = 0.78 falls
        /// between 0.75 and 0.85, so k = 0.3 and the result is 4 + (3 - 4) * 0.3 = 3.7.
        /// </summary>
        private double GetMk(int subkindType, double e0)
        {
            double retVal = 0;

            if (subkindType == 0 && e0 >= 0.45 && e0 <= 0.85)
            {
                if (e0 <= 0.55) return 4;
                if (e0 <= 0.65) return Interpolate(0.55, 0.65, 4, 3.5, e0);
                if (e0 <= 0.75) return Interpolate(0.65, 0.75, 3.5, 3, e0);
                if (e0 <= 0.85) return Interpolate(0.75, 0.85, 3, 2, e0);
            }
            if (subkindType == 1 && e0 >= 0.45 && e0 <= 1.05)
            {
                if (e0 <= 0.55) return 5;
                if (e0 <= 0.65) return Interpolate(0.55, 0.65, 5, 4.5, e0);
                if (e0 <= 0.75) return Interpolate(0.65, 0.75, 4.5, 4, e0);
                if (e0 <= 0.85) return Interpolate(0.75, 0.85, 4, 3, e0);
                if (e0 <= 0.95) return Interpolate(0.85, 0.95, 3, 2.5, e0);
                if (e0 <= 1.05) return Interpolate(0.95, 1.05, 2.5, 2, e0);
            }
            if (subkindType == 2 && e0 >= 0.65 && e0 <= 1.05)
            {
                if (e0 <= 0.75) return 6;
                if (e0 <= 0.85) return Interpolate(0.75, 0.85, 6, 5.5, e0);
                if (e0 <= 0.95) return Interpolate(0.85, 0.95, 5.5, 5, e0);
                if (e0 <= 1.05) return Interpolate(0.95, 1.05, 5, 4.5, e0);
            }

            return retVal;
        }

        /// <summary>
        /// Linear interpolation between (e_lower, mk_lower) and (e_upper, mk_upper) at e_val,
        /// rounded to one decimal. A value outside the interval would be extrapolated, but GetMk
        /// only passes values inside it.
        /// </summary>
        private double Interpolate(double e_lower, double e_upper, double mk_lower, double mk_upper, double e_val)
        {
            double k = (e_val - e_lower) / (e_upper - e_lower);
            return Math.Round(mk_lower + (mk_upper - mk_lower) * k,1);
        }

        /// <summary>
        /// Fills the shear-strength workbook with one block per IGE number that has samples. It
        /// returns false after a warning when the IGE list is missing or empty, or when there are
        /// no shear samples. For each block, the samples are sorted by depth and
        /// Shearing_calculation fits every sample and derives the IGE statistics. Results are
        /// written as angles in degrees, cohesion multiplied by 1000 with a 'кПа' label,
        /// statistical coefficients and a chart. IGE grouping, the depth window and block shifting
        /// follow the same scheme as Create_Compress_Report.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private bool Create_Shearing_Report(string path_export_temp)
        {
            LabGridHelper labGridHelper =
                new LabGridHelper
                {
                    BH_ID = 0,
                    DBHelper = DbHelper
                };
            DataTable dtLabs = labGridHelper.GetData(AnaliticMode.GeoEngineering, CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний, Convert.ToInt32(OR_ID));//запрос выбирает сразу все пробы 
            DataTable dtBhsClear = labGridHelper.FormatShearingData(dtLabs); //на выходе DataTable 
            //, в которой строки - это пробы (возможно, объединенные по горизонтали), а столбцы - показатели

            DataTable IGAList = labGridHelper.GetGBwithBH(OR_ID);//берем список буровых выработок, разбитых по ИГЭ

            if (IGAList == null)
            {
                ShowMessage.ShowWarning("Не удалось получить список ИГЭ.\n");
                return false;
            }
            if (IGAList.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Пустой список ИГЭ.\n");
                return false;
            }

            if (dtBhsClear.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Отсутствуют данные для отчета.\n");
                return false;
            }

            //создаем объект для экспорта
            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);
            int curBlock = 0;

            DataTable dtBhsClearCur = dtBhsClear.Clone();
            string p_IGA_gb_nmb = "",
                   p_IGA_gi_code = "",
                   p_IGA_sd_text = "";

            //грузим по такому алгоритму: есть две таблицы -- буровые скважины и  пробы
            //у нас есть мастер-цикл по буровым иразведочным точкам (IGAList)
            // внутри него вложенный цикл по всем пробам (dtBhsClear)
            //пробы проходим в упорядоченности по ИГЭ

            for (int i = 0; i < IGAList.Rows.Count; i++)
            {
                string bh_id = IGAList.Rows[i]["bh_id"].ToString();

                //берем очередную строку из списка; в каждой строке описывается единая ИГА (ИГЭ)
                string p_IGA_N = IGAList.Rows[i]["IGA_nmb"].ToString(); // номер ИГЭ
                p_IGA_gb_nmb = IGAList.Rows[i]["gb_nmb"].ToString();
                p_IGA_gi_code = IGAList.Rows[i]["gi_code"].ToString();

                p_IGA_sd_text = IGAList.Rows[i]["sd_text"].ToString();
                
                    if (bh_id != "") //строки с заполенным bh_id просто сохряняем в буфер
                    {
                        double minDeepIGE = ConvertToDouble(IGAList.Rows[i]["deepmin"]);
                        double maxDeepIGE = ConvertToDouble(IGAList.Rows[i]["deepmax"]);

                        for (int indexSamples = 0; indexSamples < dtBhsClear.Rows.Count; indexSamples++)
                        {
                            // Depths go through ConvertToDouble here, so a missing depth counts as
                            // 0.
                            if (ConvertToDouble(dtBhsClear.Rows[indexSamples]["deep"]) > minDeepIGE
                                && ConvertToDouble(dtBhsClear.Rows[indexSamples]["deep"]) <= maxDeepIGE
                                && dtBhsClear.Rows[indexSamples]["bh_id"].ToString() == bh_id)
                            {
                                dtBhsClearCur.Rows.Add(dtBhsClear.Rows[indexSamples].ItemArray);
                            }
                        }
                    }

                    string p_IGA_N_NextRow;
                    if (i + 1 < IGAList.Rows.Count)
                        p_IGA_N_NextRow = IGAList.Rows[i + 1]["IGA_nmb"].ToString();
                    else
                        p_IGA_N_NextRow = p_IGA_N; // обнаружение смены номера ИГЭ


                // Output happens at an IGE change, as in the compression report. The buffered
                // samples of one IGE may come from several boreholes.
                if (i + 1 == IGAList.Rows.Count || p_IGA_N != p_IGA_N_NextRow)
                {
                    if (p_IGA_N != "" && dtBhsClearCur.Rows.Count > 0)
                    {
                        if (curBlock > 0)
                            template.ShiftRanges("end_loop", 25, curBlock, false, 0);

                        // dtSheardData is a new clone for each block, so padding columns added to
                        // it below never reach dtBhsClearCur.
                        DataTable dtSheardData = dtBhsClear.Clone();
                        // Sorting by depth fixes one row order for both the 'row<i>' keys built by
                        // Shearing_calculation and the table written to the sheet, so each
                        // exclusion key points at the right printed row.
                        DataRow[] dRows = dtBhsClearCur.Select("", "deep");
                        // Shearing_calculation writes tgPhij and paramCj into the rows of
                        // dtBhsClearCur. Those values then reach dtSheardData through the
                        // ItemArray copies just below.
                        Dictionary<string, double> dPointsVfc = Shearing_calculation(ref dRows, curBlock);

                        for (int loop_1 = 0; loop_1 < dRows.Length; loop_1++)
                            dtSheardData.Rows.Add(dRows[loop_1].ItemArray);
                        dtSheardData.Rows.Add();
                        template.SetData(new { gb_nmb = "ИГЭ " + p_IGA_gb_nmb.ToString() }, curBlock);
                        template.SetData(new { gi_code = p_IGA_gi_code }, curBlock);
                        template.SetData(new { sd_text = p_IGA_sd_text }, curBlock);
                        template.SetRowHeight("sd_text", 25, curBlock);
                        template.SetData(new { order_perm_num = OrderPerNum }, curBlock);
                        template.SetData(new { org_name = OrgName }, curBlock);

                        // Same rule as in the compression report: one line of 12.75 points for
                        // each started 60 characters.
                        int rowsNeedToOrgNameBePlaced = OrgName.Length / 60 + 1; //выводим обозначение лаборатории для слоев > 60 символов
                        template.SetRowHeight("org_name", Convert.ToInt32(12.75 * rowsNeedToOrgNameBePlaced), curBlock);

                        // Every key returned by Shearing_calculation goes into the exclusion
                        // dictionary, including result keys such as 'ltgPhi', because both kinds
                        // share one dictionary.
                        var dictIgnoredToExcelNone = new Dictionary<string, object>();
                        foreach (var pairDouble in dPointsVfc)
                            dictIgnoredToExcelNone.Add(pairDouble.Key, null);

                        //если добавили новые колонки, то запишем их в список имен полей для выгрузки в excel
                        var columnNamesEtalon = new List<string>();

                        columnNamesEtalon.Add("coef0");

                        foreach (DataColumn currentColumn in dtSheardData.Columns)
                        {
                            if (currentColumn.ColumnName.Contains("coef") && !currentColumn.ColumnName.Contains("_calc") &&
                                currentColumn.ColumnName != "coef0")
                            {
                                foreach (DataRow rowInBhs in dtSheardData.Rows)
                                {
                                    if (rowInBhs[currentColumn] != DBNull.Value)
                                    {
                                        columnNamesEtalon.Add(currentColumn.ColumnName);
                                        break;
                                    }
                                }
                            }
                        }
                        columnNamesEtalon.Sort();


                        // coefCount counts the real coef columns before padding. 7 - coefCount is
                        // later passed to SetFormulaShearing.
                        var coefCount = columnNamesEtalon.Where(el => el.Contains("coef")).Count();
                        if (coefCount < 7)
                        {
                            for (int i1 = 0; i1 < 7 - columnNamesEtalon.Where(el => el.Contains("coef")).Count(); i1++)
                            {
                                dtSheardData.Columns.Add("empty??" + i1, typeof(string));
                                columnNamesEtalon.Add("empty??" + i1);
                            }
                        }

                        // tgPhij and paramCj follow the seven padded coef positions, so each
                        // sample's fit results are printed after them.
                        columnNamesEtalon.Add("tgPhij");
                        columnNamesEtalon.Add("paramCj");
                        template.ColumnNamesDynamic = columnNamesEtalon;

                        template.FillTableHeaderDynamic("colStart", "dataField", dtSheardData, curBlock);
                        // FillTable1 reports whether it printed an excluded value. That flag alone
                        // decides whether the italic note appears at the bottom of the block.
                        bool hasUnconsideredValue = template.FillTable1("dataField", dtSheardData, dictIgnoredToExcelNone, 2, curBlock, true);

                        double ltgPhiVal = 0, lcVal = 0;
                        if (dPointsVfc.ContainsKey("ltgPhi"))
                        {
                            ltgPhiVal = dPointsVfc["ltgPhi"];
                            // The mean tangent is printed as an angle: atan(0.5) * 180 / π =
                            // 26.565°. Mean cohesion is multiplied by 1000, so 0.025 prints as
                            // '25.000 кПа'. Both replace ',' with '.' for cultures that use a
                            // decimal comma.
                            double res = Math.Atan(ltgPhiVal) * 180 / Math.PI;
                            template.SetData(new { m_2 = res.ToString("f3").Replace(',', '.') + "°" }, curBlock);

                        }
                        if (dPointsVfc.ContainsKey("lC"))
                        {
                            lcVal = dPointsVfc["lC"];
                            template.SetData(new { m3_2 = (lcVal * 1000).ToString("f3").Replace(',', '.') + " кПа" }, curBlock);
                        }

                        // SetFormulaShearing runs only when both means exist. Shearing_calculation
                        // produces them only when at least three samples remain after rejection.
                        if (dPointsVfc.ContainsKey("ltgPhi") && dPointsVfc.ContainsKey("lC"))
                        {
                            template.SetFormulaShearing("datafield", ltgPhiVal, lcVal, 7 - coefCount, curBlock);
                        }

                        // The design values (keys ending in 1 and 2) are rounded to whole degrees
                        // and whole kPa before printing.
                        if (dPointsVfc.ContainsKey("ltgPhi1"))
                        {
                            ltgPhiVal = dPointsVfc["ltgPhi1"];
                            ltgPhiVal = Math.Atan(ltgPhiVal) * 180 / Math.PI;
                            template.SetData(new { m_7 = Math.Round(ltgPhiVal).ToString("f0").Replace(',', '.') + "°" }, curBlock);
                        }
                        if (dPointsVfc.ContainsKey("lC1"))
                        {
                            lcVal = dPointsVfc["lC1"];
                            template.SetData(new { m3_7 = Math.Round(lcVal * 1000).ToString("f0").Replace(',', '.') + " кПа" }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("ltgPhi2"))
                        {
                            ltgPhiVal = dPointsVfc["ltgPhi2"];
                            ltgPhiVal = Math.Atan(ltgPhiVal) * 180 / Math.PI;
                            template.SetData(new { m_8 = Math.Round(ltgPhiVal).ToString("f0").Replace(',', '.') + "°" }, curBlock);
                        }
                        if (dPointsVfc.ContainsKey("lC2"))
                        {
                            lcVal = dPointsVfc["lC2"];
                            template.SetData(new { m3_8 = Math.Round(lcVal * 1000).ToString("f0").Replace(',', '.') + " кПа" }, curBlock);
                        }

                        //набор статилистических показателей
                        if (dPointsVfc.ContainsKey("pVtgF"))
                        {
                            // Each statistic is printed only if Shearing_calculation produced it.
                            // All of them are missing together when fewer than three samples
                            // remained.
                            template.SetData(new { pVtgF = dPointsVfc["pVtgF"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pVc"))
                        {
                            template.SetData(new { pVc = dPointsVfc["pVc"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pPtgFI"))
                        {
                            template.SetData(new { pPtgFI = dPointsVfc["pPtgFI"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pPtgFII"))
                        {
                            template.SetData(new { pPtgFII = dPointsVfc["pPtgFII"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pPcI"))
                        {
                            template.SetData(new { pPcI = dPointsVfc["pPcI"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pPcII"))
                        {
                            template.SetData(new { pPcII = dPointsVfc["pPcII"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pYtgFI"))
                        {
                            template.SetData(new { pYtgFI = dPointsVfc["pYtgFI"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pYtgFII"))
                        {
                            template.SetData(new { pYtgFII = dPointsVfc["pYtgFII"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pYcI"))
                        {
                            template.SetData(new { pYcI = dPointsVfc["pYcI"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        if (dPointsVfc.ContainsKey("pYcII"))
                        {
                            template.SetData(new { pYcII = dPointsVfc["pYcII"].ToString("f3").Replace(',', '.') }, curBlock);
                        }

                        // оформление графиков
                        template.ModifyChartRange("chartData1", "dataField", 3, 0, true, curBlock);
                        // The chart is pointed at this block's data before SetColorChart runs.
                        // SetColorChart receives the same key dictionary that was built for the
                        // exclusions.
                        template.UpdateChart("chart 1", "chartData1", false, curBlock);

                        template.SetColorChart("chart 1", dPointsVfc, curBlock);

                        template.SetData(new { m_1 = DateTime.Now.Date.ToString("d MMM yyyy") }, curBlock);
                        template.SetData(new { m1_0 = CommonUtils.CurrentUserFIO }, curBlock);
                        template.SetData(new { m2 = FundOut.GetIGSDir() }, curBlock);
                        template.SetData(new { m_3 = "Лист №" + (curBlock + 1) }, curBlock);
                        
                        if (hasUnconsideredValue)
                            template.SetData(new { m1 = "Значения, выделенные курсивом, исключены из расчётов" }, curBlock);

                        curBlock++;
                    }

                    dtBhsClearCur.Rows.Clear();
                }
            }

            // ChangeCharts runs once, after all blocks are written and before saving.
            template.ChangeCharts();
            template.Save();
            template.Close();
            return true;
        }

        /// <summary>
        /// For each sample row, fits the shear values against the normal pressure encoded in the
        /// coef column names by least squares, and writes the slope (tgPhij) and intercept
        /// (paramCj) into the row. It then averages the fits over the samples, dropping outliers
        /// pass by pass, and derives coefficients of variation and design values. The returned
        /// dictionary holds two kinds of keys. Cell keys 'row&lt;i&gt;&lt;column&gt;', with
        /// '_?&lt;block&gt;' for blocks after the first, mark values left out of the calculation
        /// and all map to 0. Result keys such as 'ltgPhi', 'lC', 'ltgPhi1' and 'pVc' hold numbers.
        /// Only cell keys are returned when fewer than three samples have a usable fit.
        /// </summary>
        private Dictionary<string, double> Shearing_calculation(ref DataRow[] pDRs, int block)
        {
            var dPoints = new Dictionary<string, double>();
            // d[i, 0] holds the fitted tangent and d[i, 1] the fitted cohesion of sample i. A
            // cohesion of -1 marks a sample that takes no further part.
            double[,] d = new double[pDRs.Length, 2];
            
            for (int i = 0; i < pDRs.Length; i++)
            {
                double Sum_1 = 0;
                double Sum_tg = 0;
                double Sum_tg_squar = 0;
                double Sum_Mul_tg_c = 0;
                double N = 0;

                // Only rows whose row_calc flag reads 'true' are fitted. For any other row, N
                // stays 0 and the row is excluded in the else branch below.
                if (pDRs[i].ItemArray[pDRs[i].Table.Columns.IndexOf("row_calc")].ToString().ToLower() == "true")
                {
                    for (int j = 0; j < pDRs[i].Table.Columns.Count; j++)
                    {
                        //только столбцы, не являющиеся величинами расчетного показателя, но имеющие в качестве обозначения "coef???"
                        if (pDRs[i].ItemArray[j] != DBNull.Value && pDRs[i].ItemArray[j] != null &&
                            pDRs[i].Table.Columns[j].ColumnName.IndexOf("coef") == 0 &&
                            pDRs[i].Table.Columns[j].ColumnName.IndexOf("_calc") == -1)
                        {
                            //признак "_calc" показателя: учитывать в расчете или нет
                            if (pDRs[i].ItemArray[pDRs[i].Table.Columns.IndexOf(pDRs[i].Table.Columns[j].ColumnName + "_calc")].ToString().ToLower() == "true")
                            {
                                // y is the stored shear value, parsed with '.' as separator under
                                // the invariant culture. x comes from the column name: 'coef' is
                                // removed and a point is inserted after the first digit, so
                                // 'coef03' gives 0.3 and 'coef015' gives 0.15.
                                float y = float.Parse(pDRs[i].ItemArray[j].ToString().Replace(",", "."), CultureInfo.InvariantCulture.NumberFormat);
                                float x = float.Parse(pDRs[i].Table.Columns[j].ColumnName.Replace("coef", "").Insert(1, "."), CultureInfo.InvariantCulture.NumberFormat);
                                
                                Sum_1 += y;
                                Sum_tg += x;
                                Sum_tg_squar += x * x;
                                Sum_Mul_tg_c += y * x;
                                N++;
                            }
                            else
                            {
                                // A cell whose '_calc' flag is not 'true' stays out of the fit and
                                // is recorded under its cell key.
                                dPoints.Add("row" + i + "" + pDRs[0].Table.Columns[j].ColumnName + (block == 0 ? string.Empty : "_?" + block), 0);
                            }
                        }
                    }
                }

                double lTg_phii = 0,
                       lC = 0;

                // A line needs at least two points. For N ≥ 2 the slope is (N·Σxy - Σx·Σy) /
                // (N·Σx² - (Σx)²) and the intercept is (Σy - slope·Σx) / N. Example: points (0.1,
                // 0.10), (0.2, 0.15) and (0.3, 0.20) give slope 0.03 / 0.06 = 0.5 and intercept
                // (0.45 - 0.3) / 3 = 0.05.
                if (N > 1)
                {
                    try
                    {
                        lTg_phii = ((N * Sum_Mul_tg_c) - (Sum_1 * Sum_tg)) / ((N * Sum_tg_squar) - (Sum_tg * Sum_tg));
                        lC = (1.0 / N) * (Sum_1 - lTg_phii * Sum_tg);
                        // A negative intercept is replaced by a line through the origin, with
                        // cohesion 0 and slope Σxy / Σx².
                        if (lC < 0)
                        {
                            lC = 0;
                            lTg_phii = Sum_Mul_tg_c / Sum_tg_squar;
                        }
                    }
                    finally
                    {
                        // The finally block writes the results back even if the calculation
                        // throws. ItemArray returns a copy, so the values are set on that array,
                        // formatted to three decimals with '.', and the array is then assigned
                        // back to the row.
                        object[] obj = pDRs[i].ItemArray;
                        obj.SetValue(lTg_phii.ToString("f3").Replace(",", "."), pDRs[i].Table.Columns.IndexOf("tgPhij"));
                        obj.SetValue(lC.ToString("f3").Replace(",", "."), pDRs[i].Table.Columns.IndexOf("paramCj"));
                        pDRs[i].ItemArray = obj;
                    }
                }
                else
                {
                    // With fewer than two usable points, every coef cell of the row, including its
                    // '_calc' columns, is marked as excluded. The cohesion of -1 keeps the row out
                    // of the averaging.
                    for (int j = 0; j < pDRs[i].Table.Columns.Count; j++)
                    {
                        if (pDRs[0].Table.Columns[j].ColumnName.IndexOf("coef") == 0)
                        {
                            var keyStr = "row" + i + "" + pDRs[0].Table.Columns[j].ColumnName + (block == 0 ? string.Empty : "_?" + block);
                            if (!dPoints.ContainsKey(keyStr))
                                dPoints.Add(keyStr, 0);
                        }
                    }
                    lC = -1;
                }

                d[i, 0] = Convert.ToDouble(lTg_phii); // tan(phi(i))
                d[i, 1] = Convert.ToDouble(lC); // c(i)
            }

            // Vfc_iterator holds the sample count of the previous pass. The loop repeats while a
            // pass removes at least one sample.
            int Vfc_iterator = d.GetLength(0);
            int m_9_count = 0;
            double m_7 = 0, m_8 = 0;
            float m8 = 0;
            double tgPhiC = 0, m_9_4 = 0;

            LabGridHelper labGridHelper =
                new LabGridHelper
                {
                    BH_ID = 0,
                    DBHelper = DbHelper
                };

            // Each pass averages tangent and cohesion over the samples whose cohesion is still ≥ 0
            // and computes their sample standard deviations. It removes every sample whose tangent
            // or cohesion lies more than v·σ from the mean, where v is GetVbyN of the current
            // count. The loop stops after a pass that removes nothing, or returns early once fewer
            // than three samples remain.
            do
            {
                m_9_count = 0;
                m_7 = 0;
                m_8 = 0;

                for (int loop_10 = 0; loop_10 < d.GetLength(0); loop_10++)
                {
                    if (d[loop_10, 1] >= 0)
                    {
                        m_7 += d[loop_10, 0];
                        m_8 += d[loop_10, 1];
                        m_9_count++;
                    }
                }
                // With fewer than three samples, the dictionary is returned with exclusion keys
                // only, so the caller prints no means or statistics for this IGE.
                if (m_9_count < 3)
                {
                    return dPoints;
                }

                m_7 /= m_9_count;
                m_8 /= m_9_count;
                m8 = labGridHelper.GetVbyN(m_9_count);
                tgPhiC = 0;
                m_9_4 = 0;
                for (int loop_10 = 0; loop_10 < d.GetLength(0); loop_10++)
                {
                    if (d[loop_10, 1] >= 0)
                    {
                        tgPhiC += (float)Math.Pow(m_7 - d[loop_10, 0], 2);
                        m_9_4 += (float)Math.Pow(m_8 - d[loop_10, 1], 2);
                    }
                }
                Vfc_iterator = m_9_count;
                // Dividing by n - 1 gives sample standard deviations. n is at least 3 here, so the
                // divisor is never zero.
                tgPhiC /= (m_9_count - 1);
                tgPhiC = Math.Sqrt(tgPhiC);
                m_9_4 /= (m_9_count - 1);
                m_9_4 = Math.Sqrt(m_9_4);
                for (int loop_11 = 0; loop_11 < d.GetLength(0); loop_11++)
                {
                    if (d[loop_11, 1] >= 0)
                    {
                        if (Math.Abs(d[loop_11, 0] - m_7) > m8 * tgPhiC ||
                            Math.Abs(d[loop_11, 1] - m_8) > m8 * m_9_4)
                        {
                            // A removed sample gets cohesion -1, and all its coef cells and both
                            // result cells are marked. Later passes skip rows with -1, so each row
                            // is marked only once and the Add calls for tgPhij and paramCj do not
                            // collide.
                            d[loop_11, 1] = -1;
                            m_9_count--;
                            for (int loop_12 = 0; loop_12 < pDRs[loop_11].Table.Columns.Count; loop_12++)
                            {
                                if (pDRs[0].Table.Columns[loop_12].ColumnName.IndexOf("coef") == 0)
                                {
                                    //массив полей, которые не должны учиствовать в расчетах
                                    var keyStr = "row" + loop_11 + "" + pDRs[0].Table.Columns[loop_12].ColumnName + (block == 0 ? string.Empty : "_?" + block);
                                    if (!dPoints.ContainsKey(keyStr))
                                        dPoints.Add(keyStr, 0);
                                }
                            }
                            dPoints.Add("row" + loop_11 + "tgPhij" + (block == 0 ? string.Empty : "_?" + block), 0);
                            dPoints.Add("row" + loop_11 + "paramCj" + (block == 0 ? string.Empty : "_?" +  block), 0);
                        }
                    }
                }
            } while (m_9_count < Vfc_iterator);

            // The means of the last pass become 'ltgPhi' and 'lC'.
            dPoints.Add("ltgPhi", m_7);
            dPoints.Add("lC", m_8);

            // Coefficients of variation are V = σ / mean, for the tangent (pVtgF) and the cohesion
            // (pVc). A mean cohesion of 0 makes pVc infinite or NaN.
            double m_5 = tgPhiC / m_7;
            double m_6 = m_9_4 / m_8;
            // The t values come from GetTbyN for n - 1, with selector 1 for the 'I' variants and 0
            // for the 'II' variants. Then ρ = t·V / √n and γ = 1 / (1 - ρ), and each design value
            // is the mean divided by γ. Example: mean tangent 0.5, V = 0.1, t = 2 and n = 4 give ρ
            // = 0.1, γ ≈ 1.111 and a design tangent of 0.45.
            float t_4 = labGridHelper.GetTbyN(m_9_count - 1, 1);
            float t_3 = labGridHelper.GetTbyN(m_9_count - 1, 0);
            double Vfc_3 = t_4 * m_5 / Math.Sqrt(m_9_count);
            double Vfc_4 = t_3 * m_5 / Math.Sqrt(m_9_count);
            double Vfc_5 = t_4 * m_6 / Math.Sqrt(m_9_count);
            double Vfc_6 = t_3 * m_6 / Math.Sqrt(m_9_count);
            double l1a = 1 / (1 - Vfc_3);
            double l1b = 1 / (1 - Vfc_4);
            double l1a1 = 1 / (1 - Vfc_5);
            double l1b1 = 1 / (1 - Vfc_6);
            double p_1 = m_7 / l1a;
            double p_2 = m_7 / l1b;
            double p_3 = m_8 / l1a1;
            double p_4 = m_8 / l1b1;

            // Keys ending in 1 use the selector-1 t value and keys ending in 2 the selector-0 one.
            // The caller prints them as m_7 and m_8.
            dPoints.Add("ltgPhi1", p_1);
            dPoints.Add("lC1", p_3);
            dPoints.Add("ltgPhi2", p_2);
            dPoints.Add("lC2", p_4);

            dPoints.Add("pVtgF", m_5);
            dPoints.Add("pVc", m_6);
            dPoints.Add("pPtgFI", Vfc_3);
            dPoints.Add("pPtgFII", Vfc_4);
            dPoints.Add("pPcI", Vfc_5);
            dPoints.Add("pPcII", Vfc_6);
            dPoints.Add("pYtgFI", l1a);
            dPoints.Add("pYtgFII", l1b);
            dPoints.Add("pYcI", l1a1);
            dPoints.Add("pYcII", l1b1);

            return dPoints;
        }

        /// <summary>
        /// Writes normative and design soil characteristics, one block per row of the GeoTechs
        /// table, filled from the LabData rows whose GB_N equals that row's GeoNmb. It returns
        /// after a warning when the data set is null or either table is empty.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private void Create_NormSoils_Report(string path_export_temp)
        {
            DataSet ds = Utils.GetOrderReportData_NormSoils(OR_ID, this.DbHelper);//получаем все данные, необходимы для отчета
            if (ds == null)
            {
                ShowMessage.ShowWarning("Не удалось получить данные для отчета.\n");
                return;
            }
            DataTable IGAList = ds.Tables["GeoTechs"];
            DataTable dtLabs = ds.Tables["LabData"];
            if (IGAList.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Пустой список грунтв.\n");
                return;
            }
            if (dtLabs.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Отсутствуют данные для отчета.\n");
                return;
            }

            //создаем объект для экспорта
            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);
            StringBuilder strBuilder = new StringBuilder();
            // The executor text keeps only letters, digits, '.', '_', quotes, apostrophes and
            // spaces. Other characters, such as commas or line breaks, are dropped before
            // printing.
            foreach (char c in OrgName)
            {
                if (Char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '"' || c == '\'' || c == ' ')
                {
                    strBuilder.Append(c);
                }
            }
            DateTime temp_date = DateTime.Now;
            // The date pattern puts guillemets around the day number and uses the current
            // culture's full month name.
            string rep_date = temp_date.ToString("\xAB" + "d" + "\xBB " + "MMMM yyyy");
            //Out common data for whole Order
            template.SetData(new { table_num_name = "Шифр заказа: " + OrderPerNum }, 0);
            template.SetData(new { orgName = "Исполнитель: " + strBuilder.ToString() }, 0);

            // Here a line holds 90 characters: 200 characters give 200 / 90 + 1 = 3 lines and
            // Convert.ToInt32(38.25) = 38 points. The length measured is that of the unfiltered
            // OrgName, not of the printed text.
            int rowsNeedToOrgNameBePlaced = OrgName.Length / 90 + 1;              //выводим обозначение лаборатории для слоев > 90 символов
            template.SetRowHeight("OrgName", Convert.ToInt32(12.75 * rowsNeedToOrgNameBePlaced), 0);

            int curBlock = 0;

            string GeoIdxName = "";
            string GeoSoilText = "";
            string geonum = "";
            for (int i = 0; i < IGAList.Rows.Count; i++)
            {
                // Each block after the first is preceded by ShiftRanges on 'end_loop' with step 1.
                if (curBlock > 0)
                    template.ShiftRanges("end_loop", 1, curBlock, false, 0);

                GeoIdxName = IGAList.Rows[i]["GeoIndexName"].ToString();
                GeoSoilText = IGAList.Rows[i]["GeoSoilText"].ToString();
                geonum = IGAList.Rows[i]["GeoNmb"].ToString();

                template.SetData(new { GeoIndexName = GeoIdxName }, curBlock);
                template.SetData(new { GeoSoilText = GeoSoilText }, curBlock);
                template.SetData(new { GeoNum = geonum }, curBlock);

                for (int j = 0; j < dtLabs.Rows.Count; j++)
                {
                    // GB_N and GeoNmb are compared as text. When several lab rows share an IGE
                    // number, each writes into the same block, so the last row's values remain. A
                    // value that does not parse is skipped, and the previous row's value stays in
                    // place.
                    if (dtLabs.Rows[j]["GB_N"].ToString() != geonum)//не совпадает номер ИГЭ
                        continue;


                    double tmp;
                    //плотность грунта
                    if (double.TryParse(dtLabs.Rows[j]["col32"].ToString(), out tmp))
                    {
                        // Rounding differs by column: 2 places for most columns, 3 for col31, 1
                        // for col20, and whole numbers for col18 and col19, which are written as
                        // numbers instead of text.
                        template.SetData(new { col32 = Math.Round(tmp,2).ToString().Replace(",", ".") }, curBlock);
                    }
                    //плотность частиц грунта
                    if (double.TryParse(dtLabs.Rows[j]["col21"].ToString(), out tmp))
                    {
                        template.SetData(new { col21 = Math.Round(tmp,2).ToString().Replace(",", ".") }, curBlock);
                    }
                    //влажность на границе раскатывания
                    if (double.TryParse(dtLabs.Rows[j]["col24"].ToString(), out tmp))
                    {
                        template.SetData(new { col24 = Math.Round(tmp,2).ToString().Replace(",", ".") }, curBlock);
                    }
                    //коэффициент пористости
                    if (double.TryParse(dtLabs.Rows[j]["col31"].ToString(), out tmp))
                    {
                        template.SetData(new { col31 = Math.Round(tmp,3).ToString().Replace(",", ".") }, curBlock);
                    }
                    //плотность сухого грунта
                    if (double.TryParse(dtLabs.Rows[j]["col29"].ToString(), out tmp))
                    {
                        template.SetData(new { col29 = Math.Round(tmp,2).ToString().Replace(",", ".") }, curBlock);
                    }
                    //естественная влажность
                    if (double.TryParse(dtLabs.Rows[j]["col28"].ToString(), out tmp))
                    {
                        template.SetData(new { col28 = Math.Round(tmp,2).ToString().Replace(",", ".") }, curBlock);
                    }
                    //угол внутреннего трения 
                    if (double.TryParse(dtLabs.Rows[j]["col18"].ToString(), out tmp))
                    {
                        template.SetData(new { col18 = Math.Round(tmp,0) }, curBlock);
                    }
                    //сцепление
                    if (double.TryParse(dtLabs.Rows[j]["col19"].ToString(), out tmp))
                    {
                        template.SetData(new { col19 = Math.Round(tmp,0) }, curBlock);
                    }
                    //модуль общей деформации
                    if (double.TryParse(dtLabs.Rows[j]["col20"].ToString(), out tmp))
                    {
                        template.SetData(new { col20 = Math.Round(tmp,1).ToString().Replace(",", ".") }, curBlock);
                    }
                    // col24I and col24II are copied without parsing or rounding.
                    template.SetData(new { temp_date_loh1_10 = dtLabs.Rows[j]["col24I"] }, curBlock);
                    template.SetData(new { temp_date_loh1_11 = dtLabs.Rows[j]["col24II"] }, curBlock);
                }

                template.SetData(new { GeoNormDate = rep_date }, curBlock);
                curBlock++;
            }
            // After the loop, curBlock is the index of the last block, where the signatures go.
            // The earlier empty-table check keeps it from becoming -1.
            curBlock--;
            template.SetData(new { m1_0 = "Выполнил: " + CommonUtils.CurrentUserFIO }, curBlock);
            template.SetData(new { m2 = "Проверил: " + FundOut.GetIGSDir() }, curBlock);

            template.Save();
            template.Close();
        }

        /// <summary>
        /// Fills the physical-properties and grain-size workbook, one block per geotechnical body
        /// of the order that has samples. For each body it gathers the lab rows in that body's
        /// borehole intervals, numbers them across the whole report, marks excluded values, appends
        /// summary rows through AddAggrRowsToLabTable and writes the table with FillTable. The
        /// exclusion rules come from Utils.setDictinary at the start and are released with
        /// Utils.clearDictinary after saving.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private void CreatePhysGranReport(string path_export_temp)
        {
            //Получение айдишников скважных ГБ по номерам
            DataTable dtIGA2 = new DataTable();
            dtIGA2.Columns.Add("GeoNmb", typeof(int));
            dtIGA2.Columns.Add("GeoIndexName", typeof(string));
            dtIGA2.Columns.Add("GeoSoilText", typeof(string));

            // The body list comes straight from the dataset: GB_NMB, the geo index code (or an
            // empty string when the description has no index row), and the description text.
            foreach (var gb in DbHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID).GetGEOTECH_BODYRows())
            {
                dtIGA2.Rows.Add(gb.GB_NMB,
                                gb.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow == null ? "" : gb.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow.GI_CODE,
                                gb.SOIL_DESCRIPTIONRow.SD_TEXT);
            }


            var dFactorsToWhichDataShouldBeExcluded = new Dictionary<string, int>();
            var dFactorsAndExcelCol = new Dictionary<string, int>();

            var dIgnoredToExcel = new Dictionary<string, object>();

            // setDictinary fills two maps: factor ids whose whole sample is excluded, and
            // factor-id-plus-column keys that exclude single columns.
            Utils.setDictinary(ref dFactorsToWhichDataShouldBeExcluded, ref dFactorsAndExcelCol);

            DataTable dtLabs = Utils.PrepareLabDataTable(CommonUtils.LabTypes.PhisMechSandClayHalf, 0, AnaliticMode.GeoEngineering, OR_ID, DbHelper);
            // sample_num is added so that each sample gets a running number.
            dtLabs.Columns.Add("sample_num", typeof(string));

            DataTable IGAList2 = (new LabGridHelper { BH_ID = 0, DBHelper = DbHelper }).GetGBwithBH(OR_ID);

            if (IGAList2 == null)
            {
                ShowMessage.ShowWarning("Не удалось получить список ИГЭ.\n");
                return;
            }
            if (IGAList2.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Пустой список ИГЭ.\n");
                return;
            }

            if (dtLabs.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Отсутствуют данные для отчета.\n");
                return;
            }


            //создаем объект для экспорта
            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);

            //Инициализируем десктампторы заказа в целом
            int curSampl = 1;
            // PosInDtemp is the index of the last added sample in dtTempSample and forms the row
            // part of exclusion keys. curBlock starts at -1 because it is incremented before each
            // body. prevBlock tracks the leading bodies that had no samples.
            int PosInDtemp = 0;
            int curBlock = -1;
            int prevBlock = 0;
            template.SetData(new { order_perm_num = OrderPerNum }, 0);
            template.SetData(new { org_name = OrgName }, 0);

            bool hasUnconsideredValue = false;

            //грузим по такому алгоритму: есть две таблицы -- буровые скважины и  пробы
            //у нас есть мастер-цикл по буровым иразведочным точкам (IGAList)
            // внутри него вложенный цикл по всем пробам (dtLabs)
            //пробы проходим в упорядоченности по ИГЭ
            for (var i = 0; i < dtIGA2.Rows.Count; i++)
            {
                PosInDtemp = 0;
                
                curBlock++;
                dIgnoredToExcel.Clear();

                DataRow dRow = dtIGA2.Rows[i];

            
                string IGAcode = dRow["GeoNmb"].ToString(); 
                DataTable dtTempSample = dtLabs.Clone();
                DataTable dtIga2Clear = IGAList2.Clone();
                // dtIga2Clear keeps the IGAList2 rows whose IGA_nmb equals the body's GeoNmb as
                // text, which are this body's borehole intervals.
                for (int loop_1 = 0; loop_1 < IGAList2.Rows.Count; loop_1++)
                {
                    if (IGAList2.Rows[loop_1]["IGA_nmb"].ToString() == IGAcode)
                    {
                        dtIga2Clear.Rows.Add(IGAList2.Rows[loop_1].ItemArray);
                    }
                }
                for (var j = 0; j < dtLabs.Rows.Count; j++)
                {
                    string bh_id = dtLabs.Rows[j]["BH_ID"].ToString();
                    for (int loop_1 = 0; loop_1 < dtIga2Clear.Rows.Count; loop_1++)
                    {
                        // A lab row joins the body when its BH_ID matches an interval's bh_id and
                        // its SS_DEEP lies in (deepmin, deepmax].
                        if (dtIga2Clear.Rows[loop_1]["bh_id"].ToString() == bh_id
                            && Convert.ToDouble(dtLabs.Rows[j]["SS_DEEP"]) >
                            Convert.ToDouble(dtIga2Clear.Rows[loop_1]["deepmin"])
                            && Convert.ToDouble(dtLabs.Rows[j]["SS_DEEP"]) <=
                            Convert.ToDouble(dtIga2Clear.Rows[loop_1]["deepmax"]))
                        {
                            dtTempSample.Rows.Add(dtLabs.Rows[j].ItemArray);

                            PosInDtemp = dtTempSample.Rows.Count - 1;
                            // curSampl is never reset, so numbering runs 1, 2, 3 and onward
                            // through all blocks.
                            dtTempSample.Rows[PosInDtemp]["sample_num"] = curSampl++;
                            string current_fp_id = dtLabs.Rows[j]["FP_ID"].ToString();
                            // When the row's FP_ID is listed as fully excluded, every non-null
                            // measured cell of the row, and its depth, is marked with a
                            // 'row<index><column>' key.
                            foreach (string p_IGNFactor in dFactorsToWhichDataShouldBeExcluded.Keys)
                            {
                                if (p_IGNFactor == current_fp_id)
                                {
                                        FilldIgnoredToExcel(PosInDtemp, dIgnoredToExcel, dtLabs.Rows[j], "row", null, true);
                                        hasUnconsideredValue = true;
                                    break;
                                }
                            }

                            foreach (string dictColumnName in dFactorsAndExcelCol.Keys)
                            {
                                // The keys of dFactorsAndExcelCol are a factor id followed by a
                                // column name. A key that starts with the current factor id marks
                                // that one column as excluded.
                                if (!dictColumnName.StartsWith(current_fp_id + "col", StringComparison.Ordinal))
                                    continue;

                                // For a key '12col24' and FP_ID '12', Substring leaves 'col24', so
                                // the key 'row<index>col24' is added unless an earlier step
                                // already marked it.
                                string colExelName = dictColumnName.Substring(current_fp_id.Length);

                                if (!dIgnoredToExcel.Keys.Contains("row" + PosInDtemp + colExelName))
                                    dIgnoredToExcel.Add("row" + PosInDtemp + colExelName, null);
                                
                                hasUnconsideredValue = true;
                            }
                        }
                    }
                }

                // A body without samples writes nothing. While no block has been written yet, i
                // equals prevBlock, so prevBlock moves on and curBlock falls back. With body 0
                // empty and body 1 filled, body 1 is written as block 0 and no ShiftRanges call is
                // made for it.
                if (dtTempSample.Rows.Count == 0)  //если по этой пробе ни одного испытания не было
                {
                    if (i == prevBlock)
                    {
                        prevBlock = prevBlock + 1;
                        curBlock -= 1;
                    }
                }
                else
                {
                    if (i > prevBlock)
                        template.ShiftRanges("end_loop", 1, curBlock, false, 0);    // delete line main

                    // Setting prevBlock to -1 after the first written block makes every later
                    // written body shift the template first.
                    prevBlock = -1;
                    // Summary rows are appended to dtTempSample, and formatting keys are added to
                    // dIgnoredToExcel before the table is written.
                    AddAggrRowsToLabTable(dtTempSample, dIgnoredToExcel);
                    #region Физические свойства и гранулометрический состав
                    template.SetData(new { GeoIndexName = dRow["GeoNmb"] + "   " + dRow["GeoIndexName"] }, curBlock);
                    template.SetData(new { GeoSoilText = dRow["GeoSoilText"] }, curBlock);
                    template.FillTable("dataFieldsLab", dtTempSample, dIgnoredToExcel, curBlock);
                    #endregion

                }
            }

            // The note and the signature fields go to the last block index, curBlock.
            if (hasUnconsideredValue)
                template.SetData(new { m1 = "Значения, отмеченные \"*\", исключены из расчётов" }, curBlock);

            template.SetData(new { m_1 = DateTime.Now.Date.ToString("d MMM yyyy") }, curBlock);
            template.SetData(new { m1_0 = CommonUtils.CurrentUserFIO }, curBlock);
            template.SetData(new { m2 = FundOut.GetIGSDir() }, curBlock);
            // Rows 7 to 11 repeat as print titles on every printed page.
            template.AddPrintTitleRows("$7:$11");
            
            template.Save();
            template.Close();
            Utils.clearDictinary();
        }

        /// <summary>
        /// Writes the chemical analysis results for one type of sample: type 1, or type 2 with
        /// isWaterExt. It returns false without opening the file when there are no rows of that
        /// type. Rows sorted by num are processed three at a time, one block per three rows. Every
        /// three blocks form a sheet with its own header and sheet number, and the units and header
        /// text switch with isWaterExt.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private bool CreateChemReport(string path_export_temp, bool isWaterExt)
        {
            //запрос выбирает сразу все пробы 
            //на выходе DataTable , в которой строки - это пробы (возможно, объединенные по горизонтали), а столбцы - показатели
            DataTable chemical = Utils.GetOrderReportData_Chemical(OR_ID, this.DbHelper).Tables["Chemical"];

            DataTable tempSampleByType = chemical.Clone();
            //Формирование таблицы, отпоавленной на печать
            string resEvaluation = isWaterExt ? "type = 2" : "type = 1";
            foreach (DataRow r in chemical.Select(resEvaluation))
            {
                tempSampleByType.Rows.Add(r.ItemArray);
            }
            if (tempSampleByType.Rows.Count == 0)
            {
                return false;
            }

            // The loop reads the sorted copy dtBhsChem. Its bound uses tempSampleByType, which has
            // the same row count.
            tempSampleByType.DefaultView.Sort = "num";
            DataTable dtBhsChem = tempSampleByType.DefaultView.ToTable();
            dtBhsChem.Columns["ss_deep"].DataType = typeof(string);
            foreach (DataRow dr in dtBhsChem.Rows)
                dr["ss_deep"] = dr["ss_deep"].ToString() + " м";

            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);

            // The header names are added to SkipNames before any block is filled. The header
            // section at the end then writes them explicitly for each sheet.
            template.SkipNames.AddRange(new[]
            {
                "order_perm_num_cap",
                "order_perm_num",
                "org_name",
                "org_name_cap",
                "doc_name_cap",
                "headerCaption",
                "lstNumCap",
                "lstNum",
                "userCap"
            });

            var headerName = isWaterExt ? "РЕЗУЛЬТАТЫ ХИМИЧЕСКОГО АНАЛИЗА ПРОБ ВОДНЫХ ВЫТЯЖЕК" : "РЕЗУЛЬТАТЫ ХИМИЧЕСКОГО АНАЛИЗА ПРОБ ВОДЫ";

            DataTable dtTempSample = dtBhsChem.Clone();
            int curIteration = 0;
            // An offset of 14 + 1 + 3 + 38 = 56 rows is added to curBlock before every third block
            // after the first, at blocks 3, 6, 9 and so on.
            int offsetIfSkkIsDifferent = 14 + 1 /*header*/ + 3 /*weights*/ + 38 /*tableHead*/;
            int curBlock = 0;
            double iX = 0, iK = 0;
            // Each pass takes rows charge, charge + 1 and charge + 2, so the row count is expected
            // to be a multiple of three.
            for (int charge = 0; charge < tempSampleByType.Rows.Count; charge += 3)
            {
                dtTempSample.Rows.Add(dtBhsChem.Rows[charge].ItemArray);
                dtTempSample.Rows.Add(dtBhsChem.Rows[charge + 1].ItemArray);
                dtTempSample.Rows.Add(dtBhsChem.Rows[charge + 2].ItemArray);

                // colSumK and colSumA exist for this block only and are removed at the end of the
                // pass, so the clone keeps its original columns for the next three rows.
                var colSumK = dtTempSample.Columns.Add("colSumK", typeof (double));
                var colSumA = dtTempSample.Columns.Add("colSumA", typeof (double));
                //обработка

                var differentSubkinds = false;
                if (curIteration != 0 && curIteration % 3 == 0)
                {
                    differentSubkinds = true;
                }

                foreach (DataRow dr in dtTempSample.Rows)
                {
                    iX = 0;
                    iK = 0;

                    // colSumK sums col52 to col55 and colSumA sums col56 to col61, skipping nulls
                    // and rounding to two places; a sum of 0 leaves the cell empty. Example: col52
                    // = 1.2, col53 = 0.3, col54 null with col178 = 0.5, and col55 null give
                    // colSumK = 2.0.
                    if (dr["col52"] != DBNull.Value)
                        iK = iK + Convert.ToDouble(dr["col52"]);
                    if (dr["col53"] != DBNull.Value)
                        iK = iK + Convert.ToDouble(dr["col53"]);
                    // A missing col54 is replaced by col178 before summing, and the replacement is
                    // also what gets printed.
                    if (dr["col54"] == DBNull.Value)
                        dr["col54"] = dr["col178"];
                    if (dr["col54"] != DBNull.Value)
                        iK = iK + Convert.ToDouble(dr["col54"]);
                    if (dr["col55"] != DBNull.Value)
                        iK = iK + Convert.ToDouble(dr["col55"]);
                    if (dr["col56"] != DBNull.Value)
                        iX = iX + Convert.ToDouble(dr["col56"]);
                    if (dr["col57"] != DBNull.Value)
                        iX = iX + Convert.ToDouble(dr["col57"]);
                    if (dr["col58"] != DBNull.Value)
                        iX = iX + Convert.ToDouble(dr["col58"]);
                    if (dr["col59"] != DBNull.Value)
                        iX = iX + Convert.ToDouble(dr["col59"]);
                    if (dr["col60"] != DBNull.Value)
                        iX = iX + Convert.ToDouble(dr["col60"]);
                    if (dr["col61"] != DBNull.Value)
                        iX = iX + Convert.ToDouble(dr["col61"]);
                    iX = Math.Round(iX, 2);
                    iK = Math.Round(iK, 2);
                    if (iX != 0)
                        dr["colSumA"] = iX;
                    if (iK != 0)
                        dr["colSumK"] = iK;

                    // In the same way, col74, col75 and col76 fall back to col175, col176 and
                    // col177 when empty.
                    if (dr["col74"] == DBNull.Value)
                        dr["col74"] = dr["col175"];

                    if (dr["col75"] == DBNull.Value)
                        dr["col75"] = dr["col176"];

                    if (dr["col76"] == DBNull.Value)
                        dr["col76"] = dr["col177"];
                }

                if (differentSubkinds)
                {
                    curBlock += offsetIfSkkIsDifferent;
                }
                if (curIteration > 0)
                {
                    // Every block after the first calls ShiftRanges with the block index and the
                    // accumulated offset in curBlock.
                    template.ShiftRanges("end_loop", 0, curIteration, true, curBlock);
                }

                template.FillTableReverse("dataFieldsLab", dtTempSample, new Dictionary<string, object>(), 12, curIteration);
                // Units switch between mass-based (мг/кг, мг-экв/кг) for type 2 and volume-based
                // (мг/дм³, мг-экв/дм³) for type 1.
                template.SetData(new { ssDeepIdentType = isWaterExt ? "мг/кг" : "мг/дм³" }, curIteration);
                template.SetData(new { ssDeepValueType = isWaterExt ? "мг-экв/кг" : "мг-экв/дм³" }, curIteration);
                template.SetData(new { ssDeepValueUnit = "% экв" }, curIteration);
                #region Добавление данных о выработке
                template.SetData(new { deep_wh_cap = "Выработка №" }, curIteration);
                template.SetData(new { deep_bh_cap = "глуб. взятия:" }, curIteration);
                template.SetData(new { date_bh_cap = "дата взятия:" }, curIteration);
                // The borehole number and depth of a block are printed only from its first row.
                template.SetData(new { wh_value = dtTempSample.Rows[0]["bh_num_field"] }, curIteration);
                template.SetData(new { deep_bh_value = dtTempSample.Rows[0]["ss_deep"] }, curIteration);

                // col1000 is printed as dd.MM.yy when present and left blank when null.
                string date_d_place = dtTempSample.Rows[0]["col1000"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dtTempSample.Rows[0]["col1000"]).ToString("dd.MM.yy");
                template.SetData(new { date_bh_value = date_d_place }, curIteration);

                #endregion
                //окончание трабора и очистка буфера пробы
                template.SetData(new { m1_1 = string.Empty }, curIteration);
                dtTempSample.Rows.Clear();
                dtTempSample.Columns.Remove(colSumA);
                dtTempSample.Columns.Remove(colSumK);
                curIteration++;
            }

            #region Header

            // Headers are written on blocks 0, 3, 6 and so on, one per sheet of three blocks, with
            // sheet number i1 / 3 + 1; block 6 is sheet 3.
            for (int i1 = 0; i1 < curIteration; i1 += 3)         
            {
                template.SetData(new { headerName = headerName }, i1);
                template.SetData(new { order_perm_num = OrderPerNum }, i1);
                template.SetData(new { org_name = OrgName }, i1);
                template.SetData(new { order_perm_num_cap = "Номер уведомления/\nШифр заказа:" }, i1);
                template.SetData(new { org_name_cap = "Исполнитель:" }, i1);
                template.SetData(new { doc_name_cap = "Текстовое приложение № 4" }, i1);

                template.SetRangeFormatFromTemplate("doc_name_cap", i1);

                template.SetData(new { userCap = "Анализ произвел:" }, i1);
                template.SetRangeFormatFromTemplate("userCap", i1);

                template.SetData(new { lstNumCap = "Лист №" }, i1);
                template.SetData(new { lstNum = i1/3+1 }, i1);
            }

            template.ProcessOrgNameInChemReport();

            #endregion

            template.Save();
            template.Close();
            return true;
        }

        /// <summary>
        /// Writes the steel corrosivity table, one template row per CorrosiveData row, followed by
        /// a conclusion sentence built from the overall grade returned by
        /// GetOrderReportData_Corrosive. It returns false after a warning when no data set or no
        /// rows come back.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private bool Create_Corrosive_ReportSteel(string path_export_temp)
        {
            string resCorrosiveCon;
            DataSet ds = Utils.GetOrderReportData_Corrosive(OR_ID, this.DbHelper, out resCorrosiveCon);
            if (ds == null)
            {
                ShowMessage.ShowWarning("Не удалось получить данные для отчета.\n");
                return false;
            }
            DataTable corrosiveData = ds.Tables["CorrosiveData"];
            if (corrosiveData.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Пустой список данных.\n");
                return false;
            }

            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);
            DateTime temp_date = DateTime.Now;
            // Date text with guillemets around the day and the current culture's month name,
            // written into every row.
            string rep_date = temp_date.ToString("Дата: " + "\xAB" + "d" + "\xBB " + "MMMM yyyy г.");
            int curIteration = 0;
            double dTest;
            for (int i = 0; i < corrosiveData.Rows.Count; i++)
            {
                if (curIteration > 0)
                    template.ShiftRanges("end_loop", 1, curIteration, false, 0);

                // A cell that parses as a number in the current culture is printed rounded, with
                // ',' replaced by '.'; otherwise its raw text is printed. The borehole number is
                // rounded to a whole number and the other values to two places. col102 and col103
                // are printed under the names col1 and col2.
                if (Double.TryParse(corrosiveData.Rows[i]["BH_NUM_FIELD"].ToString(), out dTest))
                    template.SetData(new { BH_NUM_FIELD = Math.Round(dTest).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { BH_NUM_FIELD = corrosiveData.Rows[i]["BH_NUM_FIELD"].ToString() }, curIteration);
                
                if (Double.TryParse(corrosiveData.Rows[i]["SS_DEEP"].ToString(), out dTest))
                    template.SetData(new { SS_DEEP = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { SS_DEEP = corrosiveData.Rows[i]["SS_DEEP"].ToString() }, curIteration);
                //k
                if (Double.TryParse(corrosiveData.Rows[i]["col102"].ToString(), out dTest))
                    template.SetData(new { col1 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col1 = corrosiveData.Rows[i]["col102"].ToString() }, curIteration);
                //y
                if (Double.TryParse(corrosiveData.Rows[i]["col103"].ToString(), out dTest))
                    template.SetData(new { col2 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col2 = corrosiveData.Rows[i]["col103"].ToString() }, curIteration);
                //Скр(-5)
                if (Double.TryParse(corrosiveData.Rows[i]["col1_1"].ToString(), out dTest))
                    template.SetData(new { col1_1 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col1_1 = corrosiveData.Rows[i]["col1_1"].ToString() }, curIteration);
                //Скр(+5)
                if (Double.TryParse(corrosiveData.Rows[i]["col2_1"].ToString(), out dTest))
                    template.SetData(new { col2_1 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col2_1 = corrosiveData.Rows[i]["col2_1"].ToString() }, curIteration);
                template.SetData(new { col1000_1 = rep_date }, curIteration);
                curIteration++;
            }
            // curIteration now points at the last row, where the signatures and the conclusion go.
            curIteration--;
            string resCorrosive = string.Empty;
            // A non-empty grade is inflected to fit the sentence (низкая becomes низкой, and so
            // on), and an unlisted value is inserted unchanged. An empty grade leaves resCorrosive
            // empty.
            if (resCorrosiveCon != string.Empty)
            {
                switch (resCorrosiveCon)
                {
                    case "низкая": resCorrosiveCon = "низкой"; break;
                    case "средняя": resCorrosiveCon = "средней"; break;
                    case "высокая": resCorrosiveCon = "высокой"; break;
                }
                resCorrosive = "В соответствии с ГОСТ 9.602-2005 по отношению к стали грунты характеризуются " + resCorrosiveCon + " корозионной агрессивностью";
            }
            template.SetData(new { m1_0 = CommonUtils.CurrentUserFIO }, curIteration);
            template.SetData(new { m2 = FundOut.GetIGSDir() }, curIteration);
            template.SetData(new { resCorrosive }, curIteration);
            template.Save();
            template.Close();
            return true;
        }

        /// <summary>
        /// Soil corrosivity table from the CorrosiveGround table, using the same one-row-per-record
        /// scheme as the steel report. col1 to col8 are rounded when numeric, while col1_1 to
        /// col8_1 are copied as text. The closing sentence comes from GetResCorrosion with the soil
        /// table references.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private bool Create_Corrosive_ReportGran(string path_export_temp)
        {
            string resCorrosiveCon = string.Empty;
            string resCorrosivePb = string.Empty;
            string resCorrosiveAl = string.Empty;
            DataSet ds = Utils.GetOrderReportData_CorrosiveGround(OR_ID, this.DbHelper, out resCorrosiveCon, out resCorrosivePb, out resCorrosiveAl);
            if (ds == null)
            {
                ShowMessage.ShowWarning("Не удалось получить данные для отчета.\n");
                return false;
            }
            DataTable corrosiveData = ds.Tables["CorrosiveGround"];
            if (corrosiveData.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Пустой список данных.\n");
                return false;
            }

            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);
            DateTime temp_date = DateTime.Now;
            string rep_date = temp_date.ToString("Дата: " + "\xAB" + "d" + "\xBB " + "MMMM yyyy г.");
            int curIteration = 0;
            double dTest;
            for (int i = 0; i < corrosiveData.Rows.Count; i++)
            {
                if (curIteration > 0)
                    template.ShiftRanges("end_loop", 1, curIteration, false, 0);

                if (Double.TryParse(corrosiveData.Rows[i]["BH_NUM_FIELD"].ToString(), out dTest))
                    template.SetData(new { bh_num_field = Math.Round(dTest).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { bh_num_field = corrosiveData.Rows[i]["BH_NUM_FIELD"].ToString() }, curIteration);
                
                if (Double.TryParse(corrosiveData.Rows[i]["SS_DEEP"].ToString(), out dTest))
                    template.SetData(new { ss_deep = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { ss_deep = corrosiveData.Rows[i]["SS_DEEP"].ToString() }, curIteration);
                //k
                if (Double.TryParse(corrosiveData.Rows[i]["col1"].ToString(), out dTest))
                    template.SetData(new { col1 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col1 = corrosiveData.Rows[i]["col1"].ToString() }, curIteration);
                //y
                if (Double.TryParse(corrosiveData.Rows[i]["col2"].ToString(), out dTest))
                    template.SetData(new { col2 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col2 = corrosiveData.Rows[i]["col2"].ToString() }, curIteration);
                //F1/F2
                if (Double.TryParse(corrosiveData.Rows[i]["col3"].ToString(), out dTest))
                    template.SetData(new { col3 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col3 = corrosiveData.Rows[i]["col3"].ToString() }, curIteration);
                //Er/El
                if (Double.TryParse(corrosiveData.Rows[i]["col4"].ToString(), out dTest))
                    template.SetData(new { col4 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col4 = corrosiveData.Rows[i]["col4"].ToString() }, curIteration);
                //dE(Л/Л0)
                if (Double.TryParse(corrosiveData.Rows[i]["col5"].ToString(), out dTest))
                    template.SetData(new { col5 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col5 = corrosiveData.Rows[i]["col5"].ToString() }, curIteration);
                //dE(Ф2/Ф1)
                if (Double.TryParse(corrosiveData.Rows[i]["col6"].ToString(), out dTest))
                    template.SetData(new { col6 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col6 = corrosiveData.Rows[i]["col6"].ToString() }, curIteration);
                //dE(Щ/Щ0)
                if (Double.TryParse(corrosiveData.Rows[i]["col7"].ToString(), out dTest))
                    template.SetData(new { col7 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col7 = corrosiveData.Rows[i]["col7"].ToString() }, curIteration);
                //Cв
                if (Double.TryParse(corrosiveData.Rows[i]["col8"].ToString(), out dTest))
                    template.SetData(new { col8 = Math.Round(dTest,2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col8 = corrosiveData.Rows[i]["col8"].ToString() }, curIteration);
                //Скр(-5)
                template.SetData(new { col1_1 = corrosiveData.Rows[i]["col1_1"].ToString() }, curIteration);
                //Скр(+5)
                template.SetData(new { col2_1 = corrosiveData.Rows[i]["col2_1"].ToString() }, curIteration);
                //Cr(-5)
                template.SetData(new { col3_1 = corrosiveData.Rows[i]["col3_1"].ToString() }, curIteration);
                //Cr(+5)
                template.SetData(new { col4_1 = corrosiveData.Rows[i]["col4_1"].ToString() }, curIteration);
                //Ср(-5)
                template.SetData(new { col5_1 = corrosiveData.Rows[i]["col5_1"].ToString() }, curIteration);
                //Ср(+5)
                template.SetData(new { col6_1 = corrosiveData.Rows[i]["col6_1"].ToString() }, curIteration);
                //Clг(-5)
                template.SetData(new { col7_1 = corrosiveData.Rows[i]["col7_1"].ToString() }, curIteration);
                //Clг(+5)
                template.SetData(new { col8_1 = corrosiveData.Rows[i]["col8_1"].ToString() }, curIteration);

                curIteration++;
            }
            // The signatures, date and conclusion go to the last row index.
            curIteration--;
            //Заключение по агрессивности
            string resCorrosive = GetResCorrosion(resCorrosiveCon, resCorrosivePb, resCorrosiveAl, false);
            
            template.SetData(new { m1_0 = CommonUtils.CurrentUserFIO }, curIteration);
            template.SetData(new { col1000_1 = rep_date }, curIteration);
            template.SetData(new { m2 = FundOut.GetIGSDir() }, curIteration);
            template.SetData(new { m3 = resCorrosive }, curIteration);
            template.Save();
            template.Close();
            return true;
        }

        /// <summary>
        /// Groundwater corrosivity report. Rows are counted by pressure_water: 1 goes into
        /// cntGrWater, any other value (null counts as 0) into cntPressWater. When both kinds
        /// occur, the sheet is split into two tables at row index cntPressWater, with a 7-row
        /// shift, a copied header format and the label '2. Напорные воды'. The conclusion for the
        /// first table is written into the row just before the split, and the closing conclusion
        /// into the last row.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private bool Create_Corrosive_ReportWater(string path_export_temp)
        {
            string resCorrosiveCon = string.Empty,
                   resCorrosivePb = string.Empty,
                   resCorrosiveAl = string.Empty,
                   resCorrosiveConPress = string.Empty;

            DataTable corrosiveData = Utils.GetOrderReportData_CorrosiveWater(OR_ID, this.DbHelper, out resCorrosiveCon, out resCorrosiveConPress, out resCorrosivePb, out resCorrosiveAl);
            int cntGrWater = 0;
            int cntPressWater = 0;

            foreach (DataRow dr in corrosiveData.Rows)
            {
                if ((dr["pressure_water"] == DBNull.Value ? 0 : Convert.ToInt32(dr["pressure_water"])) == 1)
                    cntGrWater++;
                else
                    cntPressWater++;
            }

            //Если нет нужных данных для заполнения отчета
            if (corrosiveData.Rows.Count == 0)
            {
                ShowMessage.ShowWarning("Пустой список данных.\n");
                return false;
            }

            TemplateWrapper template = TemplateWrapper.Open(path_export_temp);
            DateTime temp_date = DateTime.Now;
            string rep_date = temp_date.ToString("Дата: " + "\xAB" + "d" + "\xBB " + "MMMM yyyy г.");

            // The first table's label depends only on whether any row has a pressure_water value
            // other than 1.
            string tableName = cntPressWater > 0 ? "1. Грунтовые воды со свободной поверхностью" : "1. Напорные воды";
            template.SetData(new { dislabel = tableName }, 0);

            int curIteration = 0;
            double dTest = 0;
            bool fFlag = false;
            string ResCorrosive = string.Empty;
            for (int i = 0; i < corrosiveData.Rows.Count; i++)
            {
                fFlag = false;

                if (curIteration > 0)
                {
                    // если надо разделить на таблицы
                    if (cntGrWater > 0 && cntPressWater > 0 && cntPressWater == i)
                    {
                        // The split is detected only at index cntPressWater, so the rows counted
                        // in cntPressWater are expected to come first in corrosiveData.
                        template.ShiftRanges("end_loop", 7, curIteration, false, 0);
                        fFlag = true;
                    }
                    else
                        template.ShiftRanges("end_loop", 1, curIteration, false, 0);
                }

                if(fFlag)
                {
                    // The new header cell is named with the '_?<index>' suffix of the current
                    // block and takes the format of the original table_name cell.
                    template.SetFormat("table_name_?" + curIteration, "table_name");//скопировать формат заголовка в новую таблицу
                    template.SetData(new { dislabel = "2. Напорные воды" }, curIteration);
                }

                // Numeric cells follow the steel report's rule: whole numbers for the borehole
                // number, two places otherwise, raw text when not numeric. filtr_koeff and the
                // col*_1 fields are copied as text.
                if (Double.TryParse(corrosiveData.Rows[i]["bh_num_field"].ToString(), out dTest))
                    template.SetData(new { wh_value = Math.Round(dTest).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { wh_value = corrosiveData.Rows[i]["bh_num_field"].ToString() }, curIteration);

                if (Double.TryParse(corrosiveData.Rows[i]["ss_deep"].ToString(), out dTest))
                    template.SetData(new { ss_deep = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { ss_deep = corrosiveData.Rows[i]["ss_deep"].ToString() }, curIteration);

                //Кф
                template.SetData(new { filtr_koeff = corrosiveData.Rows[i]["filtr_koeff"].ToString() }, curIteration);
                //k
                if (Double.TryParse(corrosiveData.Rows[i]["col1"].ToString(), out dTest))
                    template.SetData(new { col1 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col1 = corrosiveData.Rows[i]["col1"].ToString() }, curIteration);
                //y
                if (Double.TryParse(corrosiveData.Rows[i]["col2"].ToString(), out dTest))
                    template.SetData(new { col2 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col2 = corrosiveData.Rows[i]["col2"].ToString() }, curIteration);
                //h P2
                if (Double.TryParse(corrosiveData.Rows[i]["col3"].ToString(), out dTest))
                    template.SetData(new { col3 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col3 = corrosiveData.Rows[i]["col3"].ToString() }, curIteration);
                //h P1-P2
                if (Double.TryParse(corrosiveData.Rows[i]["col4"].ToString(), out dTest))
                    template.SetData(new { col4 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col4 = corrosiveData.Rows[i]["col4"].ToString() }, curIteration);
                //i
                if (Double.TryParse(corrosiveData.Rows[i]["col5"].ToString(), out dTest))
                    template.SetData(new { col5 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col5 = corrosiveData.Rows[i]["col5"].ToString() }, curIteration);
                //K
                if (Double.TryParse(corrosiveData.Rows[i]["col6"].ToString(), out dTest))
                    template.SetData(new { col6 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col6 = corrosiveData.Rows[i]["col6"].ToString() }, curIteration);
                //Q
                if (Double.TryParse(corrosiveData.Rows[i]["col7"].ToString(), out dTest))
                    template.SetData(new { col7 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col7 = corrosiveData.Rows[i]["col7"].ToString() }, curIteration);
                //μ
                if (Double.TryParse(corrosiveData.Rows[i]["col8"].ToString(), out dTest))
                    template.SetData(new { col8 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col8 = corrosiveData.Rows[i]["col8"].ToString() }, curIteration);
                //Cв
                if (Double.TryParse(corrosiveData.Rows[i]["col9"].ToString(), out dTest))
                    template.SetData(new { col9 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col9 = corrosiveData.Rows[i]["col9"].ToString() }, curIteration);
                //Cm
                if (Double.TryParse(corrosiveData.Rows[i]["col10"].ToString(), out dTest))
                    template.SetData(new { col10 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col10 = corrosiveData.Rows[i]["col10"].ToString() }, curIteration);
                //Ca
                if (Double.TryParse(corrosiveData.Rows[i]["col11"].ToString(), out dTest))
                    template.SetData(new { col11 = Math.Round(dTest, 2).ToString().Replace(",", ".") }, curIteration);
                else
                    template.SetData(new { col11 = corrosiveData.Rows[i]["col11"].ToString() }, curIteration);
                //Скр(-5)
                template.SetData(new { col1_1 = corrosiveData.Rows[i]["col1_1"].ToString() }, curIteration);
                //Скр(+5)
                template.SetData(new { col2_1 = corrosiveData.Rows[i]["col2_1"].ToString() }, curIteration);
                //Cr(-5)
                template.SetData(new { col3_1 = corrosiveData.Rows[i]["col3_1"].ToString() }, curIteration);
                //Cr(+5)
                template.SetData(new { col4_1 = corrosiveData.Rows[i]["col4_1"].ToString() }, curIteration);
                //Ср(-5)
                template.SetData(new { col5_1 = corrosiveData.Rows[i]["col5_1"].ToString() }, curIteration);
                //Ср(+5)
                template.SetData(new { col6_1 = corrosiveData.Rows[i]["col6_1"].ToString() }, curIteration);
                //Clг(-5)
                template.SetData(new { col7_1 = corrosiveData.Rows[i]["col7_1"].ToString() }, curIteration);
                //Clг(+5)
                template.SetData(new { col8_1 = corrosiveData.Rows[i]["col8_1"].ToString() }, curIteration);
                //CaCO3(-5)
                template.SetData(new { col9_1 = corrosiveData.Rows[i]["col9_1"].ToString() }, curIteration);
                //CaCO3(+5)
                template.SetData(new { col10_1 = corrosiveData.Rows[i]["col10_1"].ToString() }, curIteration);
                //pH(-5)
                template.SetData(new { col11_1 = corrosiveData.Rows[i]["col11_1"].ToString() }, curIteration);

                if (fFlag)
                {
                    ResCorrosive = GetResCorrosion(resCorrosiveCon, resCorrosivePb, resCorrosiveAl, true);
                    template.SetData(new { m3 = ResCorrosive }, curIteration - 1);
                }

                curIteration++;
            }
            // The final conclusion uses GetResCorrosionPress when any row has pressure_water = 1,
            // and GetResCorrosion with the water table references otherwise.
            curIteration--;

            //Заключение по агрессивности (по результатам всего запроса всех таблиц)
            if (cntGrWater > 0)
                ResCorrosive = GetResCorrosionPress(resCorrosiveConPress);
            else
                ResCorrosive = GetResCorrosion(resCorrosiveCon, resCorrosivePb, resCorrosiveAl, true);

            template.SetData(new { m1_0 = CommonUtils.CurrentUserFIO }, curIteration);
            template.SetData(new { col1000_1 = rep_date }, curIteration);
            template.SetData(new { m2 = FundOut.GetIGSDir() }, curIteration);
            template.SetData(new { m3 = ResCorrosive }, curIteration);
            template.Save();
            template.Close();
            return true;
        }

        #region Additional methods

        /// <summary>
        /// Appends up to five summary rows to a block's sample table, each only if it carries a
        /// value: count, mean, coefficient of variation, X0.95 and X0.85. Samples are rows 0 to
        /// TempRow_iCnt - 1, and a cell whose 'row&lt;i&gt;&lt;column&gt;' key is in
        /// dIgnoredToExcel does not count. The method also adds formatting keys for the new rows to
        /// dIgnoredToExcel, which the caller then passes to FillTable.
        /// </summary>
        private void AddAggrRowsToLabTable(DataTable dtLabs, Dictionary<string, object> dIgnoredToExcel)
        {
            // The sample count is fixed before any summary row is added, so later loops never read
            // summary rows as samples.
            int TempRow_iCnt = dtLabs.Rows.Count;

            var grCount = new List<int>();

            DataRow TempRowCnt = dtLabs.NewRow();
            TempRowCnt["bh_num_field"] = "Кол-во";

            // количество
            for (int i = 0; i < dtLabs.Rows.Count; i++)
            {
                foreach (DataColumn dc in dtLabs.Columns)
                {
                    // Physical columns are counted per column. Grain-size columns are counted per
                    // sample instead: grCount collects the indexes of samples with at least one
                    // grain-size value, regardless of exclusions.
                    if (notGranuloCols.Contains(dc.ColumnName) && dtLabs.Rows[i][dc] != DBNull.Value &&
                        !dIgnoredToExcel.Keys.Contains("row" + i + dc.ColumnName))
                    {
                        if (TempRowCnt[dc] == DBNull.Value)
                            TempRowCnt[dc] = 1;
                        else
                            TempRowCnt[dc] = Convert.ToInt32(TempRowCnt[dc]) + 1;
                    }

                    if (granuloCols.Contains(dc.ColumnName) && dtLabs.Rows[i][dc] != DBNull.Value && !grCount.Contains(i))
                    {
                        grCount.Add(i);
                    }
                }
            }

            // The grain-size count is stored as the value of a 'rowCountCaption<row><col43>' key
            // instead of in the row. col43 of the count row gets 0, which also makes the row
            // non-empty.
            if (grCount.Count > 0)
            {
                dIgnoredToExcel.Add("rowCountCaption" + TempRow_iCnt + granuloFirstCol, grCount.Count);
                TempRowCnt[granuloFirstCol] = 0;
            }

            hasValue = AddNotEmptyRowToTable(TempRowCnt, dtLabs);
            if (hasValue)
            {
                // On the count row, SS_DEEP holds the number of samples. The row is tagged both
                // bold and with number format '###0', including its SS_DEEP cell.
                TempRowCnt["SS_DEEP"] = TempRow_iCnt;
                FilldIgnoredToExcel(dtLabs.Rows.Count - 1, dIgnoredToExcel, TempRowCnt, "rowBold", null, true);
                FilldIgnoredToExcel(dtLabs.Rows.Count - 1, dIgnoredToExcel, TempRowCnt, "rowNumFormat", "###0", true); // ###0 отображение
            }

            DataRow TempRowMid = dtLabs.NewRow();
            TempRowMid["bh_num_field"] = "Средн.знач.";
            foreach (DataColumn dc in dtLabs.Columns)
            {
                int iCnt = 0;
                double iSum = 0;
                hasValue = false;

                if (notGranuloCols.Contains(dc.ColumnName) || granuloCols.Contains(dc.ColumnName))
                {
                    for (int i = 0; i < TempRow_iCnt; i++)
                    {
                        // Means skip excluded and null cells, with one exception: in grain-size
                        // columns, a null in a sample that has other grain-size values counts as
                        // 0. For example, values 10, null and 20 in three such samples give 30 / 3
                        // = 10.
                        if (dtLabs.Rows[i][dc] != DBNull.Value && !dIgnoredToExcel.Keys.Contains("row" + i + dc.ColumnName))
                        {
                            iCnt++;
                            iSum = iSum + Convert.ToDouble(dtLabs.Rows[i][dc]);
                            hasValue = true;
                        }
                        else if (granuloCols.Contains(dc.ColumnName) && grCount.Contains(i) &&
                            !dIgnoredToExcel.Keys.Contains("row" + i + dc.ColumnName))
                        {
                            iCnt++;
                        }
                    }
                }

                if (hasValue)
                {
                    int precicion = 3;
                    int precicionFactorCode;
                    // Precision comes from GetFtScale of the number after 'col' (col24 gives 24).
                    // 3 is used when the name has no number or the scale is -1.
                    if (dc.ColumnName.Length > 3 && Int32.TryParse(dc.ColumnName.Substring(3), out precicionFactorCode))
                    {
                        precicion = DRARARO_ClassifiersCore.DBHelper.GetFtScale(precicionFactorCode);
                    }
                    if (precicion == -1)
                    {
                        precicion = 3;
                    }
                    TempRowMid[dc] = Math.Round(iSum/iCnt, precicion);
                }
            }

            hasValue = AddNotEmptyRowToTable(TempRowMid, dtLabs);
            if (hasValue)
            {
                FilldIgnoredToExcel(dtLabs.Rows.Count - 1, dIgnoredToExcel, TempRowMid, "rowBold");
                // CorrectSum then adjusts the mean grain-size fractions toward a total of 100.
                CorrectSum(TempRowMid);
            }

            DataRow TempRowX1 = dtLabs.NewRow();
            TempRowX1["bh_num_field"] = "Коэф.вариации";
            DataRow TempRowX2 = dtLabs.NewRow();
            TempRowX2["bh_num_field"] = "X0.95";
            DataRow TempRowX3 = dtLabs.NewRow();
            TempRowX3["bh_num_field"] = "X0.85";

            foreach (DataColumn dc in dtLabs.Columns)
            {
                double X = 0;
                double Y = 0;
                double A = 0;
                double B = 0;
                int iCnt = 0;
                double iSum = 0;

                // Variation statistics are computed only for variationCols that have a mean. V = s
                // / mean, rounded to 3 places, where s is the sample standard deviation of the
                // non-excluded values, and at least two values are required. Example: 1.9, 2.0 and
                // 2.1 give mean 2.0, s = 0.1 and V = 0.05.
                if (variationCols.Contains(dc.ColumnName) && TempRowMid[dc] != DBNull.Value)
                {
                    A = Convert.ToDouble(TempRowMid[dc]);
                    for (int i = 0; i < TempRow_iCnt; i++)
                    {
                        if (dtLabs.Rows[i][dc] != DBNull.Value &&
                            !dIgnoredToExcel.Keys.Contains("row" + i + dc.ColumnName))
                        {
                            iCnt++;
                            iSum = iSum + Math.Pow((Convert.ToDouble(dtLabs.Rows[i][dc]) - A), 2);
                        }
                    }
                    if (iCnt > 1)
                    {
                        B = Math.Round(Math.Sqrt(iSum/(iCnt - 1))/A, 3);
                        TempRowX1[dc] = B;

                        if (variationErrorCols.Contains(dc.ColumnName) && iCnt > 3)
                        {
                            // For a column in variationErrorCols with more than three values, X
                            // and Y come from GetValuesFromE2 for n - 1. The bounds are mean·(1 -
                            // X·V/√n) and mean·(1 - Y·V/√n), rounded to 3 places. Example: mean
                            // 0.25, V = 0.1, n = 4 and X = 2 give 0.25·(1 - 0.1) = 0.225.
                            DRARARO_ClassifiersCore.Utils.GetValuesFromE2(iCnt - 1, out X, out Y);
                            TempRowX2[dc] = Math.Round(A*(1 - X*B/Math.Sqrt(iCnt)), 3);
                            TempRowX3[dc] = Math.Round(A*(1 - Y*B/Math.Sqrt(iCnt)), 3);
                        }
                    }
                }
            }
            hasValue = AddNotEmptyRowToTable(TempRowX1, dtLabs);
            if (hasValue)
                FilldIgnoredToExcel(dtLabs.Rows.Count - 1, dIgnoredToExcel, TempRowX1, "rowBold");

            hasValue = AddNotEmptyRowToTable(TempRowX2, dtLabs);
            if (hasValue)
            {
                FilldIgnoredToExcel(dtLabs.Rows.Count - 1, dIgnoredToExcel, TempRowX2, "rowBold");
                // The X0.95 and X0.85 rows also get a 'rowUnder<row>bh_num_field' key.
                dIgnoredToExcel.Add("rowUnder" + (dtLabs.Rows.Count - 1) + "bh_num_field", null);
            }

            hasValue = AddNotEmptyRowToTable(TempRowX3, dtLabs);
            if (hasValue)
            {
                FilldIgnoredToExcel(dtLabs.Rows.Count - 1, dIgnoredToExcel, TempRowX3, "rowBold");
                dIgnoredToExcel.Add("rowUnder" + (dtLabs.Rows.Count - 1) + "bh_num_field", null);
            }
        }

        /// <summary>
        /// Replaces every ',' with '.', so the fractions sent to SumCorrection do not depend on the
        /// culture: '33,3' becomes '33.3'.
        /// </summary>
        private string ForCorrectSumOnly_CorrectDouble(string p)
        {
            string retVal = p;
            if (p.Contains(','))
            {
                retVal = p.Replace(",", ".");
            }
            return retVal;
        }

        /// <summary>
        /// Checks the grain-size fractions of a mean row. When the present fractions do not add up
        /// to exactly 100, it sends them as a ';'-separated list, together with their total, to
        /// DbHelper.SumCorrection. The returned values are written back in granuloCols order,
        /// skipping empty cells. Example: 33.3, 33.3 and 33.3 total 99.9 and are sent as
        /// '33.3;33.3;33.3'. If SumCorrection returns no rows, the values stay unchanged.
        /// </summary>
        private void CorrectSum(DataRow dr)
        {
            var sb = new StringBuilder();
            decimal sum = 0;

            foreach (string curCol in granuloCols)
            {
                if (dr[curCol] != DBNull.Value)
                {
                    sb.Append(ForCorrectSumOnly_CorrectDouble(dr[curCol].ToString()) + ";");
                    sum += Convert.ToDecimal(dr[curCol]);
                }
            }

            if (sb.Length > 0 && sum != 100)
            {
                sb = sb.Remove(sb.Length - 1, 1);

                DataTable dtCorrected = DbHelper.SumCorrection(sb.ToString(), Convert.ToDouble(sum));
                if (dtCorrected.Rows.Count > 0)
                {
                    int n = 0;
                    foreach (string curCol in granuloCols)
                    {
                        if (dr[curCol] != DBNull.Value)
                        {
                            dr[curCol] = dtCorrected.Rows[n][0];
                            sum += Convert.ToDecimal(dtCorrected.Rows[n][0]);
                            n++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds row to dt and returns true when some column whose name is not exactly
        /// 'BH_NUM_FIELD' holds a value. The local named empty is true in that case.
        /// </summary>
        private bool AddNotEmptyRowToTable(DataRow row, DataTable dt)
        {
            bool empty = false;
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName != "BH_NUM_FIELD" && row[dc] != DBNull.Value)
                {
                    empty = true;
                    break;
                }
            }
            if (empty)
                dt.Rows.Add(row);
            return empty;
        }

        /// <summary>
        /// Builds the conclusion text from up to three grades. A concrete sentence cites tables В.3
        /// and В.4 for water, or В.1 and В.2 for soil. A ГОСТ sentence follows for lead and
        /// aluminium cable sheaths. Known grade words are inflected to fit the sentence, and
        /// unknown ones pass through. When all three grades are empty, the result is empty.
        /// </summary>
        private string GetResCorrosion(string resCorrosiveCon, string resCorrosivePb, 
            string resCorrosiveAl, bool isWater)
        {
            string retVal = string.Empty;
            string isWaterOrGrunt = isWater ? "3 и В.4" : "1 и В.2";
            if (resCorrosiveCon != string.Empty)
            {
                switch (resCorrosiveCon)
                {
                    case "низкая": resCorrosiveCon = "слабоагрессивны"; break;
                    case "средняя": resCorrosiveCon = "среднеагрессивны"; break;
                    case "высокая": resCorrosiveCon = "высокоагрессивны"; break;
                    case "неагрес": resCorrosiveCon = "неагрессивны"; break;
                }
                retVal = "В соответствии с таблицами В." + isWaterOrGrunt + " СП 28.13330.2012 по отношению к бетону нормальной проницаемости грунтовые воды " + resCorrosiveCon + ".\n";
            }
            if (resCorrosivePb != string.Empty || resCorrosiveAl != string.Empty)
            {
                retVal = retVal + "В соответствии с ГОСТ 9.602-2005 грунтовые воды характеризуются ";
                if (resCorrosivePb != string.Empty)
                {
                    switch (resCorrosivePb)
                    {
                        case "низкая": resCorrosiveCon = "низкой"; break;
                        case "средняя": resCorrosiveCon = "средней"; break;
                        case "высокая": resCorrosiveCon = "высокой"; break;
                    }
                    retVal = retVal + resCorrosiveCon + " коррозионной агрессивностью по отношению к свинцовой оболочке кабеля";
                    // A comma follows the lead part when an aluminium part comes next, and a full
                    // stop otherwise.
                    retVal += resCorrosiveAl == string.Empty ? "." : ",";
                }
                if (resCorrosiveAl != string.Empty)
                {
                    switch (resCorrosiveAl)
                    {
                        case "низкая": resCorrosiveAl = "низкой"; break;
                        case "средняя": resCorrosiveAl = "средней"; break;
                        case "высокая": resCorrosiveAl = "высокой"; break;
                    }
                    retVal = retVal + resCorrosiveAl + " коррозионной агрессивностью по отношению к алюминиевой оболочке кабеля.";
                }
            }
            return retVal;
        }

        /// <summary>
        /// Concrete conclusion for pressure water from a single grade, citing tables В.3 and В.4.
        /// An empty grade gives an empty string.
        /// </summary>
        private string GetResCorrosionPress(string resCorrosiveConPress)
        {
            string retVal = string.Empty;
            if (resCorrosiveConPress != string.Empty)
            {
                switch (resCorrosiveConPress)
                {
                    case "низкая": resCorrosiveConPress = "слабоагессивны"; break;
                    case "средняя": resCorrosiveConPress = "среднеагрессивны"; break;
                    case "высокая": resCorrosiveConPress = "высокоагрессивны"; break;
                    case "неагрес": resCorrosiveConPress = "неагрессивны"; break;
                }
                retVal = "В соответствии с таблицами В.3 и В.4 СП 28.13330.2012 по отношению к бетону нормальной проницаемости напорные воды " + resCorrosiveConPress + ".\n";
            }
            return retVal;

        }
        #endregion

        /// <summary>
        /// Copies the legend workbook to the chosen file without filling it, then offers to open
        /// it.
        /// </summary>
        private void btnLegend_Click(object sender, EventArgs e)
        {
            string template_export = Application.StartupPath + "\\ExcelReports\\Условные обозначения.xls";

            string path_export;
            var saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = savedirectory.Remove(savedirectory.Length - 1);
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.SupportMultiDottedExtensions = true;
            // Here the tag already contains the extension, giving '<order number>_Условные
            // обозначения.xls'.
            saveFileDialog1.FileName = string.Format("{0}_{1}", CommonUtils.RemoveIllegalFileNameSymbols(OrderPerNum), "Условные обозначения.xls");
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CommonUtils.setUserAppDataRegistryValue("ReportSavePath", Path.GetDirectoryName(saveFileDialog1.FileName) + "\\");
                savedirectory = CommonUtils.getUserAppDataRegistryValue("ReportSavePath").ToString();
                // A locked or read-only target file is reported and the export stops.
                try
                {
                    File.Copy(template_export, saveFileDialog1.FileName, true);
                }
                catch (IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    return;
                }
                catch (UnauthorizedAccessException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу отчета. Возможно, он используется другой программой,\nлибо отсутсвуют права доступа к файлу.");
                    return;
                }
                path_export = saveFileDialog1.FileName;
            }
            else
                return;

            saveFileDialog1.Dispose();

            if (ShowMessage.ShowYesNo("Вы хотите открыть сформированный файл?", "Открытие файла") == System.Windows.Forms.DialogResult.Yes)
                ShowFile(path_export);
        }

        /// <summary>
        /// Opens the file with the program associated with its type through Process.Start. A
        /// Win32Exception, for example when no program is associated, is shown as a warning.
        /// </summary>
        private void ShowFile(string FileName)
        {
            try
            {
                Process.Start(FileName);
            }
            catch (Win32Exception)
            {
                DRARARO_Utils.ShowMessage.ShowWarning("Не найдено программы для запуска выбранного файла.");
            }
        }
    }
}
