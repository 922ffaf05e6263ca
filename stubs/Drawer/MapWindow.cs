// Stand-in for the city map window of the GIS engine (see CityMapLoader): a list of the given
// objects, a plain point plot of their coordinates, and, for the work contour, a box for typing
// its coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    internal enum MapMode
    {
        /// <summary>Показать; выбор одного объекта открывает его.</summary>
        Pick,
        /// <summary>Отметить несколько объектов.</summary>
        Select,
        /// <summary>Отметить выработки по порядку (профиль).</summary>
        Order,
        /// <summary>Ввести контур работ.</summary>
        Area
    }

    internal class MapItem
    {
        public int Id;
        public string Name;
        public string Note;
        public double? X;
        public double? Y;
        public object Tag;
    }

    internal class MapWindow : Form
    {
        private readonly List<MapItem> _items;
        private readonly MapMode _mode;
        private readonly ListView _list;
        private readonly Panel _plot;
        private readonly TextBox _contour;
        private readonly RadioButton _polygon, _line;
        private readonly List<MapItem> _checkedOrder = new List<MapItem>();

        public event Action<List<MapItem>> Picked;
        public event Action<string, bool> AreaSaved;

        public MapWindow(string caption, string text, List<MapItem> items, MapMode mode)
        {
            _items = items;
            _mode = mode;
            Text = caption;
            Size = new Size(980, 640);
            StartPosition = FormStartPosition.CenterParent;

            var info = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(6), AutoEllipsis = true, Text = TrimInfo(text) };
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 430 };
            _list = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false,
                CheckBoxes = mode == MapMode.Select || mode == MapMode.Order
            };
            _list.Columns.Add("№", 40);
            _list.Columns.Add("Объект", 110);
            _list.Columns.Add("X", 80);
            _list.Columns.Add("Y", 80);
            _list.Columns.Add("Примечание", 160);
            foreach (MapItem item in items)
            {
                var lvi = new ListViewItem(new[] { item.Id.ToString(), item.Name ?? "", Coord(item.X), Coord(item.Y), item.Note ?? "" }) { Tag = item };
                _list.Items.Add(lvi);
            }
            _list.ItemChecked += (s, e) =>
            {
                var item = (MapItem)e.Item.Tag;
                _checkedOrder.Remove(item);
                if (e.Item.Checked)
                    _checkedOrder.Add(item);
                _plot.Invalidate();
            };
            _list.SelectedIndexChanged += (s, e) => _plot.Invalidate();
            if (mode == MapMode.Pick)
                _list.DoubleClick += (s, e) => PickSelected();
            split.Panel1.Controls.Add(_list);

            _plot = new PlotPanel { Dock = DockStyle.Fill, BackColor = Color.White };
            _plot.Paint += (s, e) => DrawPlot(e.Graphics, _plot.ClientRectangle);
            split.Panel2.Controls.Add(_plot);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var close = new Button { Text = mode == MapMode.Pick ? "Закрыть" : "Отмена", Width = 90 };
            close.Click += (s, e) => Close();
            buttons.Controls.Add(close);
            switch (mode)
            {
                case MapMode.Pick:
                    AddButton(buttons, "Открыть", PickSelected);
                    break;
                case MapMode.Select:
                    AddButton(buttons, "Выбрать", () => Finish(_list.CheckedItems.Cast<ListViewItem>().Select(i => (MapItem)i.Tag).ToList()));
                    break;
                case MapMode.Order:
                    AddButton(buttons, "Создать профиль", () => Finish(_checkedOrder.ToList()));
                    break;
                case MapMode.Area:
                    AddButton(buttons, "Сохранить контур", SaveArea);
                    break;
            }

            if (mode == MapMode.Area)
            {
                var areaPanel = new Panel { Dock = DockStyle.Bottom, Height = 170 };
                _contour = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, AcceptsReturn = true };
                _contour.TextChanged += (s, e) => _plot.Invalidate();
                var kind = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26 };
                _polygon = new RadioButton { Text = "Контур (полигон)", Checked = true, AutoSize = true };
                _line = new RadioButton { Text = "Линия", AutoSize = true };
                _line.CheckedChanged += (s, e) => _plot.Invalidate();
                kind.Controls.Add(_polygon);
                kind.Controls.Add(_line);
                areaPanel.Controls.Add(_contour);
                areaPanel.Controls.Add(kind);
                Controls.Add(split);
                Controls.Add(areaPanel);
            }
            else
                Controls.Add(split);
            Controls.Add(info);
            Controls.Add(buttons);
            Load += (s, e) => split.SplitterDistance = Math.Max(100, ClientSize.Width * 45 / 100);
        }

        /// <summary>Текст контура ("X Y" по строкам).</summary>
        public string Contour
        {
            get { return _contour != null ? _contour.Text : _contourText; }
            set
            {
                _contourText = value ?? "";
                if (_contour != null)
                    _contour.Text = _contourText;
            }
        }

        private string _contourText = "";

        public bool IsLine
        {
            get { return _line != null && _line.Checked; }
            set
            {
                if (_line != null)
                {
                    _line.Checked = value;
                    _polygon.Checked = !value;
                }
            }
        }

        public void ShowOver(Form host)
        {
            if (host != null && !host.IsDisposed)
                Show(host);
            else
                Show();
        }

        public void ShowModalOver(Form host)
        {
            if (host != null && !host.IsDisposed)
                ShowDialog(host);
            else
                ShowDialog();
        }

        private static void AddButton(FlowLayoutPanel panel, string text, Action click)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => click();
            panel.Controls.Add(b);
        }

        private void PickSelected()
        {
            if (_list.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Выберите объект в списке.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var handler = Picked;
            if (handler != null)
                handler(new List<MapItem> { (MapItem)_list.SelectedItems[0].Tag });
        }

        private void Finish(List<MapItem> items)
        {
            if (items.Count == 0)
            {
                MessageBox.Show(this, "Не отмечено ни одного объекта.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Close();
            var handler = Picked;
            if (handler != null)
                handler(items);
        }

        private void SaveArea()
        {
            List<List<string>> contours = CityMapLoader.Contours(_contour.Text);
            int need = IsLine ? 2 : 3;
            if (_contour.Text.Trim().Length > 0 && contours.Any(c => c.Count < need))
            {
                MessageBox.Show(this, IsLine ? "В линии должно быть не меньше двух точек." : "В контуре должно быть не меньше трех точек.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Close();
            var handler = AreaSaved;
            if (handler != null)
                handler(_contour.Text, IsLine);
        }

        private void DrawPlot(Graphics g, Rectangle r)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            var contours = CityMapLoader.Contours(Contour).Select(c => c.Select(ParsePoint).ToList()).ToList();
            var xs = _items.Where(i => i.X.HasValue).Select(i => i.X.Value).Concat(contours.SelectMany(c => c).Select(p => p.X)).ToList();
            var ys = _items.Where(i => i.Y.HasValue).Select(i => i.Y.Value).Concat(contours.SelectMany(c => c).Select(p => p.Y)).ToList();
            if (xs.Count == 0)
            {
                g.DrawString("Нет объектов с координатами.", DrawerPaint.Small, Brushes.Gray, r.Left + 10, r.Top + 10);
                return;
            }
            double minX = xs.Min(), maxX = xs.Max(), minY = ys.Min(), maxY = ys.Max();
            double span = Math.Max(Math.Max(maxX - minX, maxY - minY), 1);
            r.Inflate(-30, -30);
            // X — на север (вверх), Y — на восток (вправо), как в геодезических координатах.
            double size = Math.Min(r.Width, r.Height);
            // Объекты — по центру поля рисунка.
            double dx = (r.Width - (maxY - minY) / span * size) / 2, dy = (r.Height - (maxX - minX) / span * size) / 2;
            Func<double, double, PointF> map = (x, y) => new PointF(
                (float)(r.Left + dx + (y - minY) / span * size),
                (float)(r.Bottom - dy - (x - minX) / span * size));
            foreach (var c in contours)
            {
                PointF[] pts = c.Select(p => map(p.X, p.Y)).ToArray();
                if (pts.Length > 1)
                {
                    if (IsLine || pts.Length < 3)
                        g.DrawLines(Pens.DarkOrange, pts);
                    else
                        g.DrawPolygon(Pens.DarkOrange, pts);
                }
            }
            var selected = _list.SelectedItems.Cast<ListViewItem>().Select(i => (MapItem)i.Tag).ToList();
            foreach (MapItem item in _items.Where(i => i.X.HasValue && i.Y.HasValue))
            {
                PointF p = map(item.X.Value, item.Y.Value);
                bool marked = selected.Contains(item) || _checkedOrder.Contains(item);
                g.FillEllipse(marked ? Brushes.Red : Brushes.RoyalBlue, p.X - 4, p.Y - 4, 8, 8);
                string label = item.Name;
                int order = _checkedOrder.IndexOf(item);
                if (order >= 0)
                    label = (order + 1) + ". " + label;
                g.DrawString(label, DrawerPaint.Small, Brushes.Black, p.X + 5, p.Y - 6);
            }
        }

        private static PointD ParsePoint(string s)
        {
            string[] xy = s.Split(',');
            return new PointD
            {
                X = double.Parse(xy[0], System.Globalization.CultureInfo.InvariantCulture),
                Y = double.Parse(xy[1], System.Globalization.CultureInfo.InvariantCulture)
            };
        }

        private struct PointD
        {
            public double X, Y;
        }

        private static string Coord(double? v)
        {
            return v.HasValue ? Math.Round(v.Value, 2).ToString() : "";
        }

        private static string TrimInfo(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            // GML контура показывается в поле координат, а не в подписи.
            return text.TrimStart().StartsWith("<") ? "Контур работ задан." : text;
        }

        private class PlotPanel : Panel
        {
            public PlotPanel()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
            }
        }
    }
}
