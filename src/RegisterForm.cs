/*
 * Generic register window: a read-only, multi-select grid filled by a load function, with toolbar
 * commands added through AddAction. Each command works on the focused row. Reload then calls the
 * load function again and refocuses the row whose first column has the same value. Static helpers
 * supply the small dialogs the registers use: a table viewer, a one-line prompt and a property
 * editor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;

namespace GarveVel
{
    /// <summary>
    /// Реестр: таблица строк, которую дает функция загрузки, и панель команд над выбранными строками.
    /// </summary>
    public class RegisterForm : XtraForm
    {
        /// <summary>
        /// Called on every Reload. It may return a new table or the same instance refilled.
        /// </summary>
        private readonly Func<DataTable> _load;
        private readonly ToolStrip tools = new ToolStrip();

        public GridControl Grid { get; private set; }
        public GridView View { get; private set; }

        public RegisterForm(string caption, Func<DataTable> load)
        {
            _load = load;
            Text = caption;
            Width = 1000;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Grid = new GridControl { Dock = DockStyle.Fill };
            View = new GridView(Grid);
            // Editing is off by default; callers may turn it on after construction.
            View.OptionsBehavior.Editable = false;
            View.OptionsSelection.MultiSelect = true;
            View.OptionsView.ShowGroupPanel = false;
            Grid.MainView = View;
            // The grid is added before tools, so the toolbar, docked last, keeps the top edge and
            // the grid fills the rest.
            Controls.Add(Grid);
            Controls.Add(tools);
            // The first load happens on Load, so the grid is empty until the form is shown.
            Load += (s, e) => Reload();
        }

        /// <summary>Перечитывает строки реестра; текущей остается та же строка (по первому столбцу).</summary>
        public void Reload()
        {
            DataRow focused = FocusedRow;
            // The key is read before the data source is replaced. A detached row has no readable
            // values, so it is treated as no focus.
            object key = focused == null || focused.RowState == DataRowState.Detached ? null : focused[0];
            Grid.DataSource = _load();
            View.PopulateColumns();
            if (key == null)
                return;
            // Rows are compared on the first column with object Equals, so a boxed 7 matches 7
            // only when both loads return the same column type. With no match, the grid keeps its
            // default focus.
            for (int h = 0; h < View.RowCount; h++)
                if (Equals(View.GetDataRow(h)[0], key))
                {
                    View.FocusedRowHandle = h;
                    break;
                }
        }

        /// <summary>Текущая строка реестра (null, если строк нет).</summary>
        public DataRow FocusedRow
        {
            get { return View.GetFocusedDataRow(); }
        }

        /// <summary>Выделенные строки реестра.</summary>
        public List<DataRow> SelectedRows
        {
            // Row handles are mapped to data rows. Group rows give null and are dropped.
            get { return View.GetSelectedRows().Select(h => View.GetDataRow(h)).Where(r => r != null).ToList(); }
        }

        /// <summary>Добавляет команду над текущей строкой; после команды реестр перечитывается.</summary>
        public RegisterForm AddAction(string caption, Action<DataRow> action, bool needsRow = true)
        {
            tools.Items.Add(caption, null, (s, e) =>
            {
                // Commands always take the focused row, not the selection. With needsRow false,
                // the action may receive null.
                DataRow row = FocusedRow;
                if (needsRow && row == null)
                    return;
                try
                {
                    action(row);
                    // The register is reread only after a successful action. On an exception the
                    // error is logged, shown under the command caption, and the grid is left as it
                    // was.
                    Reload();
                }
                catch (Exception ex)
                {
                    new ErrorLog().LogError(ex);
                    ShowMessage.ShowOK(ex.Message, caption, MessageBoxIcon.Error);
                }
            });
            // Returns the form itself, so commands can be chained.
            return this;
        }

        /// <summary>Показывает таблицу в окне просмотра (отчеты, списки).</summary>
        public static void ShowTable(IWin32Window owner, string caption, DataTable table)
        {
            // The load function returns the same table every time, so Reload shows it unchanged.
            new RegisterForm(caption, () => table).ShowDialog(owner);
        }

        /// <summary>Запрашивает строку у пользователя; null - отказ.</summary>
        public static string Ask(string caption, string value)
        {
            using (var form = new XtraForm { Text = caption, Width = 420, Height = 120, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var text = new TextEdit { Text = value, Left = 10, Top = 12, Width = 390 };
                var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Left = 240, Top = 44 };
                var cancel = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel, Left = 325, Top = 44 };
                form.Controls.AddRange(new Control[] { text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Cancel or closing the window gives null. OK with an empty box gives an empty
                // string, which some callers accept.
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }

        /// <summary>Правка свойств объекта в таблице свойств; true - пользователь нажал OK.</summary>
        public static bool Edit(object item, string caption)
        {
            using (var form = new XtraForm { Text = caption, Width = 500, Height = 600, StartPosition = FormStartPosition.CenterParent })
            {
                // The grid writes to item as the user edits, so a false result does not undo
                // changes already made to the object.
                var grid = new PropertyGrid { SelectedObject = item, Dock = DockStyle.Fill, ToolbarVisible = false };
                var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(grid);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
