/*
 * Keeps a numbered step log in a typed data table shown in a grid. Adding or changing a step
 * focuses its row and repaints at once. Bold and red marks are stored as step numbers, not rows,
 * and a RowStyle handler attached in the constructor applies them while painting by reading each
 * row's NMB. Application.DoEvents after every change lets the grid repaint while the caller's long
 * operation still holds the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARARO_Utils.Logging
{
    /// <summary>
    /// Журнал шагов загрузки данных: строки в dsDataLoadLog.dtDataLoadLog, показанные в таблице;
    /// шаги можно выделять жирным шрифтом и красным цветом.
    /// </summary>
    public class Logging
    {
        private readonly dsDataLoadLog ds;
        private readonly GridControl grid;
        private readonly GridView view;
        /// <summary>
        /// The sets are keyed by step number, so a mark follows its step however the grid sorts. A
        /// mark stays until ClearStyleData runs.
        /// </summary>
        private readonly HashSet<int> boldSteps = new HashSet<int>();
        private readonly HashSet<int> redSteps = new HashSet<int>();
        /// <summary>
        /// The flag makes sure the handler is detached at most once.
        /// </summary>
        private bool styleAttached;

        public Logging(dsDataLoadLog ds, GridControl grid, GridView view)
        {
            this.ds = ds;
            this.grid = grid;
            this.view = view;
            if (view != null)
            {
                view.RowStyle += View_RowStyle;
                styleAttached = true;
            }
        }

        /// <summary>Добавляет шаг и возвращает его номер. isStartStep - шаг начат (не завершен), иначе - сразу завершен.</summary>
        public int LogRecordAdd(string sName, bool isStartStep)
        {
            dsDataLoadLog.dtDataLoadLogDataTable table = ds.dtDataLoadLog;
            // The new step number is one more than the highest NMB among rows that are not
            // deleted. Steps 1, 2 and 5 give 6, and an empty table gives 1. Deleted rows are
            // skipped because reading their fields throws.
            int step = 1;
            foreach (dsDataLoadLog.dtDataLoadLogRow r in table.Rows)
                if (r.RowState != System.Data.DataRowState.Deleted && r.NMB >= step) step = r.NMB + 1;
            dsDataLoadLog.dtDataLoadLogRow row = table.NewdtDataLoadLogRow();
            row.NMB = step;
            row.Name = sName;
            row.DTStart = DateTime.Now;
            // A started step has Complete 0 and no end time. A step that finishes at once gets
            // Complete 1 and an end time equal to its start.
            if (isStartStep)
                row.Complete = 0;
            else
            {
                row.Complete = 1;
                row.DTEnd = row.DTStart;
            }
            table.AdddtDataLoadLogRow(row);
            // Refresh focuses the new row and repaints before the number goes back to the caller.
            Refresh(step);
            return step;
        }

        /// <summary>Задает текст, начало, окончание и признак выполнения шага (null / DateTime.MinValue - не менять).</summary>
        public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            // An unknown step number changes nothing.
            dsDataLoadLog.dtDataLoadLogRow row = LogRecordGet(iStep);
            if (row == null) return;
            if (sName != null) row.Name = sName;
            if (dtStart != DateTime.MinValue) row.DTStart = dtStart;
            if (dtEnd != DateTime.MinValue) row.DTEnd = dtEnd;
            // Unlike the other arguments, iCompleted is always written. LogRecordCloseStep passes
            // 1.
            row.Complete = iCompleted;
            Refresh(iStep);
        }

        /// <summary>Завершает шаг: время окончания - сейчас.</summary>
        public void LogRecordCloseStep(int iStep)
        {
            LogRecordSetValues(iStep, null, DateTime.MinValue, DateTime.Now, 1);
        }

        /// <summary>Строка шага или null.</summary>
        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            // The lookup is by the NMB key of the typed table and gives null when no row has that
            // number.
            return ds.dtDataLoadLog.FindByNMB(iStep);
        }

        public void LogRecordMakeBold(int iStep)
        {
            // Adding to a set makes a repeated call harmless. The mark shows only while the
            // RowStyle handler is attached.
            boldSteps.Add(iStep);
            Refresh(iStep);
        }

        public void LogRecordMakeRed(int iStep)
        {
            redSteps.Add(iStep);
            Refresh(iStep);
        }

        /// <summary>Отключает выделение строк в таблице.</summary>
        public void RemoveStyleEventHandler()
        {
            if (view != null && styleAttached)
            {
                view.RowStyle -= View_RowStyle;
                styleAttached = false;
            }
        }

        /// <summary>Снимает все выделения строк.</summary>
        public void ClearStyleData()
        {
            boldSteps.Clear();
            redSteps.Clear();
            // Repainting makes RowStyle run again with the emptied sets, so every mark disappears.
            if (grid != null) grid.Refresh();
        }

        private void View_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;
            // NMB is read from the row itself rather than inferred from the handle, so marks stay
            // correct after sorting or filtering.
            object nmb = view.GetRowCellValue(e.RowHandle, "NMB");
            if (nmb == null || nmb == DBNull.Value) return;
            int step = Convert.ToInt32(nmb);
            if (boldSteps.Contains(step))
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            if (redSteps.Contains(step))
                e.Appearance.ForeColor = Color.Red;
        }

        private void Refresh(int step)
        {
            if (view == null) return;
            try
            {
                // This linear scan finds the visible row of the step. If the step is filtered out,
                // the focus stays where it was.
                for (int handle = 0; handle < view.RowCount; handle++)
                {
                    object nmb = view.GetRowCellValue(handle, "NMB");
                    if (nmb != null && nmb != DBNull.Value && Convert.ToInt32(nmb) == step)
                    {
                        view.FocusedRowHandle = handle;
                        break;
                    }
                }
                if (grid != null) grid.Refresh();
                // DoEvents processes pending messages, including paint, so the log visibly updates
                // during loading on the UI thread. Other queued input is processed here too.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so writing to the log never interrupts the
                // caller.
                new ErrorLog().LogError(ex);
            }
        }
    }
}
