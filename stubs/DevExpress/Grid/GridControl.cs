// Stand-in for DevExpress (DevExpress.XtraGrid.GridControl): the grid control. A UserControl that shows
// its MainView (a GridView, which builds a DataGridView inside it) and, with UseEmbeddedNavigator,
// a record navigator strip under it. DataSource returns exactly the object that was assigned (DataTable,
// BindingSource, typed table, null); the view reads it. The static row handles NewItemRowHandle and
// AutoFilterRowHandle are what FocusedRowHandle takes while the new row / the auto-filter row is focused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    [ToolboxItem(true)]
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>The handle of "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;
        /// <summary>The handle of the row being added (AddNewRow / navigator Append) until it is posted.</summary>
        public const int NewItemRowHandle = int.MinValue + 1;
        /// <summary>The handle of the auto-filter row while it is focused.</summary>
        public const int AutoFilterRowHandle = int.MinValue + 2;

        object dataSource;
        BaseView mainView;
        readonly ViewRepositoryCollection viewCollection;
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        readonly GridLevelTree levelTree = new GridLevelTree();
        readonly ControlNavigator navigator;
        readonly Panel viewHost;
        bool useEmbeddedNavigator;
        int initCount, updateCount;
        IDXMenuManager menuManager;

        public GridControl()
        {
            viewCollection = new ViewRepositoryCollection(this);
            viewHost = new Panel { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            navigator = new ControlNavigator { Dock = DockStyle.Bottom, Visible = false };
            navigator.DefaultAction = NavigatorAction;
            navigator.CanExecute = NavigatorCanExecute;
            navigator.Position = NavigatorPosition;
            Controls.Add(viewHost);
            Controls.Add(navigator);
            BorderStyle = BorderStyle.FixedSingle;
            MainView = CreateDefaultView();
        }

        protected override Size DefaultSize { get { return new Size(400, 200); } }

        /// <summary>The view the control gets when none is assigned (GridControlEx overrides it).</summary>
        protected virtual BaseView CreateDefaultView() { return new GridView(); }

        // ---------- data ----------

        /// <summary>The data the grid shows; the getter returns exactly what was assigned.</summary>
        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (mainView != null && !IsInitializing) mainView.SetDataSourceCore(dataSource);
                UpdateNavigator();
            }
        }

        // ---------- views ----------

        /// <summary>The view the grid shows.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                BaseView old = mainView;
                if (old != null) old.DetachFromGrid(this);
                mainView = value;
                if (value != null)
                {
                    if (value.GridControl != this) value.GridControl = this;
                    if (!viewCollection.Contains(value)) viewCollection.Add(value);
                    value.AttachToGrid(this);
                    if (!IsInitializing) value.SetDataSourceCore(dataSource);
                }
                // a default view replaced by the designer's view is no longer needed
                if (old != null && old.GridControl == this && autoCreated.Contains(old))
                {
                    viewCollection.Remove(old);
                    autoCreated.Remove(old);
                    old.Dispose();
                }
                if (old == null && value != null && !initialViewAssigned) { autoCreated.Add(value); initialViewAssigned = true; }
                UpdateNavigator();
            }
        }

        readonly HashSet<BaseView> autoCreated = new HashSet<BaseView>();
        bool initialViewAssigned;

        /// <summary>The view shown by default (the main view; detail views are not shown by the stand-in).</summary>
        [Browsable(false)]
        public BaseView DefaultView { get { return mainView; } }

        /// <summary>The views that belong to the grid.</summary>
        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }

        internal void OnViewGridChanged(BaseView view, bool added)
        {
            if (added) { if (!viewCollection.Contains(view)) viewCollection.Add(view); }
            else
            {
                viewCollection.Remove(view);
                if (mainView == view) { view.DetachFromGrid(this); mainView = null; }
            }
        }

        /// <summary>The repository items the grid's columns use.</summary>
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        /// <summary>Master-detail levels (kept; the stand-in shows no detail views).</summary>
        public GridLevelTree LevelTree { get { return levelTree; } }

        // ---------- navigator ----------

        /// <summary>The embedded record navigator (shown when UseEmbeddedNavigator).</summary>
        public ControlNavigator EmbeddedNavigator { get { return navigator; } }

        [DefaultValue(false)]
        public bool UseEmbeddedNavigator
        {
            get { return useEmbeddedNavigator; }
            set { useEmbeddedNavigator = value; navigator.Visible = value; }
        }

        ColumnView NavView { get { return mainView as ColumnView; } }

        void NavigatorAction(NavigatorButtonType type)
        {
            ColumnView v = NavView;
            if (v == null) return;
            switch (type)
            {
                case NavigatorButtonType.First: v.FocusedRowHandle = 0; break;
                case NavigatorButtonType.Last: v.FocusedRowHandle = v.RowCount - 1; break;
                case NavigatorButtonType.Prev: if (v.FocusedRowHandle > 0) v.FocusedRowHandle = v.FocusedRowHandle - 1; break;
                case NavigatorButtonType.Next: v.FocusedRowHandle = v.FocusedRowHandle < 0 ? 0 : v.FocusedRowHandle + 1; break;
                case NavigatorButtonType.PrevPage: v.FocusedRowHandle = Math.Max(0, v.FocusedRowHandle - PageRows()); break;
                case NavigatorButtonType.NextPage: v.FocusedRowHandle = Math.Max(0, v.FocusedRowHandle) + PageRows(); break;
                case NavigatorButtonType.Append:
                    if (v.OptionsBehavior.AllowAddRows == Utils.DefaultBoolean.False) break;
                    v.AddNewRow();
                    FocusView();
                    break;
                case NavigatorButtonType.Remove:
                    if (v.OptionsBehavior.AllowDeleteRows == Utils.DefaultBoolean.False) break;
                    if (v.IsValidRowHandle(v.FocusedRowHandle)) v.DeleteRow(v.FocusedRowHandle);
                    break;
                case NavigatorButtonType.Edit: FocusView(); v.ShowEditor(); break;
                case NavigatorButtonType.EndEdit: v.CloseEditor(); v.UpdateCurrentRow(); break;
                case NavigatorButtonType.CancelEdit: v.CancelUpdateCurrentRow(); break;
            }
            UpdateNavigator();
        }

        int PageRows()
        {
            var gv = mainView as GridView;
            return Math.Max(1, gv != null ? gv.VisibleRowCountCore : 10);
        }

        bool NavigatorCanExecute(NavigatorButtonType type)
        {
            ColumnView v = NavView;
            if (v == null || v.DataSource == null) return false;
            int h = v.FocusedHandleCore, n = v.controller.Count;
            bool editable = v.OptionsBehavior.Editable && !v.OptionsBehavior.ReadOnly;
            switch (type)
            {
                case NavigatorButtonType.First:
                case NavigatorButtonType.Prev:
                case NavigatorButtonType.PrevPage: return n > 0 && h != 0;
                case NavigatorButtonType.Next:
                case NavigatorButtonType.Last:
                case NavigatorButtonType.NextPage: return n > 0 && (h < 0 || h < n - 1);
                case NavigatorButtonType.Append: return v.controller.CanAddNew && v.OptionsBehavior.AllowAddRows != Utils.DefaultBoolean.False;
                case NavigatorButtonType.Remove: return (h >= 0 && h < n || h == NewItemRowHandle) && v.OptionsBehavior.AllowDeleteRows != Utils.DefaultBoolean.False;
                case NavigatorButtonType.Edit: return editable && h >= 0 && h < n;
                case NavigatorButtonType.EndEdit:
                case NavigatorButtonType.CancelEdit: return v.IsRowModified || v.ActiveEditor != null;
            }
            return true;
        }

        Tuple<int, int> NavigatorPosition()
        {
            ColumnView v = NavView;
            if (v == null) return Tuple.Create(0, 0);
            int n = v.controller.Count, h = v.FocusedHandleCore;
            return Tuple.Create(h >= 0 ? h + 1 : (h == NewItemRowHandle ? n + 1 : 0), n + (h == NewItemRowHandle ? 1 : 0));
        }

        internal void UpdateNavigator()
        {
            if (useEmbeddedNavigator) navigator.UpdateButtons();
        }

        void FocusView()
        {
            Control c = mainView != null ? mainView.FocusTarget : null;
            if (c != null && c.CanFocus) c.Focus();
        }

        // ---------- menus ----------

        /// <summary>Shows the grid's popup menus (a BarManager).</summary>
        [DefaultValue(null)]
        public IDXMenuManager MenuManager
        {
            get { return menuManager ?? DXPopupMenu.DefaultManager; }
            set { menuManager = value; }
        }

        // ---------- keys ----------

        /// <summary>Raised for keys pressed in the grid (also while a cell editor is open) before the grid handles them.</summary>
        public event KeyEventHandler ProcessGridKey;

        internal void RaiseProcessGridKey(KeyEventArgs e) { ProcessGridKey?.Invoke(this, e); }

        // ---------- update / init ----------

        /// <summary>Suspends the grid's refreshes until EndUpdate.</summary>
        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && mainView != null) mainView.OnEndUpdate();
        }

        internal bool IsLockUpdate { get { return updateCount > 0; } }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                foreach (BaseView v in viewCollection.ToList()) if (!v.IsInitializing) v.OnEndInit();
                if (mainView != null && !mainView.IsInitializing) mainView.SetDataSourceCore(dataSource);
                UpdateNavigator();
            }
        }

        internal bool IsInitializing { get { return initCount > 0; } }

        /// <summary>The panel the main view builds its display in.</summary>
        internal Panel ViewHost { get { return viewHost; } }

        // ---------- printing ----------

        /// <summary>Shows a print preview of the main view's rows (PrintInitialize is raised first).</summary>
        public void ShowPrintPreview()
        {
            if (mainView != null) mainView.ShowPrintPreviewCore(FindForm());
        }

        bool shown;

        /// <summary>
        /// A grid bound before it is first shown (on a tab page not yet opened) is initialized when it is
        /// shown: its focused row is raised once more, with the columns a restored layout has added since.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            var v = mainView as ColumnView;
            if (!shown && v != null && v.FocusedHandleCore >= 0) v.RaiseFocusedRowChanged(InvalidRowHandle, v.FocusedHandleCore);
            shown = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            FocusView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BaseView v in viewCollection.ToList()) if (autoCreated.Contains(v)) v.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The views of a grid control.</summary>
    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        readonly List<BaseView> list = new List<BaseView>();
        readonly GridControl grid;
        internal ViewRepositoryCollection(GridControl grid) { this.grid = grid; }

        internal void Add(BaseView view)
        {
            if (view == null || list.Contains(view)) return;
            list.Add(view);
            if (view.GridControl != grid) view.GridControl = grid;
        }

        public void AddRange(BaseView[] views)
        {
            if (views == null) return;
            foreach (BaseView v in views) Add(v);
        }

        internal void Remove(BaseView view) { list.Remove(view); }
        internal bool Contains(BaseView view) { return list.Contains(view); }

        public IEnumerator<BaseView> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A master-detail level of a grid (kept; the stand-in shows no detail views).</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; } = "";
    }

    public class GridLevelNodeCollection : IEnumerable<GridLevelNode>
    {
        readonly List<GridLevelNode> list = new List<GridLevelNode>();
        public void AddRange(GridLevelNode[] nodes) { if (nodes != null) list.AddRange(nodes); }
        public IEnumerator<GridLevelNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The grid's level tree; its Nodes are the detail levels.</summary>
    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
}
