// Stand-in for DevExpress (DevExpress.XtraEditors, DevExpress.XtraEditors.Repository): GridLookUpEdit and
// SearchLookUpEdit with their repository items. Properties.View is a real GridView (the grid part of the
// stand-in): it defines the drop-down's columns (FieldName, Caption, Visible, VisibleIndex, DisplayFormat,
// ColumnEdit, GroupIndex) and is kept bound to the lookup's DataSource, so that View.GetFocusedDataRow(),
// SelectedRowsCount, SetFocusedValue(...) follow the chosen row.
// The drop-down lists the rows (grouped rows are kept together) with a filter box when the view shows an
// auto-filter row (always for SearchLookUpEdit).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        GridView view;
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();

        public RepositoryItemGridLookUpEditBase()
        {
            NullText = "[EditValue is null]";
        }

        /// <summary>The view that describes the drop-down's columns and keeps the chosen row focused.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridView View
        {
            get
            {
                if (view == null) View = new GridView();
                return view;
            }
            set
            {
                if (view == value) return;
                view = value;
                BindView();
                OnPropertiesChanged();
            }
        }

        /// <summary>Repository items of the drop-down view's columns.</summary>
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        public bool ShowFooter { get; set; } = true;

        protected override void OnDataSourceChanged() { BindView(); }

        /// <summary>Keeps View bound to DataSource (key field: ValueMember) although it is in no GridControl.</summary>
        void BindView()
        {
            if (view == null) return;
            view.SetLookUpDataSource(DataSource, ValueMemberOrDisplay);
        }

        /// <summary>Focuses the View's row whose key is keyValue (after the user chose it).</summary>
        internal void FocusViewRow(object keyValue)
        {
            if (view == null) return;
            view.SetFocusedValue(keyValue);
        }

        /// <summary>The visible columns of View in their order (all DataSource columns when View has none).</summary>
        internal List<LookUpPopupGrid.Column> PopupColumns()
        {
            var result = new List<LookUpPopupGrid.Column>();
            var cols = new List<GridColumn>();
            if (view != null) foreach (GridColumn c in view.Columns) if (c.Visible) cols.Add(c);
            cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (GridColumn c in cols)
            {
                RepositoryItem edit = c.ColumnEdit;
                FormatInfo fmt = c.DisplayFormat;
                result.Add(new LookUpPopupGrid.Column(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption, c.Width, fmt, edit));
            }
            if (result.Count == 0 && (view == null || view.Columns.Count == 0))
            {
                DataTable t = DataSource as DataTable ?? (DataSource is DataView ? ((DataView)DataSource).Table : null);
                if (t != null) foreach (DataColumn dc in t.Columns) result.Add(new LookUpPopupGrid.Column(dc.ColumnName, dc.Caption, 0, null, null));
                else result.Add(new LookUpPopupGrid.Column(DisplayMemberOrValue, DisplayMemberOrValue, 0, null, null));
            }
            return result;
        }

        /// <summary>Field names the rows are grouped by (GroupIndex order).</summary>
        internal List<string> GroupFields()
        {
            var g = new List<GridColumn>();
            if (view != null) foreach (GridColumn c in view.Columns) if (c.GroupIndex >= 0) g.Add(c);
            g.Sort((a, b) => a.GroupIndex.CompareTo(b.GroupIndex));
            return g.ConvertAll(c => c.FieldName);
        }

        internal bool ShowAutoFilterRow { get { return view != null && view.OptionsView.ShowAutoFilterRow; } }
        internal bool ShowColumnHeaders { get { return view == null || view.OptionsView.ShowColumnHeaders; } }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        protected override BaseEdit CreateEditorInstance() { return new GridLookUpEdit(); }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        protected override BaseEdit CreateEditorInstance() { return new SearchLookUpEdit(); }
    }
}

namespace DevExpress.XtraEditors
{
    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEditBase(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEditBase Properties { get { return (RepositoryItemGridLookUpEditBase)base.Properties; } }

        public override string EditorTypeName { get { return "GridLookUpEditBase"; } }

        internal override List<LookUpPopupGrid.Column> GetPopupColumns() { return Properties.PopupColumns(); }
        internal override bool PopupShowHeaders { get { return Properties.ShowColumnHeaders; } }
        internal override bool PopupShowFilter { get { return Properties.ShowAutoFilterRow; } }
        internal override List<string> PopupGroupFields { get { return Properties.GroupFields(); } }

        internal override void OnEditValueLoaded() { Properties.FocusViewRow(EditValue); }

        /// <summary>The chosen row also becomes the View's focused row.</summary>
        protected override void OnEditValueChanged(EventArgs e)
        {
            Properties.FocusViewRow(EditValue);
            base.OnEditValueChanged(e);
        }
    }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

        public override string EditorTypeName { get { return "GridLookUpEdit"; } }
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchLookUpEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }

        public override string EditorTypeName { get { return "SearchLookUpEdit"; } }

        /// <summary>The search box is always shown; the text part only shows the value.</summary>
        internal override bool PopupShowFilter { get { return true; } }
        protected override bool AllowTyping { get { return false; } }
    }
}
