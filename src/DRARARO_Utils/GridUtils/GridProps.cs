/*
 * Provides a small control whose only button opens a modal checklist of the assigned view's
 * columns, pre-checked by current visibility. On OK the check states are written back to those
 * columns inside one update batch; any other way of closing the dialog changes nothing. The
 * gridview property must be set before the button is useful, since a null view makes the click do
 * nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DRARARO_Utils.GridEx;

namespace DRARARO_Utils.GridUtils
{
    /// <summary>
    /// Кнопка настройки колонок текущей таблицы (gridview): показывает список колонок, в котором
    /// отмечаются видимые.
    /// </summary>
    public class GridProps : UserControl
    {
        private readonly SimpleButton btnColumns;

        public GridProps()
        {
            // The button fills the whole control, and the control starts at 80×28.
            btnColumns = new SimpleButton { Text = "Колонки", Dock = DockStyle.Fill };
            btnColumns.Click += btnColumns_Click;
            Controls.Add(btnColumns);
            Size = new Size(80, 28);
        }

        /// <summary>Таблица, колонки которой настраиваются.</summary>
        public GridViewEx gridview { get; set; }

        private void btnColumns_Click(object sender, EventArgs e)
        {
            if (gridview == null) return;
            // The array is built once and used both to fill the list and to write back, so list
            // item i always stands for columns[i]. Columns with neither caption nor field name are
            // left out.
            GridColumn[] columns = gridview.Columns.Where(c => !string.IsNullOrEmpty(c.Caption) || !string.IsNullOrEmpty(c.FieldName)).ToArray();
            using (var form = new Form
            {
                Text = "Видимые колонки",
                StartPosition = FormStartPosition.CenterParent,
                Size = new Size(320, 420),
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false
            })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (GridColumn col in columns)
                    list.Items.Add(string.IsNullOrEmpty(col.Caption) ? col.FieldName : col.Caption, col.Visible);
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Only the OK button's result applies changes. Closing the window any other way
                // returns with every column unchanged.
                if (form.ShowDialog(FindForm()) != DialogResult.OK) return;
                // The visibility changes are batched so the view redraws once. EndUpdate sits in
                // finally so the view is unlocked even if a setter throws.
                gridview.BeginUpdate();
                try
                {
                    for (int i = 0; i < columns.Length; i++)
                        columns[i].Visible = list.GetItemChecked(i);
                }
                finally
                {
                    gridview.EndUpdate();
                }
            }
        }
    }
}
