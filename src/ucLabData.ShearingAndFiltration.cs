/*
 * Event handlers for the lab-data control. They cover the shearing and filtration grids, keep each
 * lab grid and its statistics grid on the same BS_ID, and handle printing, layout saving and
 * tracking which grid has focus. Shearing rows and cells can be excluded from the statistics: the
 * exclusions live in two dictionaries, which drive the strike-out drawing, the two toggle buttons
 * and each rebuild through PrepareGridAnalytic. The shared flag cancelChangeStatFocusedRow stops
 * focus syncing between a lab view and its stats view from bouncing back and forth, and it
 * suppresses syncing while a stats grid is being rebuilt. The fields st_id and ff_id hold the key
 * of the focused shearing or filtration row for validation and saving, and _currentGrid records
 * the grid that was entered last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DRARARO_Drawer_Proxy;
using DRARARO_Reporting;
using DevExpress.XtraEditors;
using System.Linq;
using DRARARO_Utils;
using DevExpress.XtraGrid.Columns;
using DRARARO_Domain;
using DRARARO_ClassifiersCore;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using static DRARARO_Utils.DBAccess.Main;


namespace GarveVel
{
    public partial class ucLabData : UserControl
    {
        #region Region Shearing

        private void viewShearing_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Validates the focused row rather than e.Row. ValidateNewLabRow returns an empty
            // string when the row is acceptable; any other text becomes the grid's error, and
            // focus moves to the depth column so the user can correct it.
            DataRow DR = viewShearing.GetFocusedDataRow();
            if (DR == null) return;
            string sErr = ValidateNewLabRow(CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний, DR, st_id);
            if (sErr.Length > 0)
            {
                e.ErrorText = sErr;
                e.Valid = false;
                viewShearing.FocusedColumn = viewShearing.Columns["SS_DEEP"];
            }
        }

        private void viewShearing_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow DR_Shearing = viewShearing.GetFocusedDataRow();
            // Rows with no ST_ID yet, such as a new row that has not been saved, leave st_id and
            // the stats text unchanged.
            if (DR_Shearing == null || DR_Shearing["ST_ID"] == DBNull.Value) return;
            ShowObjectSD_TEXT(DR_Shearing, txtShearingStat, lblShearBS_NAME);
            st_id = Convert.ToInt32(DR_Shearing["ST_ID"]);

            setShearingIgnoreButtonsEnable();
        }

        private void viewShearing_RowCountChanged(object sender, EventArgs e)
        {
            // In GeoEngineering mode the stats text comes from viewShearing_ColumnFilterChanged,
            // so a change in row count does not refocus it here.
            if (ucMode == Consts.AnaliticMode.GeoEngineering) return;

            DataRow DR_Shearing = viewShearing.GetFocusedDataRow();
            if (DR_Shearing == null || DR_Shearing["ST_ID"] == DBNull.Value) return;
            ShowObjectSD_TEXT(DR_Shearing, txtShearingStat, lblShearBS_NAME);
            st_id = Convert.ToInt32(DR_Shearing["ST_ID"]);

            setShearingIgnoreButtonsEnable();
        }

        private void viewShearing_ColumnFilterChanged(object sender, EventArgs e)
        {
            PrepareGridAnalytic(gridShearing, gridShearingStat, CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний);
            // After the analytics are rebuilt, GeoEngineering mode shows the text of the first
            // visible row (handle 0), or clears the text when the filter leaves no rows.
            if (ucMode == Consts.AnaliticMode.GeoEngineering && viewShearing.RowCount > 0)
            {
                ShowObjectSD_TEXT(viewShearing.GetDataRow(0), txtShearingStat, lblShearBS_NAME);
            }
            else if (ucMode == Consts.AnaliticMode.GeoEngineering)
            {
                ShowObjectSD_TEXTEmpty(txtShearingStat, lblShearBS_NAME);
            }
        }

        private void viewShearing_ShownEditor(object sender, EventArgs e)
        {
            // Only the new-item row switches its editor to buffered EditValueChanged firing.
            if (viewShearing.FocusedRowHandle == GridControl.NewItemRowHandle)
            {
                viewShearing.ActiveEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            }
        }


        private void viewShearing_LeftCoordChanged(object sender, EventArgs e)
        {
            // Keeps the stats grid scrolled horizontally in step with the shearing grid.
            viewShearingStat.LeftCoord = viewShearing.LeftCoord;
        }

        private void btnShearingRowIgnore_Click(object sender, EventArgs e)
        {
            if (viewShearing.FocusedRowHandle < 0) return;
            // ldShearingIgnoreRows works as a set keyed by the ST_ID text, and its value 0 is not
            // read here. Each click toggles the focused row in or out of the set.
            if (ldShearingIgnoreRows.ContainsKey((viewShearing.GetDataRow(viewShearing.FocusedRowHandle)["ST_ID"].ToString())))
                ldShearingIgnoreRows.Remove((viewShearing.GetDataRow(viewShearing.FocusedRowHandle)["ST_ID"].ToString()));
            else
                ldShearingIgnoreRows.Add((viewShearing.GetDataRow(viewShearing.FocusedRowHandle)["ST_ID"].ToString()), 0);
            viewShearing.RefreshRow(viewShearing.FocusedRowHandle);
            viewShearing.InvalidateRow(viewShearing.FocusedRowHandle);
            // The flag is raised while the stats grid is rebuilt and its layout reloaded, so the
            // focus changes this causes do not run ChangeStatFocusedRow and move the shearing
            // grid's focus.
            cancelChangeStatFocusedRow = true;
            PrepareGridAnalytic(gridShearing, gridShearingStat, CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний);
            LoadLayout(viewShearingStat);
            cancelChangeStatFocusedRow = false;
            SetGridViewReadonly(viewShearingStat);
            setShearingIgnoreButtonsEnable();
        }

        private void btnShearingCellIgnore_Click(object sender, EventArgs e)
        {
            if (viewShearing.FocusedRowHandle < 0) return;
            // A cell key is the ST_ID text joined directly to the column's field name, so ST_ID 12
            // in column "C" gives the key "12C". Each click toggles that key.
            if (ldShearingIgnoreCells.ContainsKey((viewShearing.GetDataRow(viewShearing.FocusedRowHandle)["ST_ID"].ToString()) + viewShearing.FocusedColumn.FieldName))
                ldShearingIgnoreCells.Remove((viewShearing.GetDataRow(viewShearing.FocusedRowHandle)["ST_ID"].ToString()) + viewShearing.FocusedColumn.FieldName);
            else
                ldShearingIgnoreCells.Add((viewShearing.GetDataRow(viewShearing.FocusedRowHandle)["ST_ID"].ToString()) + viewShearing.FocusedColumn.FieldName, 0);
            viewShearing.RefreshRow(viewShearing.FocusedRowHandle);
            viewShearing.InvalidateRow(viewShearing.FocusedRowHandle);
            cancelChangeStatFocusedRow = true;
            PrepareGridAnalytic(gridShearing, gridShearingStat, CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний);
            LoadLayout(viewShearingStat);
            cancelChangeStatFocusedRow = false;
            SetGridViewReadonly(viewShearingStat);
            setShearingIgnoreButtonsEnable();
        }

        private void viewShearing_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles, such as group rows or the new-item row, have no data row to check.
            if (e.RowHandle < 0) return;
            GridView view = sender as GridView;
            if (ldShearingIgnoreRows.ContainsKey(view.GetDataRow(e.RowHandle)["ST_ID"].ToString()) ||
                ldShearingIgnoreCells.ContainsKey(view.GetDataRow(e.RowHandle)["ST_ID"].ToString() + e.Column.FieldName))
            {
                // Fixed columns stay in normal type; only the data columns of an excluded row, or
                // an excluded cell, are drawn with strike-out.
                if (e.Column.Fixed == FixedStyle.None)
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
            }
        }

        private void viewShearing_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != null)
                setShearingIgnoreButtonsEnable();
        }

        /// <summary>
        /// Sets the enabled state, tooltip and image of both ignore buttons from the focused row
        /// and column. A green check means "currently excluded, click to include", and the black
        /// unchecked image means the opposite.
        /// </summary>
        private void setShearingIgnoreButtonsEnable()
        {
            GridView view = viewShearing;

            // With no data row focused, both buttons are disabled and reset.
            if (view.FocusedRowHandle < 0)
            {
                btnShearingCellIgnore.ToolTip = "";
                btnShearingCellIgnore.Enabled = false;
                btnShearingCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);

                btnShearingRowIgnore.ToolTip = "";
                btnShearingRowIgnore.Enabled = false;
                btnShearingRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
                return;
            }
            if (view.FocusedColumn == null) return;
            string sMes = view.GetFocusedRowCellDisplayText(view.FocusedColumn);
            // A cell can be excluded only in a non-fixed column whose displayed text is non-empty.
            btnShearingCellIgnore.Enabled = (view.FocusedColumn.Fixed == FixedStyle.None) && sMes != "";
            if (btnShearingCellIgnore.Enabled)
            {
                if (ldShearingIgnoreCells.ContainsKey((view.GetDataRow(view.FocusedRowHandle)["ST_ID"].ToString()) + view.FocusedColumn.FieldName))
                {
                    btnShearingCellIgnore.ToolTip = "Включить значение в расчет";
                    btnShearingCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
                }
                else
                {
                    btnShearingCellIgnore.ToolTip = "Исключить значение из расчета";
                    btnShearingCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.UncheckedBlack);
                }
            }
            else
            {
                btnShearingCellIgnore.ToolTip = "";
                btnShearingCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
            }

            btnShearingRowIgnore.Enabled = true;
            // When the whole row is excluded, the cell button is disabled even if it was enabled
            // just above, because that row's cells are already out of the calculation.
            if (ldShearingIgnoreRows.ContainsKey((view.GetDataRow(view.FocusedRowHandle)["ST_ID"].ToString())))
            {
                btnShearingRowIgnore.ToolTip = "Включить строку в расчет";
                btnShearingRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);

                btnShearingCellIgnore.ToolTip = "";
                btnShearingCellIgnore.Enabled = false;
                btnShearingCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.CheckedGreen);
            }
            else
            {
                btnShearingRowIgnore.ToolTip = "Исключить строку из расчета";
                btnShearingRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.UncheckedBlack);
            }

        }

        private void gridShearing_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next visible column and stays put on the last one: with 5
            // visible columns, index 2 goes to 3, and index 4 does not move.
            if (e.KeyCode == Keys.Return)
            {
                int i = viewShearing.FocusedColumn.VisibleIndex;
                if (i != viewShearing.VisibleColumns.Count - 1)
                {
                    viewShearing.FocusedColumn = viewShearing.VisibleColumns[i + 1];
                }
            }
        }
        #endregion

        #region Region Filrtration

        /// <summary>
        /// Returns false when nothing is focused, when the user answers No, or when the dataset has
        /// no row for the id; the navigator then cancels its removal. Before deleting the
        /// filtration row itself, it deletes that row's child SOIL_FACTOR_VALUE rows through
        /// ucDBHelper.
        /// </summary>
        private bool RemoveFiltration()
        {
            DataRow DR = viewFiltration.GetFocusedDataRow();
            if (DR == null) return false;
            if (System.Windows.Forms.DialogResult.Yes ==
                ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление"))
            {
                // A row with no FF_ID has nothing in the dataset to delete, so it returns true and
                // the navigator removes it from the grid only.
                if (DR["FF_ID"] != DBNull.Value)
                {
                    ff_id = Convert.ToInt32(DR["FF_ID"]);
                    SOIL_FACTOR_FILTRATIONRow SHRow = ucDBHelper.DS.SOIL_FACTOR_FILTRATION.FindByFF_ID(ff_id);
                    if (SHRow == null) return false;
                    ucDBHelper.DeleteRows(SHRow.GetSOIL_FACTOR_VALUERows());
                    SHRow.Delete();
                }
            }
            else return false;
            return true;
        }

        private void gridFiltration_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Setting e.Handled stops the navigator's default Remove when RemoveFiltration
            // declines.
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
                if (!RemoveFiltration()) e.Handled = true;
        }

        private void viewFiltration_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Lets SetComboDeepToGrid supply the depth editor for filtration cells.
            SetComboDeepToGrid(e, CommonUtils.LabTypes.Filtration);
        }

        private void viewFiltration_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {

            DataRow DR = ((DataRowView)e.Row).Row;
            if (DR == null) return;
            // Saves the row's factor values under ucBH_ID and takes the returned id as ff_id. A
            // negative id is written back only into a row that has no FF_ID yet.
            ff_id = ucDBHelper.SaveSoilFactorValues(ucBH_ID, DR, CommonUtils.LabTypes.Filtration, true, new Dictionary<string, int>());
            if (ff_id < 0 && DR["FF_ID"] == DBNull.Value) DR["FF_ID"] = ff_id;
        }

        private void viewFiltration_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // A new row starts with ff_id 0, so validation does not use the id of the row that was
            // focused before.
            ff_id = 0;
        }

        private void viewFiltration_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DataRow DR = viewFiltration.GetFocusedDataRow();
            if (DR == null) return;
            // Works like shearing validation but passes ff_id, so the check runs against the
            // filtration key.
            string sErr = ValidateNewLabRow(CommonUtils.LabTypes.Filtration, DR, ff_id);
            if (sErr.Length > 0)
            {
                e.ErrorText = sErr;
                e.Valid = false;
                viewFiltration.FocusedColumn = viewFiltration.Columns["SS_DEEP"];
            }
        }

        private void viewFiltration_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow DR_Filtration = viewFiltration.GetFocusedDataRow();
            // Tracks the focused filtration key; rows without FF_ID leave ff_id unchanged.
            if (DR_Filtration == null || DR_Filtration["FF_ID"] == DBNull.Value) return;
            ff_id = Convert.ToInt32(DR_Filtration["FF_ID"]);
        }

        private void viewFiltration_RowCountChanged(object sender, EventArgs e)
        {
            // In GeoEngineering mode ff_id is not refreshed when the row count changes.
            if (ucMode == Consts.AnaliticMode.GeoEngineering) return;

            DataRow DR_Filtration = viewFiltration.GetFocusedDataRow();
            if (DR_Filtration == null || DR_Filtration["FF_ID"] == DBNull.Value) return;
            ff_id = Convert.ToInt32(DR_Filtration["FF_ID"]);
        }

        private void viewFiltration_ShownEditor(object sender, EventArgs e)
        {
            // As in the shearing grid, only the new-item row uses buffered edit-value firing.
            if (viewFiltration.FocusedRowHandle == GridControl.NewItemRowHandle)
            {
                viewFiltration.ActiveEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            }
        }

        private void gridFiltration_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Same Enter-to-next-column behaviour as the shearing grid.
            if (e.KeyCode == Keys.Return)
            {
                int i = viewFiltration.FocusedColumn.VisibleIndex;
                if (i != viewFiltration.VisibleColumns.Count - 1)
                {
                    viewFiltration.FocusedColumn = viewFiltration.VisibleColumns[i + 1];
                }
            }
        }
        #endregion

        private void gridDeep_Click(object sender, EventArgs e)
        {
            // Handles a pick from the depth popup: it copies the chosen SS_ID and SS_DEEP into the
            // focused row of _currentView, which is read after GetCurrentGridView is called, and
            // then closes the popup.
            DataRow DR = viewDeep.GetFocusedDataRow();
            if (DR == null) return;
            GetCurrentGridView();
            _currentView.SetFocusedRowCellValue("SS_ID", DR["SS_ID"]);
            _currentView.SetFocusedRowCellValue("SS_DEEP", DR["SS_DEEP"]);
            repDeep.PopupControl.Hide();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            btnPrint.Cursor = Cursors.WaitCursor;
            // Before any grid has been entered, printing falls back to the physical grid.
            if (_currentGrid == null) _currentGrid = gridPhysical;
            _currentGrid.ShowPrintPreview();
            btnPrint.Cursor = Cursors.Hand;
        }

        private void btnPrintPhysAnal_Click(object sender, EventArgs e)
        {
            btnPrint.Cursor = Cursors.WaitCursor;
            gridPhysicalAnalytic.ShowPrintPreview();
            btnPrint.Cursor = Cursors.Hand;
        }

        private void btnPrintPhysAnalExp_Click(object sender, EventArgs e)
        {
            btnPrint.Cursor = Cursors.WaitCursor;
            gridPhysicalAnalyticExp.ShowPrintPreview();
            btnPrint.Cursor = Cursors.Hand;
        }

        private void btnPrintGranAnal_Click(object sender, EventArgs e)
        {
            btnPrint.Cursor = Cursors.WaitCursor;
            gridGranuloAnalytic.ShowPrintPreview();
            btnPrint.Cursor = Cursors.Hand;
        }

        private void btnLayoutSave_Click(object sender, EventArgs e)
        {
            btnLayoutSave.Cursor = Cursors.WaitCursor;
            GetCurrentGridView();
            // The layout key is the form name, an underscore and the view name, so form "F" with
            // viewShearing gives "F_viewShearing".
            GridHelper.SaveGridLayout(_currentView, this.FindForm().Name + "_" + _currentView.Name);
            btnLayoutSave.Cursor = Cursors.Hand;
        }

        private void ucLabData_Resize(object sender, EventArgs e)
        {
            CenterControls();
        }

        private void CenterControls()
        {
            // Centres the compression label, aligns the shearing label with it, and stretches the
            // three text boxes. At width 800 with a 120-wide label, Left is 400 − 60 = 340. With a
            // 30-wide button, the boxes are 800 − 90 = 710 wide.
            int center = this.Width / 2;

            lblCompressStat.Left = center - lblCompressStat.Width / 2;
            lblShearingStat.Left = lblCompressStat.Left;
            txtPhysSD_TEXTClassif.Width = this.Width - btnPrintPhysStat.Width * 3;
            txtCompressStat.Width = txtPhysSD_TEXTClassif.Width;
            txtShearingStat.Width = txtPhysSD_TEXTClassif.Width;

        }

        /// <summary>
        /// Moves the lab view to the first data row whose BS_ID matches the focused stats row. For
        /// example, stats BS_ID 7 and lab BS_IDs [3, 7, 7] focus index 1. The flag is set for the
        /// whole scan, so focus events raised inside it cannot start the reverse sync, and every
        /// exit path clears it.
        /// </summary>
        private void ChangeStatFocusedRow(GridView LabView, GridView StatView)
        {
            if (cancelChangeStatFocusedRow) return;
            if (StatView.GetFocusedRow() == null) return;
            cancelChangeStatFocusedRow = true;
            string strID = "BS_ID";
            object ID = StatView.GetFocusedRowCellValue(strID);
            if (ID == null)
            { cancelChangeStatFocusedRow = false; return; }
            int nID = Convert.ToInt32(ID);
            // BeginUpdate and EndUpdate batch the selection, focus and scroll changes into a
            // single repaint.
            LabView.BeginUpdate();
            for (int i = 0; i < LabView.DataRowCount; i++)
            {
                object oLabBS_ID = LabView.GetDataRow(i)[strID];
                if (oLabBS_ID != null && oLabBS_ID != DBNull.Value)
                {
                    if (nID == Convert.ToInt32(oLabBS_ID))
                    {
                        LabView.SelectRow(i);
                        LabView.FocusedRowHandle = i;
                        // Scrolls the match to the top of the visible area.
                        LabView.TopRowIndex = i;
                        break;
                    }
                }
            }
            LabView.EndUpdate();
            cancelChangeStatFocusedRow = false;
        }

        /// <summary>
        /// The reverse of ChangeStatFocusedRow: it focuses the first stats row whose BS_ID matches
        /// the focused lab row. It shares the same guard flag, so the two methods cannot call each
        /// other without end.
        /// </summary>
        private void ChangeLabFocusedRow(GridView LabView, GridView StatView)
        {
            if (cancelChangeStatFocusedRow) return;
            if (LabView.GetFocusedRow() == null) return;
            cancelChangeStatFocusedRow = true;
            string strID = "BS_ID";
            object ID = LabView.GetFocusedRowCellValue(strID);
            // Here a DBNull BS_ID is also treated as "no id", and the flag is reset before
            // returning.
            if (ID == null || ID == DBNull.Value)
            { cancelChangeStatFocusedRow = false; return; }
            int nID = Convert.ToInt32(ID);
            StatView.BeginUpdate();
            for (int i = 0; i < StatView.DataRowCount; i++)
            {
                object oStatBS_ID = StatView.GetDataRow(i)[strID];
                if (oStatBS_ID != null && oStatBS_ID != DBNull.Value)
                {
                    if (nID == Convert.ToInt32(oStatBS_ID))
                    {
                        StatView.SelectRow(i);
                        StatView.FocusedRowHandle = i;
                        StatView.TopRowIndex = i;
                        break;
                    }
                }
            }
            StatView.EndUpdate();
            cancelChangeStatFocusedRow = false;
        }

        private void viewPhysicalAnalytic_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Syncs the physical lab grid, then shows the stats text for the focused row.
            ChangeStatFocusedRow(viewPhysical, viewPhysicalAnalytic);

            string sSD_TEXT = GetSdText(viewPhysicalAnalytic, true);
            // When the text contains the "Данные есть" marker, the first 13 characters and the
            // last character are cut off. A 30-character text keeps 16 characters, starting at
            // index 13.
            if (sSD_TEXT.Contains("Данные есть")) sSD_TEXT = sSD_TEXT.Substring(13, sSD_TEXT.Length - 14);
            txtPhysSD_TEXTCalc.Text = sSD_TEXT;

        }

        private void viewPhysicalAnalytic_RowUpdated(object sender, RowObjectEventArgs e)
        {

        }

        private void viewPhysicalAnalyticExp_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Same as the physical analytic handler, for the expanded physical views and their own
            // text box.
            ChangeStatFocusedRow(viewPhysicalExp, viewPhysicalAnalyticExp);
            string sSD_TEXT = GetSdText(viewPhysicalAnalyticExp, true);
            if (sSD_TEXT.Contains("Данные есть")) sSD_TEXT = sSD_TEXT.Substring(13, sSD_TEXT.Length - 14);
            txtPhysSD_TEXTCalcExp.Text = sSD_TEXT;

        }

        private void viewPhysicalAnalyticExp_RowUpdated(object sender, RowObjectEventArgs e)
        {

        }

        private void viewCompressiveStat_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Compression and shearing stats grids only move the lab grid's focus; they set no
            // text here.
            ChangeStatFocusedRow(viewCompression, viewCompressiveStat);
        }

        private void viewShearingStat_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ChangeStatFocusedRow(viewShearing, viewShearingStat);
        }

        private void viewGranuloAnalytic_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Focuses the matching granulometry row without the guard flag and clears the
            // selection first. BS_ID values are compared as strings, not converted to int.
            if (viewGranuloAnalytic.GetFocusedRow() == null) return;
            string strID = "BS_ID";
            object ID = viewGranuloAnalytic.GetFocusedRowCellValue(strID);
            if (ID == null) return;
            string sID = ID.ToString();
            viewGranulo2.BeginUpdate();
            viewGranulo2.ClearSelection();
            for (int i = 0; i < viewGranulo2.DataRowCount; i++)
            {
                if (viewGranulo2.GetDataRow(i)[strID] != null)
                {
                    if (sID == viewGranulo2.GetDataRow(i)[strID].ToString())
                    {
                        viewGranulo2.SelectRow(i);
                        viewGranulo2.FocusedRowHandle = i;
                        viewGranulo2.TopRowIndex = i;
                        break;
                    }
                }
            }
            viewGranulo2.EndUpdate();
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {

        }

        private void gridPhysical_Enter(object sender, EventArgs e)
        {
            // Each Enter handler records the grid for printing and gives its view to ucGridProps.
            // The grid entered last is the one that Print previews.
            _currentGrid = gridPhysical;
            ucGridProps.gridview = viewPhysical;
        }

        private void gridPhysicalAnalytic_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridPhysicalAnalytic;
            ucGridProps.gridview = viewPhysicalAnalytic;
        }

        private void gridChemicalWater_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridChemicalWater;
            ucGridProps.gridview = viewChemicalWater;
        }
        private void gridChemicalWaterExtr_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridChemicalWaterExtr;
            ucGridProps.gridview = viewChemicalWaterExtr;
        }

        private void gridCorrosive_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridCorrosive;
            ucGridProps.gridview = viewCorrosive;
        }

        private void gridGroundWater_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridGroundWater;
            ucGridProps.gridview = viewGroundWater;
        }

        private void gridCompressive_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridCompressive;
            ucGridProps.gridview = viewCompression;
        }

        private void gridCompressiveStat_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridCompressiveStat;
            ucGridProps.gridview = viewCompressiveStat;
        }

        private void gridShearing_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridShearing;
            ucGridProps.gridview = viewShearing;
        }

        private void gridShearingStat_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridShearingStat;
            ucGridProps.gridview = viewShearingStat;
        }
    }
}
