/*
 * Builds the soil-corrosivity report the same way as the other order-result reports. Begin resets
 * the header, then each table of the received DataSet becomes an AddSection section on a landscape
 * page.
 */
using System.Collections.Generic;
using System.Data;

namespace DRARARO_Reporting.OrderResultReports
{
    /// <summary>
    /// Коррозионная агрессивность грунтов по результатам заказа: раздел на каждую таблицу полученных данных.
    /// </summary>
    public class CorrosiveReport : ReportBase
    {
        private static readonly Dictionary<string, string> TableCaptions = new Dictionary<string, string>
        {
            { "CorrosiveData", "Коррозионная агрессивность грунтов по отношению к стали" }
        };

        /// <summary>
        /// Listed columns are always taken into a section, even when IsValueColumn would reject
        /// them, and they get these headings instead of their own captions.
        /// </summary>
        private static readonly Dictionary<string, string> ColumnCaptions = new Dictionary<string, string>
        {
            { "col1_1", "Агрессивность по сопротивлению" }, { "col2_1", "Агрессивность по плотности тока" }
        };

        public CorrosiveReport()
            : base("Коррозионная агрессивность грунтов", true)
        {
        }

        public void BindData(DataSet dataSet, string orderPerNum, string orgName)
        {
            Begin(orderPerNum, orgName);
            ReportSections.AddAll(dataSet, TableCaptions, ColumnCaptions,
                (caption, table, captions) => AddSection(caption, table, IsValueColumn, captions));
        }
    }
}
