// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): internal helpers of the stand-in —
// reading the rows and fields of a lookup's DataSource, and the plain text of RTF cell values.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    internal static class LookUpHelper
    {
        /// <summary>The rows of a data source: DataRowViews for DataTable/DataView, else the list items.</summary>
        internal static IEnumerable Rows(object dataSource)
        {
            if (dataSource == null) yield break;
            IEnumerable list = AsList(dataSource);
            if (list == null) yield break;
            foreach (object o in list) yield return o;
        }

        internal static IList AsList(object dataSource)
        {
            DataTable t = dataSource as DataTable;
            if (t != null) return t.DefaultView;
            DataSet ds = dataSource as DataSet;
            if (ds != null) return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            BindingSource bs = dataSource as BindingSource;
            if (bs != null) return bs;
            IListSource ls = dataSource as IListSource;
            if (ls != null) return ls.GetList();
            return dataSource as IList;
        }

        /// <summary>The value of field member of a row (DataRowView/DataRow column, or a property); null when absent.</summary>
        internal static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            DataRowView rv = row as DataRowView;
            if (rv != null)
            {
                if (!rv.Row.Table.Columns.Contains(member)) return null;
                return rv.Row.RowState == DataRowState.Deleted ? null : rv[member];
            }
            DataRow dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(member) ? dr[member] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd != null ? pd.GetValue(row) : null;
        }
    }

    internal static class RtfText
    {
        /// <summary>The plain text of an RTF string (non-RTF text is returned as it is).</summary>
        internal static string ToPlainText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal)) return rtf ?? "";
            try
            {
                using (var box = new RichTextBox())
                {
                    box.Rtf = rtf;
                    string text = box.Text;
                    if (!string.IsNullOrEmpty(text)) return text.TrimEnd('\r', '\n');
                }
            }
            catch (ArgumentException) { }
            catch (Exception) { }
            return StripRtf(rtf);
        }

        /// <summary>A small RTF reader: drops groups of destinations (fonttbl, colortbl, ...), control words,
        /// and turns \par into new lines, \'xx and \uN into characters.</summary>
        static string StripRtf(string rtf)
        {
            var sb = new StringBuilder();
            var skipStack = new System.Collections.Generic.Stack<bool>();
            bool skip = false;
            Encoding enc = Encoding.GetEncoding(1251);
            int i = 0;
            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{') { skipStack.Push(skip); i++; continue; }
                if (c == '}') { skip = skipStack.Count > 0 ? skipStack.Pop() : false; i++; continue; }
                if (c == '\\')
                {
                    i++;
                    if (i >= rtf.Length) break;
                    char n = rtf[i];
                    if (n == '\\' || n == '{' || n == '}') { if (!skip) sb.Append(n); i++; continue; }
                    if (n == '*') { skip = true; i++; continue; }
                    if (n == '\'')
                    {
                        if (i + 2 < rtf.Length && !skip)
                        {
                            byte b = Convert.ToByte(rtf.Substring(i + 1, 2), 16);
                            sb.Append(enc.GetString(new[] { b }));
                        }
                        i += 3; continue;
                    }
                    int start = i;
                    while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                    string word = rtf.Substring(start, i - start);
                    int numStart = i;
                    if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < rtf.Length && char.IsDigit(rtf[i])) i++; }
                    string num = rtf.Substring(numStart, i - numStart);
                    if (i < rtf.Length && rtf[i] == ' ') i++;
                    switch (word)
                    {
                        case "fonttbl": case "colortbl": case "stylesheet": case "info": case "pict": case "header": case "footer":
                            skip = true; break;
                        case "par": case "line": if (!skip) sb.Append("\r\n"); break;
                        case "tab": if (!skip) sb.Append('\t'); break;
                        case "u":
                            int code;
                            if (!skip && int.TryParse(num, out code)) sb.Append((char)(code < 0 ? code + 65536 : code));
                            if (i < rtf.Length && rtf[i] == '?') i++;
                            break;
                    }
                    continue;
                }
                if (c == '\r' || c == '\n') { i++; continue; }
                if (!skip) sb.Append(c);
                i++;
            }
            return sb.ToString().TrimEnd('\r', '\n');
        }
    }
}
