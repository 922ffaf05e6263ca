// Stand-in for DRARARO_Drawer_Proxy.GraphicalFormBuilders.ProfileCreator (the geological
// cross-section of the drawing engine): draws the chain's boreholes side by side at their plan
// distances, each as a column of its layers from its wellhead mark, lists the layers, and saves
// the profile ("Сохранить" raises Profile.SaveProfile).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Domain.GeoEntities;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    public class ProfileCreator
    {
        /// <summary>
        /// Профиль по цепочке profile в окне над host.
        /// </summary>
        public void Create(Profile profile, Form host)
        {
            var table = new DataTable("Profile");
            table.Columns.Add("№ в цепочке", typeof(int));
            table.Columns.Add("Выработка", typeof(string));
            table.Columns.Add("Отметка устья", typeof(double));
            table.Columns.Add("№ слоя", typeof(int));
            table.Columns.Add("Отметка подошвы", typeof(double));
            table.Columns.Add("ИГЭ", typeof(string));
            table.Columns.Add("Описание", typeof(string));
            foreach (KeyValuePair<int, Boreholl> chain in profile.Chains.OrderBy(c => c.Key))
            {
                Boreholl bh = chain.Value;
                if (bh == null)
                    continue;
                if (bh.Layers.Count == 0)
                    table.Rows.Add(chain.Key, bh.Name, bh.CoordZ, DBNull.Value, DBNull.Value, null, null);
                foreach (GeoLayer l in bh.Layers)
                    table.Rows.Add(chain.Key, bh.Name, bh.CoordZ, l.Number, Math.Round(bh.CoordZ - bh.GetLayerBottom(l), 2), l.OrderGeoEge.NumberEGE, l.Description);
            }
            string legend = string.Join("; ", profile.GeoEges.Where(e => e != null).Select(e => "ИГЭ " + e.NumberEGE + " " + e.GeoAge).ToArray());
            string info = string.Format("Профиль {0} ({1})   Уведомление: {2}   Выработок: {3}\nИГЭ: {4}",
                profile.Name, profile.NumberRoman, profile.OrderPermNum, profile.Chains.Count, legend);

            var window = new DrawerWindow("Геологический профиль " + profile.Name, info, table, (g, r) => Draw(g, r, profile));
            var save = new Button { Text = "Сохранить", Width = 90 };
            save.Click += (s, e) =>
            {
                profile.Save();
                MessageBox.Show(window, "Профиль сохранен.", window.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            };
            window.Buttons.Controls.Add(save);
            window.ShowOver(host);
        }

        private static void Draw(Graphics g, Rectangle r, Profile profile)
        {
            List<KeyValuePair<int, Boreholl>> chain = profile.Chains.Where(c => c.Value != null).OrderBy(c => c.Key).ToList();
            if (chain.Count == 0)
            {
                g.DrawString("В цепочке нет выработок.", DrawerPaint.Bold, Brushes.Black, r.Left, r.Top);
                return;
            }
            // Расстояния по плану между соседними выработками (при совпадении — условный шаг 1).
            var x = new List<double> { 0 };
            for (int i = 1; i < chain.Count; i++)
            {
                Boreholl a = chain[i - 1].Value, b = chain[i].Value;
                double dist = Math.Sqrt((a.CoordX - b.CoordX) * (a.CoordX - b.CoordX) + (a.CoordY - b.CoordY) * (a.CoordY - b.CoordY));
                x.Add(x[i - 1] + (dist > 0 ? dist : 1));
            }
            double zTop = chain.Max(c => c.Value.CoordZ);
            double zBottom = chain.Min(c => c.Value.CoordZ - Math.Max(c.Value.Layers.Sum(l => l.Height), 1));
            double length = Math.Max(x.Last(), 1);
            int left = r.Left + 50, right = r.Right - 30;
            Func<double, float> px = v => (float)(left + (right - left) * v / length);
            Func<double, float> py = z => (float)(r.Top + 30 + (r.Height - 40) * (zTop - z) / Math.Max(zTop - zBottom, 0.1));

            g.DrawLine(Pens.Black, left - 10, py(zTop), left - 10, py(zBottom));
            for (int k = 0; k <= 5; k++)
            {
                double z = zTop - (zTop - zBottom) * k / 5;
                g.DrawString(z.ToString("0.0"), DrawerPaint.Small, Brushes.Black, r.Left, py(z) - 6);
            }
            // Линия поверхности по устьям.
            PointF[] surface = chain.Select((c, i) => new PointF(px(x[i]), py(c.Value.CoordZ))).ToArray();
            if (surface.Length > 1)
                g.DrawLines(Pens.SaddleBrown, surface);
            const int half = 8;
            for (int i = 0; i < chain.Count; i++)
            {
                Boreholl bh = chain[i].Value;
                float cx = px(x[i]);
                double top = 0;
                foreach (GeoLayer l in bh.Layers)
                {
                    float y1 = py(bh.CoordZ - top), y2 = py(bh.CoordZ - top - l.Height);
                    using (var brush = new SolidBrush(DrawerPaint.LayerColor(l.GeoEge.Color)))
                        g.FillRectangle(brush, cx - half, y1, 2 * half, y2 - y1);
                    g.DrawRectangle(Pens.Black, cx - half, y1, 2 * half, y2 - y1);
                    g.DrawString(l.OrderGeoEge.NumberEGE ?? "", DrawerPaint.Small, Brushes.Black, cx + half + 2, (y1 + y2) / 2 - 6);
                    top += l.Height;
                }
                g.DrawString(chain[i].Key + ". " + bh.Name, DrawerPaint.Bold, Brushes.Black, cx - 20, r.Top + 4);
            }
        }
    }
}
