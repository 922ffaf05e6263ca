// Stand-in for DevExpress (DevExpress.XtraEditors.FilterControl and DevExpress.XtraGrid.FilterEditor):
// a filter builder over a set of columns. It shows the filter as a list of conditions
// (column / operator / value, joined by "И" or "ИЛИ") that the user edits; a filter that does not fit
// that form is shown and edited as criteria text. FilterString / FilterCriteria read and write the
// filter in the criteria language ([USER_ID_EXEC] = 5, [OR_STATUS] = 'A' Or [OR_STATUS] = 'E' ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.FilterEditor
{
    /// <summary>A column the filter builder offers: field name, caption, type and value editor.</summary>
    public class GridFilterColumn
    {
        internal GridFilterColumn(GridColumn column)
        {
            FieldName = column.FieldName;
            ColumnCaption = column.HeaderText;
            ColumnEditor = column.ColumnEdit;
            ColumnType = column.View != null ? column.View.GetColumnType(column) : typeof(object);
        }

        /// <summary>
        /// These members are internal in this stub. DevExpress's FilterColumn exposes FieldName,
        /// ColumnCaption, ColumnType and ColumnEditor as public properties.
        /// </summary>
        internal string FieldName { get; private set; }
        internal string ColumnCaption { get; private set; }
        internal Type ColumnType { get; private set; }
        internal RepositoryItem ColumnEditor { get; private set; }

        public override string ToString() { return ColumnCaption; }
    }

    /// <summary>The filterable columns of a view (the indexer finds one by field name).</summary>
    public class ViewFilterColumnCollection : IEnumerable<GridFilterColumn>
    {
        readonly List<GridFilterColumn> list = new List<GridFilterColumn>();

        public ViewFilterColumnCollection(ColumnView view)
        {
            if (view == null) return;
            foreach (GridColumn c in view.Columns)
                if (c.OptionsFilter.AllowFilter && !string.IsNullOrEmpty(c.FieldName))
                    list.Add(new GridFilterColumn(c));
        }

        internal int Count { get { return list.Count; } }
        internal GridFilterColumn this[int index] { get { return list[index]; } }

        /// <summary>The column with this field name, or null.</summary>
        public GridFilterColumn this[string fieldName]
        {
            get
            {
                return list.FirstOrDefault(c => c.FieldName == fieldName)
                    ?? list.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void Remove(GridFilterColumn column) { if (column != null) list.Remove(column); }

        public IEnumerator<GridFilterColumn> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraEditors
{
    public class FilterControl : Control
    {
        enum Op { Equal, NotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, Contains, NotContains, BeginsWith, EndsWith, Like, IsNull, IsNotNull }

        static readonly string[] OpNames =
        {
            "Равно", "Не равно", "Больше", "Больше или равно", "Меньше", "Меньше или равно",
            "Содержит", "Не содержит", "Начинается с", "Заканчивается на", "По шаблону", "Пусто", "Не пусто"
        };

        sealed class Condition
        {
            public string Field = "";
            public Op Op = Op.Equal;
            public object Value;
        }

        readonly List<Condition> conditions = new List<Condition>();
        GroupOperatorType groupType = GroupOperatorType.And;
        string rawText;          // set when the filter does not fit the list form
        bool rawInvalid;
        ViewFilterColumnCollection filterColumns;

        readonly Panel top;
        readonly ComboBox groupCombo;
        readonly Button addButton, clearButton;
        readonly Panel body;
        readonly TextBox rawBox;
        int rebuilding;

        public FilterControl()
        {
            top = new Panel { Dock = DockStyle.Top, Height = 28 };
            var joinLabel = new Label { Text = "Условия:", AutoSize = true, Location = new Point(4, 7) };
            groupCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(64, 3), Width = 170 };
            groupCombo.Items.AddRange(new object[] { "И (все условия)", "ИЛИ (любое условие)" });
            groupCombo.SelectedIndex = 0;
            groupCombo.SelectedIndexChanged += (s, e) =>
            {
                if (rebuilding > 0) return;
                groupType = groupCombo.SelectedIndex == 1 ? GroupOperatorType.Or : GroupOperatorType.And;
            };
            addButton = new Button { Text = "Добавить условие", Location = new Point(240, 2), Size = new Size(130, 24) };
            addButton.Click += (s, e) => AddCondition();
            clearButton = new Button { Text = "Очистить", Location = new Point(374, 2), Size = new Size(80, 24) };
            clearButton.Click += (s, e) => { FilterCriteria = null; };
            top.Controls.AddRange(new Control[] { joinLabel, groupCombo, addButton, clearButton });
            body = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.Window };
            rawBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, Visible = false, ScrollBars = ScrollBars.Vertical };
            rawBox.TextChanged += (s, e) =>
            {
                if (rebuilding > 0) return;
                rawText = rawBox.Text;
                try { CriteriaOperator.Parse(rawText); rawInvalid = false; rawBox.BackColor = SystemColors.Window; }
                catch (Exception) { rawInvalid = true; rawBox.BackColor = Color.MistyRose; }
            };
            Controls.Add(body);
            Controls.Add(rawBox);
            Controls.Add(top);
            BackColor = SystemColors.Window;
            RebuildUI();
        }

        protected override Size DefaultSize { get { return new Size(460, 120); } }

        public void SetFilterColumnsCollection(ViewFilterColumnCollection columns) { SetFilterColumnsCollection(columns, null); }

        /// <summary>
        /// The manager argument is ignored here. DevExpress uses it for the menus the filter
        /// control shows.
        /// </summary>
        public void SetFilterColumnsCollection(ViewFilterColumnCollection columns, IDXMenuManager manager)
        {
            filterColumns = columns;
            RebuildUI();
        }

        /// <summary>The filter in the criteria language ("" when there is none).</summary>
        public string FilterString
        {
            get
            {
                if (rawText != null) return rawInvalid ? rawText : CriteriaOperator.ToString(SafeParse(rawText));
                return CriteriaOperator.ToString(FilterCriteria);
            }
            set
            {
                CriteriaOperator op;
                try { op = CriteriaOperator.Parse(value); }
                catch (Exception)
                {
                    LoadRaw(value ?? "", true);
                    return;
                }
                FilterCriteria = op;
            }
        }

        static CriteriaOperator SafeParse(string text)
        {
            try { return CriteriaOperator.Parse(text); } catch (Exception) { return null; }
        }

        /// <summary>The filter as a criteria tree (null when there is none).</summary>
        public CriteriaOperator FilterCriteria
        {
            get
            {
                if (rawText != null) return SafeParse(rawText);
                var parts = new List<CriteriaOperator>();
                foreach (Condition c in conditions)
                {
                    CriteriaOperator op = ToCriteria(c);
                    if (!ReferenceEquals(op, null)) parts.Add(op);
                }
                return GroupOperator.Combine(groupType, parts);
            }
            set
            {
                conditions.Clear();
                rawText = null;
                rawInvalid = false;
                groupType = GroupOperatorType.And;
                if (!ReferenceEquals(value, null) && !LoadConditions(value)) { LoadRaw(value.ToString(), false); return; }
                RebuildUI();
            }
        }

        void LoadRaw(string text, bool invalid)
        {
            conditions.Clear();
            rawText = text;
            rawInvalid = invalid;
            RebuildUI();
        }

        /// <summary>
        /// Only one group level is read. Any operand that FromCriteria does not map sends the whole
        /// filter to the text box. This includes a nested group, so "[A] = 1 And ([B] = 2 Or [C] =
        /// 3)" becomes criteria text. DevExpress's FilterControl would show such a filter as a tree
        /// of nested groups.
        /// </summary>
        bool LoadConditions(CriteriaOperator op)
        {
            var list = new List<Condition>();
            var g = op as GroupOperator;
            IEnumerable<CriteriaOperator> items = g != null ? (IEnumerable<CriteriaOperator>)g.Operands : new[] { op };
            foreach (CriteriaOperator item in items)
            {
                Condition c = FromCriteria(item);
                if (c == null) return false;
                list.Add(c);
            }
            if (g != null) groupType = g.OperatorType;
            conditions.AddRange(list);
            return true;
        }

        /// <summary>
        /// Only comparisons, Like, Contains, StartsWith, EndsWith, IsNull and their Not forms of
        /// IsNull and Contains are mapped here. Between, In and the other operators that
        /// DevExpress's FilterControl offers give null, so a filter that uses them is edited as
        /// text.
        /// </summary>
        static Condition FromCriteria(CriteriaOperator op)
        {
            var b = op as BinaryOperator;
            if (b != null)
            {
                var p = b.Left as OperandProperty;
                var v = b.Right as OperandValue;
                if (p == null || v == null) return null;
                Op o;
                switch (b.OperatorType)
                {
                    case BinaryOperatorType.Equal: o = Op.Equal; break;
                    case BinaryOperatorType.NotEqual: o = Op.NotEqual; break;
                    case BinaryOperatorType.Greater: o = Op.Greater; break;
                    case BinaryOperatorType.GreaterOrEqual: o = Op.GreaterOrEqual; break;
                    case BinaryOperatorType.Less: o = Op.Less; break;
                    case BinaryOperatorType.LessOrEqual: o = Op.LessOrEqual; break;
                    case BinaryOperatorType.Like: o = Op.Like; break;
                    default: return null;
                }
                return new Condition { Field = p.PropertyName, Op = o, Value = v.Value };
            }
            var f = op as FunctionOperator;
            if (f != null && f.Operands.Count == 2 && f.Operands[0] is OperandProperty && f.Operands[1] is OperandValue)
            {
                Op o;
                if (f.Name == "Contains") o = Op.Contains;
                else if (f.Name == "StartsWith") o = Op.BeginsWith;
                else if (f.Name == "EndsWith") o = Op.EndsWith;
                else return null;
                return new Condition { Field = ((OperandProperty)f.Operands[0]).PropertyName, Op = o, Value = ((OperandValue)f.Operands[1]).Value };
            }
            var u = op as UnaryOperator;
            if (u != null)
            {
                if (u.OperatorType == UnaryOperatorType.IsNull && u.Operand is OperandProperty)
                    return new Condition { Field = ((OperandProperty)u.Operand).PropertyName, Op = Op.IsNull };
                if (u.OperatorType == UnaryOperatorType.Not)
                {
                    Condition inner = FromCriteria(u.Operand);
                    if (inner == null) return null;
                    if (inner.Op == Op.IsNull) { inner.Op = Op.IsNotNull; return inner; }
                    if (inner.Op == Op.Contains) { inner.Op = Op.NotContains; return inner; }
                }
            }
            return null;
        }

        static CriteriaOperator ToCriteria(Condition c)
        {
            if (string.IsNullOrEmpty(c.Field)) return null;
            var p = new OperandProperty(c.Field);
            if (c.Op == Op.IsNull) return new UnaryOperator(UnaryOperatorType.IsNull, p);
            if (c.Op == Op.IsNotNull) return new UnaryOperator(UnaryOperatorType.Not, new UnaryOperator(UnaryOperatorType.IsNull, p));
            if (c.Value == null) return null;
            var v = new OperandValue(c.Value);
            switch (c.Op)
            {
                case Op.Equal: return new BinaryOperator(p, v, BinaryOperatorType.Equal);
                case Op.NotEqual: return new BinaryOperator(p, v, BinaryOperatorType.NotEqual);
                case Op.Greater: return new BinaryOperator(p, v, BinaryOperatorType.Greater);
                case Op.GreaterOrEqual: return new BinaryOperator(p, v, BinaryOperatorType.GreaterOrEqual);
                case Op.Less: return new BinaryOperator(p, v, BinaryOperatorType.Less);
                case Op.LessOrEqual: return new BinaryOperator(p, v, BinaryOperatorType.LessOrEqual);
                case Op.Like: return new BinaryOperator(p, v, BinaryOperatorType.Like);
                case Op.Contains: return new FunctionOperator("Contains", new CriteriaOperator[] { p, v });
                case Op.NotContains: return new UnaryOperator(UnaryOperatorType.Not, new FunctionOperator("Contains", new CriteriaOperator[] { p, v }));
                case Op.BeginsWith: return new FunctionOperator("StartsWith", new CriteriaOperator[] { p, v });
                default: return new FunctionOperator("EndsWith", new CriteriaOperator[] { p, v });
            }
        }

        // ---------- UI ----------

        GridFilterColumn ColumnOf(string field) { return filterColumns != null ? filterColumns[field] : null; }

        void AddCondition()
        {
            if (rawText != null) return;
            string field = filterColumns != null && filterColumns.Count > 0 ? filterColumns[0].FieldName : "";
            conditions.Add(new Condition { Field = field, Op = Op.Equal });
            RebuildUI();
        }

        void RebuildUI()
        {
            rebuilding++;
            try
            {
                SuspendLayout();
                groupCombo.SelectedIndex = groupType == GroupOperatorType.Or ? 1 : 0;
                bool raw = rawText != null;
                rawBox.Visible = raw;
                body.Visible = !raw;
                groupCombo.Enabled = addButton.Enabled = !raw;
                if (raw) { rawBox.Text = rawText; rawBox.BackColor = rawInvalid ? Color.MistyRose : SystemColors.Window; }
                foreach (Control c in body.Controls.Cast<Control>().ToList()) c.Dispose();
                body.Controls.Clear();
                int y = 2;
                foreach (Condition cond in conditions)
                {
                    body.Controls.Add(CreateRow(cond, y));
                    y += 26;
                }
                if (conditions.Count == 0 && !raw)
                    body.Controls.Add(new Label { Text = "Нет условий. Нажмите «Добавить условие».", AutoSize = true, Location = new Point(6, 6), ForeColor = SystemColors.GrayText });
            }
            finally
            {
                ResumeLayout(true);
                rebuilding--;
            }
        }

        Control CreateRow(Condition cond, int y)
        {
            var row = new Panel { Location = new Point(2, y), Height = 24 };
            var colCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(0, 1) };
            if (filterColumns != null) foreach (GridFilterColumn fc in filterColumns) colCombo.Items.Add(fc);
            GridFilterColumn current = ColumnOf(cond.Field);
            if (current != null) colCombo.SelectedItem = current;
            else if (!string.IsNullOrEmpty(cond.Field)) { colCombo.Items.Insert(0, cond.Field); colCombo.SelectedIndex = 0; }
            var opCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            opCombo.Items.AddRange(OpNames);
            opCombo.SelectedIndex = (int)cond.Op;
            Control valueEditor = CreateValueEditor(cond, current);
            valueEditor.Visible = cond.Op != Op.IsNull && cond.Op != Op.IsNotNull;
            var remove = new Button { Text = "×", Size = new Size(22, 22) };
            Action layout = () =>
            {
                int w = Math.Max(240, body.ClientSize.Width - 6);
                row.Width = w;
                int avail = w - 26;
                colCombo.SetBounds(0, 1, avail * 36 / 100, 21);
                opCombo.SetBounds(colCombo.Right + 3, 1, avail * 26 / 100, 21);
                valueEditor.SetBounds(opCombo.Right + 3, 1, Math.Max(40, avail - opCombo.Right - 3), 21);
                remove.Location = new Point(w - 24, 1);
            };
            layout();
            EventHandler relayout = (s, e) => layout();
            body.Resize += relayout;
            row.Disposed += (s, e) => body.Resize -= relayout;
            colCombo.SelectedIndexChanged += (s, e) =>
            {
                if (rebuilding > 0) return;
                var fc = colCombo.SelectedItem as GridFilterColumn;
                cond.Field = fc != null ? fc.FieldName : Convert.ToString(colCombo.SelectedItem);
                cond.Value = null;
                BeginInvoke(new Action(RebuildUI));
            };
            opCombo.SelectedIndexChanged += (s, e) =>
            {
                if (rebuilding > 0) return;
                cond.Op = (Op)opCombo.SelectedIndex;
                valueEditor.Visible = cond.Op != Op.IsNull && cond.Op != Op.IsNotNull;
            };
            remove.Click += (s, e) =>
            {
                conditions.Remove(cond);
                BeginInvoke(new Action(RebuildUI));
            };
            row.Controls.AddRange(new[] { colCombo, opCombo, valueEditor, remove });
            return row;
        }

        sealed class ValueChoice
        {
            public object Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        /// <summary>A list of the column's values (combo items or lookup rows), or a text box for typed values.</summary>
        Control CreateValueEditor(Condition cond, GridFilterColumn column)
        {
            List<ValueChoice> choices = ChoicesOf(column);
            if (choices != null && (cond.Op == Op.Equal || cond.Op == Op.NotEqual))
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.Items.AddRange(choices.ToArray());
                ValueChoice sel = choices.FirstOrDefault(c => ValueMatch.Same(c.Value, cond.Value));
                if (sel != null) combo.SelectedItem = sel;
                else if (cond.Value != null) { var extra = new ValueChoice { Value = cond.Value, Text = Convert.ToString(cond.Value) }; combo.Items.Insert(0, extra); combo.SelectedIndex = 0; }
                combo.SelectedIndexChanged += (s, e) =>
                {
                    if (rebuilding > 0) return;
                    var c = combo.SelectedItem as ValueChoice;
                    cond.Value = c != null ? c.Value : null;
                };
                return combo;
            }
            var box = new TextBox { Text = FormatValue(cond.Value) };
            Type type = column != null ? column.ColumnType : (cond.Value != null ? cond.Value.GetType() : typeof(string));
            box.TextChanged += (s, e) =>
            {
                if (rebuilding > 0) return;
                object v;
                bool ok = TryParseValue(box.Text, cond.Op == Op.Equal || cond.Op == Op.NotEqual || cond.Op == Op.Greater || cond.Op == Op.GreaterOrEqual || cond.Op == Op.Less || cond.Op == Op.LessOrEqual ? type : typeof(string), out v);
                box.BackColor = ok || box.Text.Length == 0 ? SystemColors.Window : Color.MistyRose;
                cond.Value = ok ? v : null;
            };
            return box;
        }

        static List<ValueChoice> ChoicesOf(GridFilterColumn column)
        {
            if (column == null || column.ColumnEditor == null) return null;
            var icb = column.ColumnEditor as RepositoryItemImageComboBox;
            if (icb != null && icb.Items.Count > 0)
            {
                var list = new List<ValueChoice>();
                for (int i = 0; i < icb.Items.Count; i++)
                {
                    ImageComboBoxItem it = icb.Items[i];
                    list.Add(new ValueChoice { Value = it.Value, Text = it.Description });
                }
                return list;
            }
            var lk = column.ColumnEditor as RepositoryItemLookUpEditBase;
            if (lk != null && lk.DataSource != null)
            {
                var list = new List<ValueChoice>();
                string vm = string.IsNullOrEmpty(lk.ValueMember) ? lk.DisplayMember : lk.ValueMember;
                string dm = string.IsNullOrEmpty(lk.DisplayMember) ? vm : lk.DisplayMember;
                foreach (object row in LookUpHelper.Rows(lk.DataSource))
                    list.Add(new ValueChoice { Value = LookUpHelper.Field(row, vm), Text = Convert.ToString(LookUpHelper.Field(row, dm)) });
                return list.Count > 0 ? list : null;
            }
            return null;
        }

        static string FormatValue(object v)
        {
            if (v == null) return "";
            if (v is DateTime) return ((DateTime)v).ToString(((DateTime)v).TimeOfDay == TimeSpan.Zero ? "d" : "g", CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        static bool TryParseValue(string text, Type type, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(text)) return false;
            if (type == null || type == typeof(string) || type == typeof(object)) { value = text; return true; }
            try
            {
                value = ColumnView.ConvertToField(text, type);
                if (value is DBNull) { value = null; return false; }
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
