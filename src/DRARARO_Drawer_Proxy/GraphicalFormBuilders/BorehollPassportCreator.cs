/*
 * Builds the passport of one working as an Excel file from a template. Create saves a copy of the
 * template, and Fill writes into it in order: header fields, four fixed tables (layers,
 * groundwater, directives, probes), then one repeating block per non-empty lab table, then the
 * signature. The private helpers turn the Boreholl's lists, array and dictionaries into
 * DataTables. Missing numbers become DBNull, and unset dates become empty strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DRARARO_Domain.GeoEntities;
using DRARARO_Utils;
using ExcelExporter;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    /// <summary>
    /// Паспорт выработки (документ Excel по шаблону ExcelReports): сведения о выработке, слои,
    /// грунтовые воды, указания, данные зондирования и таблицы лабораторных испытаний.
    /// </summary>
    public class BorehollPassportCreator
    {
        private const string PassportTemplate = "Паспорт выработки.xls";

        public void Create(Boreholl boreholl, Dictionary<CommonUtils.LabTypes, DataTable> labTables)
        {
            // The file name uses the working's name. A null path from the save step ends the
            // method without filling anything.
            string path = ExcelDocument.SaveTemplateCopy(PassportTemplate, "Паспорт_" + boreholl.Name, "Сохранить паспорт выработки");
            if (path == null)
                return;
            Fill(path, boreholl, labTables);
            ExcelDocument.OfferToOpen(path);
        }

        /// <summary>
        /// Заполняет копию шаблона паспорта.
        /// </summary>
        private static void Fill(string path, Boreholl boreholl, Dictionary<CommonUtils.LabTypes, DataTable> labTables)
        {
            using (TemplateWrapper template = TemplateWrapper.Open(path))
            {
                // All header fields go into block 0. The lab blocks below use their own indexes.
                template.SetData(new
                {
                    boreholl.Name,
                    Kind = KindCaption(boreholl.BorehollKind),
                    boreholl.OrderFieldNumber,
                    boreholl.ArchNumber,
                    boreholl.Address,
                    OrganizationName = string.IsNullOrEmpty(boreholl.OwnerTypeAndOrgName) ? boreholl.OrganizationName : boreholl.OwnerTypeAndOrgName,
                    Coords = boreholl.CoordX + " / " + boreholl.CoordY + ", Z = " + boreholl.CoordZ,
                    Date = boreholl.Date == DateTime.MinValue ? string.Empty : boreholl.Date.ToString("dd.MM.yyyy"),
                    Depth = boreholl.DepthStr,
                    Planshet = (boreholl.PlanshetNumber ?? "") + (string.IsNullOrEmpty(boreholl.NumberByPlanshet) ? "" : ", № " + boreholl.NumberByPlanshet)
                }, 0);

                template.FillTable("layers", Layers(boreholl), null, 0);
                template.FillTable("waters", Waters(boreholl), null, 0);
                template.FillTable("directives", Directives(boreholl), null, 0);
                template.FillTable("probes", Probes(boreholl), null, 0);

                // block counts the lab tables written so far. As in the inventory report,
                // ShiftRanges is called only before the second and later tables.
                int block = 0;
                if (labTables != null)
                    foreach (KeyValuePair<CommonUtils.LabTypes, DataTable> lab in labTables)
                    {
                        // Null or empty lab tables are skipped and use no block index.
                        if (lab.Value == null || lab.Value.Rows.Count == 0)
                            continue;
                        // LabTable reduces the raw table to a depth column and filled indicator
                        // columns before it reaches the template.
                        DataTable table = LabTable(lab.Value);
                        if (block > 0)
                            template.ShiftRanges("end_loop", 3, block);
                        template.SetData(new { lab_caption = LabCaption(lab.Key) }, block);
                        // The column names must be set before the dynamic header fill, since the
                        // header and data for this block come from the same reduced table.
                        template.ColumnNamesDynamic = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                        template.FillTableHeaderDynamic("labColStart", "labData", table, block);
                        template.FillTable1("labData", table, null, 3, block, false);
                        block++;
                    }
                // Without any lab data, block 0 gets a note and an empty table instead.
                if (block == 0)
                {
                    template.SetData(new { lab_caption = "Лабораторные испытания: нет данных." }, 0);
                    template.FillTable("labData", new DataTable(), null, 0);
                }
                // Here the signature always goes to block 0, unlike the inventory report.
                template.SetData(new { user = Convert.ToString(CommonUtils.CurrentUserFIO), act_date = DateTime.Now.ToString("dd.MM.yyyy") }, 0);
                template.Save();
            }
        }

        private static DataTable Layers(Boreholl b)
        {
            var t = new DataTable();
            t.Columns.Add("Number", typeof(int));
            t.Columns.Add("Bottom", typeof(double));
            t.Columns.Add("Height", typeof(double));
            t.Columns.Add("Mark", typeof(double));
            t.Columns.Add("Ege", typeof(string));
            t.Columns.Add("GeoAge", typeof(string));
            t.Columns.Add("Description", typeof(string));
            // Bottom is the running sum of heights through this layer, rounded to 2 places. For
            // example, heights 1.2 and 0.8 give bottoms 1.2 and 2.0.
            foreach (GeoLayer l in b.Layers)
                t.Rows.Add(l.Number, Math.Round(b.GetLayerBottom(l), 2), l.Height, l.Mark, l.OrderGeoEge.NumberEGE, l.GeoEge.GeoAge, l.Description);
            return t;
        }

        private static DataTable Waters(Boreholl b)
        {
            var t = new DataTable();
            t.Columns.Add("AppearanceDepth", typeof(double));
            t.Columns.Add("AppearanceCoordZ", typeof(double));
            t.Columns.Add("FixingDepth", typeof(double));
            t.Columns.Add("FixingCoordZ", typeof(double));
            t.Columns.Add("AppearanceDate", typeof(string));
            // Empty slots of the fixed five-slot array are skipped, so a working with two levels
            // gives two rows.
            foreach (WaterInfo w in b.WaterInfos.Where(w => w != null))
                t.Rows.Add(Value(w.AppearanceDepth), Value(w.AppearanceCoordZ), Value(w.FixingDepth), Value(w.FixingCoordZ),
                           w.AppearanceDate == DateTime.MinValue ? "" : w.AppearanceDate.ToString("dd.MM.yyyy"));
            return t;
        }

        private static DataTable Directives(Boreholl b)
        {
            var t = new DataTable();
            t.Columns.Add("DirectiveNo", typeof(int));
            t.Columns.Add("ZTop", typeof(double));
            t.Columns.Add("ZBottom", typeof(double));
            t.Columns.Add("Text", typeof(string));
            foreach (BorehollDirective d in b.Directives)
                t.Rows.Add(d.DirectiveNo, d.ZTop, d.ZBottom, d.Text);
            return t;
        }

        private static DataTable Probes(Boreholl b)
        {
            var t = new DataTable();
            t.Columns.Add("Depth", typeof(double));
            t.Columns.Add("Head", typeof(double));
            t.Columns.Add("Lateral", typeof(double));
            t.Columns.Add("Dynamic", typeof(double));
            // The sorted set merges the depths of all three probe series into one ascending,
            // duplicate-free list. For example, head {1.0: 5.2} and dynamic {1.0: 3, 2.0: 4} give
            // rows (1.0, 5.2, null, 3) and (2.0, null, null, 4). Depths match only on exact double
            // equality.
            var depths = new SortedSet<double>();
            foreach (var d in new[] { b.HeadResistanceProbes, b.LateralResistanceProbes, b.DynamicProbes })
                if (d != null)
                    depths.UnionWith(d.Keys);
            foreach (double depth in depths)
                t.Rows.Add(depth, Lookup(b.HeadResistanceProbes, depth), Lookup(b.LateralResistanceProbes, depth), Lookup(b.DynamicProbes, depth));
            return t;
        }

        /// <summary>
        /// Столбцы таблицы испытаний для паспорта: глубина отбора и заполненные показатели (colNNN)
        /// с их подписями.
        /// </summary>
        private static DataTable LabTable(DataTable source)
        {
            var columns = new List<DataColumn>();
            // Only the first depth column found is taken; the break stops a second, differently
            // cased match from being added.
            foreach (string name in new[] { "SS_DEEP", "ss_deep" })
                if (source.Columns.Contains(name))
                {
                    columns.Add(source.Columns[name]);
                    break;
                }
            // A "col" column, with any letter case, is kept only if at least one row has a
            // non-null value whose text is not empty. Columns that are empty in every row drop out
            // of the passport.
            foreach (DataColumn c in source.Columns)
                if (c.ColumnName.StartsWith("col", StringComparison.OrdinalIgnoreCase) &&
                    source.Rows.Cast<DataRow>().Any(r => r[c] != DBNull.Value && r[c].ToString().Length > 0))
                    columns.Add(c);
            var t = new DataTable();
            foreach (DataColumn c in columns)
            {
                // The copied columns are typed object, so any source type fits. The depth column
                // gets a fixed caption, and the others keep their source captions.
                DataColumn copy = t.Columns.Add(c.ColumnName, typeof(object));
                copy.Caption = c.ColumnName.Equals("SS_DEEP", StringComparison.OrdinalIgnoreCase) ? "Глубина отбора, м" : c.Caption;
            }
            // The values are copied in the same order as the columns list, so each row lines up
            // with the new columns.
            foreach (DataRow r in source.Rows)
                t.Rows.Add(columns.Select(c => r[c]).ToArray());
            return t;
        }

        private static object Value(double? v)
        {
            // Values are rounded to 2 places; null becomes DBNull so the cell stays empty.
            return v.HasValue ? (object)Math.Round(v.Value, 2) : DBNull.Value;
        }

        private static object Lookup(Dictionary<double, double> d, double key)
        {
            double v;
            // A missing dictionary or depth gives DBNull; found values are rounded to 3 places.
            return d != null && d.TryGetValue(key, out v) ? (object)Math.Round(v, 3) : DBNull.Value;
        }

        private static string KindCaption(Consts.BorehollKind kind)
        {
            switch (kind)
            {
                case Consts.BorehollKind.BoreHollWell:
                    return "Скважина";
                case Consts.BorehollKind.СтатическоеЗондирование:
                    return "Точка статического зондирования";
                case Consts.BorehollKind.ДинамическоеЗондирование:
                    return "Точка динамического зондирования";
                case Consts.BorehollKind.ШтампИспытание:
                    return "Штамповое испытание";
                case Consts.BorehollKind.ГидрогеологИспытание:
                    return "Гидрогеологическое испытание";
                case Consts.BorehollKind.PressiometrTests:
                    return "Прессиометрическое испытание";
                default:
                    // Kinds without a caption fall back to the enum member name.
                    return kind.ToString();
            }
        }

        private static string LabCaption(CommonUtils.LabTypes labType)
        {
            switch (labType)
            {
                case CommonUtils.LabTypes.PhisMechSandClayHalf:
                    return "Физические свойства грунтов";
                case CommonUtils.LabTypes.FizmehsvoistvaExp:
                    return "Физические свойства грунтов после испытаний";
                case CommonUtils.LabTypes.Granulometric:
                    return "Гранулометрический состав";
                case CommonUtils.LabTypes.ChemicalWater:
                    return "Химический анализ воды";
                case CommonUtils.LabTypes.ChemicalWaterExtr:
                    return "Химический анализ водной вытяжки";
                case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                    return "Результаты сдвиговых испытаний";
                case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                    return "Результаты компрессионного сжатия";
                case CommonUtils.LabTypes.Corrosive:
                    return "Коррозионная агрессивность";
                case CommonUtils.LabTypes.Moisture:
                    return "Оптимальная влажность и максимальная плотность";
                case CommonUtils.LabTypes.GroundWaterAnalysis:
                    return "Анализ грунтовых вод";
                case CommonUtils.LabTypes.Filtration:
                    return "Коэффициент фильтрации";
                default:
                    // Lab types without a caption fall back to the enum member name.
                    return labType.ToString();
            }
        }
    }
}
