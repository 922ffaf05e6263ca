// Stand-in for DevExpress (DevExpress.XtraGrid.StyleFormatCondition): a conditional-formatting rule of a
// grid view. Expression rules evaluate a criteria-language expression against the row and apply to every
// cell of a matching row; value rules (Equal, Between, NotBetween, Greater ...) compare each cell's value
// with Value1/Value2, as DevExpress does for a rule without a Column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public class StyleFormatCondition
    {
        FormatConditionEnum condition = FormatConditionEnum.None;
        string expression = "";
        CriteriaOperator parsed;
        bool parseFailed, parsedValid;
        internal StyleFormatConditionCollection owner;

        public StyleFormatCondition()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }

        void OnChanged() { if (owner != null) owner.OnChanged(); }

        public FormatConditionEnum Condition { get { return condition; } set { condition = value; OnChanged(); } }

        /// <summary>The criteria expression of an Expression rule (e.g. "[Par_Type] != 'коэфф.вариации'").</summary>
        public string Expression
        {
            get { return expression; }
            set { expression = value ?? ""; parsedValid = false; OnChanged(); }
        }

        public object Value1 { get; set; }
        public object Value2 { get; set; }

        public bool ApplyToRow { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal CriteriaOperator ParsedExpression
        {
            get
            {
                if (!parsedValid)
                {
                    parsedValid = true;
                    parseFailed = false;
                    try { parsed = CriteriaOperator.Parse(expression); }
                    catch (Exception) { parsed = null; parseFailed = true; }
                }
                return parseFailed ? null : parsed;
            }
        }

        internal bool IsExpression { get { return condition == FormatConditionEnum.Expression; } }

        /// <summary>Expression rules: true when the expression holds for the row.</summary>
        internal bool FitsRow(CriteriaEvaluator row)
        {
            CriteriaOperator op = ParsedExpression;
            if (ReferenceEquals(op, null)) return false;
            try { return row.Fit(op); }
            catch (Exception) { return false; }
        }

        /// <summary>Value rules: true when the cell value satisfies the condition against Value1/Value2.</summary>
        internal bool FitsValue(object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (condition)
            {
                case FormatConditionEnum.None: return true;
                case FormatConditionEnum.Equal:
                    if (isNull || IsNullValue(Value1)) return isNull && IsNullValue(Value1);
                    return CompareValues(value, Value1) == 0;
                case FormatConditionEnum.NotEqual:
                    if (isNull || IsNullValue(Value1)) return isNull != IsNullValue(Value1);
                    { int? c = CompareValues(value, Value1); return c.HasValue && c.Value != 0; }
            }
            if (isNull) return false;
            int? c1 = CompareValues(value, Value1);
            if (!c1.HasValue) return false;
            switch (condition)
            {
                case FormatConditionEnum.Greater: return c1 > 0;
                case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                case FormatConditionEnum.Less: return c1 < 0;
                case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                case FormatConditionEnum.Between:
                case FormatConditionEnum.NotBetween:
                    {
                        int? c2 = CompareValues(value, Value2);
                        if (!c2.HasValue) return false;
                        bool inside = c1 >= 0 && c2 <= 0;
                        return condition == FormatConditionEnum.Between ? inside : !inside;
                    }
            }
            return false;
        }

        static bool IsNullValue(object v) { return v == null || v is DBNull; }

        static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is sbyte || v is ushort || v is uint || v is ulong
                || v is double || v is float || v is decimal;
        }

        /// <summary>Compares a cell value with a rule value; null when they cannot be compared (text against a number).</summary>
        static int? CompareValues(object value, object target)
        {
            if (IsNullValue(target)) return null;
            var ci = CultureInfo.InvariantCulture;
            if (IsNumber(target))
            {
                double t = Convert.ToDouble(target, ci), v;
                if (IsNumber(value)) v = Convert.ToDouble(value, ci);
                else if (value is bool) v = (bool)value ? 1 : 0;
                else return null;
                // float rule values (0.0099F) are compared at float precision
                if (target is float) { float fv = (float)v, ft = (float)t; return fv.CompareTo(ft); }
                return v.CompareTo(t);
            }
            if (target is DateTime)
                return value is DateTime ? ((DateTime)value).CompareTo((DateTime)target) : (int?)null;
            if (target is string)
                return value is string ? string.Compare((string)value, (string)target, StringComparison.CurrentCulture) : (int?)null;
            if (target is bool)
                return value is bool ? ((bool)value).CompareTo((bool)target) : (int?)null;
            if (value.GetType() == target.GetType() && value is IComparable) return ((IComparable)value).CompareTo(target);
            return null;
        }
    }

    public class StyleFormatConditionCollection : IEnumerable<StyleFormatCondition>
    {
        readonly List<StyleFormatCondition> list = new List<StyleFormatCondition>();
        internal event EventHandler Changed;

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        internal int Count { get { return list.Count; } }
        internal StyleFormatCondition this[int index] { get { return list[index]; } }

        /// <summary>
        /// AddRange is the only public way to fill this stub's collection, and it silently skips
        /// null entries. Count and the indexer are internal here, whereas the DevExpress collection
        /// also offers a public Add, Remove, Clear and indexer.
        /// </summary>
        public void AddRange(StyleFormatCondition[] conditions)
        {
            if (conditions == null) return;
            foreach (var c in conditions) { if (c == null) continue; c.owner = this; list.Add(c); }
            OnChanged();
        }

        public IEnumerator<StyleFormatCondition> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
