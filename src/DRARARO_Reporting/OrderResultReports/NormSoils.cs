/*
 * Builds the landscape report of normative and design soil characteristics. Begin writes the two
 * header lines, then ReportSections.AddAll feeds each DataSet table through AddSection.
 */
using System.Collections.Generic;
using System.Data;

namespace DRARARO_Reporting.OrderResultReports
{
    /// <summary>
    /// Нормативные и расчетные значения характеристик грунтов по результатам заказа: раздел на каждую таблицу полученных данных.
    /// </summary>
    public class NormSoils : ReportBase
    {
        private static readonly Dictionary<string, string> TableCaptions = new Dictionary<string, string>
        {
            { "GeoTechs", "ИГЭ" }, { "LabData", "Характеристики" }
        };

        /// <summary>
        /// Keys are column names in the data; a listed column is always included and relabelled
        /// with its symbol and unit. "col24I" and "col24II" would pass IsValueColumn anyway,
        /// because the character after "col" is a digit.
        /// </summary>
        private static readonly Dictionary<string, string> ColumnCaptions = new Dictionary<string, string>
        {
            { "col32", "ρ, г/см³" }, { "col21", "ρs, г/см³" }, { "col24", "Wp, д.е." }, { "col31", "e, д.е." }, { "col29", "ρd, г/см³" }, { "col28", "W, д.е." }, { "col18", "φ, град" }, { "col19", "c, кПа" }, { "col20", "E, МПа" }, { "col24I", "Расчетное (I)" }, { "col24II", "Расчетное (II)" }
        };

        public NormSoils()
            : base("Нормативные и расчетные значения характеристик грунтов", true)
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
