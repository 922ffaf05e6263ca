// Stand-in for DevExpress (the grid's print preview, GridControl.ShowPrintPreview): renders a grid
// view's shown columns and rows (captions, cell display text as the grid shows it) onto the pages of a
// PrintDocument and shows it in a PrintPreviewDialog. PrintInitialize is raised first, so handlers can
// switch the page to landscape.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Printing takes a text snapshot of the shown rows and draws it onto a WinForms PrintDocument.
    /// The pages are shown in a simple form of page bitmaps with zoom and print buttons. The real
    /// grid prints through the XtraPrinting engine, which can also print group rows and the footer
    /// and comes with a richer preview window. This stub prints only headers, captions and cell
    /// text.
    /// </summary>
    internal static class GridPrinter
    {
        internal sealed class Snapshot
        {
            public List<GridColumn> Columns;
            public List<string[]> Rows;
            public string Caption;
            public bool HeaderWrap, RowWrap;
        }

        internal static Snapshot Take(GridView view)
        {
            view.EnsureRows();
            IList<GridColumn> shown = view.ShownColumns;
            var cols = shown.Where(c => c.Fixed == FixedStyle.Left).Concat(shown.Where(c => c.Fixed != FixedStyle.Left)).ToList();
            var rows = new List<string[]>();
            for (int h = 0; h < view.controller.Count; h++)
            {
                object row = view.controller.GetRow(h);
                rows.Add(cols.Select(c =>
                {
                    try
                    {
                        if (c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
                        {
                            var ci = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)c.ColumnEdit;
                            // A check-box column prints a tick for checked and an empty cell for
                            // every other state. The real grid prints the check box graphic
                            // itself.
                            return ci.GetCheckState(view.GetRowCellValueCore(row, c)) == CheckState.Checked ? "✓" : "";
                        }
                        return view.GetDisplayTextCore(row, h, c);
                    }
                    catch (Exception) { return ""; }
                }).ToArray());
            }
            WordWrap hw = view.AppearancePrint.HeaderPanel.TextOptions.WordWrap;
            if (hw == WordWrap.Default) hw = view.Appearance.HeaderPanel.TextOptions.WordWrap;
            return new Snapshot
            {
                Columns = cols,
                Rows = rows,
                Caption = view.OptionsView.ShowViewCaption ? view.ViewCaption : null,
                HeaderWrap = hw == WordWrap.Wrap,
                RowWrap = view.OptionsView.RowAutoHeight
            };
        }

        /// <summary>A PrintDocument that prints the snapshot, with the printing system's page settings.</summary>
        internal static PrintDocument CreateDocument(Snapshot snap, PrintingSystemBase ps)
        {
            var doc = new PrintDocument { DocumentName = string.IsNullOrEmpty(snap.Caption) ? "Таблица" : snap.Caption };
            try
            {
                // without an installed printer (Mono) the document's page settings cannot be read or set
                doc.DefaultPageSettings.Landscape = ps.PageSettings.Landscape;
                doc.DefaultPageSettings.Margins = new Margins(ps.PageSettings.Margins.Left, ps.PageSettings.Margins.Right, ps.PageSettings.Margins.Top, ps.PageSettings.Margins.Bottom);
            }
            catch (InvalidPrinterException) { }
            int next = 0;
            bool captionDone = false;
            doc.BeginPrint += (s, e) => { next = 0; captionDone = false; };
            doc.PrintPage += (s, e) =>
            {
                Graphics g = e.Graphics;
                Rectangle area = e.MarginBounds;
                // Every page uses fixed Tahoma fonts with black text, grey borders and a grey
                // header fill. The view's AppearancePrint is read only for header word wrap. The
                // real grid takes fonts and colours from AppearancePrint when print styles are
                // used.
                using (var font = new Font("Tahoma", 8f))
                using (var bold = new Font("Tahoma", 8f, FontStyle.Bold))
                using (var captionFont = new Font("Tahoma", 10f, FontStyle.Bold))
                {
                    int total = Math.Max(1, snap.Columns.Sum(c => c.Width));
                    float k = (float)area.Width / total;
                    var widths = snap.Columns.Select(c => Math.Max(8f, c.Width * k)).ToArray();
                    float y = area.Top;
                    if (!captionDone && !string.IsNullOrEmpty(snap.Caption))
                    {
                        g.DrawString(snap.Caption, captionFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, captionFont.Height + 4), new StringFormat { Alignment = StringAlignment.Center });
                        y += captionFont.Height + 8;
                        captionDone = true;
                    }
                    // header
                    var hfmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                    if (!snap.HeaderWrap) hfmt.FormatFlags |= StringFormatFlags.NoWrap;
                    float hh = bold.Height + 6;
                    for (int i = 0; i < widths.Length; i++)
                        if (snap.HeaderWrap) hh = Math.Max(hh, g.MeasureString(snap.Columns[i].HeaderText, bold, (int)widths[i] - 4).Height + 6);
                    float x = area.Left;
                    for (int i = 0; i < widths.Length; i++)
                    {
                        var r = new RectangleF(x, y, widths[i], hh);
                        g.FillRectangle(Brushes.Gainsboro, r);
                        g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                        g.DrawString(snap.Columns[i].HeaderText, bold, Brushes.Black, new RectangleF(r.X + 2, r.Y + 1, r.Width - 4, r.Height - 2), hfmt);
                        x += widths[i];
                    }
                    y += hh;
                    // rows
                    var fmt = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                    if (!snap.RowWrap) fmt.FormatFlags |= StringFormatFlags.NoWrap;
                    while (next < snap.Rows.Count)
                    {
                        string[] cells = snap.Rows[next];
                        float rh = font.Height + 4;
                        if (snap.RowWrap)
                            for (int i = 0; i < widths.Length; i++)
                                rh = Math.Max(rh, g.MeasureString(cells[i], font, (int)widths[i] - 4).Height + 4);
                        if (y + rh > area.Bottom && y > area.Top + hh + 1) break;
                        x = area.Left;
                        for (int i = 0; i < widths.Length; i++)
                        {
                            var r = new RectangleF(x, y, widths[i], rh);
                            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                            g.DrawString(cells[i], font, Brushes.Black, new RectangleF(r.X + 2, r.Y + 1, r.Width - 4, r.Height - 2), fmt);
                            x += widths[i];
                        }
                        y += rh;
                        next++;
                    }
                }
                e.HasMorePages = next < snap.Rows.Count;
            };
            return doc;
        }

        internal static void ShowPreview(GridView view, IWin32Window owner)
        {
            if (!view.CommitCurrentRow()) return;
            var ps = new PrintingSystem();
            view.RaisePrintInitialize(ps);
            Snapshot snap = Take(view);
            using (PrintDocument doc = CreateDocument(snap, ps))
            using (var dlg = new GridPrintPreviewForm(doc, ps))
                dlg.ShowDialog(owner);
        }

        /// <summary>Renders every page of a PrintDocument to bitmaps (1 pixel = 1/100 inch), without a printer.</summary>
        internal static List<Bitmap> RenderPages(PrintDocument doc, PrintingSystemBase ps)
        {
            var pages = new List<Bitmap>();
            bool landscape = ps.PageSettings.Landscape;
            Size paper = new Size(827, 1169);
            if (landscape) paper = new Size(paper.Height, paper.Width);
            Margins m = ps.PageSettings.Margins;
            var pageBounds = new Rectangle(Point.Empty, paper);
            var marginBounds = new Rectangle(m.Left, m.Top, paper.Width - m.Left - m.Right, paper.Height - m.Top - m.Bottom);
            var begin = typeof(PrintDocument).GetMethod("OnBeginPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var page = typeof(PrintDocument).GetMethod("OnPrintPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            begin.Invoke(doc, new object[] { new PrintEventArgs() });
            for (int n = 0; n < 500; n++)
            {
                var bmp = new Bitmap(paper.Width, paper.Height);
                bmp.SetResolution(100, 100);
                bool more;
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    var e = new PrintPageEventArgs(g, marginBounds, pageBounds, null);
                    page.Invoke(doc, new object[] { e });
                    more = e.HasMorePages;
                }
                pages.Add(bmp);
                if (!more) break;
            }
            return pages;
        }

        /// <summary>The print preview window: the rendered pages, zoom, page count and a print button.</summary>
        sealed class GridPrintPreviewForm : Form
        {
            readonly PrintDocument doc;
            readonly List<Bitmap> pages;
            readonly Panel pagesPanel;
            readonly ToolStripLabel pageLabel;
            float zoom = 1f;

            public GridPrintPreviewForm(PrintDocument doc, PrintingSystemBase ps)
            {
                this.doc = doc;
                pages = RenderPages(doc, ps);
                Text = "Предварительный просмотр";
                Size = new Size(1000, 760);
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = false;
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
                var print = new ToolStripButton("Печать...");
                print.Click += (s, e) => Print();
                var zoomIn = new ToolStripButton("Увеличить");
                zoomIn.Click += (s, e) => SetZoom(zoom * 1.25f);
                var zoomOut = new ToolStripButton("Уменьшить");
                zoomOut.Click += (s, e) => SetZoom(zoom / 1.25f);
                var close = new ToolStripButton("Закрыть");
                close.Click += (s, e) => Close();
                pageLabel = new ToolStripLabel("Страниц: " + pages.Count);
                strip.Items.AddRange(new ToolStripItem[] { print, new ToolStripSeparator(), zoomIn, zoomOut, new ToolStripSeparator(), pageLabel, new ToolStripSeparator(), close });
                pagesPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
                Controls.Add(pagesPanel);
                Controls.Add(strip);
                KeyPreview = true;
                KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
                SetZoom(Math.Min(1f, 940f / Math.Max(1, pages[0].Width)));
            }

            void SetZoom(float z)
            {
                zoom = Math.Max(0.2f, Math.Min(3f, z));
                pagesPanel.SuspendLayout();
                foreach (Control c in pagesPanel.Controls.Cast<Control>().ToList()) c.Dispose();
                pagesPanel.Controls.Clear();
                int y = 10;
                foreach (Bitmap b in pages)
                {
                    var box = new PictureBox
                    {
                        Image = b,
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Size = new Size((int)(b.Width * zoom), (int)(b.Height * zoom)),
                        Location = new Point(10, y),
                        BorderStyle = BorderStyle.FixedSingle,
                        BackColor = Color.White
                    };
                    pagesPanel.Controls.Add(box);
                    y += box.Height + 10;
                }
                pagesPanel.ResumeLayout();
            }

            void Print()
            {
                try
                {
                    using (var pd = new PrintDialog { Document = doc, UseEXDialog = true })
                        if (pd.ShowDialog(this) == DialogResult.OK) doc.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Печать невозможна: " + ex.Message, "Печать", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing) foreach (Bitmap b in pages) b.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
