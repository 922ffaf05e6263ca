/*
 * Event handlers and helpers of the lab-data user control for the granulometric, water-chemistry,
 * water-extract chemistry, compression and shearing grids. The grids share one pattern: the
 * navigator's Remove button asks for confirmation and deletes the matching dataset row together
 * with its SOIL_FACTOR_VALUE child rows; RowUpdated saves the edited row through
 * ucDBHelper.SaveSoilFactorValues and writes a negative returned id back into an empty key cell;
 * ValidateRow runs the shared lab-row checks. The fields fp_id, fc_id, ct_id and st_id hold the id
 * of the row being worked on and are set to 0 when a new row starts. The compression grid also
 * keeps dictionaries of excluded rows and cells that the drawing, button, save and statistics code
 * all read, and it rebuilds its statistics grid after each change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.GridEx;
using LabTypes = DRARARO_Utils.CommonUtils.LabTypes;
using AnaliticMode = DRARARO_Utils.Consts.AnaliticMode;

namespace GarveVel
{
    public partial class ucLabData : System.Windows.Forms.UserControl
    {
        #region Грануля

        /// <summary>
        /// Returns false when no row is focused or the user declines, and true otherwise. A row
        /// with no FP_ID still returns true after confirmation but deletes nothing from the
        /// dataset, because nothing is looked up for it.
        /// </summary>
        private bool RemoveGranulo()
        {
            DataRow drView = viewGranulo2.GetFocusedDataRow();

            if (drView == null)
                return false;

            if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") == System.Windows.Forms.DialogResult.Yes)
            {
                if (drView["FP_ID"] != DBNull.Value)
                {
                    // Stores the id in the shared fp_id field, then marks the child
                    // SOIL_FACTOR_VALUE rows deleted before the parent row itself.
                    fp_id = Convert.ToInt32(drView["FP_ID"]);
                    Main.SOIL_FACTOR_PHYSICALRow dRow = ucDBHelper.DS.SOIL_FACTOR_PHYSICAL.FindByFP_ID(fp_id);
                    ucDBHelper.DeleteRows(dRow.GetSOIL_FACTOR_VALUERows());
                    dRow.Delete();
                }
            }
            else
                return false;

            return true;
        }

        private void viewGranulo2_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // The id returned by the save is always written into FP_ID. The empty dictionary means
            // no cells are excluded from the save, unlike the compression and shearing grids. The
            // analytic grid is then rebuilt from the data grid, its layout is reloaded and it is
            // made read-only again.
            DataRow drView = ((DataRowView)e.Row).Row;

            if (drView == null)
                return;

            drView["FP_ID"] = ucDBHelper.SaveSoilFactorValues(ucBH_ID, drView, LabTypes.Granulometric, true, new Dictionary<string, int>());

            PrepareGridAnalytic(gridGranulo2, gridGranuloAnalytic, LabTypes.Granulometric);
            LoadLayout(viewGranuloAnalytic);
            SetGridViewReadonly(viewGranuloAnalytic);
        }

        private void viewGranulo2_LeftCoordChanged(object sender, EventArgs e)
        {
            // Copies the horizontal scroll offset so the analytic grid scrolls together with the
            // data grid.
            viewGranuloAnalytic.LeftCoord = viewGranulo2.LeftCoord;
        }

        private void viewGranulo2_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            CheckSoilSampleDeep(e);
        }
        #endregion

        #region Химия

        /// <summary>
        /// Reads the focused row of whichever view ucGridProps.gridview refers to. It returns 0
        /// when no row is focused or FC_ID is DBNull, so a row that has never been saved is
        /// validated with id 0.
        /// </summary>
        private int FC_ID { get { DataRow drView = ucGridProps.gridview.GetFocusedDataRow(); return (drView != null && drView["FC_ID"] != DBNull.Value) ? Convert.ToInt32(drView["FC_ID"]) : 0; } }

        private bool RemoveChemicalWater(LabTypes LabType)
        {
            // The view is chosen by lab type. Any lab type other than the two water-chemistry
            // types gives null, and the method then returns false.
            DataRow drView = LabType == LabTypes.ChemicalWater ? viewChemicalWater.GetFocusedDataRow() :
                                    LabType == LabTypes.ChemicalWaterExtr ? viewChemicalWaterExtr.GetFocusedDataRow() : null;

            if (drView == null)
                return false;

            if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") == System.Windows.Forms.DialogResult.Yes)
            {

                if (drView["FC_ID"] != DBNull.Value)
                {
                    fc_id = Convert.ToInt32(drView["FC_ID"]);
                    Main.SOIL_FACTOR_CHEMICALRow dRow = ucDBHelper.DS.SOIL_FACTOR_CHEMICAL.FindByFC_ID(fc_id);
                    ucDBHelper.DeleteRows(dRow.GetSOIL_FACTOR_VALUERows());
                    dRow.Delete();
                }
            }
            else
                return false;

            return true;
        }

        private void gridChemicalWater_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Only the Remove button is intercepted. Setting Handled stops the grid's own deletion
            // whenever RemoveChemicalWater returns false, for example when the user answers No.
            if (e.Button.ButtonType == NavigatorButtonType.Remove && !RemoveChemicalWater(LabTypes.ChemicalWater))
                e.Handled = true;
        }

        private void viewChemicalWater_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRow drView = ((DataRowView)e.Row).Row;

            if (drView == null)
                return;

            // The save result always replaces fc_id, but it is written into the row only when it
            // is negative and FC_ID is still empty. A row that already has an id therefore never
            // has it overwritten here.
            fc_id = ucDBHelper.SaveSoilFactorValues(ucBH_ID, drView, LabTypes.ChemicalWater, true, new Dictionary<string, int>());
            if (fc_id < 0 && drView["FC_ID"] == DBNull.Value)
                drView["FC_ID"] = fc_id;

        }

        private void viewChemicalWater_ShownEditor(object sender, EventArgs e)
        {
            // In the auto-filter row, the Buffered firing mode delays EditValueChanged so the
            // filter is not re-applied on every keystroke.
            if (viewChemicalWater.FocusedRowHandle == GridControl.AutoFilterRowHandle)
                viewChemicalWater.ActiveEditor.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
        }

        private void viewChemicalWater_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Hands editor selection to SetComboDeepToGrid with the lab type, so the depth column
            // gets its combo editor.
            SetComboDeepToGrid(e, LabTypes.ChemicalWater);
        }

        private void viewChemicalWater_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Validates the focused row rather than e.Row. ValidateNewLabRow returns an empty
            // string when the row is acceptable. Any other text becomes the error, blocks leaving
            // the row and moves focus to the SS_DEEP column.
            DataRow dr = viewChemicalWater.GetFocusedDataRow();
            if (dr == null)
                return;

            string retStr = ValidateNewLabRow(LabTypes.ChemicalWater,dr,FC_ID);

            if (retStr.Length > 0)
            {
                e.ErrorText = retStr;
                e.Valid = false;
                viewChemicalWater.FocusedColumn = viewChemicalWater.Columns["SS_DEEP"];
            }
        }

        private void viewChemicalWater_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Clearing fc_id stops the id of the previously focused row from carrying over into
            // the new row.
            fc_id = 0;
        }

        private void viewChemicalWater_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Caps the unbound col176_ value at the value of col175 in the same row. For example,
            // col175 = 12.5 and col176_ = 14 displays 12.5. When col175 is empty or cannot be
            // parsed as a double, the value is left unchanged. The parse uses the current culture.
            if (e.Column.FieldName == "col176_" && e.Value != null && e.Value != DBNull.Value)
            {
                // БЕйдем колонку SO422-
                Object so42 = (e.Row as System.Data.DataRowView).Row["col175"];
                Double doubleSO42;
                if (so42 != null && so42 != System.DBNull.Value && Double.TryParse(so42.ToString(), out doubleSO42))
                {
                    //Если значение SO422- больше чем SO42, тогда  ставим значение SO422- такое как и SO42. Т.к. >100% быть не может. 
                    if (Convert.ToDouble(e.Value) > doubleSO42)
                        e.Value = doubleSO42;
                }
            }
        }
        #endregion

        #region Химия Водная вытяжка

        private void gridChemicalWaterExtr_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Same Remove interception as the water grid, but it removes from the water-extract
            // view.
            if (e.Button.ButtonType == NavigatorButtonType.Remove && !RemoveChemicalWater(LabTypes.ChemicalWaterExtr))
                e.Handled = true;
        }

        private void viewChemicalWaterExtr_ShownEditor(object sender, EventArgs e)
        {
            // Buffers edits in the auto-filter row so filtering waits for typing to pause.
            if (viewChemicalWaterExtr.FocusedRowHandle == GridControl.AutoFilterRowHandle)
                viewChemicalWaterExtr.ActiveEditor.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
        }

        private void viewChemicalWaterExtr_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Depth column editor for the water-extract lab type.
            SetComboDeepToGrid(e, LabTypes.ChemicalWaterExtr);
        }

        private void viewChemicalWaterExtr_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRow drView = ((DataRowView)e.Row).Row;

            if (drView == null)
                return;

            // Same rule as the water grid: a negative id is written back only into an empty FC_ID
            // cell.
            fc_id = ucDBHelper.SaveSoilFactorValues(ucBH_ID, drView, LabTypes.ChemicalWaterExtr, true, new Dictionary<string, int>());

            if (fc_id < 0 && drView["FC_ID"] == DBNull.Value)
                drView["FC_ID"] = fc_id;

        }

        private void viewChemicalWaterExtr_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Same check as the water grid. On failure, focus moves to SS_DEEP.
            DataRow dr = viewChemicalWaterExtr.GetFocusedDataRow();
            if (dr == null)
                return;

            string retStr = ValidateNewLabRow(LabTypes.ChemicalWaterExtr,dr,FC_ID);

            if (retStr.Length > 0)
            {
                e.ErrorText = retStr;
                e.Valid = false;
                viewChemicalWaterExtr.FocusedColumn = viewChemicalWaterExtr.Columns["SS_DEEP"];
            }
        }

        private void viewChemicalWaterExtr_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Clears the id left over from the previously focused row.
            fc_id = 0;
        }
       
        private void viewChemicalWaterExtr_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Same cap as the water grid. For example, col175 = 3 and col176_ = 5 gives 3.
            if (e.Column.FieldName == "col176_" && e.Value != null && e.Value != DBNull.Value)
            {
                // БЕйдем колонку SO422-
                Object so42 = (e.Row as System.Data.DataRowView).Row["col175"];
                Double doubleSO42;
                if (so42 != null && so42 != System.DBNull.Value && Double.TryParse(so42.ToString(), out doubleSO42))
                {
                    //Если значение SO422- больше чем SO42, тогда  ставим значение SO422- такое как и SO42. Т.к. >100% быть не может. 
                    if (Convert.ToDouble(e.Value) > doubleSO42)
                        e.Value = doubleSO42;
                }
            }
        }
        #endregion

        /// <summary>
        /// Enter moves focus to the next visible column. With 5 visible columns, index 2 moves to
        /// 3, and index 4, the last column, stays put.
        /// </summary>
        private void gridChemicalWater_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int index = viewChemicalWater.FocusedColumn.VisibleIndex;
                if (index != viewChemicalWater.VisibleColumns.Count - 1)
                    viewChemicalWater.FocusedColumn = viewChemicalWater.VisibleColumns[index + 1];

            }
        }

        private void gridChemicalWaterExtr_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Enter handling for the water-extract grid. The last visible column keeps focus.
            if (e.KeyCode == Keys.Return)
            {
                int index = viewChemicalWaterExtr.FocusedColumn.VisibleIndex;
                if (index != viewChemicalWaterExtr.VisibleColumns.Count - 1)
                    viewChemicalWaterExtr.FocusedColumn = viewChemicalWaterExtr.VisibleColumns[index + 1];
            }
        }

        #region Условное Сопротивление грунта сжатию

        /// <summary>
        /// Unlike the chemistry removal, this also returns false when CT_ID is not found in the
        /// dataset, so the navigator handler cancels the grid's deletion for that row.
        /// </summary>
        private bool RemoveCompressive()
        {
            DataRow drView = viewCompression.GetFocusedDataRow();

            if (drView == null)
                return false;

            if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") == System.Windows.Forms.DialogResult.Yes)
            {

                if (drView["CT_ID"] != DBNull.Value)
                {
                    ct_id = Convert.ToInt32(drView["CT_ID"]);
                    Main.SOIL_FACTOR_COMPRESSIVE_TESTRow dRow = ucDBHelper.DS.SOIL_FACTOR_COMPRESSIVE_TEST.FindByCT_ID(ct_id);

                    if (dRow == null)
                        return false;

                    ucDBHelper.DeleteRows(dRow.GetSOIL_FACTOR_VALUERows());
                    dRow.Delete();
                }
            }
            else
                return false;

            return true;
        }

        private void gridCompressive_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Setting Handled cancels the grid's own deletion when RemoveCompressive returns
            // false.
            if (e.Button.ButtonType == NavigatorButtonType.Remove && !RemoveCompressive())
                e.Handled = true;
        }

        private void viewCompression_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Depth column editor for the compression lab type.
            SetComboDeepToGrid(e, LabTypes.РезультатыКомпрессионногоСжатия);
        }

        private void viewCompression_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRow drView = ((DataRowView)e.Row).Row;

            if (drView == null)
                return;

            // Passes the excluded-cell dictionary to the save, rebuilds the statistics grid,
            // reloads its layout as read-only and refreshes the exclusion buttons.
            ct_id = ucDBHelper.SaveSoilFactorValues(ucBH_ID, drView, LabTypes.РезультатыКомпрессионногоСжатия, true, ldCompressiveIgnoreCells);

            if (ct_id < 0 && drView["CT_ID"] == DBNull.Value)
                drView["CT_ID"] = ct_id;

            PrepareGridAnalytic(gridCompressive, gridCompressiveStat, LabTypes.РезультатыКомпрессионногоСжатия);
            LoadLayout(viewCompressiveStat);
            SetGridViewReadonly(viewCompressiveStat);
            setCompressiveIgnoreButtonsEnable();
        }

        private void viewCompression_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Validates with the ct_id field, which the focus-change handlers set, instead of
            // reading CT_ID from the row.
            DataRow dr = viewCompression.GetFocusedDataRow();
            if (dr == null)
                return;

            string retStr = ValidateNewLabRow(LabTypes.РезультатыКомпрессионногоСжатия, dr, ct_id);

            if (retStr.Length > 0)
            {
                e.ErrorText = retStr;
                e.Valid = false;
                viewCompression.FocusedColumn = viewCompression.Columns["SS_DEEP"];
            }
        }

        private void viewCompression_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow FRow = viewCompression.GetFocusedDataRow();

           // Rows without CT_ID, such as unsaved new rows, leave the summary text, ct_id and the
           // buttons as they were.
           if (FRow == null || FRow["CT_ID"] == DBNull.Value)
                return;

            ShowObjectSD_TEXT(FRow, txtCompressStat, lblCompressiveBS_Name);

            ct_id = Convert.ToInt32(FRow["CT_ID"]);

            setCompressiveIgnoreButtonsEnable();
        }

        private void viewCompression_RowCountChanged(object sender, EventArgs e)
        {
            // In GeoEngineering mode the summary comes from ColumnFilterChanged instead, so this
            // handler does nothing.
            if (ucMode == AnaliticMode.GeoEngineering)
                return;

            DataRow FRow = viewCompression.GetFocusedDataRow();

            if (FRow == null || FRow["CT_ID"] == DBNull.Value)
                return;

            // Shows the focused row's summary text, records its id and updates the buttons, the
            // same as a focus change does.
            ShowObjectSD_TEXT(FRow, txtCompressStat, lblCompressiveBS_Name);

            ct_id = Convert.ToInt32(FRow["CT_ID"]);

            setCompressiveIgnoreButtonsEnable();
        }

        private void viewCompression_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // A new row starts with ct_id 0 and col1010 preset to 156.
            ct_id = 0;
            viewCompression.SetFocusedRowCellValue("col1010", 156);
        }

        private void viewCompression_ColumnFilterChanged(object sender, EventArgs e)
        {
            // The statistics grid is rebuilt on every filter change. In GeoEngineering mode the
            // summary then shows the first row that remains after filtering, or is cleared when
            // the filter leaves no rows.
            PrepareGridAnalytic(gridCompressive, gridCompressiveStat, LabTypes.РезультатыКомпрессионногоСжатия);

            // если режим Реестр - то считываем данные ИГЭ в поле ИТОГО
            if (ucMode == AnaliticMode.GeoEngineering)
            {
                if (viewCompression.RowCount > 0)
                    ShowObjectSD_TEXT(viewCompression.GetDataRow(0), txtCompressStat, lblCompressiveBS_Name);
                else //иначе - очищаем поле ИТОГО
                    ShowObjectSD_TEXTEmpty(txtCompressStat, lblCompressiveBS_Name);
            }
        }

        private void viewCompression_ShownEditor(object sender, EventArgs e)
        {
            if (viewCompression.FocusedRowHandle == GridControl.AutoFilterRowHandle)
                viewCompression.ActiveEditor.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
        }

        private void viewCompression_LeftCoordChanged(object sender, EventArgs e)
        {
            // Keeps the statistics grid scrolled horizontally together with the compression grid.
            viewCompressiveStat.LeftCoord = viewCompression.LeftCoord;
        }

        private void btnCompressiveRowIgnore_Click(object sender, EventArgs e)
        {
            // Negative handles, such as the new-item or auto-filter row, are ignored. The key is
            // the CT_ID text, and each click toggles it in or out of the excluded-row dictionary.
            // Only the keys are read, by the drawing, button and statistics code.
            if (viewCompression.FocusedRowHandle < 0)
                return;

            string rowKey = viewCompression.GetDataRow(viewCompression.FocusedRowHandle)["CT_ID"].ToString();

            if (ldCompressiveIgnoreRows.ContainsKey(rowKey))
                ldCompressiveIgnoreRows.Remove(rowKey);
            else
                ldCompressiveIgnoreRows.Add(rowKey, 0);

            // Refreshing and invalidating the row redraws it so the strike-out appears or
            // disappears at once.
            viewCompression.RefreshRow(viewCompression.FocusedRowHandle);
            viewCompression.InvalidateRow(viewCompression.FocusedRowHandle);

            // cancelChangeStatFocusedRow is true only while the statistics grid is rebuilt and its
            // layout reloaded, and is reset immediately afterwards.
            cancelChangeStatFocusedRow = true;
            PrepareGridAnalytic(gridCompressive, gridCompressiveStat, LabTypes.РезультатыКомпрессионногоСжатия);
            LoadLayout(viewCompressiveStat);
            cancelChangeStatFocusedRow = false;

            SetGridViewReadonly(viewCompressiveStat);
            setCompressiveIgnoreButtonsEnable();
        }

        private void btnCompressiveCellIgnore_Click(object sender, EventArgs e)
        {
            if (viewCompression.FocusedRowHandle < 0)
                return;

            // The cell key is the CT_ID text followed by the field name. For example, CT_ID 42 in
            // column col1010 gives "42col1010". Each click toggles that key.
            string cellKey = viewCompression.GetDataRow(viewCompression.FocusedRowHandle)["CT_ID"].ToString() + viewCompression.FocusedColumn.FieldName;

            if (ldCompressiveIgnoreCells.ContainsKey(cellKey))
                ldCompressiveIgnoreCells.Remove(cellKey);
            else
                ldCompressiveIgnoreCells.Add(cellKey, 0);

            // Redraws the row so the toggled cell's strike-out updates.
            viewCompression.RefreshRow(viewCompression.FocusedRowHandle);
            viewCompression.InvalidateRow(viewCompression.FocusedRowHandle);

            // Same flagged rebuild of the statistics grid as the row toggle.
            cancelChangeStatFocusedRow = true;
            PrepareGridAnalytic(gridCompressive, gridCompressiveStat, LabTypes.РезультатыКомпрессионногоСжатия);
            LoadLayout(viewCompressiveStat);
            cancelChangeStatFocusedRow = false;

            SetGridViewReadonly(viewCompressiveStat);
            setCompressiveIgnoreButtonsEnable();
        }

        private void viewCompression_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles have no data row to look up, so they are skipped.
            if (e.RowHandle < 0)
                return;

            GridView view = sender as GridView;
            string rowKey = view.GetDataRow(e.RowHandle)["CT_ID"].ToString();

            // A cell is struck out when its whole row is excluded or the cell alone is, but fixed
            // columns are never struck out.
            if (ldCompressiveIgnoreRows.ContainsKey(rowKey) || ldCompressiveIgnoreCells.ContainsKey(rowKey + e.Column.FieldName))
            {
                if (e.Column.Fixed == FixedStyle.None)
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
            }
        }

        private void viewCompression_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Keeps the cell button's state and tooltip in step with the newly focused column.
            if (e.FocusedColumn != null)
                setCompressiveIgnoreButtonsEnable();
        }

        /// <summary>
        /// Sets both exclusion buttons from the focused row and column. Without a focused data row,
        /// both buttons are disabled and reset. The cell button is enabled only for a non-fixed
        /// column with non-empty display text, and its tooltip and image show whether pressing it
        /// would exclude the cell or include it again.
        /// </summary>
        private void setCompressiveIgnoreButtonsEnable()
        {
            GridView view = viewCompression;

            if (view.FocusedRowHandle < 0)
            {
                btnCompressiveCellIgnore.ToolTip = "";
                btnCompressiveCellIgnore.Enabled = false;
                btnCompressiveCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
                btnCompressiveRowIgnore.ToolTip = "";
                btnCompressiveRowIgnore.Enabled = false;
                btnCompressiveRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
                return;
            }

            // With no focused column, the buttons keep their previous state.
            if (view.FocusedColumn == null)
                return;

            string displayText = view.GetFocusedRowCellDisplayText(view.FocusedColumn);
            string rowKey = view.GetDataRow(view.FocusedRowHandle)["CT_ID"].ToString();

            btnCompressiveCellIgnore.Enabled = view.FocusedColumn.Fixed == FixedStyle.None && displayText != "";

            if (btnCompressiveCellIgnore.Enabled)
            {
                if (ldCompressiveIgnoreCells.ContainsKey(rowKey + view.FocusedColumn.FieldName))
                {
                    btnCompressiveCellIgnore.ToolTip = "Включить значение в расчет";
                    btnCompressiveCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
                }
                else
                {
                    btnCompressiveCellIgnore.ToolTip = "Исключить значение из расчета";
                    btnCompressiveCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.UncheckedBlack);
                }
            }
            else
            {
                btnCompressiveCellIgnore.ToolTip = "";
                btnCompressiveCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
            }

            // The row button is always enabled once a data row is focused.
            btnCompressiveRowIgnore.Enabled = true;

            // An excluded row overrides the cell button: it is disabled, since every cell of that
            // row is already out of the calculation.
            if (ldCompressiveIgnoreRows.ContainsKey(rowKey))
            {
                btnCompressiveRowIgnore.ToolTip = "Включить строку в расчет";
                btnCompressiveRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
                btnCompressiveCellIgnore.ToolTip = "";
                btnCompressiveCellIgnore.Enabled = false;
                btnCompressiveCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
            }
            else
            {
                btnCompressiveRowIgnore.ToolTip = "Исключить строку из расчета";
                btnCompressiveRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.UncheckedBlack);
            }
        }

        private void gridCompressive_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves to the next visible column and stops at the last one.
                int index = viewCompression.FocusedColumn.VisibleIndex;
                if (index != viewCompression.VisibleColumns.Count - 1)
                    viewCompression.FocusedColumn = viewCompression.VisibleColumns[index + 1];
            }
        }

        #endregion

        #region Сопротивление сдвигу

        

        /// <summary>
        /// Удаление записи о cдвиге
        /// </summary>
        private bool RemoveShearing()
        {
            DataRow drView = viewShearing.GetFocusedDataRow();

            if (drView == null)
                return false;

            if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") == System.Windows.Forms.DialogResult.Yes)
            {

                if (drView["ST_ID"] != DBNull.Value)
                {
                    // Same removal rule as the compression grid: the id is stored in st_id, and a
                    // missing dataset row returns false so the deletion is cancelled.
                    st_id = Convert.ToInt32(drView["ST_ID"]);
                    Main.SOIL_FACTOR_SHEARING_TESTRow dRow = ucDBHelper.DS.SOIL_FACTOR_SHEARING_TEST.FindByST_ID(st_id);

                    if (dRow == null)
                        return false;

                    ucDBHelper.DeleteRows(dRow.GetSOIL_FACTOR_VALUERows());
                    dRow.Delete();
                }
            }
            else
                return false;

            return true;
        }
        /// <summary>
        /// Удаление записи о cдвиге
        /// </summary>
        private void gridShearing_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Setting Handled cancels the grid's own deletion when RemoveShearing returns false.
            if (e.Button.ButtonType == NavigatorButtonType.Remove && !RemoveShearing())
                e.Handled = true;
        }

        private void viewShearing_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Depth column editor for the shearing lab type.
            SetComboDeepToGrid(e, LabTypes.РезультатыСдвиговыхИспытаний);
        }

        /// <summary>
        /// Событие обновления сдвига
        /// </summary>
        private void viewShearing_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRow drView = ((DataRowView)e.Row).Row;

            if (drView == null)
                return;

            // Saves with the excluded shearing cells, writes a negative id back only into an empty
            // ST_ID, rebuilds the shearing statistics grid from gridShearing and refreshes the
            // shearing exclusion buttons.
            st_id = ucDBHelper.SaveSoilFactorValues(ucBH_ID, drView, LabTypes.РезультатыСдвиговыхИспытаний, true, ldShearingIgnoreCells);

            if (st_id < 0 && drView["ST_ID"] == DBNull.Value)
                drView["ST_ID"] = st_id;

            PrepareGridAnalytic(gridShearing, gridShearingStat, LabTypes.РезультатыСдвиговыхИспытаний);
            LoadLayout(viewCompressiveStat);
            SetGridViewReadonly(viewCompressiveStat);
            setShearingIgnoreButtonsEnable();
        }

        /// <summary>
        ///  Событие создания новой строки в сдвиге
        /// </summary>
        private void viewShearing_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Clears st_id so a new row does not inherit the previously focused row's id.
            st_id = 0;
        }

        #endregion

    }
}
