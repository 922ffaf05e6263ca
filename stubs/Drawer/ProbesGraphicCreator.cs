// Stand-in for DRARARO_Drawer_Proxy.GraphicalFormBuilders.ProbesGraphicCreator (the sounding
// graph of the drawing engine): shows the readings of the static or dynamic sounding as line
// graphs against depth and as a table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Domain.GeoEntities;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    public class ProbesGraphicCreator
    {
        /// <summary>
        /// График статического зондирования: лобовое (q) и боковое (f) сопротивление, МПа.
        /// </summary>
        public void ShowReport(Boreholl bh, Form host)
        {
            var head = bh.HeadResistanceProbes ?? new Dictionary<double, double>();
            var lateral = bh.LateralResistanceProbes ?? new Dictionary<double, double>();
            var table = new DataTable("Probes");
            table.Columns.Add("Глубина, м", typeof(double));
            table.Columns.Add("q, МПа", typeof(double));
            table.Columns.Add("f, МПа", typeof(double));
            foreach (KeyValuePair<double, double> p in head.OrderBy(p => p.Key))
            {
                double f;
                table.Rows.Add(p.Key, p.Value, lateral.TryGetValue(p.Key, out f) ? (object)f : DBNull.Value);
            }
            var series = new List<KeyValuePair<string, Dictionary<double, double>>>
            {
                new KeyValuePair<string, Dictionary<double, double>>("q, МПа", head),
                new KeyValuePair<string, Dictionary<double, double>>("f, МПа", lateral)
            };
            Show("График статического зондирования — " + bh.Name, bh, table, series, host);
        }

        /// <summary>
        /// График динамического зондирования: условное динамическое сопротивление, МПа.
        /// </summary>
        public void ShowDynamicProbes(Boreholl bh, Form host)
        {
            var dyn = bh.DynamicProbes ?? new Dictionary<double, double>();
            var table = new DataTable("Probes");
            table.Columns.Add("Глубина, м", typeof(double));
            table.Columns.Add("Pd, МПа", typeof(double));
            foreach (KeyValuePair<double, double> p in dyn.OrderBy(p => p.Key))
                table.Rows.Add(p.Key, p.Value);
            var series = new List<KeyValuePair<string, Dictionary<double, double>>>
            {
                new KeyValuePair<string, Dictionary<double, double>>("Pd, МПа", dyn)
            };
            Show("График динамического зондирования — " + bh.Name, bh, table, series, host);
        }

        private static void Show(string caption, Boreholl bh, DataTable table,
                                 List<KeyValuePair<string, Dictionary<double, double>>> series, Form host)
        {
            string info = string.Format("Точка: {0}   Абс. отметка устья: {1}   X: {2}   Y: {3}   Дата: {4:dd.MM.yyyy}\nУведомление: {5}   Исполнитель: {6}",
                bh.Name, bh.CoordZ, bh.CoordX, bh.CoordY, bh.Date, bh.OrderFieldNumber, bh.OrganizationName);
            var window = new DrawerWindow(caption, info, table, (g, r) => Draw(g, r, bh, series));
            window.ShowOver(host);
        }

        private static readonly Color[] Colors = { Color.Firebrick, Color.RoyalBlue, Color.DarkGreen };

        private static void Draw(Graphics g, Rectangle r, Boreholl bh, List<KeyValuePair<string, Dictionary<double, double>>> series)
        {
            double depth = series.SelectMany(s => s.Value.Keys).DefaultIfEmpty(0).Max();
            depth = Math.Max(depth, bh.Layers.Sum(l => l.Height));
            if (depth <= 0)
            {
                g.DrawString("Нет данных зондирования.", DrawerPaint.Bold, Brushes.Black, r.Left, r.Top);
                return;
            }
            Func<double, float> y = v => (float)(r.Top + 20 + (r.Height - 30) * v / depth);
            int axis = r.Left + 40;
            DrawerPaint.DepthAxis(g, axis, r, depth, y);
            // Слои выработки узкой колонкой у оси.
            double top = 0;
            foreach (GeoLayer l in bh.Layers)
            {
                using (var brush = new SolidBrush(DrawerPaint.LayerColor(l.GeoEge.Color)))
                    g.FillRectangle(brush, axis + 2, y(top), 14, y(top + l.Height) - y(top));
                top += l.Height;
            }
            int plotLeft = axis + 24;
            int plotWidth = (r.Right - plotLeft) / Math.Max(1, series.Count);
            for (int i = 0; i < series.Count; i++)
            {
                var points = series[i].Value.OrderBy(p => p.Key).ToList();
                int left = plotLeft + i * plotWidth;
                double max = points.Select(p => p.Value).DefaultIfEmpty(0).Max();
                if (max <= 0)
                    max = 1;
                g.DrawRectangle(Pens.Gray, left, y(0), plotWidth - 10, y(depth) - y(0));
                g.DrawString(series[i].Key + " (макс. " + Math.Round(max, 2) + ")", DrawerPaint.Bold, Brushes.Black, left, r.Top);
                if (points.Count == 0)
                    continue;
                PointF[] pts = points.Select(p => new PointF(left + (float)((plotWidth - 12) * p.Value / max), y(p.Key))).ToArray();
                using (var pen = new Pen(Colors[i % Colors.Length], 1.5f))
                {
                    if (pts.Length > 1)
                        g.DrawLines(pen, pts);
                    else
                        g.DrawEllipse(pen, pts[0].X - 2, pts[0].Y - 2, 4, 4);
                }
            }
        }
    }
}
