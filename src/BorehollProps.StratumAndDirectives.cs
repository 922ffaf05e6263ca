/*
 * Handles the stratum, directive, stamp, hydro and press grids of the borehole form, and keeps the
 * typed dataset in _dbhelper.DS in step with what is edited in them. When focus moves on the
 * stratum grid, BS_ID, SD_ID and the water level go into the soil-description and geotech
 * controls, and the geo-index id and code are cached in _geoindexID and _geoindexRTF. Row
 * validation and the soil-description saves read those cached fields later. Directive grid rows
 * are mirrored by typed dataset rows, linked through BD_ID and _new_bd_id, and the selected
 * directive type decides which depth fields can be edited and which are required. Other handlers
 * open probing graphs, recalculate depths after the altitude changes, import probe data and ask
 * before deleting rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel
{
    /// <summary>
    /// Форма скважины
    /// </summary>
    public partial class BorehollProps : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Сменили слой на другой, - меняем выбранный к нему геологический индекс
        /// </summary>
        private void SetGeoIndexSelection()
        {
            // Takes the focused row of gridView6. Without a valid handle, a row or a GI_ID,
            // nothing is cached and only the focus moves to the BS_DEPTH column.
            System.Data.DataRow row = gridView6.GetFocusedDataRow();
            if (gridView6.FocusedRowHandle < 0 || row == null || row["GI_ID"] == DBNull.Value)
            {
                viewStratum.FocusedColumn = viewStratum.Columns["BS_DEPTH"];
                return;
            }
            // The cached id and code are read later by viewStratum_ValidateRow and by the
            // soil-description saves.
            _geoindexID = row["GI_ID"].ToString();
            _geoindexRTF = row["GI_CODE"].ToString();
            // Writes the code into the GI_CODE cell of the focused stratum row. Both branches
            // finish on BS_DEPTH, so the user goes on to enter the depth.
            viewStratum.SetFocusedRowCellValue("GI_CODE", _geoindexRTF);
            viewStratum.FocusedColumn = viewStratum.Columns["BS_DEPTH"];
        }

        private void viewStratum_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName == "SD_TEXT")
            {
                // The popup editor is swapped in before the null check, so the SD_TEXT cell uses
                // repSDpopup even when no data row has focus.
                e.RepositoryItem = repSDpopup;
                System.Data.DataRow row = viewStratum.GetFocusedDataRow();
                if (row == null) return;
                // Loads the description of this row's SD_ID into the control before the popup
                // shows it.
                ucSoilDescription1.SetIDAndLoadData(row["SD_ID"].ToString());
            }
        }

        private void viewStratum_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            viewStratum.GetFocusedDataRow();
        }

        private void viewStratum_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // The checks run in order. The first failure sets ErrorText, focuses BS_DEPTH, marks
            // the row invalid and returns before anything is saved.
            DataRow row = ((System.Data.DataRowView)e.Row).Row;
            if (row["BS_DEPTH"] == DBNull.Value)
            {
                e.ErrorText = "Не введено значение глубины подошвы слоя.\n";
                viewStratum.FocusedColumn = viewStratum.Columns["BS_DEPTH"];
                e.Valid = false;
                return;
            }
            decimal t;
            // A null BS_THICKNESS passes. A value that Decimal.TryParse rejects blocks the row.
            if (row["BS_THICKNESS"] != DBNull.Value && !Decimal.TryParse(row["BS_THICKNESS"].ToString(), out t))
            {
                e.ErrorText = "Введено неверное значение глубины подошвы слоя.\n";
                viewStratum.FocusedColumn = viewStratum.Columns["BS_DEPTH"];
                e.Valid = false;
                return;
            }
            // The cache is filled from the row only when it is empty, so a geo-index picked in
            // gridView6 or cached on focus change wins over the row's own GI_ID.
            if (String.IsNullOrEmpty(_geoindexID) && row["GI_ID"] != DBNull.Value)
            {
                _geoindexID = row["GI_ID"].ToString();
            }
            // If a description for the control's current SD_ID exists and has no filler key, the
            // stratum's SK_ID_FILLER is cleared so that both rows agree before they are saved.
            if (_dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(ucSoilDescription1.ucSD_ID))!= null && _dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(ucSoilDescription1.ucSD_ID)).IsSK_ID_FILLERNull())
            {
                row["SK_ID_FILLER"] = System.DBNull.Value;
            }
            // The soil description is saved before the stratum. The stratum save also receives
            // _or_id and the current BH_COORD_Z value.
            _dbhelper.SaveSoilDescriptionToDataset(row, _geoindexID);
            _dbhelper.SaveStratumToDataset(row, _or_id, BH_COORD_Z.Value);

            // The geo-index list is queried again for _osb_id after every successful save.
            this.gridGeoindex.DataSource = DRARARO_Utils.DBAccess.DbQueries.GetGeoIndexesByOrderResultBoreholl(Convert.ToInt32(_osb_id));

            // The cached geo-index is written back into GI_ID only after the saves, and only when
            // the row had none.
            if (row["GI_ID"] == DBNull.Value && !String.IsNullOrEmpty(_geoindexID))
            {
                row["GI_ID"] = _geoindexID;
            }
        }

        private void viewStratum_CancelUpdateCurrentRowEx(object sender, EventArgs e)
        {
            // Cancelling a stratum edit deletes the soil description held in _new_sd_id, together
            // with all of its child rows.
            _dbhelper.DeleteSoilDescriptionWithAllChildren(_new_sd_id);
        }

        private void viewStratum_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as group rows or the new-item row, carry no data row, so they
            // are ignored.
            if (e.FocusedRowHandle < 0) return;
            
            DataRow row = viewStratum.GetFocusedDataRow();
            if (row == null) return;

            // Both controls get the same BS_ID. SD_ID and the water level must be set before
            // ucLoadControl, which loads using them.
            ucGeotech1.ucBS_ID = Convert.ToInt32(row["BS_ID"]);
            ucSoilDescription1.BS_ID = ucGeotech1.ucBS_ID;
            ucSoilDescription1.ucSD_ID = row["SD_ID"].ToString();
            // A DBNull water level is passed on as null rather than converted.
            if (row["BS_WATER_LEVEL"] == DBNull.Value)
            {
                ucSoilDescription1.ucBS_WATER_LEVEL = null;
            }
            else
            {
                ucSoilDescription1.ucBS_WATER_LEVEL = Convert.ToDouble(row["BS_WATER_LEVEL"]);
            }
            ucSoilDescription1.ucLoadControl(_dbhelper);
            // The geo-index cache changes only when the new row has a GI_ID. Otherwise the
            // previous layer's values stay.
            if (row["GI_ID"] != DBNull.Value)
            {
                _geoindexID = row["GI_ID"].ToString();
                _geoindexRTF = row["GI_CODE"].ToString();
            }
        }

        private void btnShowProbingGraph_Click(object sender, EventArgs e)
        {
            // Repaints the form before showing the wait cursor. Only the static and dynamic kinds
            // open a graph; any other kind does nothing.
            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            bool parseResult = false;
            int probeID = 0;
            switch (_bh_kind)
            {
                case Consts.BorehollKind.СтатическоеЗондирование:
                    {
                        if (viewProbingStatic.GetFocusedRow() != null)
                        {
                            // parseResult stays false when no probing row has focus, so no graph
                            // opens in that case.
                            parseResult = Int32.TryParse(viewProbingStatic.GetFocusedRowCellValue("BH_ID").ToString(), out probeID);
                        }

                        if (parseResult)
                        {
                            // The static and dynamic graph calls take the same arguments: the
                            // dataset helper, the order id, the form's own BH id, the selected
                            // probe's BH_ID and this form as owner.
                            Utils.ShowProbeStatic(_dbhelper, Convert.ToInt32(_or_id), _intBH_ID, probeID, this);
                        }

                        break;
                    }
                case Consts.BorehollKind.ДинамическоеЗондирование:
                    {
                        if (viewProbingDynamic.GetFocusedRow() != null)
                        {
                            parseResult = Int32.TryParse(viewProbingDynamic.GetFocusedRowCellValue("BH_ID").ToString(), out probeID);
                        }

                        if (parseResult)
                        {
                            Utils.ShowProbeDynamic(_dbhelper, Convert.ToInt32(_or_id), _intBH_ID, probeID, this);
                        }

                        break;
                    }
            }
            // The cursor is restored after both switch branches and after the no-selection case.
            this.Cursor = Cursors.Default;
        }

        private void ucSoilDescription1_ucClickOK(object sender, EventArgs e)
        {
            // The text returned by the control is written into SD_TEXT before the popup closes.
            // The description is then saved with the current _geoindexID.
            viewStratum.SetFocusedRowCellValue("SD_TEXT", ucSoilDescription1.ucTextUser);
            popupContainerControl1.Hide();
            System.Data.DataRow stratumRow = viewStratum.GetFocusedDataRow();
            if (stratumRow != null)
            {
                _dbhelper.SaveSoilDescriptionToDataset(stratumRow, _geoindexID);
            }
        }

        private void ucGeotech1_ucDataChanged(object sender, EventArgs e)
        {
            // The combos are refreshed first. Rebinding gridStratum loses the focus, so BS_ID is
            // read beforehand and the row is found again by it.
            FillCmbGeotech();
            if(viewStratum.GetFocusedDataRow() == null){ return;}
            int BS_ID = Convert.ToInt32(viewStratum.GetFocusedDataRow()["BS_ID"]);
            gridStratum.DataSource = _dbhelper.GetStratums(_osb_id);
            Utils.LocateFocusRowByPK_ID(gridStratum, BS_ID);
            // SD_ID is read from the row that has focus again, so the control reloads the same
            // layer's description.
            ucSoilDescription1.ucSD_ID = viewStratum.GetFocusedDataRow()["SD_ID"].ToString();
            ucSoilDescription1.ucLoadControl(_dbhelper);
        }

        private void BorehollProps_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Calls RejectChanges every time the form closes, whatever way it was closed.
            RejectChanges();
        }

        private void gridDirectives_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // On No, e.Handled stops the navigator's own remove. On Yes, the matching dataset row
            // is deleted by BD_ID and the navigator then removes the grid row as usual.
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                if (System.Windows.Forms.DialogResult.Yes != ShowMessage.ShowYesNo("Удалить директиву?", "Подтвердите удаление"))
                {
                    e.Handled = true;
                    return;
                }
                Main.BOREHOLL_DIRECTIVERow directiveRow = _dbhelper.DS.BOREHOLL_DIRECTIVE.FindByBD_ID(Convert.ToInt32(viewDirectives.GetFocusedRowCellValue("BD_ID")));
                if (directiveRow != null)
                {
                    directiveRow.Delete();
                }
            }
        }

        private void viewDirectives_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // The new grid row is tied to _osb_id, marked as not automatic and set to be
            // displayed.
            viewDirectives.GetFocusedDataRow()["OSB_ID"] = _osb_id;
            viewDirectives.GetFocusedDataRow()["BD_IS_AUTO"] = (byte)0;
            viewDirectives.GetFocusedDataRow()["BD_DISPLAY"] = (byte)1;

            // A parallel typed row is added with the same flags and the INSTRUCTION_AUTO type. Its
            // BD_ID is kept in _new_bd_id and copied into the grid row so that later lookups by
            // BD_ID find it.
            Main.BOREHOLL_DIRECTIVERow newDirectiveRow = _dbhelper.DS.BOREHOLL_DIRECTIVE.NewBOREHOLL_DIRECTIVERow();
            newDirectiveRow.OSB_ID = Convert.ToInt32(_osb_id);
            newDirectiveRow.BD_IS_AUTO = false;
            newDirectiveRow.BD_DISPLAY = true;
            newDirectiveRow.CLT_ID_TYPE = Convert.ToInt32(DRARARO_Utils.Consts.DirectiveTypes.INSTRUCTION_AUTO);
            _dbhelper.DS.BOREHOLL_DIRECTIVE.AddBOREHOLL_DIRECTIVERow(newDirectiveRow);
            _new_bd_id = newDirectiveRow.BD_ID;
            viewDirectives.GetFocusedDataRow()["BD_ID"] = _new_bd_id;
        }

        private void viewDirectives_CancelUpdateCurrentRowEx(object sender, EventArgs e)
        {
            // Cancelling removes the mirrored row through _new_bd_id. Removing, unlike Delete,
            // leaves no row in deleted state behind.
            Main.BOREHOLL_DIRECTIVERow newDirectiveRow = _dbhelper.DS.BOREHOLL_DIRECTIVE.FindByBD_ID(_new_bd_id);
            if (newDirectiveRow != null)
            {
                _dbhelper.DS.BOREHOLL_DIRECTIVE.RemoveBOREHOLL_DIRECTIVERow(newDirectiveRow);
            }
        }

        private void viewDirectives_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // After commit, the row is marked as entered by hand. Its type is looked up in the
            // lookup's DataTable, and the type id must be there because [0] is taken.
            Main.BOREHOLL_DIRECTIVERow row = (Main.BOREHOLL_DIRECTIVERow)((System.Data.DataRowView)(e.Row)).Row;
            row.BD_IS_AUTO = false;
            System.Data.DataRow rowDirectiveType = ((DataTable)repCLT_ID_TYPE.DataSource).Select("CLT_ID=" + row.CLT_ID_TYPE)[0];
            _isDirTopEnable = Convert.ToBoolean(rowDirectiveType["depth_top"]);
            _isDirBottomEnable = Convert.ToBoolean(rowDirectiveType["depth_bottom"]);
            repBD_Z_TOP.ReadOnly = !_isDirTopEnable;
            repBD_Z_BOTTOM.ReadOnly = !_isDirBottomEnable;
            // A depth the type does not use is cleared before saving. Example: depth_top true and
            // depth_bottom false keep BD_Z_TOP, set BD_Z_BOTTOM to DBNull and make the bottom
            // editor read-only.
            if (!_isDirTopEnable)
            {
                row["BD_Z_TOP"] = DBNull.Value;
            }
            if (!_isDirBottomEnable)
            {
                row["BD_Z_BOTTOM"] = DBNull.Value;
            }
            
            _dbhelper.SaveDirectiveToDataset(row);
        }

        private void viewDirectives_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (viewDirectives.GetFocusedDataRow() == null) { return; }
            // Only the GridLookUpEdit, which is the type lookup, is handled here. e.Value is the
            // type being chosen, so the read-only flags and the cleared depths apply while
            // editing, before the row is committed.
            if (((GridView)sender).ActiveEditor.EditorTypeName != "GridLookUpEdit") { return; }
            System.Data.DataRow rowDirectiveType = ((DataTable)repCLT_ID_TYPE.DataSource).Select("CLT_ID=" + e.Value)[0];
            viewDirectives.SetFocusedRowCellValue("CLT_ID_TYPE", e.Value);
            _isDirTopEnable = Convert.ToBoolean(rowDirectiveType["depth_top"]);
            repBD_Z_TOP.ReadOnly = !_isDirTopEnable;
            if (repBD_Z_TOP.ReadOnly)
            {
                viewDirectives.SetFocusedRowCellValue("BD_Z_TOP", DBNull.Value);
            }
            _isDirBottomEnable = Convert.ToBoolean(rowDirectiveType["depth_bottom"]);
            repBD_Z_BOTTOM.ReadOnly = !_isDirBottomEnable;
            if (repBD_Z_BOTTOM.ReadOnly)
            {
                viewDirectives.SetFocusedRowCellValue("BD_Z_BOTTOM", DBNull.Value);
            }
        }

        private void viewDirectives_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // On focus change, only the editors' read-only state is refreshed and no values
            // change. Rows with no type are skipped.
            DataRow row = viewDirectives.GetFocusedDataRow();
            if (row == null || row["CLT_ID_TYPE"] == DBNull.Value) { return; }
            
            System.Data.DataRow rowDirectiveType = ((DataTable)repCLT_ID_TYPE.DataSource).Select("CLT_ID=" + row["CLT_ID_TYPE"])[0];
            _isDirTopEnable = Convert.ToBoolean(rowDirectiveType["depth_top"]);
            repBD_Z_TOP.ReadOnly = !_isDirTopEnable;
            _isDirBottomEnable = Convert.ToBoolean(rowDirectiveType["depth_bottom"]);
            repBD_Z_BOTTOM.ReadOnly = !_isDirBottomEnable;
        }

        private void viewDirectives_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Order of checks: a type is required, then the top depth if the type enables it, then
            // the bottom depth. The type is read from the focused row, the depths from
            // e.RowHandle.
            DataRow rowRelation = viewDirectives.GetFocusedDataRow();
            if (rowRelation == null) { return; }
            if (viewDirectives.GetRowCellValue(e.RowHandle, "CLT_ID_TYPE") == DBNull.Value)
            {
                e.ErrorText = "Не выбран тип директивы." + "\n";
                viewDirectives.FocusedColumn = viewDirectives.Columns["CLT_ID_TYPE"];
                e.Valid = false;
                return;
            }

            DataRow rowDirectiveType = ((DataTable)repCLT_ID_TYPE.DataSource).Select("CLT_ID=" + rowRelation["CLT_ID_TYPE"])[0];
            _isDirTopEnable = Convert.ToBoolean(rowDirectiveType["depth_top"]);
            _isDirBottomEnable = Convert.ToBoolean(rowDirectiveType["depth_bottom"]);
            repBD_Z_TOP.ReadOnly = !_isDirTopEnable;
            repBD_Z_BOTTOM.ReadOnly = !_isDirBottomEnable;
            if (_isDirTopEnable && viewDirectives.GetRowCellValue(e.RowHandle, "BD_Z_TOP") == DBNull.Value)
            {
                e.ErrorText = "Не заполнено поле 'Глубина. Верх'." + "\n";
                viewDirectives.FocusedColumn = viewDirectives.Columns["BD_Z_TOP"];
                e.Valid = false;
                return;
            }
            if (_isDirBottomEnable && viewDirectives.GetRowCellValue(e.RowHandle, "BD_Z_BOTTOM") == DBNull.Value)
            {
                e.ErrorText = "Не заполнено поле 'Глубина. Низ'." + "\n";
                viewDirectives.FocusedColumn = viewDirectives.Columns["BD_Z_BOTTOM"];
                e.Valid = false;
                return;
            }

        }

        private void btnShowMainProps_Click(object sender, EventArgs e)
        {
            // The same button both opens and closes the popup.
            if (popupMainProps.Visible)
            {
                popupMainProps.Hide();
                return;
            }
            // BH_NUM_PL is in the tab order only while it can be edited.
            BH_NUM_PL.TabStop = !BH_NUM_PL.Properties.ReadOnly;
            // Anchors the popup 30 px in from the form's right edge, just below pnlTopData.
            // Example: form width 1000 and popup width 300 give x = 670.
            popupMainProps.Location = new Point(this.Width - popupMainProps.Width - 30, pnlTopData.Height + 2);
            popupMainProps.Show();
            popupMainProps.Focus();
            BH_NUM_FIELD.Focus();
        }

        private void repGeotechGrid_EditValueChanged(object sender, EventArgs e)
        {
            // Passes the lookup editor's new value, which can be DBNull or 0 when cleared.
            ChangeGeotech(((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue);
        }

        /// <summary>
        /// Измение в описании грунта (смена геотехнического ривня и, соответственно, описания)
        /// </summary>
        /// <param name="EditValue">Новый ID геотехнического уровня</param>
        private void ChangeGeotech(object EditValue)
        {
            // Keeps the focused stratum's previous GB_ID as a string, or null if it had none, so
            // that a refused change can be undone.
            string BS_ID = viewStratum.GetFocusedDataRow()["BS_ID"].ToString();
            Main.BOREHOLL_STRATUMRow rowStratum = _dbhelper.DS.BOREHOLL_STRATUM.FindByBS_ID(Convert.ToInt32(BS_ID));
            string oldGB_ID = null;
            if (!rowStratum.IsGB_IDNull())
            {
                oldGB_ID = rowStratum.GB_ID.ToString();
            }
            // A DBNull or "0" value counts as clearing the geotech level.
            if (EditValue != DBNull.Value && EditValue.ToString() != "0")
            {
                _gb_id = EditValue.ToString();
                // Confirmation is asked only when an existing level is replaced by a different
                // one. On No, the cell gets the old GB_ID back and nothing else changes.
                if (oldGB_ID != null && oldGB_ID != _gb_id)
                {
                    if (System.Windows.Forms.DialogResult.Yes != ShowMessage.ShowYesNo(
                        "Описание грунта будет полностью заменено." + "\nПродолжить?", "Внимание!"))
                    {
                        if (oldGB_ID == null)
                        {
                            viewStratum.GetFocusedDataRow()["GB_ID"] = DBNull.Value;
                        }
                        else
                        {
                            viewStratum.GetFocusedDataRow()["GB_ID"] = oldGB_ID;
                        }
                        return;
                    }
                }
            }
            else
            {
                _gb_id = null;
            }
            // Clearing the level only empties the GB_ID cell. The soil description is left as it
            // is.
            if (_gb_id == null)
            {
                viewStratum.GetFocusedDataRow()["GB_ID"] = DBNull.Value;
                return;
            }

            // The chosen level's SD_ID points to the description that serves as a template.
            // SetSoilDescriptionToStratum returns the row that is bound to this stratum.
            int SD_ID = _dbhelper.DS.GEOTECH_BODY.FindByGB_ID(Convert.ToInt32(_gb_id)).SD_ID;
            Main.SOIL_DESCRIPTIONRow soilDescriptionRow = _dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(SD_ID);

            /* Описание - это не просто ссылка на запись GB_ID, хоть это так и реализовано
             * Для каждого слоя дублируется описание, соответсвенно еще связь по BL_SID уже не одна
             * Copy-on-write выручает */
            Main.SOIL_DESCRIPTIONRow newSoilDescriptionRow = _dbhelper.SetSoilDescriptionToStratum(soilDescriptionRow, viewStratum.GetFocusedDataRow()["BS_ID"].ToString());
            // GB_ID is written both to the typed row and to the grid cell.
            rowStratum.GB_ID = Convert.ToInt32(_gb_id);
            viewStratum.GetFocusedDataRow()["GB_ID"] = _gb_id;
            // For added rows the grid is not rebound. Existing rows are reloaded and focused again
            // by BS_ID.
            if (rowStratum.RowState != DataRowState.Added)
            {
                gridStratum.DataSource = _dbhelper.GetStratums(_osb_id);
                Utils.LocateFocusRowByPK_ID(gridStratum, Convert.ToInt32(BS_ID));

            }
            // SD_TEXT comes from the template row and is copied only when it is not null.
            if (!soilDescriptionRow.IsSD_TEXTNull())
            {
                viewStratum.GetFocusedDataRow()["SD_TEXT"] = soilDescriptionRow.SD_TEXT;
            }
            if (!newSoilDescriptionRow.IsGI_IDNull())
            {
                _geoindexID = newSoilDescriptionRow.GI_ID.ToString();
                // GI_CODE is looked up in gridGeoindex's table, so the copied GI_ID must be in
                // that list.
                _geoindexRTF = ((DataTable)gridGeoindex.DataSource).Select("GI_ID=" + _geoindexID)[0]["GI_CODE"].ToString();
                viewStratum.GetFocusedDataRow()["GI_CODE"] = _geoindexRTF;
            }
            // Reloads the control from the SD_ID now on the row.
            ucSoilDescription1.ucSD_ID = viewStratum.GetFocusedDataRow()["SD_ID"].ToString();
            ucSoilDescription1.ucLoadControl(_dbhelper);
        }

        private void btnRecalcCoordZ_Click(object sender, EventArgs e)
        {
            // Lab data is loaded before the dialog, so that the recalculation and the later
            // refresh work on current grids.
            ucLabData1.LoadLabs();
            GetCoordZ getZForm = new GetCoordZ();
            getZForm.spinZ.EditValue = BH_COORD_Z.EditValue;
            if (System.Windows.Forms.DialogResult.OK != getZForm.ShowDialog(this))
            {
                return;
            }
            // diff is the new altitude minus the old one. Example: 150.0 changed to 151.5 gives
            // 1.5. A cancelled dialog, a zero diff or a No answer leave everything unchanged.
            double diff = (double)(getZForm.spinZ.Value - BH_COORD_Z.Value);
            if (diff == 0)
            {
                return;
            }
            if (System.Windows.Forms.DialogResult.Yes != ShowMessage.ShowYesNo("Будут пересчитаны значения глубин подошв слоёв, глубин образцов, глубин грунтовых вод." + "\nПродолжить?", "Внимание"))
            {
                return;
            }
            /* Обработка пересчета Grid'са образцов */
            if (!Utils.RecalcDeepByCoordZ(_dbhelper, Convert.ToInt32(_or_id), _intBH_ID, diff))
            {
                ShowMessage.ShowWarning("В результате пересчета получена отрицательная глубина." + "\nОперация отменена.");
                return;
            }
            // Reached only when RecalcDeepByCoordZ returns true. When it returns false, some depth
            // would turn negative, and the altitude is left as it was.
            ucLabData1.RefreshGridsData();
            // The altitude moves by diff only after the depths have been recalculated. The top
            // panel and the stratum grid are then refreshed.
            BH_COORD_Z.Value += (decimal)diff;
            SetTopData();
            gridStratum.DataSource = _dbhelper.GetStratums(_osb_id);
        }

        private void repBS_WATER_LEVEL_EditValueChanged(object sender, EventArgs e)
        {
            // A null edit value clears the control's water level. Any other value is converted to
            // double.
            if ((sender as DevExpress.XtraEditors.SpinEdit).EditValue == null)
            {
                ucSoilDescription1.ucBS_WATER_LEVEL = null;
                return;
            }
            ucSoilDescription1.ucBS_WATER_LEVEL = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
        }

        private void submStaticLoadGEO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dynamic kind imports as dynamic probing. Every other kind imports as static
            // probing.
            if (_bh_kind == Consts.BorehollKind.ДинамическоеЗондирование)
            {
                Utils.ImportZondProbeDataGEO(_dbhelper, _bh_id, _or_id, Consts.BorehollKind.ДинамическоеЗондирование);
            }
            else
            {
                Utils.ImportZondProbeDataGEO(_dbhelper, _bh_id, _or_id, Consts.BorehollKind.СтатическоеЗондирование);
            }
        }

        private void submStaticLoadGRII_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utils.ImportStaticProbeDataGRII(_dbhelper, _bh_id);
        }

        private void btnCalcPiles_Click(object sender, EventArgs e)
        {
            // Looks for a BOREHOLL_LINK row with this form's borehole as child. Only the first
            // match's BH_ID_PARENT is used.
            DataRow[] rows = _dbhelper.DS.BOREHOLL_LINK.Select("OR_ID=" + _or_id + "and BH_ID_CHILD=" + _bh_id);
            if (rows.Length == 0)
            {
                ShowMessage.ShowWarning(@"Не найдено пары 'скважина-точка зондирования' для ТЗ.");
                return;
            }
            // The pile-capacity dialog receives the order, the parent found above and this form's
            // BH id as the child.
            CalcPileCapacity calc = new CalcPileCapacity(Convert.ToInt32( _or_id),Convert.ToInt32(rows[0]["BH_ID_PARENT"])) { BH_ID_CHILD = _intBH_ID};
            calc.ShowDialog(this);

        }

        private void gridGeoindex_Enter(object sender, EventArgs e)
        {
            //Настраиваем ID геоиндекса от пересчетов слоев
            DataRow row = viewStratum.GetFocusedDataRow();
            // Entering the geo-index grid moves its focus to the stratum's current GI_ID. Rows
            // without one leave the grid as it is.
            if (row == null || row["GI_ID"] == DBNull.Value) { return; }
            _geoindexID = row["GI_ID"].ToString();
            _geoindexRTF = row["GI_CODE"].ToString();
            if (!String.IsNullOrEmpty(_geoindexID))
            {
                Utils.LocateFocusRowByPK_ID(gridGeoindex, Convert.ToInt32(_geoindexID));
            }
        }

        private void viewStratum_RowCountChanged(object sender, EventArgs e)
        {
            // When rows are added or deleted, the controls' BS_ID follows the focused row without
            // reloading anything.
            DataRow row = viewStratum.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            ucGeotech1.ucBS_ID = Convert.ToInt32(row["BS_ID"]);
            ucSoilDescription1.BS_ID = ucGeotech1.ucBS_ID;
        }

        private void repSDpopup_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Sets the control's BS_ID from the focused row just before the popup opens.
            DataRow row = viewStratum.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            ucSoilDescription1.BS_ID = Convert.ToInt32(row["BS_ID"]);
        }

        private void viewStamp_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New stamp rows are tied to this form's _bh_id. The hydro and press grids below do
            // the same.
            viewStamp.GetFocusedDataRow()["BH_ID"] = _bh_id;
        }

        private void viewHydro_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            viewHydro.GetFocusedDataRow()["BH_ID"] = _bh_id;
        }

        private void viewPress_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            viewPress.GetFocusedDataRow()["BH_ID"] = _bh_id;
        }

        private void gridStamp_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                // Only asks for confirmation. On Yes, the navigator removes the grid row itself,
                // without the dataset handling the directive grid uses.
                if (System.Windows.Forms.DialogResult.Yes != ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление"))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        private void gridHydro_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                // Same confirmation as for stamps, applied to the hydro grid.
                if (System.Windows.Forms.DialogResult.Yes != ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление"))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        private void gridPress_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                // Same confirmation as for stamps, applied to the press grid.
                if (System.Windows.Forms.DialogResult.Yes != ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление"))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

    }
}
