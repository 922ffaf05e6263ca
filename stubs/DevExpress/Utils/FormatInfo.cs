// Stand-in for DevExpress (DevExpress.Utils): FormatInfo, the DisplayFormat/EditFormat of editors and
// grid columns. FormatString uses .NET format strings ("f2", "#.000", "dd.MM.yyyy", "{0:n2}" ...).
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        FormatType formatType = FormatType.None;
        string formatString = "";

        public event EventHandler Changed;

        public FormatType FormatType { get { return formatType; } set { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string FormatString { get { return formatString; } set { formatString = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }

        public bool IsEmpty { get { return formatType == FormatType.None && string.IsNullOrEmpty(formatString); } }

        /// <summary>The text of a value under this format: null/DBNull give "", numbers and dates use the
        /// format string (a bare "f2" or a composite "{0:f2}"), anything else its ToString().</summary>
        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            IFormatProvider provider = CultureInfo.CurrentCulture;
            if (string.IsNullOrEmpty(formatString) || formatType == FormatType.None)
                return Convert.ToString(val, provider) ?? "";
            object v = val;
            if (formatType == FormatType.Numeric && !(v is IFormattable) || formatType == FormatType.Numeric && v is string)
            {
                double d;
                if (double.TryParse(Convert.ToString(v, provider), NumberStyles.Float, provider, out d)) v = d;
            }
            if (formatType == FormatType.DateTime && v is string)
            {
                DateTime dt;
                if (DateTime.TryParse((string)v, provider, DateTimeStyles.None, out dt)) v = dt;
            }
            try
            {
                if (formatString.Contains("{"))
                    return string.Format(provider, formatString, v);
                IFormattable f = v as IFormattable;
                return f != null ? f.ToString(formatString, provider) : Convert.ToString(v, provider);
            }
            catch (FormatException)
            {
                return Convert.ToString(val, provider) ?? "";
            }
        }
    }
}
