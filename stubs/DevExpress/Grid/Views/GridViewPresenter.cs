// Stand-in for DevExpress (the painting and input of DevExpress.XtraGrid.Views.Grid.GridView): the
// DataGridView (virtual mode) that shows a GridView inside its GridControl, with the caption bar, the
// find panel, the auto-filter row (text editors under the column headers) and the in-place cell editor
// created from the cell's repository item. DataGridView row i is row handle i; the row after the data
// rows is the new row (GridControl.NewItemRowHandle) while one is being added.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Keeps a virtual-mode DataGridView in step with the GridView. The view pushes changes through
    /// ScheduleSync, SyncRows, SyncFocus and SyncSelection, and the nested GridDataGridView sends
    /// paint, key and mouse input back here, where it becomes MoveFocus, sort, editor and
    /// auto-filter calls on the view. The syncing counter marks changes the presenter makes itself,
    /// so the echoed CurrentCellChanged, SelectionChanged and ColumnWidthChanged events are
    /// ignored. Rebuilds requested while a paint is running are deferred to a posted SyncRows
    /// through syncAfterPaint. Columns are rebuilt only when columnsDirty is set and the view is
    /// neither initializing nor locked.
    /// </summary>
    internal sealed class GridViewPresenter : IDisposable
    {
        readonly GridView view;
        public readonly GridControl Grid;
        readonly Panel root;
        readonly Label caption;
        readonly Panel findPanel;
        readonly TextEdit findEdit;
        readonly GridDataGridView dgv;
        readonly List<GridColumn> cols = new List<GridColumn>();
        readonly Dictionary<GridColumn, TextEdit> filterEditors = new Dictionary<GridColumn, TextEdit>();
        readonly Timer filterTimer = new Timer { Interval = 400 };
        readonly Timer findTimer = new Timer { Interval = 500 };
        readonly ToolTip errorTip = new ToolTip();
        readonly Dictionary<object, Image> imageCache = new Dictionary<object, Image>();
        TextEdit activeFilterEditor;
        GridColumn pendingFilterColumn;
        int syncing, settingFilterText, settingFindText;
        bool columnsDirty = true, syncScheduled, columnsScheduled, disposed;
        // While the DataGridView paints, its rows and columns stay as they are (a RowStyle handler that reads
        // a changed source rebuilds the view's rows); the DataGridView follows the view after the paint.
        bool painting, syncAfterPaint;
        int headerBand = 22;
        const int FilterBand = 22;

        BaseEdit editor;
        GridColumn editorColumn;
        object editorRow, editorOriginal;
        bool closingEditor;
        Point mouseDownCell = new Point(-1, -1);

        public GridViewPresenter(GridView view, GridControl grid)
        {
            this.view = view;
            Grid = grid;
            root = new Panel { Dock = DockStyle.Fill };
            dgv = new GridDataGridView(this) { Dock = DockStyle.Fill };
            caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter, Visible = false, BackColor = SystemColors.ControlLight, BorderStyle = BorderStyle.FixedSingle };

            findPanel = new Panel { Dock = DockStyle.Top, Height = 28, Visible = false, Padding = new Padding(3) };
            var findLabel = new Label { Text = "Найти:", AutoSize = true, Location = new Point(4, 7) };
            findEdit = new TextEdit { Location = new Point(52, 4), Width = 200 };
            var findButton = new Button { Text = "Найти", Location = new Point(258, 3), Size = new Size(70, 22) };
            var clearButton = new Button { Text = "Очистить", Location = new Point(332, 3), Size = new Size(80, 22) };
            var closeButton = new Button { Text = "×", Size = new Size(22, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            closeButton.Location = new Point(findPanel.Width - 26, 3);
            findPanel.Controls.AddRange(new Control[] { findLabel, findEdit, findButton, clearButton, closeButton });
            findButton.Click += (s, e) => view.ApplyFindFilter(Convert.ToString(findEdit.EditValue));
            clearButton.Click += (s, e) => { SetFindText(""); view.ApplyFindFilter(""); };
            closeButton.Click += (s, e) => view.HideFindPanel();
            findEdit.EditValueChanged += (s, e) =>
            {
                if (settingFindText > 0 || view.OptionsFind.FindMode == FindMode.FindClick) return;
                findTimer.Stop();
                // The find delay is fixed at 500 ms in this stub, whereas DevExpress takes it from
                // OptionsFind.FindDelay.
                findTimer.Interval = 500;
                findTimer.Start();
            };
            findEdit.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.Handled = true; findTimer.Stop(); view.ApplyFindFilter(Convert.ToString(findEdit.EditValue)); }
                else if (e.KeyCode == Keys.Down) { e.Handled = true; dgv.Focus(); }
            };
            findTimer.Tick += (s, e) => { findTimer.Stop(); view.ApplyFindFilter(Convert.ToString(findEdit.EditValue)); };
            filterTimer.Tick += (s, e) => { filterTimer.Stop(); ApplyPendingFilter(); };

            root.Controls.Add(dgv);
            root.Controls.Add(findPanel);
            root.Controls.Add(caption);
            grid.ViewHost.Controls.Add(root);
            grid.Leave += OnGridLeave;
            HookGrid();
            if (view.findPanelWanted) findPanel.Visible = true;
            columnsDirty = true;
        }

        public Control FocusTarget { get { return dgv; } }

        // =====================================================================================
        // Scheduling
        // =====================================================================================

        public void ScheduleSync()
        {
            if (syncScheduled || disposed || !dgv.IsHandleCreated) return;
            syncScheduled = true;
            dgv.BeginInvoke(new Action(() =>
            {
                syncScheduled = false;
                if (disposed) return;
                view.EnsureRows();
            }));
        }

        public void ScheduleColumns()
        {
            columnsDirty = true;
            if (columnsScheduled || disposed || !dgv.IsHandleCreated) return;
            columnsScheduled = true;
            dgv.BeginInvoke(new Action(() =>
            {
                columnsScheduled = false;
                if (disposed) return;
                EnsureColumns();
            }));
        }

        internal void OnHandleCreated()
        {
            columnsDirty = true;
            EnsureColumns();
            view.EnsureRows();
        }

        // =====================================================================================
        // Columns and options
        // =====================================================================================

        void EnsureColumns()
        {
            if (!columnsDirty || disposed) return;
            if (view.IsInitializing || view.IsLockUpdate) return;
            if (painting) { syncAfterPaint = true; return; }
            columnsDirty = false;
            if (editor != null && !CloseEditor(true)) CloseEditor(false);
            syncing++;
            try
            {
                int firstRow = SafeFirstRow();
                int hOffset = SafeHorizontalOffset();
                dgv.SuspendLayoutCore();
                foreach (TextEdit te in filterEditors.Values) { dgv.Controls.Remove(te); te.Dispose(); }
                filterEditors.Clear();
                activeFilterEditor = null;
                dgv.CurrentCell = null;
                dgv.RowCount = 0;
                dgv.Columns.Clear();
                cols.Clear();

                IList<GridColumn> shown = view.ShownColumns;
                var ordered = shown.Where(c => c.Fixed == FixedStyle.Left)
                    .Concat(shown.Where(c => c.Fixed == FixedStyle.None))
                    .Concat(shown.Where(c => c.Fixed == FixedStyle.Right)).ToList();
                bool auto = view.OptionsView.ColumnAutoWidth;
                int totalWidth = Math.Max(1, ordered.Sum(c => c.Width));
                double scale = totalWidth > 60000 ? 60000.0 / totalWidth : 1.0;
                DataGridViewColumn lastFixed = null;
                foreach (GridColumn c in ordered)
                {
                    DataGridViewColumn dc = CreateColumn(c);
                    dc.HeaderText = c.HeaderText;
                    dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ToolTipText = c.ToolTip;
                    dc.ReadOnly = true;
                    if (auto)
                    {
                        dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dc.FillWeight = (float)Math.Max(1, c.Width * scale);
                        dc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, 200));
                    }
                    else
                    {
                        dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        dc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, c.Width));
                        dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                    }
                    bool resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth;
                    dc.Resizable = resizable ? DataGridViewTriState.True : DataGridViewTriState.False;
                    AppearanceObject ha = HeaderAppearance(c);
                    dc.HeaderCell.Style.Alignment = ToAlignment(ha.TextOptions.HAlignment == HorzAlignment.Default ? HorzAlignment.Near : ha.TextOptions.HAlignment, ha.TextOptions.VAlignment);
                    dc.HeaderCell.Style.WrapMode = HeaderWraps(c) ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (ha.FontOrNull != null) dc.HeaderCell.Style.Font = ha.FontOrNull;
                    dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    dgv.Columns.Add(dc);
                    cols.Add(c);
                    if (c.Fixed == FixedStyle.Left) lastFixed = dc;
                }
                if (lastFixed != null) lastFixed.Frozen = true;
                dgv.AutoSizeColumnsMode = auto ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                ApplyOptions();
                if (view.OptionsView.ShowAutoFilterRow) CreateFilterEditors();
                dgv.ResumeLayoutCore();
                SyncRowsCore();
                RestoreScroll(firstRow, hOffset);
            }
            finally { syncing--; }
            UpdateHeaderHeight();
            SyncFocus();
            PositionFilterEditors();
        }

        DataGridViewColumn CreateColumn(GridColumn c)
        {
            RepositoryItem item = c.ColumnEdit;
            Type t = view.GetColumnType(c);
            if (item is RepositoryItemCheckEdit || (item == null && t == typeof(bool)))
                return new DataGridViewCheckBoxColumn { ThreeState = false };
            if (item is RepositoryItemPictureEdit)
                return new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, DefaultCellStyle = { NullValue = null } };
            return new DataGridViewTextBoxColumn();
        }

        AppearanceObject HeaderAppearance(GridColumn c)
        {
            var a = new AppearanceObject();
            ColumnView.Overlay(a, view.Appearance.HeaderPanel);
            ColumnView.Overlay(a, c.AppearanceHeader);
            if (!c.AppearanceHeader.Options.UseTextOptions && c.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default)
                a.TextOptions.HAlignment = c.AppearanceHeader.TextOptions.HAlignment;
            if (!view.Appearance.HeaderPanel.Options.UseTextOptions && a.TextOptions.HAlignment == HorzAlignment.Default
                && view.Appearance.HeaderPanel.TextOptions.HAlignment != HorzAlignment.Default)
                a.TextOptions.HAlignment = view.Appearance.HeaderPanel.TextOptions.HAlignment;
            return a;
        }

        bool HeaderWraps(GridColumn c)
        {
            WordWrap w = c.AppearanceHeader.TextOptions.WordWrap;
            if (w == WordWrap.Default) w = view.Appearance.HeaderPanel.TextOptions.WordWrap;
            return w == WordWrap.Wrap;
        }

        void ApplyOptions()
        {
            GridOptionsView o = view.OptionsView;
            dgv.RowHeadersVisible = o.ShowIndicator;
            dgv.ColumnHeadersVisible = o.ShowColumnHeaders;
            dgv.MultiSelect = view.OptionsSelection.MultiSelect;
            int rh = dgv.Font.Height + 9;
            dgv.RowTemplate.Height = Math.Max(rh, 12);
            bool wrapRows = o.RowAutoHeight || view.Appearance.Row.TextOptions.WordWrap == WordWrap.Wrap;
            dgv.DefaultCellStyle.WrapMode = wrapRows ? DataGridViewTriState.True : DataGridViewTriState.False;
            dgv.AutoSizeRowsMode = o.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders : DataGridViewAutoSizeRowsMode.None;
            dgv.ScrollBars = view.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            caption.Visible = o.ShowViewCaption;
            caption.Text = view.ViewCaption;
            AppearanceObject ca = view.Appearance.ViewCaption;
            caption.TextAlign = ToContent(ca.TextOptions.HAlignment == HorzAlignment.Default ? HorzAlignment.Near : ca.TextOptions.HAlignment);
            if (ca.FontOrNull != null) caption.Font = ca.FontOrNull;
            findPanel.Visible = view.findPanelWanted;
            if (view.Appearance.Row.Options.UseBackColor && !view.Appearance.Row.BackColor.IsEmpty)
                dgv.DefaultCellStyle.BackColor = view.Appearance.Row.BackColor;
        }

        void UpdateHeaderHeight()
        {
            if (disposed) return;
            int h;
            if (view.ColumnPanelRowHeight > 0) h = view.ColumnPanelRowHeight;
            else
            {
                h = dgv.Font.Height + 9;
                for (int i = 0; i < cols.Count && i < dgv.Columns.Count; i++)
                {
                    if (!HeaderWraps(cols[i])) continue;
                    Font f = dgv.Columns[i].HeaderCell.Style.Font ?? dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font;
                    int w = Math.Max(10, dgv.Columns[i].Width - 8);
                    Size sz = TextRenderer.MeasureText(cols[i].HeaderText, f, new Size(w, int.MaxValue), TextFormatFlags.WordBreak);
                    h = Math.Max(h, sz.Height + 8);
                }
                h = Math.Min(h, 200);
            }
            headerBand = h;
            int total = h + (view.OptionsView.ShowAutoFilterRow ? FilterBand : 0);
            syncing++;
            try
            {
                dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                if (dgv.ColumnHeadersHeight != total) dgv.ColumnHeadersHeight = Math.Max(4, total);
            }
            catch (Exception) { }
            finally { syncing--; }
        }

        int SafeFirstRow()
        {
            try { return dgv.RowCount > 0 ? dgv.FirstDisplayedScrollingRowIndex : -1; } catch (Exception) { return -1; }
        }

        int SafeHorizontalOffset()
        {
            try { return dgv.HorizontalScrollingOffset; } catch (Exception) { return 0; }
        }

        void RestoreScroll(int firstRow, int hOffset)
        {
            try
            {
                if (firstRow > 0 && firstRow < dgv.RowCount) dgv.FirstDisplayedScrollingRowIndex = firstRow;
                if (hOffset > 0) dgv.HorizontalScrollingOffset = hOffset;
            }
            catch (Exception) { }
        }

        // =====================================================================================
        // Rows, focus, selection
        // =====================================================================================

        int DataCount { get { return view.controller.Count; } }
        bool HasNewRow { get { return view.controller.NewRow != null; } }

        int RowIndexOf(int handle)
        {
            if (handle >= 0 && handle < DataCount) return handle;
            if (handle == GridControl.NewItemRowHandle && HasNewRow) return DataCount;
            return -1;
        }

        int HandleOf(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < DataCount) return rowIndex;
            if (rowIndex == DataCount && HasNewRow) return GridControl.NewItemRowHandle;
            return GridControl.InvalidRowHandle;
        }

        public void SyncRows()
        {
            if (disposed) return;
            if (painting) { syncAfterPaint = true; return; }
            EnsureColumns();
            syncing++;
            try { SyncRowsCore(); }
            finally { syncing--; }
            SyncFocus();
            SyncSelection();
            PositionFilterEditors();
            RepositionEditor();
            Grid.UpdateNavigator();
        }

        void SyncRowsCore()
        {
            imageCache.Clear();
            int n = cols.Count == 0 ? 0 : DataCount + (HasNewRow ? 1 : 0);
            try
            {
                if (dgv.RowCount != n)
                {
                    if (n < dgv.RowCount && dgv.CurrentCell != null && dgv.CurrentCell.RowIndex >= n) dgv.CurrentCell = null;
                    dgv.RowCount = n;
                }
            }
            catch (Exception) { }
            dgv.Invalidate();
        }

        bool inDgvEvent;

        public void SyncFocus()
        {
            if (disposed) return;
            if (inDgvEvent) { if (dgv.IsHandleCreated) dgv.BeginInvoke(new Action(SyncFocus)); return; }
            if (painting) { syncAfterPaint = true; return; }
            EnsureColumns();
            int h = view.FocusedHandleCore;
            int r = RowIndexOf(h);
            int c = cols.IndexOf(view.FocusedColumn);
            if (c < 0 && cols.Count > 0) c = 0;
            syncing++;
            try
            {
                if (h == GridControl.AutoFilterRowHandle) { if (!view.OptionsSelection.MultiSelect) dgv.ClearSelection(); }
                else if (r < 0 || r >= dgv.RowCount || c < 0)
                {
                    if (dgv.CurrentCell != null) dgv.CurrentCell = null;
                    if (!view.OptionsSelection.MultiSelect) dgv.ClearSelection();
                }
                else
                {
                    DataGridViewCell cell = dgv[c, r];
                    if (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != r || dgv.CurrentCell.ColumnIndex != c)
                        dgv.CurrentCell = cell;
                    if (!view.OptionsSelection.MultiSelect)
                    {
                        if (dgv.SelectedRows.Count != 1 || dgv.SelectedRows[0].Index != r)
                        {
                            dgv.ClearSelection();
                            dgv.Rows[r].Selected = true;
                        }
                    }
                }
            }
            catch (Exception) { }
            finally { syncing--; }
            Grid.UpdateNavigator();
        }

        public void SyncSelection()
        {
            if (disposed || !view.OptionsSelection.MultiSelect) return;
            if (painting) { syncAfterPaint = true; return; }
            syncing++;
            try
            {
                var want = new HashSet<int>(view.GetSelectedRows().Select(RowIndexOf).Where(i => i >= 0 && i < dgv.RowCount));
                foreach (DataGridViewRow row in dgv.SelectedRows.Cast<DataGridViewRow>().ToList())
                    if (!want.Contains(row.Index)) row.Selected = false;
                foreach (int i in want) if (!dgv.Rows[i].Selected) dgv.Rows[i].Selected = true;
            }
            catch (Exception) { }
            finally { syncing--; }
        }

        public void InvalidateRowObject(object row)
        {
            if (disposed) return;
            int r = RowIndexOf(view.GetHandleOfRow(row));
            imageCache.Clear();
            if (r >= 0 && r < dgv.RowCount) dgv.InvalidateRow(r);
            else dgv.Invalidate();
            Grid.UpdateNavigator();
        }

        public void Invalidate()
        {
            if (!disposed) dgv.Invalidate();
        }

        public int LeftCoord
        {
            get { return SafeHorizontalOffset(); }
            set { try { dgv.HorizontalScrollingOffset = Math.Max(0, value); } catch (Exception) { } PositionFilterEditors(); }
        }

        public int TopRowIndex
        {
            get { int r = SafeFirstRow(); return r < 0 ? 0 : r; }
            set { try { if (value >= 0 && value < dgv.RowCount) dgv.FirstDisplayedScrollingRowIndex = value; } catch (Exception) { } }
        }

        public int DisplayedRowCount { get { try { return Math.Max(1, dgv.DisplayedRowCount(false)); } catch (Exception) { return 10; } } }

        public void MakeRowVisible(int handle)
        {
            EnsureColumns();
            int r = RowIndexOf(handle);
            if (r < 0 || r >= dgv.RowCount) return;
            try
            {
                int first = dgv.FirstDisplayedScrollingRowIndex, count = dgv.DisplayedRowCount(false);
                if (r < first) dgv.FirstDisplayedScrollingRowIndex = r;
                else if (r >= first + count) dgv.FirstDisplayedScrollingRowIndex = Math.Max(0, r - Math.Max(1, count) + 1);
            }
            catch (Exception) { }
        }

        GridHitInfo HitInfoAt(Point dgvPoint)
        {
            // Only RowHandle and InColumnPanel are set here. DevExpress's GridHitInfo also reports
            // the hit column and the hit-test kind, and this stub never fills either.
            var info = new GridHitInfo();
            DataGridView.HitTestInfo ht = dgv.HitTest(dgvPoint.X, dgvPoint.Y);
            if (ht.Type == DataGridViewHitTestType.Cell || ht.Type == DataGridViewHitTestType.RowHeader)
                info.RowHandle = HandleOf(ht.RowIndex);
            else if (ht.Type == DataGridViewHitTestType.ColumnHeader || ht.Type == DataGridViewHitTestType.TopLeftHeader)
            {
                info.InColumnPanel = true;
                if (view.OptionsView.ShowAutoFilterRow && dgvPoint.Y >= headerBand)
                {
                    info.InColumnPanel = false;
                    info.RowHandle = GridControl.AutoFilterRowHandle;
                }
            }
            return info;
        }

        // =====================================================================================
        // Cell values and appearance
        // =====================================================================================

        internal void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= cols.Count) return;
            int h = HandleOf(e.RowIndex);
            object row = view.GetRowCore(h);
            if (row == null) { e.Value = null; return; }
            GridColumn col = cols[e.ColumnIndex];
            DataGridViewColumn dc = dgv.Columns[e.ColumnIndex];
            try
            {
                if (dc is DataGridViewCheckBoxColumn)
                {
                    object v = view.GetRowCellValueCore(row, col);
                    var ci = (view.GetDisplayItem(h, col) as RepositoryItemCheckEdit) ?? (view.GetDefaultItem(col) as RepositoryItemCheckEdit);
                    e.Value = ci != null ? ci.GetCheckState(v) == CheckState.Checked : (v is bool && (bool)v);
                }
                else if (dc is DataGridViewImageColumn)
                {
                    object key = Tuple.Create(GridDataController.Key(row), col);
                    Image img;
                    if (!imageCache.TryGetValue(key, out img))
                        imageCache[key] = img = RepositoryItemPictureEdit.ToImage(view.GetRowCellValueCore(row, col));
                    e.Value = img;
                }
                else e.Value = view.GetDisplayTextCore(row, h, col);
            }
            catch (Exception) { e.Value = null; }
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= cols.Count) return;
            int h = HandleOf(e.RowIndex);
            object row = view.GetRowCore(h);
            if (row == null) return;
            GridColumn col = cols[e.ColumnIndex];
            object value = null;
            try { value = view.GetRowCellValueCore(row, col); } catch (Exception) { }

            var a = new AppearanceObject();
            ColumnView.Overlay(a, view.Appearance.Row);
            if (view.OptionsView.EnableAppearanceEvenRow && e.RowIndex % 2 == 1)
            {
                if (view.Appearance.EvenRow.Options.UseBackColor) ColumnView.Overlay(a, view.Appearance.EvenRow);
                else a.BackColor = Color.FromArgb(242, 246, 252);
            }
            if (view.OptionsView.EnableAppearanceOddRow && e.RowIndex % 2 == 0) ColumnView.Overlay(a, view.Appearance.OddRow);
            ColumnView.Overlay(a, col.AppearanceCell);
            bool highPriority;
            AppearanceObject cond = view.GetConditionAppearance(row, col, out highPriority);
            if (cond != null) ColumnView.Overlay(a, cond);
            RepositoryItem item = view.GetDisplayItem(h, col);
            if (item is RepositoryItemColorEdit)
            {
                Color c = RepositoryItemColorEdit.ToColor(value);
                if (!c.IsEmpty) { a.BackColor = c; highPriority = true; }
            }
            try
            {
                view.RaiseRowStyle(new RowStyleEventArgs(h, a));
                if (view.HasCustomDrawCell) view.RaiseCustomDrawCell(new RowCellCustomDrawEventArgs(h, col, a));
            }
            catch (Exception) { }

            DataGridViewCellStyle st = e.CellStyle;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) st.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) st.ForeColor = a.ForeColor;
            if (a.FontOrNull != null) st.Font = a.FontOrNull;
            HorzAlignment ha = a.TextOptions.HAlignment;
            if (ha == HorzAlignment.Default) ha = DefaultAlignment(col, item);
            st.Alignment = ToAlignment(ha, a.TextOptions.VAlignment);
            if (a.TextOptions.WordWrap == WordWrap.Wrap || item is RepositoryItemMemoEdit && view.OptionsView.RowAutoHeight)
                st.WrapMode = DataGridViewTriState.True;
            else if (a.TextOptions.WordWrap == WordWrap.NoWrap) st.WrapMode = DataGridViewTriState.False;
            if (highPriority)
            {
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) st.SelectionBackColor = Blend(a.BackColor, SystemColors.Highlight);
                if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) st.SelectionForeColor = a.ForeColor;
            }
            else if (a.Options.UseForeColor && !a.ForeColor.IsEmpty && a.Options.UseBackColor && !a.BackColor.IsEmpty)
            {
                st.SelectionBackColor = Blend(a.BackColor, SystemColors.Highlight);
                st.SelectionForeColor = a.ForeColor;
            }
            else if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
            {
                st.SelectionBackColor = Blend(a.BackColor, SystemColors.Highlight);
                st.SelectionForeColor = SystemColors.ControlText;
            }
        }

        static Color Blend(Color a, Color b)
        {
            return Color.FromArgb((a.R * 2 + b.R) / 3, (a.G * 2 + b.G) / 3, (a.B * 2 + b.B) / 3);
        }

        HorzAlignment DefaultAlignment(GridColumn col, RepositoryItem item)
        {
            if (item is RepositoryItemCheckEdit) return HorzAlignment.Center;
            if (item is RepositoryItemSpinEdit) return HorzAlignment.Far;
            if (item != null && !(item.GetType() == typeof(RepositoryItemTextEdit))) return HorzAlignment.Near;
            Type t = view.GetColumnType(col);
            if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) || t == typeof(decimal)
                || t == typeof(double) || t == typeof(float)) return HorzAlignment.Far;
            return HorzAlignment.Near;
        }

        static DataGridViewContentAlignment ToAlignment(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            DataGridViewContentAlignment[,] map = {
                { DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight },
                { DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight },
                { DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight } };
            return map[row, col];
        }

        static ContentAlignment ToContent(HorzAlignment h)
        {
            return h == HorzAlignment.Center ? ContentAlignment.MiddleCenter : h == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }

        /// <summary>With the auto-filter row the header cell is painted in its upper band; the filter editors cover the lower one.</summary>
        internal void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || e.ColumnIndex >= cols.Count || !view.OptionsView.ShowAutoFilterRow) return;
            Rectangle r = e.CellBounds;
            Graphics g = e.Graphics;
            using (var back = new SolidBrush(dgv.ColumnHeadersDefaultCellStyle.BackColor.IsEmpty ? SystemColors.Control : dgv.ColumnHeadersDefaultCellStyle.BackColor))
                g.FillRectangle(back, r);
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                g.DrawLine(pen, r.Left, r.Top + headerBand - 1, r.Right - 1, r.Top + headerBand - 1);
                g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            GridColumn col = cols[e.ColumnIndex];
            var band = new Rectangle(r.X + 3, r.Y + 1, r.Width - 6, headerBand - 2);
            DataGridViewColumn dc = dgv.Columns[e.ColumnIndex];
            Font f = dc.HeaderCell.Style.Font ?? dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            if (HeaderWraps(col)) flags |= TextFormatFlags.WordBreak;
            DataGridViewContentAlignment al = dc.HeaderCell.Style.Alignment;
            if (al == DataGridViewContentAlignment.MiddleCenter || al == DataGridViewContentAlignment.TopCenter || al == DataGridViewContentAlignment.BottomCenter) flags |= TextFormatFlags.HorizontalCenter;
            else if (al == DataGridViewContentAlignment.MiddleRight || al == DataGridViewContentAlignment.TopRight || al == DataGridViewContentAlignment.BottomRight) flags |= TextFormatFlags.Right;
            if (col.SortOrder != ColumnSortOrder.None) band.Width -= 10;
            TextRenderer.DrawText(g, col.HeaderText, f, band, SystemColors.ControlText, flags);
            if (col.SortOrder != ColumnSortOrder.None)
            {
                int x = r.Right - 12, y = r.Top + headerBand / 2;
                Point[] tri = col.SortOrder == ColumnSortOrder.Ascending
                    ? new[] { new Point(x, y + 2), new Point(x + 7, y + 2), new Point(x + 3, y - 2) }
                    : new[] { new Point(x, y - 2), new Point(x + 7, y - 2), new Point(x + 3, y + 2) };
                g.FillPolygon(SystemBrushes.ControlDarkDark, tri);
            }
            e.Handled = true;
        }

        // =====================================================================================
        // User input from the DataGridView
        // =====================================================================================

        internal void OnCurrentCellChanged()
        {
            if (syncing > 0 || disposed) return;
            DataGridViewCell cell = dgv.CurrentCell;
            if (cell == null) return;
            int h = HandleOf(cell.RowIndex);
            GridColumn col = cell.ColumnIndex >= 0 && cell.ColumnIndex < cols.Count ? cols[cell.ColumnIndex] : null;
            inDgvEvent = true;
            bool ok = true;
            try
            {
                if (h != view.FocusedHandleCore && h != GridControl.InvalidRowHandle) ok = view.MoveFocus(h);
                if (ok && col != null && col != view.FocusedColumn) ok = view.SetFocusedColumnCore(col, true);
            }
            finally { inDgvEvent = false; }
            if (!ok || view.FocusedHandleCore != h) SyncFocus();
        }

        internal void OnSelectionChanged()
        {
            if (syncing > 0 || disposed || !view.OptionsSelection.MultiSelect) return;
            view.SetSelectionFromUI(dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => HandleOf(r.Index)).Where(x => x >= 0));
        }

        internal void BeforeMouseDown(MouseEventArgs e)
        {
            DataGridViewCell cur = dgv.CurrentCell;
            mouseDownCell = cur != null && editor == null ? new Point(cur.ColumnIndex, cur.RowIndex) : new Point(-1, -1);
            if (editor != null && e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo ht = dgv.HitTest(e.X, e.Y);
                if (ht.Type == DataGridViewHitTestType.Cell && !(editor.Bounds.Contains(e.Location))) CloseEditor(true);
            }
        }

        internal void AfterMouseDown(MouseEventArgs e)
        {
            DataGridView.HitTestInfo ht = dgv.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right)
            {
                if (ht.Type == DataGridViewHitTestType.Cell || ht.Type == DataGridViewHitTestType.RowHeader)
                {
                    int h = HandleOf(ht.RowIndex);
                    if (h != view.FocusedHandleCore) view.MoveFocus(h);
                }
                ShowMenu(e.Location);
                return;
            }
            if (e.Button != MouseButtons.Left || ht.Type != DataGridViewHitTestType.Cell) return;
            int handle = HandleOf(ht.RowIndex);
            if (handle != view.FocusedHandleCore || ht.ColumnIndex < 0 || ht.ColumnIndex >= cols.Count) return;
            GridColumn col = cols[ht.ColumnIndex];
            if (!view.CanEditCell(handle, col)) return;
            bool wasCurrent = mouseDownCell.X == ht.ColumnIndex && mouseDownCell.Y == ht.RowIndex;
            if (dgv.Columns[ht.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                if (view.GetEditItem(handle, col) is RepositoryItemCheckEdit) { ToggleCheck(handle, col); return; }
            }
            EditorShowMode mode = view.OptionsBehavior.EditorShowMode;
            if (mode == EditorShowMode.Default) mode = view.OptionsSelection.MultiSelect ? EditorShowMode.Click : EditorShowMode.MouseDown;
            if (mode == EditorShowMode.MouseDown || (mode == EditorShowMode.MouseDownFocused && wasCurrent))
                ShowEditor(null);
            else if (mode == EditorShowMode.Click || mode == EditorShowMode.MouseUp)
                pendingClickEdit = new Point(ht.ColumnIndex, ht.RowIndex);
        }

        Point pendingClickEdit = new Point(-1, -1);

        internal void AfterMouseUp(MouseEventArgs e)
        {
            DataGridView.HitTestInfo ht = dgv.HitTest(e.X, e.Y);
            Point pending = pendingClickEdit;
            pendingClickEdit = new Point(-1, -1);
            if (e.Button == MouseButtons.Left && ht.Type == DataGridViewHitTestType.Cell)
            {
                if (pending.X == ht.ColumnIndex && pending.Y == ht.RowIndex && editor == null) ShowEditor(null);
            }
        }

        internal void OnDoubleClick(EventArgs e)
        {
            view.RaiseDoubleClick(e);
        }

        internal void OnColumnHeaderClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= cols.Count) return;
            if (view.OptionsView.ShowAutoFilterRow && e.Y >= headerBand) return;
            GridColumn col = cols[e.ColumnIndex];
            if (!view.OptionsCustomization.AllowSort || col.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            if (!view.CommitCurrentRow()) return;
            // A header click here only flips between ascending and descending. DevExpress also
            // clears a column's sort on Ctrl+click, and that has no counterpart in this stub;
            // Shift still keeps the other sorted columns, as in DevExpress.
            ColumnSortOrder next = col.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            bool keepOthers = (Control.ModifierKeys & Keys.Shift) != 0;
            view.BeginColumnsChange();
            try
            {
                if (!keepOthers)
                    foreach (GridColumn c in view.Columns)
                        if (c != col && c.SortOrder != ColumnSortOrder.None && c.GroupIndex < 0) { c.SetSortOrderSilently(ColumnSortOrder.None); c.RawSortIndex = -1; }
                col.SortOrder = next;
            }
            finally { view.EndColumnsChange(); }
        }

        internal void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (syncing > 0) return;
            int i = e.Column.Index;
            if (i >= 0 && i < cols.Count && !view.OptionsView.ColumnAutoWidth) cols[i].SetWidthSilently(e.Column.Width);
            UpdateHeaderHeight();
            PositionFilterEditors();
            RepositionEditor();
        }

        internal void OnScroll(ScrollEventArgs e)
        {
            PositionFilterEditors();
            RepositionEditor();
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) view.RaiseLeftCoordChanged();
        }

        internal void OnResized()
        {
            UpdateHeaderHeight();
            PositionFilterEditors();
            RepositionEditor();
        }

        internal void OnDgvEnter()
        {
            if (view.FocusedHandleCore == GridControl.AutoFilterRowHandle)
            {
                DataGridViewCell cur = dgv.CurrentCell;
                int h = cur != null ? HandleOf(cur.RowIndex) : (DataCount > 0 ? 0 : GridControl.InvalidRowHandle);
                view.MoveFocus(h);
            }
        }

        void OnGridLeave(object sender, EventArgs e)
        {
            if (disposed || !Grid.IsHandleCreated) return;
            Grid.BeginInvoke(new Action(() =>
            {
                if (disposed || Grid.ContainsFocus) return;
                var popup = editor as PopupBaseEdit;
                if (popup != null && popup.IsPopupOpen) return;
                if (view.IsRowModified || editor != null)
                {
                    if (!view.CommitCurrentRow() && Grid.Visible && Grid.CanFocus)
                    {
                        if (editor != null) editor.Focus(); else dgv.Focus();
                    }
                }
            }));
        }

        void ShowMenu(Point dgvPoint)
        {
            GridHitInfo hit = HitInfoAt(dgvPoint);
            Point gp = Grid.PointToClient(dgv.PointToScreen(dgvPoint));
            GridMenuType type = hit.InColumnPanel ? GridMenuType.Column : GridMenuType.Row;
            // The menu always starts as null, so nothing is shown unless a PopupMenuShowing
            // handler supplies one. DevExpress passes its built-in column menu when a header is
            // right-clicked, but this stub never shows it.
            var args = new PopupMenuShowingEventArgs(type, null, hit, gp);
            view.RaisePopupMenuShowing(args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0)
                Grid.MenuManager.ShowPopupMenu(args.Menu, Grid, gp);
        }

        // ---- keys ----

        static bool IsGridKey(Keys key)
        {
            return key == Keys.Enter || key == Keys.Tab || key == Keys.Escape || key == Keys.F2;
        }

        /// <summary>Dialog keys (Enter, Tab, Escape, F2) reach the grid before the form's Accept/Cancel buttons.</summary>
        internal bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (!IsGridKey(key)) return false;
            if (editor != null && editor.ContainsFocus) return HandleEditorKey(new KeyEventArgs(keyData));
            if (!dgv.Focused) return false;
            return HandleGridKey(new KeyEventArgs(keyData));
        }

        internal bool OnDgvKeyDown(KeyEventArgs e)
        {
            if (IsGridKey(e.KeyCode)) { HandleGridKey(e); e.Handled = true; return true; }
            Grid.RaiseProcessGridKey(e);
            if (e.Handled) return true;
            view.RaiseKeyDown(e);
            return e.Handled;
        }

        bool HandleGridKey(KeyEventArgs e)
        {
            Grid.RaiseProcessGridKey(e);
            if (e.Handled) return true;
            view.RaiseKeyDown(e);
            if (e.Handled) return true;
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (view.OptionsNavigation.EnterMoveNextColumn) MoveNextColumn(false);
                    else ShowEditor(null);
                    return true;
                case Keys.F2:
                    ShowEditor(null);
                    return true;
                case Keys.Tab:
                    MoveNextColumn(e.Shift);
                    return true;
                case Keys.Escape:
                    if (view.IsRowModified) { view.CancelUpdateCurrentRow(); return true; }
                    return false;
            }
            return false;
        }

        bool HandleEditorKey(KeyEventArgs e)
        {
            BaseEdit ed = editor;
            var popup = ed as PopupBaseEdit;
            if (popup != null && popup.IsPopupOpen) return false;
            Grid.RaiseProcessGridKey(e);
            if (e.Handled)
            {
                // the handler may have moved the focused column (closing the editor): continue there
                if (editor == null && e.KeyCode == Keys.Enter) ShowEditor(null);
                return true;
            }
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (editor == null) { ShowEditor(null); return true; }
                    if (CloseEditor(true))
                    {
                        dgv.Focus();
                        if (view.OptionsNavigation.EnterMoveNextColumn) MoveNextColumn(false);
                    }
                    return true;
                case Keys.Escape:
                    if (editor != null) { CloseEditor(false); dgv.Focus(); }
                    return true;
                case Keys.Tab:
                    if (editor == null || CloseEditor(true)) { dgv.Focus(); MoveNextColumn(e.Shift); }
                    return true;
                case Keys.F2:
                    return true;
            }
            return false;
        }

        internal void OnDgvKeyPress(KeyPressEventArgs e)
        {
            if (editor != null) return;
            if (char.IsControl(e.KeyChar)) return;
            int h = view.FocusedHandleCore;
            GridColumn col = view.FocusedColumn;
            if (!view.CanEditCell(h, col)) return;
            e.Handled = true;
            if (e.KeyChar == ' ' && view.GetEditItem(h, col) is RepositoryItemCheckEdit) { ToggleCheck(h, col); return; }
            ShowEditor(e.KeyChar);
        }

        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            BaseEdit ed = sender as BaseEdit;
            if (ed != editor) return;
            var popup = ed as PopupBaseEdit;
            bool popupOpen = popup != null && popup.IsPopupOpen;
            if (popupOpen) return;
            if (IsGridKey(e.KeyCode))
            {
                if (e.KeyCode == Keys.Enter && ed is MemoEdit) return;
                if (HandleEditorKey(e)) { e.Handled = true; e.SuppressKeyPress = true; }
                return;
            }
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !(ed is MemoEdit) && !(ed is PopupBaseEdit) && !(ed is SpinEdit) && !e.Alt)
            {
                Grid.RaiseProcessGridKey(e);
                if (e.Handled) return;
                e.Handled = true;
                e.SuppressKeyPress = true;
                int delta = e.KeyCode == Keys.Up ? -1 : 1;
                if (CloseEditor(true))
                {
                    dgv.Focus();
                    int h = view.FocusedHandleCore;
                    if (h >= 0) view.MoveFocus(Math.Max(0, h + delta));
                }
                return;
            }
            Grid.RaiseProcessGridKey(e);
        }

        void MoveNextColumn(bool back)
        {
            EnsureColumns();
            if (cols.Count == 0) return;
            int i = cols.IndexOf(view.FocusedColumn);
            int h = view.FocusedHandleCore;
            for (int step = 0; step < cols.Count * 2; step++)
            {
                i += back ? -1 : 1;
                if (i >= cols.Count)
                {
                    i = 0;
                    if (h >= 0 && h < DataCount - 1) { if (!view.MoveFocus(h + 1)) return; h = view.FocusedHandleCore; }
                    else return;
                }
                else if (i < 0)
                {
                    i = cols.Count - 1;
                    if (h > 0) { if (!view.MoveFocus(h - 1)) return; h = view.FocusedHandleCore; }
                    else return;
                }
                if (cols[i].OptionsColumn.AllowFocus) { view.SetFocusedColumnCore(cols[i], true); return; }
            }
        }

        // =====================================================================================
        // In-place editor
        // =====================================================================================

        public BaseEdit ActiveEditor
        {
            get
            {
                if (editor != null) return editor;
                if (activeFilterEditor != null && view.FocusedHandleCore == GridControl.AutoFilterRowHandle) return activeFilterEditor;
                return null;
            }
        }

        /// <summary>Toggles a check cell through a live CheckEdit (its EditValueChanging/EditValueChanged handlers
        /// run with the editor as sender), then posts the new value to the cell.</summary>
        void ToggleCheck(int handle, GridColumn col)
        {
            var item = view.GetEditItem(handle, col) as RepositoryItemCheckEdit;
            if (item == null || item.ReadOnly) return;
            object row = view.GetRowCore(handle);
            CheckEdit ed;
            try { ed = (CheckEdit)item.CreateEditor(); }
            catch (Exception) { return; }
            try
            {
                ed.LoadEditValue(view.GetRowCellValueCore(row, col));
                object before = ed.EditValue;
                ed.Checked = !ed.Checked;
                if (ValueMatch.Same(before, ed.EditValue)) return;
                string err;
                int h = view.GetHandleOfRow(row);
                if (h != GridControl.InvalidRowHandle && !view.PostEditorValue(h, col, ed.EditValue, out err) && err != null) ShowError(dgv, err);
            }
            finally { ed.Dispose(); }
        }

        /// <summary>Opens the editor of the focused cell; initial is the key that started it (typed into it).</summary>
        public void ShowEditor(char? initial)
        {
            if (disposed) return;
            EnsureColumns();
            int h = view.FocusedHandleCore;
            GridColumn col = view.FocusedColumn;
            if (!view.CanEditCell(h, col)) return;
            int r = RowIndexOf(h), c = cols.IndexOf(col);
            if (r < 0 || c < 0 || r >= dgv.RowCount) return;
            if (editor != null && !CloseEditor(true)) return;
            RepositoryItem item = view.GetEditItem(h, col);
            // Unlike DevExpress, where ShowEditor on a check cell only activates an in-place
            // CheckEdit, here the value is flipped at once and no editor stays open. Enter and F2
            // on a check cell therefore toggle it.
            if (item is RepositoryItemCheckEdit) { ToggleCheck(h, col); return; }
            object row = view.GetRowCore(h);
            BaseEdit ed;
            try { ed = item.CreateEditor(); }
            catch (Exception) { return; }
            object value = view.GetRowCellValueCore(row, col);
            // the cell value is loaded without raising EditValueChanging/EditValueChanged, as DevExpress does
            try { ed.LoadEditValue(value); } catch (Exception) { }
            ed.IsModified = false;
            editorOriginal = ed.EditValue;
            MakeRowVisible(h);
            try
            {
                if (dgv.Columns[c].Frozen == false && dgv.DisplayedColumnCount(true) > 0)
                {
                    Rectangle test = dgv.GetCellDisplayRectangle(c, r, false);
                    if (test.Width <= 0) dgv.FirstDisplayedScrollingColumnIndex = c;
                }
            }
            catch (Exception) { }
            editor = ed;
            editorColumn = col;
            editorRow = row;
            view.activeEditorOpen = true;
            PlaceEditor();
            dgv.Controls.Add(ed);
            ed.BringToFront();
            ed.KeyDown += OnEditorKeyDown;
            ed.Leave += OnEditorLeave;
            if (view.ForceDoubleClick) ed.DoubleClick += OnEditorDoubleClick;
            ed.Focus();
            if (initial.HasValue) TypeInto(ed, initial.Value);
            view.RaiseShownEditor();
            Grid.UpdateNavigator();
        }

        void OnEditorDoubleClick(object sender, EventArgs e) { view.RaiseDoubleClick(e); }

        static void TypeInto(BaseEdit ed, char ch)
        {
            TextBoxBase box = FindTextBox(ed);
            if (box == null || box.ReadOnly) return;
            box.Text = ch.ToString();
            box.SelectionStart = box.Text.Length;
            box.SelectionLength = 0;
        }

        static TextBoxBase FindTextBox(Control c)
        {
            foreach (Control child in c.Controls)
            {
                var tb = child as TextBoxBase;
                if (tb != null && tb.Visible) return tb;
                tb = FindTextBox(child);
                if (tb != null) return tb;
            }
            return null;
        }

        void PlaceEditor()
        {
            if (editor == null) return;
            int r = RowIndexOf(view.GetHandleOfRow(editorRow)), c = cols.IndexOf(editorColumn);
            if (r < 0 || c < 0 || r >= dgv.RowCount) { editor.Visible = false; return; }
            Rectangle rect;
            try { rect = dgv.GetCellDisplayRectangle(c, r, false); }
            catch (Exception) { rect = Rectangle.Empty; }
            if (rect.Width <= 0 || rect.Height <= 0) { editor.Visible = false; return; }
            int height = Math.Max(rect.Height - 1, 20);
            if (editor is MemoEdit) height = Math.Max(height, 60);
            editor.Bounds = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width - 1, 30), height);
            editor.Visible = true;
        }

        void RepositionEditor() { if (editor != null) PlaceEditor(); }

        void OnEditorLeave(object sender, EventArgs e)
        {
            BaseEdit ed = sender as BaseEdit;
            if (ed == null || ed != editor || !dgv.IsHandleCreated) return;
            dgv.BeginInvoke(new Action(() =>
            {
                if (ed != editor || disposed || ed.IsDisposed) return;
                if (ed.ContainsFocus) return;
                var popup = ed as PopupBaseEdit;
                if (popup != null && popup.IsPopupOpen) return;
                if (!CloseEditor(true) && editor == ed && ed.CanFocus && Grid.ContainsFocus) ed.Focus();
            }));
        }

        /// <summary>Closes the editor; with post, its value is validated and written to the cell first.
        /// False when the value was refused (the editor stays open).</summary>
        public bool CloseEditor(bool post)
        {
            if (editor == null) return true;
            if (closingEditor) return false;
            closingEditor = true;
            try
            {
                BaseEdit ed = editor;
                if (post && !ed.IsDisposed)
                {
                    var popup = ed as PopupBaseEdit;
                    if (popup != null && popup.IsPopupOpen) popup.ClosePopup();
                    var ce = new System.ComponentModel.CancelEventArgs();
                    ed.Properties.RaiseValidating(ed, ce);
                    if (ce.Cancel) return false;
                    object v = ed.EditValue;
                    if (ed.IsModified || !ValueMatch.Same(v, editorOriginal))
                    {
                        int h = view.GetHandleOfRow(editorRow);
                        string err;
                        if (h != GridControl.InvalidRowHandle && !view.PostEditorValue(h, editorColumn, v, out err))
                        {
                            ShowError(ed, err);
                            return false;
                        }
                    }
                }
                editor = null;
                editorRow = null;
                editorColumn = null;
                view.activeEditorOpen = false;
                ed.KeyDown -= OnEditorKeyDown;
                ed.Leave -= OnEditorLeave;
                ed.DoubleClick -= OnEditorDoubleClick;
                bool hadFocus = ed.ContainsFocus;
                dgv.Controls.Remove(ed);
                if (dgv.IsHandleCreated) dgv.BeginInvoke(new Action(ed.Dispose)); else ed.Dispose();
                if (hadFocus && dgv.CanFocus) dgv.Focus();
                errorTip.Hide(dgv);
                view.RaiseHiddenEditor();
                dgv.Invalidate();
                Grid.UpdateNavigator();
                return true;
            }
            finally { closingEditor = false; }
        }

        void ShowError(Control at, string text)
        {
            if (string.IsNullOrEmpty(text) || !at.IsHandleCreated || !at.Visible) return;
            try { errorTip.Show(text, at, 0, at.Height, 3000); } catch (Exception) { }
        }

        // =====================================================================================
        // Auto-filter row
        // =====================================================================================

        void CreateFilterEditors()
        {
            for (int i = 0; i < cols.Count; i++)
            {
                GridColumn col = cols[i];
                if (!col.OptionsFilter.AllowFilter || !col.OptionsFilter.AllowAutoFilter) continue;
                var te = new TextEdit { Visible = false };
                te.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                settingFilterText++;
                try { te.EditValue = view.GetAutoFilterText(col); }
                finally { settingFilterText--; }
                GridColumn captured = col;
                te.EditValueChanged += (s, e) =>
                {
                    if (settingFilterText > 0) return;
                    if (pendingFilterColumn != null && pendingFilterColumn != captured) ApplyPendingFilter();
                    pendingFilterColumn = captured;
                    filterTimer.Stop();
                    filterTimer.Start();
                };
                te.Enter += (s, e) => OnFilterEditorEnter(captured, te);
                te.Leave += (s, e) =>
                {
                    ApplyPendingFilter();
                    if (activeFilterEditor == te) { activeFilterEditor = null; view.RaiseHiddenEditor(); }
                };
                te.KeyDown += (s, e) =>
                {
                    Grid.RaiseProcessGridKey(e);
                    if (e.Handled) return;
                    if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; ApplyPendingFilter(); }
                    else if (e.KeyCode == Keys.Down)
                    {
                        e.Handled = true;
                        ApplyPendingFilter();
                        dgv.Focus();
                        if (DataCount > 0) view.MoveFocus(0);
                    }
                };
                filterEditors[col] = te;
                dgv.Controls.Add(te);
            }
        }

        void OnFilterEditorEnter(GridColumn col, TextEdit te)
        {
            if (view.FocusedHandleCore != GridControl.AutoFilterRowHandle && !view.MoveFocus(GridControl.AutoFilterRowHandle))
            {
                dgv.Focus();
                return;
            }
            activeFilterEditor = te;
            view.SetFocusedColumnCore(col, true);
            view.RaiseShownEditor();
        }

        void ApplyPendingFilter()
        {
            filterTimer.Stop();
            GridColumn col = pendingFilterColumn;
            pendingFilterColumn = null;
            if (col == null) return;
            TextEdit te;
            if (!filterEditors.TryGetValue(col, out te)) return;
            view.SetAutoFilterText(col, Convert.ToString(te.EditValue));
        }

        public void SyncAutoFilterTexts()
        {
            settingFilterText++;
            try
            {
                foreach (var kv in filterEditors)
                {
                    string want = view.GetAutoFilterText(kv.Key);
                    if (Convert.ToString(kv.Value.EditValue) != want && kv.Key != pendingFilterColumn) kv.Value.EditValue = want;
                }
            }
            finally { settingFilterText--; }
        }

        void PositionFilterEditors()
        {
            if (filterEditors.Count == 0 || disposed) return;
            for (int i = 0; i < cols.Count && i < dgv.Columns.Count; i++)
            {
                TextEdit te;
                if (!filterEditors.TryGetValue(cols[i], out te)) continue;
                Rectangle r;
                try { r = dgv.GetColumnDisplayRectangle(i, false); }
                catch (Exception) { r = Rectangle.Empty; }
                if (r.Width <= 2 || !dgv.ColumnHeadersVisible) { te.Visible = false; continue; }
                te.Bounds = new Rectangle(r.X + 1, headerBand, r.Width - 2, FilterBand - 2);
                te.Visible = true;
            }
        }

        // =====================================================================================
        // Find panel
        // =====================================================================================

        public void SetFindPanelVisible(bool visible)
        {
            findPanel.Visible = visible;
            if (visible && findPanel.Visible && findEdit.CanFocus) findEdit.Focus();
        }

        public void OnFindTextApplied(string text)
        {
            if (Convert.ToString(findEdit.EditValue) != text && !findEdit.ContainsFocus) SetFindText(text);
        }

        void SetFindText(string text)
        {
            settingFindText++;
            try { findEdit.EditValue = text; }
            finally { settingFindText--; }
        }

        // =====================================================================================
        // Hook-up
        // =====================================================================================

        void HookGrid()
        {
            dgv.CellValueNeeded += (s, e) => OnCellValueNeeded(e);
            dgv.CellFormatting += (s, e) => OnCellFormatting(e);
            dgv.CellPainting += (s, e) => OnCellPainting(e);
            dgv.CurrentCellChanged += (s, e) => OnCurrentCellChanged();
            dgv.SelectionChanged += (s, e) => OnSelectionChanged();
            dgv.ColumnHeaderMouseClick += (s, e) => OnColumnHeaderClick(e);
            dgv.ColumnWidthChanged += (s, e) => OnColumnWidthChanged(e);
            dgv.Scroll += (s, e) => OnScroll(e);
            dgv.Resize += (s, e) => OnResized();
            dgv.Enter += (s, e) => OnDgvEnter();
            dgv.DataError += (s, e) => { e.ThrowException = false; };
        }

        /// <summary>Paints the DataGridView on the view's current rows and columns (a source changed since the
        /// last sync is read first); changes that come while it paints are shown after it.</summary>
        void Paint(PaintEventArgs e, Action<PaintEventArgs> paint)
        {
            bool outer = !painting;
            if (outer && !disposed && syncing == 0) { view.EnsureRows(); EnsureColumns(); }
            painting = true;
            try { paint(e); }
            finally { painting = !outer; }
            if (outer && syncAfterPaint && !disposed)
            {
                syncAfterPaint = false;
                dgv.BeginInvoke(new Action(SyncRows));
            }
        }

        public void Dispose()
        {
            if (disposed) return;
            CloseEditor(false);
            disposed = true;
            filterTimer.Dispose();
            findTimer.Dispose();
            errorTip.Dispose();
            Grid.Leave -= OnGridLeave;
            Grid.ViewHost.Controls.Remove(root);
            root.Dispose();
        }

        /// <summary>The DataGridView of a grid view: routes keys and mouse input to the presenter.</summary>
        sealed class GridDataGridView : DataGridView
        {
            readonly GridViewPresenter owner;

            public GridDataGridView(GridViewPresenter owner)
            {
                this.owner = owner;
                DoubleBuffered = true;
                VirtualMode = true;
                ReadOnly = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                AllowUserToOrderColumns = false;
                AutoGenerateColumns = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                EditMode = DataGridViewEditMode.EditProgrammatically;
                RowHeadersWidth = 24;
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                BackgroundColor = SystemColors.Window;
                BorderStyle = BorderStyle.None;
                StandardTab = false;
                ShowCellToolTips = true;
                EnableHeadersVisualStyles = false;
                ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                DefaultCellStyle.SelectionBackColor = Color.FromArgb(51, 153, 255);
                DefaultCellStyle.SelectionForeColor = Color.White;
            }

            protected override void OnPaint(PaintEventArgs e) { owner.Paint(e, base.OnPaint); }

            public void SuspendLayoutCore() { SuspendLayout(); }
            public void ResumeLayoutCore() { ResumeLayout(true); }

            protected override void OnHandleCreated(EventArgs e)
            {
                base.OnHandleCreated(e);
                BeginInvoke(new Action(owner.OnHandleCreated));
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (owner.ProcessDialogKey(keyData)) return true;
                return base.ProcessDialogKey(keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                if (owner.OnDgvKeyDown(e)) { e.Handled = true; return; }
                base.OnKeyDown(e);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                owner.OnDgvKeyPress(e);
                if (!e.Handled) base.OnKeyPress(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                owner.BeforeMouseDown(e);
                base.OnMouseDown(e);
                owner.AfterMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                owner.AfterMouseUp(e);
            }

            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
                owner.OnDoubleClick(e);
            }
        }
    }
}
