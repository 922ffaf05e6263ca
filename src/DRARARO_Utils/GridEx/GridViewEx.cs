/*
 * Extends the grid view so that cancelling the edit of a row that had not yet been committed
 * raises CancelUpdateCurrentRowEx after the base view has dropped the row. Handlers are kept in
 * the component's Events list under one static key. The override checks whether the focused row is
 * new before it calls the base method, and raises the event only afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARARO_Utils.GridEx
{
    /// <summary>
    /// Представление таблицы приложения. Дополнительно к GridView сообщает событием
    /// CancelUpdateCurrentRowEx об отмене ввода новой строки (Esc / CancelUpdateCurrentRow).
    /// </summary>
    public class GridViewEx : GridView
    {
        /// <summary>
        /// The key is a static object, so every instance uses the same key. Each instance still
        /// keeps its own handlers in its own Events list.
        /// </summary>
        private static readonly object cancelUpdateCurrentRowExKey = new object();

        public GridViewEx()
        {
        }

        /// <summary>Отменен ввод новой строки (строка удалена из источника данных).</summary>
        public event EventHandler CancelUpdateCurrentRowEx
        {
            add { Events.AddHandler(cancelUpdateCurrentRowExKey, value); }
            remove { Events.RemoveHandler(cancelUpdateCurrentRowExKey, value); }
        }

        public override void CancelUpdateCurrentRow()
        {
            // The check has to come before the base call. Cancelling removes the uncommitted row,
            // and afterwards the focused row would be some other, existing row.
            bool newRow = IsFocusedRowNew();
            base.CancelUpdateCurrentRow();
            if (newRow) OnCancelUpdateCurrentRowEx(EventArgs.Empty);
        }

        protected virtual void OnCancelUpdateCurrentRowEx(EventArgs e)
        {
            var handler = (EventHandler)Events[cancelUpdateCurrentRowExKey];
            if (handler != null) handler(this, e);
        }

        private bool IsFocusedRowNew()
        {
            var drv = GetFocusedRow() as DataRowView;
            // A DataRowView counts as new while an AddNew is still pending. A Detached DataRow is
            // one that has been created but not yet added to its table.
            if (drv != null) return drv.IsNew || drv.Row.RowState == DataRowState.Detached;
            var row = GetFocusedRow() as DataRow;
            return row != null && row.RowState == DataRowState.Detached;
        }
    }
}
