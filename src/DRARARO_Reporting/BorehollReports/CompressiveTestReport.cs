using System.Collections.Generic;
using System.Data;

namespace DRARARO_Reporting.BorehollReports
{
    /// <summary>
    /// Результаты компрессионных испытаний (выработки или всего отчета): пробы с показателями и
    /// ступени нагрузки испытаний.
    /// </summary>
    public class CompressiveTestReport : ReportBase
    {
        private static readonly Dictionary<string, string> SampleCaptions = new Dictionary<string, string>
        {
            { "BH_NUM_FIELD", "№ выработки" },
            { "SS_DEEP", "Глубина отбора, м" },
            { "GB_N", "ИГЭ" }
        };

        private static readonly Dictionary<string, string> TestCaptions = new Dictionary<string, string>
        {
            { "BH_NUM_FIELD", "№ выработки" },
            { "SS_DEEP", "Глубина отбора, м" },
            { "TV_VALUE", "Давление, МПа" },
            { "FV_VALUE", "Значение" },
            { "CALC_USE", "Учитывается в расчете" }
        };

        public CompressiveTestReport()
            : base("Результаты компрессионных испытаний грунтов", true)
        {
        }

        /// <summary>
        /// labData — строки испытаний (ступени нагрузки), labTable — таблица проб с показателями
        /// (столбцы с подписями), номер уведомления и исполнитель — в шапку.
        /// </summary>
        public void BindData(int orId, DataTable labData, DataTable labTable, string orderPermNum, string orgName)
        {
            Begin(orderPermNum, orgName);
            HeaderLines.Add("Отчет: " + orId);
            AddSection("Пробы и показатели", labTable, IsValueColumn, SampleCaptions);
            string sort = labData != null && labData.Columns.Contains("SS_DEEP") ? "SS_DEEP, TV_VALUE" : null;
            // только ступени нагрузки с результатом, без служебных строк (TV_ID от 1000)
            string filter = sort != null ? "TV_ID < 1000 AND FV_VALUE IS NOT NULL" : null;
            // давление ступени — как введено (0,0125, а не 0,013)
            AddSection("Ступени нагрузки", labData, c => false, TestCaptions, filter, sort, new[] { "TV_VALUE" });
        }
    }
}
