/*
 * Shows a report in a modal preview window that draws one page at a time into a bitmap and can
 * send the report to a printer. Every toolbar button and the PageUp, PageDown and Escape keys go
 * through ShowPage or Close. ShowPage is the single place that checks the page range, keeps
 * pageIndex and swaps the displayed image. The page content itself comes from the report's
 * DrawPage. The first page is drawn on Load, and the current page is drawn again on every Resize
 * so that the image follows the panel width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARARO_Reporting;

namespace DRARARO_Utils
{
    public partial class CommonUtils
    {
        /// <summary>Окно предварительного просмотра отчета (страницы рисует сам отчет) с печатью.</summary>
        public static void ShowPreview(ReportBase report)
        {
            // A null report opens no window. The dialog is owned by the active form and is
            // disposed when it closes.
            if (report == null) return;
            using (var form = new ReportPreviewForm(report))
                form.ShowDialog(Form.ActiveForm);
        }

        private sealed class ReportPreviewForm : Form
        {
            private readonly ReportBase report;
            private readonly PictureBox picture;
            private readonly Panel pagePanel;
            private readonly ToolStripLabel lblPage;
            private int pageIndex;

            public ReportPreviewForm(ReportBase report)
            {
                this.report = report;
                Text = "Предварительный просмотр" + (string.IsNullOrEmpty(report.ReportTitle) ? "" : " - " + report.ReportTitle);
                Size = new Size(900, 800);
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = false;

                var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                var btnPrint = new ToolStripButton("Печать");
                var btnPrev = new ToolStripButton("< Назад");
                var btnNext = new ToolStripButton("Вперед >");
                var btnClose = new ToolStripButton("Закрыть");
                lblPage = new ToolStripLabel();
                btnPrint.Click += (s, e) => PrintReport();
                btnPrev.Click += (s, e) => ShowPage(pageIndex - 1);
                btnNext.Click += (s, e) => ShowPage(pageIndex + 1);
                btnClose.Click += (s, e) => Close();
                tools.Items.AddRange(new ToolStripItem[] { btnPrint, new ToolStripSeparator(), btnPrev, lblPage, btnNext,
                                                           new ToolStripSeparator(), btnClose });

                pagePanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DimGray };
                picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, 10) };
                pagePanel.Controls.Add(picture);
                // The fill panel is added before the toolbar because WinForms docks the
                // later-added control first. The toolbar therefore takes the top strip and the
                // panel fills what remains; reversing the order would let the panel cover the
                // toolbar.
                Controls.Add(pagePanel);
                Controls.Add(tools);
                // KeyPreview lets the form receive the page keys even while the toolbar or panel
                // has focus.
                KeyPreview = true;
                KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.PageDown) ShowPage(pageIndex + 1);
                    else if (e.KeyCode == Keys.PageUp) ShowPage(pageIndex - 1);
                    else if (e.KeyCode == Keys.Escape) Close();
                };
                Load += (s, e) => ShowPage(0);
                Resize += (s, e) => ShowPage(pageIndex);
            }

            private int PageCount
            {
                // A report with zero pages still gets one page, so index 0 is always valid and
                // DrawPage is still called for it.
                get { return Math.Max(1, report.PageCount); }
            }

            private void ShowPage(int index)
            {
                // Out-of-range requests are ignored, so Back on the first page and Forward on the
                // last page do nothing.
                if (index < 0 || index >= PageCount) return;
                pageIndex = index;
                lblPage.Text = string.Format("Страница {0} из {1}", pageIndex + 1, PageCount);
                Size page = report.PageSize.IsEmpty ? new Size(827, 1169) : report.PageSize;
                // The bitmap is as wide as the panel minus a 40-pixel margin (at least 200) and as
                // tall as the page proportions require. With the default 827x1169 page and a
                // 900-pixel client width, width is 860 and height is round(1169*860/827) = 1216.
                int width = Math.Max(200, pagePanel.ClientSize.Width - 40);
                int height = (int)Math.Round((double)page.Height * width / page.Width);
                var bmp = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform((float)width / page.Width, (float)height / page.Height);
                    try
                    {
                        report.DrawPage(g, new Rectangle(0, 0, page.Width, page.Height), pageIndex);
                    }
                    catch (Exception ex)
                    {
                        new ErrorLog().LogError(ex);
                        // The transform is reset so the error text is drawn at normal pixel size
                        // instead of in scaled page units.
                        g.ResetTransform();
                        g.DrawString("Ошибка построения страницы: " + ex.Message, Font, Brushes.Red, 10, 10);
                    }
                }
                Image old = picture.Image;
                picture.Image = bmp;
                // The previous bitmap is disposed only after the new one is displayed, so the
                // picture box never holds a disposed image.
                if (old != null) old.Dispose();
                // Centres the page horizontally, with a left offset never below 10; with the
                // numbers above, (900 - 860) / 2 = 20.
                picture.Location = new Point(Math.Max(10, (pagePanel.ClientSize.Width - width) / 2), 10);
            }

            private void PrintReport()
            {
                try
                {
                    // Assigning the report as the dialog's Document makes the printer chosen in
                    // the dialog go into the report's printer settings before Print is called.
                    // Cancelling prints nothing.
                    using (var dlg = new PrintDialog { Document = report, UseEXDialog = true })
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                            report.Print();
                    }
                }
                catch (Exception ex)
                {
                    new ErrorLog().LogError(ex);
                    ShowMessage.ShowOK("Не удалось напечатать отчет: " + ex.Message, "Печать", MessageBoxIcon.Error);
                }
            }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                // Disposes the last bitmap created by ShowPage; earlier ones were disposed when
                // they were replaced.
                if (picture.Image != null) picture.Image.Dispose();
                base.OnFormClosed(e);
            }
        }
    }
}
