// Stand-in for DevExpress (the data controller behind DevExpress.XtraGrid views): it resolves a view's
// data source (DataTable → its DefaultView, DataSet → its first table's, DataView, BindingSource, IList) to a
// list of row objects, reads and writes their fields through property descriptors, listens to the
// list's changes, and keeps the rows the view shows in their current filtered and sorted order.
// A row handle is an index into that order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Rows are rebuilt all at once by Rebuild, from a filter and a comparison the caller passes,
    /// and there are no group rows, so every handle from 0 to Count - 1 is a data row. The real
    /// DevExpress grid also gives group rows negative handles.
    /// </summary>
    internal sealed class GridDataController
    {
        object dataSource;
        IList list;
        IBindingList bindingList;
        PropertyDescriptorCollection properties = PropertyDescriptorCollection.Empty;
        readonly Dictionary<string, PropertyDescriptor> propCache = new Dictionary<string, PropertyDescriptor>(StringComparer.Ordinal);

        // The shown rows, in order, and the handle of each.
        readonly List<object> rows = new List<object>();
        readonly Dictionary<object, int> handleOf = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        /// <summary>Raised when the source list changes (rows added, removed, changed, reset).</summary>
        public event ListChangedEventHandler ListChanged;

        public object DataSource { get { return dataSource; } }
        public IList List { get { return list; } }
        public bool IsBound { get { return list != null; } }
        public PropertyDescriptorCollection Properties { get { return properties; } }

        /// <summary>The row added by AddNew that is not yet committed (shown as the new-item row).</summary>
        public object NewRow { get; set; }

        public void SetDataSource(object source)
        {
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            dataSource = source;
            list = ResolveList(source);
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            NewRow = null;
            RefreshProperties();
        }

        public void RefreshProperties()
        {
            propCache.Clear();
            properties = PropertyDescriptorCollection.Empty;
            if (list == null) return;
            var typed = list as ITypedList;
            if (typed != null) properties = typed.GetItemProperties(null);
            else if (list.Count > 0 && list[0] != null) properties = TypeDescriptor.GetProperties(list[0]);
            else
            {
                Type t = list.GetType();
                Type item = t.IsGenericType ? t.GetGenericArguments().FirstOrDefault() : (t.IsArray ? t.GetElementType() : null);
                if (item != null) properties = TypeDescriptor.GetProperties(item);
            }
        }

        static IList ResolveList(object source)
        {
            if (source == null) return null;
            var set = source as DataSet;
            if (set != null) return set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
            var table = source as DataTable;
            if (table != null) return table.DefaultView;
            var direct = source as IList;
            if (direct != null) return direct;
            var ls = source as IListSource;
            if (ls != null) return ls.GetList();
            var en = source as IEnumerable;
            if (en != null) return en.Cast<object>().ToList();
            return null;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                RefreshProperties();
            else if (e.ListChangedType == ListChangedType.Reset && properties.Count == 0)
                RefreshProperties();
            ListChanged?.Invoke(this, e);
        }

        // ---------- fields ----------

        public PropertyDescriptor FindProperty(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            PropertyDescriptor pd;
            if (propCache.TryGetValue(name, out pd)) return pd;
            pd = properties.Find(name, false) ?? properties.Find(name, true);
            propCache[name] = pd;
            return pd;
        }

        public bool HasField(string name) { return FindProperty(name) != null; }

        public object GetValue(object row, string field)
        {
            if (row == null) return null;
            var drv = row as DataRowView;
            if (drv != null)
            {
                DataColumn c = drv.Row.Table.Columns[field];
                if (c == null) return null;
                if (drv.Row.RowState == DataRowState.Detached && !drv.IsNew) return null;
                try { return drv[c.Ordinal]; }
                catch (DeletedRowInaccessibleException) { return null; }
                catch (RowNotInTableException) { return null; }
            }
            PropertyDescriptor pd = FindProperty(field);
            if (pd == null) return null;
            try { return pd.GetValue(row); }
            catch (Exception) { return null; }
        }

        public void SetValue(object row, string field, object value)
        {
            if (row == null) return;
            PropertyDescriptor pd = FindProperty(field);
            if (pd == null) return;
            var drv = row as DataRowView;
            if (drv != null)
            {
                drv[pd.Name] = value ?? DBNull.Value;
                return;
            }
            pd.SetValue(row, value);
        }

        public Type GetFieldType(string field)
        {
            PropertyDescriptor pd = FindProperty(field);
            if (pd == null) return null;
            Type t = pd.PropertyType;
            return Nullable.GetUnderlyingType(t) ?? t;
        }

        // ---------- shown rows ----------

        public int Count { get { return rows.Count; } }

        public object GetRow(int handle) { return handle >= 0 && handle < rows.Count ? rows[handle] : null; }

        /// <summary>
        /// A row that is not shown gets -1 here, as does a bad index in GetHandleBySourceIndex. The
        /// real DevExpress views return GridControl.InvalidRowHandle for such rows, and there -1
        /// would be the handle of a group row.
        /// </summary>
        public int GetHandle(object row)
        {
            int h;
            return row != null && handleOf.TryGetValue(Key(row), out h) ? h : -1;
        }

        /// <summary>The identity of a row: a DataRowView stands for its DataRow (views may re-create DataRowViews).</summary>
        public static object Key(object row)
        {
            var drv = row as DataRowView;
            return drv != null ? drv.Row : row;
        }

        public static bool SameRow(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            return ReferenceEquals(Key(a), Key(b));
        }

        public int GetHandleBySourceIndex(int sourceIndex)
        {
            if (list == null || sourceIndex < 0 || sourceIndex >= list.Count) return -1;
            return GetHandle(list[sourceIndex]);
        }

        /// <summary>Every row of the source (except the pending new row), unfiltered, in source order.</summary>
        public IEnumerable<KeyValuePair<int, object>> SourceRows()
        {
            if (list == null) yield break;
            int n = list.Count;
            for (int i = 0; i < n; i++)
            {
                object r;
                try { r = list[i]; }
                catch (Exception) { continue; }
                if (r == null) continue;
                if (NewRow != null && SameRow(r, NewRow)) continue;
                yield return new KeyValuePair<int, object>(i, r);
            }
        }

        /// <summary>Rebuilds the shown rows: those passing filter, ordered by comparison (stable).</summary>
        public void Rebuild(Func<object, bool> filter, Comparison<object> comparison)
        {
            var items = new List<KeyValuePair<int, object>>();
            foreach (var kv in SourceRows())
                if (filter == null || filter(kv.Value)) items.Add(kv);
            if (comparison != null && items.Count > 1)
            {
                // stable sort: ties keep the source order
                var idx = Enumerable.Range(0, items.Count).ToArray();
                var arr = items.ToArray();
                Array.Sort(idx, (a, b) =>
                {
                    int c = comparison(arr[a].Value, arr[b].Value);
                    return c != 0 ? c : arr[a].Key.CompareTo(arr[b].Key);
                });
                items = idx.Select(i => arr[i]).ToList();
            }
            rows.Clear();
            handleOf.Clear();
            foreach (var kv in items)
            {
                object key = Key(kv.Value);
                if (handleOf.ContainsKey(key)) continue;
                handleOf[key] = rows.Count;
                rows.Add(kv.Value);
            }
        }

        // ---------- editing ----------

        public bool CanAddNew { get { return bindingList != null && bindingList.AllowNew; } }

        public object AddNew()
        {
            if (bindingList == null) throw new InvalidOperationException("Источник данных не поддерживает добавление строк.");
            object r = bindingList.AddNew();
            NewRow = r;
            return r;
        }

        public void Delete(object row)
        {
            if (row == null) return;
            var drv = row as DataRowView;
            if (drv != null) { drv.Delete(); return; }
            if (list != null && !list.IsReadOnly && !list.IsFixedSize) list.Remove(row);
        }

        sealed class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
        }
    }
}
