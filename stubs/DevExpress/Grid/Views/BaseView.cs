// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base.BaseView): the base of the views a GridControl
// shows. A view is a non-visual component; the grid control that owns it (GridControl) displays it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int initCount, updateCount;
        string name = "";

        /// <summary>The grid control that owns this view (set by the designer, and by GridControl.MainView).</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                GridControl old = gridControl;
                gridControl = value;
                if (old != null) old.OnViewGridChanged(this, false);
                if (value != null) value.OnViewGridChanged(this, true);
            }
        }

        public string Name { get { return name; } set { name = value ?? ""; } }

        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        // ---------- initialization / update locks ----------

        public virtual void BeginInit() { initCount++; }

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0) OnEndInit();
        }

        internal bool IsInitializing { get { return initCount > 0 || (gridControl != null && gridControl.IsInitializing); } }

        protected internal virtual void OnEndInit() { }

        /// <summary>Suspends repainting and data refreshes until EndUpdate.</summary>
        public virtual void BeginUpdate() { updateCount++; }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) OnEndUpdate();
        }

        internal bool IsLockUpdate { get { return updateCount > 0 || (gridControl != null && gridControl.IsLockUpdate); } }

        protected internal virtual void OnEndUpdate() { }

        // ---------- refresh ----------

        /// <summary>Re-reads the data source and repaints.</summary>
        public virtual void RefreshData() { }

        // ---------- hooks used by GridControl ----------

        internal abstract void SetDataSourceCore(object dataSource);

        /// <summary>Builds this view's display inside the grid control.</summary>
        internal virtual void AttachToGrid(GridControl grid) { }

        internal virtual void DetachFromGrid(GridControl grid) { }

        /// <summary>The control that has the keyboard focus for this view (the cell area).</summary>
        internal virtual Control FocusTarget { get { return null; } }

        /// <summary>Shows this view's rows in a print preview (GridControl.ShowPrintPreview).</summary>
        internal virtual void ShowPrintPreviewCore(IWin32Window owner) { }

        // ---------- events ----------

        static readonly object printInitializeKey = new object(), doubleClickKey = new object(), keyDownKey = new object();

        /// <summary>Raised before the view is printed or previewed; e.PrintingSystem.PageSettings can be changed.</summary>
        public event PrintInitializeEventHandler PrintInitialize { add { Events.AddHandler(printInitializeKey, value); } remove { Events.RemoveHandler(printInitializeKey, value); } }
        public event EventHandler DoubleClick { add { Events.AddHandler(doubleClickKey, value); } remove { Events.RemoveHandler(doubleClickKey, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(keyDownKey, value); } remove { Events.RemoveHandler(keyDownKey, value); } }

        internal void RaisePrintInitialize(PrintingSystemBase ps) { ((PrintInitializeEventHandler)Events[printInitializeKey])?.Invoke(this, new PrintInitializeEventArgs(ps)); }
        internal void RaiseDoubleClick(EventArgs e) { ((EventHandler)Events[doubleClickKey])?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { ((KeyEventHandler)Events[keyDownKey])?.Invoke(this, e); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && gridControl != null)
            {
                GridControl g = gridControl;
                gridControl = null;
                g.OnViewGridChanged(this, false);
            }
            base.Dispose(disposing);
        }
    }
}
