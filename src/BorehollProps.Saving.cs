/*
 * Validates, saves and reverts the borehole edit form, and handles its grid and editor events.
 * SaveData fixes the planshet from the mouth coordinates, offering to create a missing one. It
 * builds the display name BH_NAME and the per-planshet number, reconciles the depth with the
 * deepest layer or probing, and writes the borehole to the database. When a number must be
 * allocated, it saves a second time. ExistsInputErrors and InitError share errorProvider1, whose
 * Tag "1" means at least one control was flagged. The stratum handlers keep BS_MARK, BS_THICKNESS
 * and BS_NMB in step with the mouth mark BH_COORD_Z.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using DRARARO_Utils;
using DevExpress.XtraRichEdit.Forms;
using DRARARO_Utils.Common;
using DevExpress.XtraGrid.Views.Grid;


using System.Data;

namespace GarveVel
{
    public partial class BorehollProps : XtraForm
    {

        #region Private methods
        /// <summary>
        /// Returns false whenever the user declines a prompt, a lookup fails, or the planshet
        /// number is not unique, leaving the database untouched. Returns true after the borehole,
        /// recalculated columns and directives are saved.
        /// </summary>
        private bool SaveData()
        {
            // Moves focus onto the Apply button and off any editor still being edited before the
            // editor values are read below.
            btnApply.Focus();

            // PlanChanged records that the user accepted a new planshet. NeedRecalcBH_NUM_PL
            // records that the per-planshet number must be allocated after the first save.
            bool PlanChanged = false;
            bool NeedRecalcBH_NUM_PL = false;

            double coord_x = Convert.ToDouble(BH_COORD_X.EditValue);
            double coord_y = Convert.ToDouble(BH_COORD_Y.EditValue);
            string planName;
            // A result of 0 is treated as no planshet known for the point. Any positive id is used
            // as found.
            int planId = CommonUtils.GetPlanshetByPoint(coord_x, coord_y, out planName);

            if (planId==0)
            {
                // Falls back to the database procedure to describe the planshet the point belongs
                // to. A null row means even that failed, so saving stops with a logged error.
                DataRow plRow = _dbhelper.GetPlanshetInfoByPoint(coord_x, coord_y);
                if (plRow == null)
                {
                    new ErrorLog().LogError(
                        "50000", "Ошибка в процедуре uspGetPlanshetInfoByPoint " +
                            "при определении планшета по координатам x=" + coord_x +
                            ", y=" + coord_y);
                    return false;
                }
                else
                {
                    // The prompt prints YLowerLeft under the label X and XLowerLeft under Y.
                    // ExistsInputErrors swaps the axis labels the same way.
                    if (DialogResult.Yes == ShowMessage.ShowYesNo(string.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})", plRow["PlNUM"], plRow["YLowerLeft"], plRow["XLowerLeft"]), "Добавление планшета"))
                    {
                        plRow = _dbhelper.CreatePlanshet(plRow["PlNUM"].ToString(), Convert.ToDouble(plRow["XLowerLeft"]), Convert.ToDouble(plRow["YLowerLeft"]), 2000);
                        if (plRow == null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Looks the point up again now that the planshet may exist. The PL_ID lookup is
                // reloaded so that the Select on its data source further down can find the new
                // PL_NUM.
                planId = CommonUtils.GetPlanshetByPoint(coord_x, coord_y, out planName);
                PL_ID.Properties.DataSource = _dbhelper.GetPlanshets();

            }

            // A "task point" without a planshet number gets one allocated automatically, but only
            // after the user agrees.
            if (_dataRow.STATUS == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.ТочкаЗадания)) && string.IsNullOrEmpty(BH_NUM_PL.Text))
            {
                if (DialogResult.Yes != ShowMessage.ShowYesNo("Номер по планшету будет определен автоматически.\nПродолжить?", "Определение номера по планшету"))
                {
                    return false;
                }
                NeedRecalcBH_NUM_PL = true;
            }

            // Copies the panel editors into _dataRow before the planshet logic, so the explicit
            // assignments below override whatever was copied for PL_ID, BH_NUM_PL, BH_NOTE and
            // BH_NAME.
            CommonUtils.SetDataToDataRow(pnlDataControls, _dataRow);
            if (planId > 0)
            {
                if (((PL_ID.EditValue != DBNull.Value)) && (PL_ID.EditValue.ToString().Length > 0)
                    && (Convert.ToInt32(PL_ID.EditValue) != planId))
                {
                    if (DialogResult.Yes == ShowMessage.ShowYesNo("Автоматически определенный планшет не совпадает с текущим для выработки.\nЗаменить значение?", "Смена планшета"))
                    {
                        PL_ID.EditValue = planId;
                        if (_dataRow.STATUS == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.ТочкаЗадания)))
                        {
                            // A manually typed number must be unique within the new planshet for
                            // this kind. An auto-allocated number needs no check here.
                            if ((!string.IsNullOrEmpty(BH_NUM_PL.Text)) && (!NeedRecalcBH_NUM_PL) && (_dbhelper.ExistsBH_NUM_PL(_intBH_ID, planId, (int)_bh_kind, Convert.ToInt32(BH_NUM_PL.Text))))
                            {
                                InitError(PL_ID, "Введенный номер по планшету не уникален.");
                                BH_NUM_PL.Focus();
                                // Shows the current maximum number for the planshet and kind, to
                                // help the user pick a free one.
                                lblMaxPL_NUM.Text = _dbhelper.GetMaxNumberByPlanshet(PL_ID.EditValue != DBNull.Value ? Convert.ToInt32(PL_ID.EditValue) : (int?)null, Convert.ToInt32(BH_KIND.EditValue));
                                return false;
                            }
                            errorProvider1.SetError(PL_ID, null);
                            if (string.IsNullOrEmpty(BH_NUM_PL.Text))
                            {
                                // An empty number gets a proposed value now. NeedRecalc makes the
                                // saved value come from SaveNew_... after the first save.
                                BH_NUM_PL.EditValue = _dbhelper.GetNew_BOREHOLL_BH_NUM_PL_ToDB(_dataRow.BH_ID, (int)_dataRow.BH_KIND, planId);
                                NeedRecalcBH_NUM_PL = true;
                            }
                            if (_mode != CommonUtils.FormMode.Create)
                            {
                                // When an existing borehole already had a planshet number, its old
                                // display name is kept in the note.
                                if ((!_dataRow.IsBH_NAMENull()) && (!_dataRow.IsBH_NUM_PLNull()))
                                {
                                    BH_NOTE.Text += " Предыдущий планшетный номер: " + _dataRow.BH_NAME;
                                }
                            }
                            // Keeps the note within 500 characters. A 520-character note is cut to
                            // its first 499.
                            if (BH_NOTE.Text.Length > 500)
                            {
                                BH_NOTE.Text = BH_NOTE.Text.Substring(0, 499);
                            }
                            _dataRow.BH_NUM_PL = Convert.ToInt32(BH_NUM_PL.EditValue);
                            _dataRow.BH_NOTE = BH_NOTE.Text;
                        }
                        _dataRow.PL_ID = planId;
                        PlanChanged = true;
                    }
                }
                // Also runs after an accepted replacement, but PL_ID was just set to planId there,
                // so only a still-empty lookup is filled.
                if (((PL_ID.EditValue == DBNull.Value)) || (PL_ID.EditValue.ToString().Length == 0))
                {
                    PL_ID.EditValue = planId;
                    _dataRow.PL_ID = planId;
                }
            }
            else
            {
                // No planshet was found, so both the editor and the row lose their planshet link.
                PL_ID.EditValue = DBNull.Value;
                _dataRow["PL_ID"] = DBNull.Value;
            }
            if (PlanChanged)
            {
                // After a replacement, the name starts with the planshet number from the point
                // lookup, or "<неизвестен>" if it returned none.
                _dataRow.BH_NAME = (!string.IsNullOrEmpty(planName)) ? planName : "<неизвестен>";

            }
            else
            {
                if (_dataRow["PL_ID"] == DBNull.Value)
                {
                    _dataRow.BH_NAME = "<неизвестен>";
                }
                else
                {
                    // Otherwise the planshet number is read from the PL_ID lookup table. An id
                    // missing there also yields "<неизвестен>".
                    DataRow[] rows = ((DataTable)(PL_ID.Properties.DataSource)).Select("PL_ID=" + _dataRow.PL_ID);
                    if ((rows != null) && (rows.Length > 0))
                    {
                        _dataRow.BH_NAME = rows[0]["PL_NUM"].ToString();
                    }
                    else
                    {
                        _dataRow.BH_NAME = "<неизвестен>";
                    }
                }
            }
            if (_dataRow.IsBH_NUM_PLNull())
            {
                if (!_dataRow.IsBH_NUM_FIELDNull())
                {
                    // Keeps the name within the field-number editor's MaxLength. The added "
                    // (полевой " plus ")" is 11 characters, so 15 leaves 4 spare. Example:
                    // MaxLength 50 and name "123" give maxLen 32, so a 40-character field number
                    // is cut to 32 and the name totals 46.
                    int maxLen = BH_NUM_FIELD.Properties.MaxLength - _dataRow.BH_NAME.Length - 15;
                    _dataRow.BH_NAME += " (полевой " + ((_dataRow.BH_NUM_FIELD.Length > maxLen) ? _dataRow.BH_NUM_FIELD.Substring(0, maxLen) : _dataRow.BH_NUM_FIELD) + ")";
                }
            }
            else
            {
                // With a planshet number the suffix is that number, e.g. "123 (7)".
                _dataRow.BH_NAME += " (" + _dataRow.BH_NUM_PL.ToString() + ")";
            }

            // SetBS_DEPTH may first replace the depth editor value with the deepest layer or
            // probing depth. It returns false when there is nothing to compare, and the row's
            // depth is then left as copied.
            if (SetBS_DEPTH())
            {
                _dataRow.BH_DEPTH = Convert.ToDouble(BH_DEPTH.Value);
            }

            // Soil samples with no factors are dropped before the save.
            _dbhelper.RemoveSoilSamplesWithoutFactors(_intBH_ID);

            ucLabData1.ucSaveCalculatedColumns();
            // First save. For a new borehole this supplies the BH_ID that the number allocation
            // below needs.
            _dbhelper.SaveBorehollToDB();

            if (NeedRecalcBH_NUM_PL)
            {
                // Stores the allocated number and rebuilds the name from the point lookup. A
                // second save then persists both.
                BH_NUM_PL.EditValue = _dbhelper.SaveNew_BOREHOLL_BH_NUM_PL_ToDB(_dataRow.BH_ID, (int)_dataRow.BH_KIND, planId);
                _dataRow.BH_NUM_PL = Convert.ToInt32(BH_NUM_PL.EditValue);
                _dataRow.BH_NAME = planName + " (" + _dataRow.BH_NUM_PL.ToString() + ")";
                _dbhelper.SaveBorehollToDB();
            }

            if (_mode == CommonUtils.FormMode.Create)
            {
                // A new borehole only now has ids, so later saves and the directives below use
                // them.
                _bh_id = _dataRow.BH_ID.ToString();
                _osb_id = _dbhelper.GetOSB_ID_ForBoreholl(_bh_id);
            }
            //Очистить старые и внести новые указания/замечания
            Utils.SaveDirectives(_dbhelper, Convert.ToInt32(_osb_id), _bh_kind);

            // Points the soil description control at the focused layer's description after saving.
            DataRow r = viewStratum.GetFocusedDataRow();
            if (r != null)
                this.ucSoilDescription1.ucSD_ID = r["SD_ID"].ToString();

            return true;
        }

        /// <summary>
        /// Compares BH_DEPTH with the deepest record for the borehole kind and offers to adopt it.
        /// It returns true even when the user declines, so the caller then writes the unchanged
        /// editor value. Kinds not listed in the switch return true without a check.
        /// </summary>
        private bool SetBS_DEPTH()
        {
            // Returns false when the borehole row is not in the dataset.
            if (_dbhelper.DS.BOREHOLL.FindByBH_ID(_intBH_ID) == null)
            {
                return false;
            }

            switch (_bh_kind)
            {
                case Consts.BorehollKind.BoreHollWell:
                case Consts.BorehollKind.ШтампИспытание:
                case Consts.BorehollKind.ГидрогеологИспытание:
                    // Finds the OSB_ID of this borehole in the current order, then its layers
                    // sorted deepest first. Example: a deepest layer at 12.5 and an editor value
                    // of 12.0 trigger the prompt, and Yes sets 12.5.
                    DataRow[] rows = _dbhelper.DS.BOREHOLL_STRATUM.Select("OSB_ID =" +
                        _dbhelper.DS.ORDER_RESULT_BOREHOLL.Select("BH_ID=" + BH_ID + " and OR_ID=" + _or_id)[0]["OSB_ID"].ToString(), "BS_DEPTH desc");
                    if (rows.Length == 0)
                    {
                        return false;
                    }
                    // The 0.00001 tolerance keeps rounding noise from triggering the prompt.
                    if (Math.Abs(Convert.ToDouble(rows[0]["BS_DEPTH"]) - Convert.ToDouble(BH_DEPTH.Value)) > 0.00001)
                    {
                        if (DialogResult.Yes == ShowMessage.ShowYesNo("Пересчитать глубину скважины по глубине последнего слоя?", "Внимание"))
                        {
                            BH_DEPTH.EditValue = rows[0]["BS_DEPTH"];
                        }
                    }
                    break;

                case Consts.BorehollKind.СтатическоеЗондирование:
                    // Static probing is matched on _bh_id and its deepest PS_DEPTH.
                    DataRow[] rows1 = _dbhelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + _bh_id, "PS_DEPTH desc");
                    if (rows1.Length == 0)
                    {
                        return false;
                    }
                    if (Math.Abs(Convert.ToDouble(rows1[0]["PS_DEPTH"]) - Convert.ToDouble(BH_DEPTH.Value)) > 0.00001)
                    {
                        if (DialogResult.Yes == ShowMessage.ShowYesNo("Пересчитать глубину ТСЗ по максимальной глубине показателя?", "Внимание"))
                        {
                            BH_DEPTH.EditValue = rows1[0]["PS_DEPTH"];
                        }
                    }
                    break;

                case Consts.BorehollKind.ДинамическоеЗондирование:
                    // Dynamic probing is matched the same way on its deepest PD_DEPTH.
                    DataRow[] rows2 = _dbhelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + _bh_id, "PD_DEPTH desc");
                    if (rows2.Length == 0)
                    {
                        return false;
                    }
                    if (Math.Abs(Convert.ToDouble(rows2[0]["PD_DEPTH"]) - Convert.ToDouble(BH_DEPTH.Value)) > 0.00001)
                    {

                        if (DialogResult.Yes == ShowMessage.ShowYesNo("Пересчитать глубину ТДЗ по максимальной глубине показателя?", "Внимание"))
                        {
                            BH_DEPTH.EditValue = rows2[0]["PD_DEPTH"];
                        }
                    }
                    break;
            }
            return true;
        }

        private void RejectChanges()
        {
            // DataSet.RejectChanges reverts pending edits in every table of the shared dataset,
            // not only this borehole's rows.
            _dbhelper.DS.RejectChanges();
        }

        /// <summary>
        /// Runs every check so all faulty controls are flagged at once. Returns true when at least
        /// one error was set.
        /// </summary>
        private bool ExistsInputErrors()
        {
            errorProvider1.Clear();
            // Reset to "0" here. Each InitError sets it to "1", and the return value reads it
            // back.
            errorProvider1.Tag = "0";

            if (BH_NUM_FIELD.Text.Trim().Length == 0)
            {
                InitError(BH_NUM_FIELD, "Не введен полевой номер");
            }
            if (BH_DATE_BORE.Text.Trim().Length == 0)
            {
                InitError(BH_DATE_BORE, "Не введена дата бурения");
            }
            // The messages name the X editor as the Y coordinate and the Y editor as X.
            if (BH_COORD_X.EditValue == null)
            {
                InitError(BH_COORD_X, "Не введена координата Y");
            }
            else if (BH_COORD_X.Value < 0)
            {
                InitError(BH_COORD_X, "Координата Y не может быть меньше нуля");
            }
            if (BH_COORD_Y.EditValue == null)
            {
                InitError(BH_COORD_Y, "Не введена координата X");
            }
            else if (BH_COORD_Y.Value < 0)
            {
                InitError(BH_COORD_Y, "Координата X не может быть меньше нуля");
            }
            if (BH_COORD_Z.EditValue == null)
            {
                InitError(BH_COORD_Z, "Не введена абсолютная отметка устья");
            }
            if (BH_DEPTH.Value < 0)
            {
                InitError(BH_DEPTH, "Глубина не может быть меньше нуля");
            }
            if (_dataRow.STATUS == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.ТочкаЗадания)))
            {
                lblMaxPL_NUM.Text = _dbhelper.GetMaxNumberByPlanshet(
                    PL_ID.EditValue != DBNull.Value ? Convert.ToInt32(PL_ID.EditValue) : (int?)null, Convert.ToInt32(BH_KIND.EditValue));
                int numPL;
                // Text that is not an integer passes without an error. The number errors are
                // attached to PL_ID, which BH_NUM_PL_Leave clears.
                if ((BH_NUM_PL.Text.Length > 0) && Int32.TryParse(BH_NUM_PL.Text, out numPL))
                {
                    if (numPL < 1)
                    {
                        InitError(PL_ID, "Введенный номер по планшету должен быть больше нуля.");
                        BH_NUM_PL.Focus();
                    }
                    else
                    {
                        // Uniqueness is checked only when a planshet is selected, excluding this
                        // borehole itself by _intBH_ID.
                        if ((PL_ID.EditValue != null) && (PL_ID.EditValue != DBNull.Value) && (_dbhelper.ExistsBH_NUM_PL(_intBH_ID, Convert.ToInt32(PL_ID.EditValue), Convert.ToInt32(BH_KIND.EditValue), numPL)))
                        {
                            InitError(PL_ID, "Введенный номер по планшету не уникален.");
                            BH_NUM_PL.Focus();
                        }
                    }
                }
            }
            return (errorProvider1.Tag.ToString() == "1");
        }

        /// <summary>
        /// Flags a control with the icon on its left and marks errorProvider1.Tag, which
        /// ExistsInputErrors reports.
        /// </summary>
        private void InitError(Control cnt, string error)
        {
            errorProvider1.SetError(cnt, error);
            errorProvider1.SetIconAlignment(cnt, ErrorIconAlignment.MiddleLeft);
            errorProvider1.SetIconPadding(cnt, 2);
            errorProvider1.Tag = "1";
        }
        #endregion

        #region Control events
        private void BH_COORD_X_EditValueChanged(object sender, EventArgs e)
        {
            // Tag "1" marks the editor as changed by the user. The sibling handlers do the same
            // for their editors.
            BH_COORD_X.Tag = "1";
        }

        private void BH_COORD_Y_EditValueChanged(object sender, EventArgs e)
        {
            BH_COORD_Y.Tag = "1";
        }

        /// <summary>
        /// Changing the mouth mark recalculates every layer's absolute mark in the dataset, then
        /// copies BS_MARK into the grid's table. It does nothing when the grid has no rows.
        /// </summary>
        private void BH_COORD_Z_EditValueChanged(object sender, EventArgs e)
        {
            BH_COORD_Z.Tag = "1";

            DataTable dt = gridStratum.DataSource as DataTable;
            if ((dt == null) || (dt.Rows.Count == 0)) return;

            _dbhelper.RecalcStratums(_osb_id, BH_COORD_Z.Value);

            foreach (DataRow r in dt.Rows)
            {
                // Deleted rows are skipped because reading their fields throws.
                if (r.RowState != DataRowState.Deleted)
                {
                    r["BS_MARK"] = _dbhelper.DS.BOREHOLL_STRATUM.FindByBS_ID(Convert.ToInt32(r["BS_ID"])).BS_MARK;
                }
            }
        }

        private void BH_NUM_ALL_EditValueChanged(object sender, EventArgs e)
        {
            BH_NUM_ALL.Tag = "1";
        }

        private void BH_NUM_PL_EditValueChanged(object sender, EventArgs e)
        {
            BH_NUM_PL.Tag = "1";
        }

        private void BH_DEPTH_EditValueChanged(object sender, EventArgs e)
        {
            BH_DEPTH.Tag = "1";
        }

        private void BH_COORD_Y_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(BH_COORD_Y, null);
        }

        private void BH_DATE_BORE_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(BH_DATE_BORE, null);
        }

        private void BH_COORD_X_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(BH_COORD_X, null);
        }

        private void BH_COORD_Z_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(BH_COORD_Z, null);
        }

        /// <summary>
        /// Leaving the planshet number clears the error on PL_ID, where the number errors are
        /// shown.
        /// </summary>
        private void BH_NUM_PL_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(PL_ID, null);
        }

        private void BH_STATUS_EditValueChanged(object sender, EventArgs e)
        {
            errorProvider1.SetError(STATUS, null);
        }

        private void BH_NUM_FIELD_EditValueChanged(object sender, EventArgs e)
        {
            errorProvider1.SetError(BH_NUM_FIELD, null);
        }

        private void viewProbingStatic_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Links each new static probing row to this borehole.
            viewProbingStatic.GetFocusedDataRow()["BH_ID"] = _bh_id;
        }

        private void gridProbingStatic_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                // Setting Handled cancels the navigator's removal when the user does not confirm.
                if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") != DialogResult.Yes)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Each failing check overwrites ErrorText and focus, so the last one wins. If all three
        /// values are missing, the lateral resistance message and column are shown.
        /// </summary>
        private void viewProbingStatic_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DataRow r = ((DataRowView)e.Row).Row;
            if (r["PS_DEPTH"] == DBNull.Value)
            {
                e.ErrorText = "Не введено значение 'Глубина зонда от устья скважины'.\n";
                viewProbingStatic.FocusedColumn = viewProbingStatic.Columns["PS_DEPTH"];
                e.Valid = false;
            }
            if (r["PS_HEAD_RESIST"] == DBNull.Value)
            {
                e.ErrorText = "Не введено значение 'Лобовое сопротивление (q)'.\n";
                viewProbingStatic.FocusedColumn = viewProbingStatic.Columns["PS_HEAD_RESIST"];
                e.Valid = false;
            }
            if (r["PS_LATERAL_RESIST"] == DBNull.Value)
            {
                e.ErrorText = "Не введено значение 'Боковое сопротивление (f)'.\n";
                viewProbingStatic.FocusedColumn = viewProbingStatic.Columns["PS_LATERAL_RESIST"];
                e.Valid = false;
            }
        }

        private void gridProbingDynamic_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") != DialogResult.Yes)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same rule as the static grid. If both values are missing, the dynamic resistance message
        /// and column are shown.
        /// </summary>
        private void viewProbingDynamic_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DataRow r = ((DataRowView)(e.Row)).Row;
            if (r["PD_DEPTH"] == DBNull.Value)
            {
                e.ErrorText = "Не введено значение 'Глубина зонда от устья скважины'.\n";
                viewProbingDynamic.FocusedColumn = viewProbingDynamic.Columns["PD_DEPTH"];
                e.Valid = false;
            }
            if (r["PD_DYN_RESIST"] == DBNull.Value)
            {
                e.ErrorText = "Не введено значение 'Условное динамическое сопротивление (q)'.\n";
                viewProbingDynamic.FocusedColumn = viewProbingDynamic.Columns["PD_DYN_RESIST"];
                e.Valid = false;
            }
        }

        private void viewProbingDynamic_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Links each new dynamic probing row to this borehole.
            viewProbingDynamic.GetFocusedDataRow()["BH_ID"] = _bh_id;
        }

        private void btnShowGeoColumn_Click(object sender, EventArgs e)
        {
            // Repaints the form before the wait cursor appears and the geological column is built.
            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            Utils.ShowGeoColumn(_dbhelper, Convert.ToInt32(_or_id), _intBH_ID, (double)BH_COORD_Z.Value, this);
            this.Cursor = Cursors.Default;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            RejectChanges();
        }

        private void tabMainProps_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Ends the wait cursor set when page switching started.
            tabMainProps.Cursor = DefaultCursor;
        }

        private void tabMainProps_SelectedPageChanging(object sender,
            DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            tabMainProps.Cursor = Cursors.WaitCursor;
            if (e.Page == pageLabs)
            {
                // Labs are loaded outside ExecManager. Files are loaded inside it, and only once
                // the borehole has an OSB_ID, which a new borehole lacks until saved.
                ucLabData1.LoadLabs();
            }
            ExecManager.ExecuteCode(() =>
            {
                if (e.Page == this.pageFiles)
                {
                    if (!string.IsNullOrEmpty(_osb_id))
                        this.ucFiles1.LoadData(Convert.ToInt32(_osb_id));
                }
            }, default(Consts.AppType));
        }

        private void gridStratum_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            #region Удаление слоя из грида
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                int bsId = 0; 
                if (ShowMessage.ShowYesNo("Удалить выбранный слой?", "Подтвердите удаление") != DialogResult.Yes)
                {
                    e.Handled = true;
                }
                else
                {
                    // Deletes the layer from the dataset by its BS_ID, not through the grid.
                    // Renumbering and marks are then recomputed from the mouth mark, even when no
                    // id was found.
                    GridHelper.GetFocusedRowPK_ID(viewStratum, "BS_ID", ref bsId);
                    if (bsId != 0)
                        _dbhelper.DS.BOREHOLL_STRATUM.FindByBS_ID(bsId).Delete();
                    _dbhelper.ResequenceStratums(_osb_id, (double)BH_COORD_Z.Value);
                }
            }
            #endregion
        }

        private void viewStratum_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // The soil description id is taken first because GetNewStratumID needs it. BS_NMB is
            // then read from the dataset row with the new layer id.
            viewStratum.GetFocusedDataRow()["OSB_ID"] = _osb_id;

            _new_sd_id = _dbhelper.GetNewSoilDescriptionID();
            viewStratum.GetFocusedDataRow()["SD_ID"] = _new_sd_id;
            viewStratum.GetFocusedDataRow()["STATUS"] = "F";

            _new_bs_id = _dbhelper.GetNewStratumID(_osb_id, _new_sd_id);
            viewStratum.GetFocusedDataRow()["BS_ID"] = _new_bs_id;

            viewStratum.GetFocusedDataRow()["BS_NMB"] = _dbhelper.DS.BOREHOLL_STRATUM.FindByBS_ID(_new_bs_id).BS_NMB;

            // Points the soil description control at the new layer's empty description and clears
            // its water level.
            this.ucSoilDescription1.ucSD_ID = _new_sd_id.ToString();
            this.ucSoilDescription1.ucLoadControl(_dbhelper);
            this.ucSoilDescription1.ucBS_WATER_LEVEL = null;
        }

        private void repCmbGeotech_EditValueChanged(object sender, EventArgs e)
        {
            // Reads the value from sender, the in-cell editor, since the grid cell may not hold
            // the new value yet.
            this.ChangeGeotech(((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue);
        }

        /// <summary>
        /// Writes the typed depth into the focused layer, then derives its mark and thickness.
        /// Example: Z 150 and first-layer depth 3 give mark 147 and thickness 3. A second layer at
        /// depth 7.5 below mark 147 gives mark 142.5 and thickness 4.5.
        /// </summary>
        private void repBS_DEPTH_Leave(object sender, EventArgs e)
        {
            decimal coord_z = BH_COORD_Z.Value;
            decimal depth = ((DevExpress.XtraEditors.SpinEdit)sender).Value;
            if (viewStratum.GetFocusedDataRow() != null)
            {
                viewStratum.SetFocusedRowCellValue("BS_DEPTH", depth);
            }
            decimal mark;
            mark = 0;
            decimal thick;
            thick = 0;
            DRARARO_Utils.DBAccess.Main.BOREHOLL_STRATUMRow currentRow = null;
            DRARARO_Utils.DBAccess.Main.BOREHOLL_STRATUMRow[] rows = (DRARARO_Utils.DBAccess.Main.BOREHOLL_STRATUMRow[])_dbhelper.DS.BOREHOLL_STRATUM.Select("OSB_ID=" + _osb_id, "BS_NMB");
            bool isFirstRow = false;
            int bsId = Convert.ToInt32(viewStratum.GetFocusedRowCellValue("BS_ID").ToString());
            foreach (DRARARO_Utils.DBAccess.Main.BOREHOLL_STRATUMRow row in rows)
            {
                if (row.BS_ID == bsId)
                {
                    currentRow = row;
                    // The first layer is the one with the lowest BS_NMB for this OSB_ID.
                    isFirstRow = rows[0].Equals(row);
                    break;
                }
            }
            if (isFirstRow || currentRow == null)
            {
                mark = coord_z - depth;
                thick = depth;
            }
            else
            {
                // The layer above is found by BS_NMB one less than the current one. An empty mark
                // there falls back to thickness equal to depth.
                int prevNmb = currentRow.BS_NMB - 1;
                string prevMark = _dbhelper.DS.BOREHOLL_STRATUM.Select("OSB_ID=" + _osb_id + " and BS_NMB=" + prevNmb.ToString())[0]["BS_MARK"].ToString();
                mark = coord_z - depth;
                if (prevMark.Length == 0)
                {
                    thick = depth;
                }
                else
                {
                    thick = Convert.ToDecimal(prevMark) - mark;
                }
            }
            // A depth not below the previous layer gives zero or negative thickness. The mark and
            // thickness are then left as they were, though BS_DEPTH was already set.
            if (thick > 0)
            {
                this.viewStratum.SetFocusedRowCellValue("BS_MARK", mark);
                this.viewStratum.SetFocusedRowCellValue("BS_THICKNESS", thick);
            }
        }

        private void gridView6_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking this view passes the selection to SetGeoIndexSelection.
            SetGeoIndexSelection();
        }
        #endregion
    }
}
