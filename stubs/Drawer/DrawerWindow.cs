// Stand-in for the window of the drawing engine (RIS.Prospecting.Drawer) that
// DRARARO_Drawer_Proxy.GraphicalFormBuilders opened: the engine is not rebuilt; this window
// shows the model it was given as a plain line drawing beside a table of its values.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    /// <summary>
    /// Окно чертежа: слева рисунок (Draw), справа таблица значений, сверху сведения.
    /// </summary>
    internal class DrawerWindow : Form
    {
        private readonly Panel _canvas;
        private readonly Action<Graphics, Rectangle> _draw;

        public DrawerWindow(string caption, string info, DataTable table, Action<Graphics, Rectangle> draw)
        {
            _draw = draw;
            Text = caption;
            Size = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterParent;

            var infoLabel = new Label { Dock = DockStyle.Top, Height = 54, Text = info, Padding = new Padding(6), AutoEllipsis = true };
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 520 };
            _canvas = new DoubleBufferedPanel { Dock = DockStyle.Fill, BackColor = Color.White };
            _canvas.Paint += (s, e) =>
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Rectangle r = _canvas.ClientRectangle;
                r.Inflate(-10, -10);
                if (r.Width > 20 && r.Height > 20)
                    _draw(e.Graphics, r);
            };
            _canvas.Resize += (s, e) => _canvas.Invalidate();
            split.Panel1.Controls.Add(_canvas);
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                DataSource = table
            };
            split.Panel2.Controls.Add(Grid);
            Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var close = new Button { Text = "Закрыть", Width = 90 };
            close.Click += (s, e) => Close();
            Buttons.Controls.Add(close);
            Controls.Add(split);
            Controls.Add(infoLabel);
            Controls.Add(Buttons);
            Load += (s, e) => split.SplitterDistance = Math.Max(100, ClientSize.Width * 60 / 100);
        }

        public DataGridView Grid { get; private set; }
        public FlowLayoutPanel Buttons { get; private set; }

        public void ShowOver(Form host)
        {
            if (host != null && !host.IsDisposed)
                Show(host);
            else
                Show();
        }

        private class DoubleBufferedPanel : Panel
        {
            public DoubleBufferedPanel()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
            }
        }
    }

    /// <summary>
    /// Общие приемы рисования стандинов: оси глубин, цвета слоев.
    /// </summary>
    internal static class DrawerPaint
    {
        public static readonly Font Small = new Font("DejaVu Sans", 7.5f);
        public static readonly Font Bold = new Font("DejaVu Sans", 8f, FontStyle.Bold);

        /// <summary>Цвет слоя: прозрачный — светло-серый, чтобы слой был виден.</summary>
        public static Color LayerColor(Color c)
        {
            return c.A == 0 || c.IsEmpty ? Color.Gainsboro : c;
        }

        /// <summary>Вертикальная ось глубин 0..maxDepth с делениями.</summary>
        public static void DepthAxis(Graphics g, int x, Rectangle r, double maxDepth, Func<double, float> y)
        {
            g.DrawLine(Pens.Black, x, r.Top, x, r.Bottom);
            double step = maxDepth <= 5 ? 0.5 : maxDepth <= 20 ? 1 : maxDepth <= 50 ? 5 : 10;
            for (double d = 0; d <= maxDepth + 1e-9; d += step)
            {
                float yy = y(d);
                g.DrawLine(Pens.Black, x - 4, yy, x, yy);
                g.DrawString(d.ToString("0.#"), Small, Brushes.Black, x - 32, yy - 6);
            }
        }
    }
}
