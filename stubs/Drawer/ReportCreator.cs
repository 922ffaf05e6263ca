// Stand-in for DRARARO_Drawer_Proxy.GraphicalFormBuilders.ReportCreator (the geological column
// of the drawing engine): shows the borehole's layers, water levels and directives as a plain
// column drawing and a table.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Domain.GeoEntities;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    public class ReportCreator
    {
        /// <summary>
        /// Геологическая колонка выработки bh в окне над host.
        /// </summary>
        public void ShowReport(Boreholl bh, Form host)
        {
            var table = new DataTable("Layers");
            table.Columns.Add("№ слоя", typeof(int));
            table.Columns.Add("Глубина подошвы, м", typeof(double));
            table.Columns.Add("Мощность, м", typeof(double));
            table.Columns.Add("Отметка подошвы, м", typeof(double));
            table.Columns.Add("ИГЭ", typeof(string));
            table.Columns.Add("Индекс", typeof(string));
            table.Columns.Add("Описание", typeof(string));
            foreach (GeoLayer l in bh.Layers)
                table.Rows.Add(l.Number, Math.Round(bh.GetLayerBottom(l), 2), l.Height, l.Mark, l.OrderGeoEge.NumberEGE, l.GeoEge.GeoAge, l.Description);

            string info = string.Format("Выработка: {0}   Абс. отметка устья: {1}   X: {2}   Y: {3}   Дата: {4:dd.MM.yyyy}   Глубина: {5}\n" +
                                        "Уведомление: {6}   Адрес: {7}   Исполнитель: {8}",
                bh.Name, bh.CoordZ, bh.CoordX, bh.CoordY, bh.Date, bh.DepthStr, bh.OrderFieldNumber, bh.Address, bh.OrganizationName);
            string water = string.Join("; ", bh.WaterInfos.Where(w => w != null).Select(w =>
                "появл. " + w.AppearanceDepth + " м, уст. " + w.FixingDepth + " м (" + w.AppearanceDate.ToString("dd.MM.yyyy") + ")").ToArray());
            if (water.Length > 0)
                info += "\nУГВ: " + water;

            var window = new DrawerWindow("Геологическая колонка — " + bh.Name, info, table, (g, r) => DrawColumn(g, r, bh));
            window.ShowOver(host);
        }

        internal static void DrawColumn(Graphics g, Rectangle r, Boreholl bh)
        {
            double depth = bh.Layers.Sum(l => l.Height);
            double d;
            if (double.TryParse(bh.DepthStr, out d) && d > depth)
                depth = d;
            if (depth <= 0)
            {
                g.DrawString("Нет слоев.", DrawerPaint.Bold, Brushes.Black, r.Left, r.Top);
                return;
            }
            Func<double, float> y = v => (float)(r.Top + 20 + (r.Height - 30) * v / depth);
            int axis = r.Left + 40;
            DrawerPaint.DepthAxis(g, axis, r, depth, y);
            int colLeft = axis + 10, colWidth = 60;
            double top = 0;
            foreach (GeoLayer l in bh.Layers)
            {
                float y1 = y(top), y2 = y(top + l.Height);
                using (var brush = new SolidBrush(DrawerPaint.LayerColor(l.GeoEge.Color)))
                    g.FillRectangle(brush, colLeft, y1, colWidth, y2 - y1);
                g.DrawRectangle(Pens.Black, colLeft, y1, colWidth, y2 - y1);
                string text = (l.OrderGeoEge.NumberEGE ?? "") + " " + (l.GeoEge.GeoAge ?? "") + "  " + (l.Description ?? "");
                g.DrawString(text.Trim(), DrawerPaint.Small, Brushes.Black, new RectangleF(colLeft + colWidth + 6, y1, r.Right - colLeft - colWidth - 6, Math.Max(12, y2 - y1)));
                top += l.Height;
            }
            foreach (WaterInfo w in bh.WaterInfos.Where(w => w != null))
            {
                if (w.AppearanceDepth.HasValue)
                    Mark(g, colLeft - 2, y(w.AppearanceDepth.Value), Brushes.White);
                if (w.FixingDepth.HasValue)
                    Mark(g, colLeft - 2, y(w.FixingDepth.Value), Brushes.RoyalBlue);
            }
            g.DrawString(bh.Name ?? "", DrawerPaint.Bold, Brushes.Black, colLeft, r.Top);
        }

        private static void Mark(Graphics g, float x, float y, Brush fill)
        {
            var tri = new[] { new PointF(x - 8, y - 8), new PointF(x, y - 8), new PointF(x - 4, y) };
            g.FillPolygon(fill, tri);
            g.DrawPolygon(Pens.Blue, tri);
        }
    }
}
