/*
 * Dialog for checking the per-row compression-test parameters before the report is built. The grid
 * edits the passed DataTable in place, and columns get captions and read-only flags once binding
 * completes. Closing with OK is refused until every row has pressTo greater than pressFrom.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRARARO_Reporting.OrderResultReports
{
    /// <summary>
    /// Выбор расчетных показателей отчета о компрессионных испытаниях: по строке на ИГЭ
    /// (e0, интервал давлений, β). Правки пишутся прямо в переданную таблицу; OK — продолжить.
    /// </summary>
    public class CompressiveReportOptions : Form
    {
        /// <summary>
        /// This is the same table the grid is bound to, so OnFormClosing validates exactly what the
        /// grid has committed.
        /// </summary>
        private readonly DataTable _parameters;
        private readonly DataGridView _grid;

        public CompressiveReportOptions(DataTable parameters)
        {
            _parameters = parameters;
            Text = "Расчетные показатели компрессионных испытаний";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(820, 360);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                DataSource = parameters
            };
            _grid.DataBindingComplete += (s, e) => SetupColumns();
            // Raised when typed text cannot be stored in the column's type. Cancelling keeps the
            // cell in edit mode with the bad text, so nothing invalid reaches the table.
            _grid.DataError += (s, e) =>
            {
                MessageBox.Show(this, "Введите число.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            };

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Width = 90 };
            var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Width = 90 };
            // Commits the cell being edited before the dialog closes, so OnFormClosing checks the
            // value the user just typed.
            ok.Click += (s, e) => _grid.EndEdit();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;

            var hint = new Label
            {
                Dock = DockStyle.Top,
                Height = 24,
                Text = "Проверьте коэффициент пористости e0, интервал давлений (МПа) и коэффициент β для каждого ИГЭ.",
                TextAlign = ContentAlignment.MiddleLeft
            };
            // The fill-docked grid is added first, so it takes only the space left after the hint
            // docks to the top and the buttons dock to the bottom.
            Controls.Add(_grid);
            Controls.Add(hint);
            Controls.Add(buttons);
        }

        private void SetupColumns()
        {
            Caption("gb_nmb", "№ ИГЭ", true);
            Caption("gb_name", "ИГЭ", true);
            Caption("gi_code", "Индекс", true);
            Caption("sd_text", "Описание грунта", true);
            Caption("e0", "e0", false);
            Caption("pressFrom", "Давление от, МПа", false);
            Caption("pressTo", "Давление до, МПа", false);
            Caption("B", "β", false);
            if (_grid.Columns.Contains("mk"))
                _grid.Columns["mk"].Visible = false;
            // The default FillWeight is 100, so the description column gets three times the width
            // share of each other column.
            if (_grid.Columns.Contains("sd_text"))
                _grid.Columns["sd_text"].FillWeight = 300;
        }

        private void Caption(string column, string caption, bool readOnly)
        {
            // A column missing from the table is skipped without error, so the dialog also works
            // with tables that lack some of these fields.
            if (!_grid.Columns.Contains(column))
                return;
            _grid.Columns[column].HeaderText = caption;
            _grid.Columns[column].ReadOnly = readOnly;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                foreach (DataRow row in _parameters.Rows)
                {
                    // Empty cells count as 0. A row with both pressures empty (0 ≤ 0), or with
                    // from 0.1 and to 0.1, is rejected, and the form stays open at the first
                    // offending row.
                    double from = row["pressFrom"] == DBNull.Value ? 0 : Convert.ToDouble(row["pressFrom"]);
                    double to = row["pressTo"] == DBNull.Value ? 0 : Convert.ToDouble(row["pressTo"]);
                    if (to <= from)
                    {
                        MessageBox.Show(this, "Давление «до» должно быть больше давления «от» (ИГЭ " + row["gb_nmb"] + ").", Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            base.OnFormClosing(e);
        }
    }
}
