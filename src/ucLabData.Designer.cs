using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.GridEx;
using static DRARARO_Utils.Consts;
using LabTypes = DRARARO_Utils.CommonUtils.LabTypes;
using ImageType = DRARARO_Utils.CommonUtils.ImageType;
using DRARARO_Domain;
using DRARARO_Drawer_Proxy;
using ExcelExporter;


namespace GarveVel
{
    partial class ucLabData
    {
        #region Физико-механические характеристики грунтов

        #region PhysicalSample

        private void btnPhysicRowIgnore_Click(object sender, EventArgs e)
        {
            if (viewPhysical.FocusedRowHandle < 0)
                return;

            if (ldPhysicalIgnoreRows.ContainsKey(viewPhysical.GetDataRow(viewPhysical.FocusedRowHandle)["FP_ID"].ToString()))
            {
                ldPhysicalIgnoreRows.Remove(viewPhysical.GetDataRow(viewPhysical.FocusedRowHandle)["FP_ID"].ToString());
            }
            else
            {
                ldPhysicalIgnoreRows.Add(viewPhysical.GetDataRow(viewPhysical.FocusedRowHandle)["FP_ID"].ToString(), 0);
            }

            viewPhysical.RefreshRow(viewPhysical.FocusedRowHandle);
            viewPhysical.InvalidateRow(viewPhysical.FocusedRowHandle);

            cancelChangeStatFocusedRow = true;

            PrepareGridAnalytic(gridPhysical, gridPhysicalAnalytic, LabTypes.PhisMechSandClayHalf);
            LoadLayout(viewPhysicalAnalytic);

            string lText = GetSdText(viewPhysicalAnalytic, true);
            if (lText.Contains("Данные есть")) lText = lText.Substring(13, lText.Length - 14);
            txtPhysSD_TEXTCalc.Text = lText;

            cancelChangeStatFocusedRow = false;

            SetGridViewReadonly(viewPhysicalAnalytic);
            setPhysicalIgnoreButtonsEnable(viewPhysical);
        }

        private void btnPhysicCellIgnore_Click(object sender, EventArgs e)
        {
            if (viewPhysical.FocusedRowHandle < 0)
                return;

            if (ldPhysicalIgnoreCells.ContainsKey(viewPhysical.GetDataRow(viewPhysical.FocusedRowHandle)["FP_ID"].ToString() +
                    viewPhysical.FocusedColumn.FieldName))
            {
                ldPhysicalIgnoreCells.Remove(viewPhysical.GetDataRow(viewPhysical.FocusedRowHandle)["FP_ID"].ToString() +
                    viewPhysical.FocusedColumn.FieldName);
            }
            else
            {
                ldPhysicalIgnoreCells.Add(viewPhysical.GetDataRow(viewPhysical.FocusedRowHandle)["FP_ID"].ToString() +
                    viewPhysical.FocusedColumn.FieldName, 0);
            }

            viewPhysical.RefreshRow(viewPhysical.FocusedRowHandle);
            viewPhysical.InvalidateRow(viewPhysical.FocusedRowHandle);

            cancelChangeStatFocusedRow = true;

            PrepareGridAnalytic(gridPhysical, gridPhysicalAnalytic, LabTypes.PhisMechSandClayHalf);
            LoadLayout(viewPhysicalAnalytic);

            cancelChangeStatFocusedRow = false;

            SetGridViewReadonly(viewPhysicalAnalytic);
            setPhysicalIgnoreButtonsEnable(viewPhysical);
        }

        private void viewPhysical_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (ldPhysicalIgnoreRows.ContainsKey(view.GetDataRow(e.RowHandle)["FP_ID"].ToString()) ||
                ldPhysicalIgnoreCells.ContainsKey(view.GetDataRow(e.RowHandle)["FP_ID"].ToString() + e.Column.FieldName))
            {
                if (e.Column.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
        }

        private void viewPhysical_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn == null)
                return;

            setPhysicalIgnoreButtonsEnable(viewPhysical);
        }

        private void setPhysicalIgnoreButtonsEnable(DevExpress.XtraGrid.Views.Grid.GridView lView)
        {
            if (lView.FocusedRowHandle < 0)
            {
                btnPhysicCellIgnore.ToolTip = "";
                btnPhysicCellIgnore.Enabled = false;
                btnPhysicCellIgnore.Image = CommonUtils.GetImage(ImageType.CheckedGreen);

                btnPhysicRowIgnore.ToolTip = "";
                btnPhysicRowIgnore.Enabled = false;
                btnPhysicRowIgnore.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
                return;
            }

            if (lView.FocusedColumn == null)
                return;

            string text = lView.GetFocusedRowCellDisplayText(lView.FocusedColumn);

            btnPhysicCellIgnore.Enabled = (lView.FocusedColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None) && text != "";
            if (btnPhysicCellIgnore.Enabled)
            {
                if (ldPhysicalIgnoreCells.ContainsKey(lView.GetDataRow(lView.FocusedRowHandle)["FP_ID"].ToString() +
                        lView.FocusedColumn.FieldName))
                {
                    btnPhysicCellIgnore.ToolTip = "Включить значение в расчет";
                    btnPhysicCellIgnore.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
                }
                else
                {
                    btnPhysicCellIgnore.ToolTip = "Исключить значение из расчета";
                    btnPhysicCellIgnore.Image = CommonUtils.GetImage(ImageType.UncheckedBlack);
                }
            }
            else
            {
                btnPhysicCellIgnore.ToolTip = "";
                btnPhysicCellIgnore.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
            }

            btnPhysicRowIgnore.Enabled = true;
            if (ldPhysicalIgnoreRows.ContainsKey(lView.GetDataRow(lView.FocusedRowHandle)["FP_ID"].ToString()))
            {
                btnPhysicRowIgnore.ToolTip = "Включить строку в расчет";
                btnPhysicRowIgnore.Image = CommonUtils.GetImage(ImageType.CheckedGreen);

                btnPhysicCellIgnore.ToolTip = "";
                btnPhysicCellIgnore.Enabled = false;
                btnPhysicCellIgnore.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
            }
            else
            {
                btnPhysicRowIgnore.ToolTip = "Исключить строку из расчета";
                btnPhysicRowIgnore.Image = CommonUtils.GetImage(ImageType.UncheckedBlack);
            }
        }

        private void gridPhysical_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int CurrIndex = viewPhysical.FocusedColumn.VisibleIndex;
                if (CurrIndex != viewPhysical.VisibleColumns.Count - 1)
                {
                    viewPhysical.FocusedColumn =
                        viewPhysical.VisibleColumns[CurrIndex + 1];
                }
            }
        }

        #endregion

        #region PhysicalSampleExp

        private bool RemovePhysicalExp()
        {
            DataRow r = viewPhysicalExp.GetFocusedDataRow();
            if (r == null)
                return false;

            if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") == DialogResult.Yes)
            {
                if (r["FP_ID"] != DBNull.Value)
                {
                    fp_id_exp = Convert.ToInt32(r["FP_ID"]);
                    SOIL_FACTOR_PHYSICALRow lRow = ucDBHelper.DS.SOIL_FACTOR_PHYSICAL.FindByFP_ID(fp_id_exp);
                    ucDBHelper.DeleteRows(lRow.GetSOIL_FACTOR_VALUERows());
                    lRow.Delete();
                }
            }
            else
                return false;

            return true;
        }

        private void gridPhysicalExp_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if ((e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove) &&
                (!RemovePhysicalExp()))
                e.Handled = true;
        }

        private void viewPhysicalExp_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            SetComboDeepToGrid(e, LabTypes.FizmehsvoistvaExp);
        }

        private void viewPhysicalExp_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRow r = ((e.Row as DataRowView).Row);
            if (r == null)
                return;

            fp_id_exp = ucDBHelper.SaveSoilFactorValues(this.ucBH_ID, r, LabTypes.FizmehsvoistvaExp, true, ldPhysicalIgnoreCells);

            if ((fp_id_exp < 0) && (r["FP_ID"] == DBNull.Value))
            {
                r["FP_ID"] = fp_id_exp;
            }

            PrepareGridAnalytic(gridPhysicalExp, gridPhysicalAnalyticExp, LabTypes.FizmehsvoistvaExp);
            LoadLayout(viewPhysicalAnalyticExp);
            SetGridViewReadonly(viewPhysicalAnalyticExp);

            setPhysicalExpIgnoreButtonsEnable(viewPhysicalExp);

            string lText = GetSdText(viewPhysicalExp, false);
            if (lText.Contains("Данные есть")) lText = lText.Substring(13, lText.Length - 14);
            txtSampleSDTextExp.Text = lText;
        }

        private void viewPhysicalExp_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DataRow r = viewPhysicalExp.GetFocusedDataRow();
            if (r == null)
                return;
            string lResult = ValidateNewLabRow(LabTypes.FizmehsvoistvaExp, r, fp_id_exp);
            if (lResult.Length > 0)
            {
                e.ErrorText = lResult;
                e.Valid = false;
                viewPhysicalExp.FocusedColumn = viewPhysicalExp.Columns["SS_DEEP"];
            }

        }

        private void viewPhysicalExp_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow r = viewPhysicalExp.GetFocusedDataRow();
            if ((r == null) ||
                (r["FP_ID"] == DBNull.Value))
            {
                lblPhysicalBS_NameExp.Text = " ";
                lblGeoIndexExp.Text = String.Empty;
                txtPhysSD_TEXTClassifExp.Text = String.Empty;
                txtSampleSDTextExp.Text = String.Empty;

                return;
            }
            else
            {
                ShowObjectSD_TEXT(r, txtPhysSD_TEXTClassifExp, lblPhysicalBS_NameExp);

                fp_id_exp = Convert.ToInt32(r["FP_ID"]);
            }

            setPhysicalExpIgnoreButtonsEnable(viewPhysicalExp);

            string lText = GetSdText(viewPhysicalExp, false);
            if (lText.Contains("Данные есть")) lText = lText.Substring(13, lText.Length - 14);
            txtSampleSDTextExp.Text = lText;
        }

        private void viewPhysicalExp_RowCountChanged(object sender, EventArgs e)
        {
            if (ucMode == AnaliticMode.GeoEngineering)
                return;

            DataRow r = viewPhysicalExp.GetFocusedDataRow();
            if ((r == null) ||
                (r["FP_ID"] == DBNull.Value))
            {
                lblPhysicalBS_NameExp.Text = " ";
                lblGeoIndexExp.Text = String.Empty;
                txtPhysSD_TEXTClassifExp.Text = String.Empty;
                txtSampleSDTextExp.Text = String.Empty;

                return;
            }
            else
            {
                ShowObjectSD_TEXT(r, txtPhysSD_TEXTClassifExp, lblPhysicalBS_NameExp);

                fp_id_exp = Convert.ToInt32(r["FP_ID"]);
            }
            setPhysicalExpIgnoreButtonsEnable(viewPhysicalExp);
        }

        private void viewPhysicalExp_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            fp_id_exp = 0;
        }

        private void viewPhysicalExp_ColumnFilterChanged(object sender, EventArgs e)
        {
            PrepareGridAnalytic(gridPhysicalExp, gridPhysicalAnalyticExp, LabTypes.FizmehsvoistvaExp);
            if (viewPhysicalExp.RowCount > 0)
            {
                if (viewPhysicalExp.FocusedRowHandle != 0)
                    viewPhysicalExp.FocusedRowHandle = 0;
                else
                    viewPhysicalExp_FocusedRowChanged(this, null);
            }

            if (viewPhysicalAnalyticExp.RowCount > 0)
            {
                if (viewPhysicalAnalyticExp.FocusedRowHandle != 0)
                    viewPhysicalAnalyticExp.FocusedRowHandle = 0;
                else
                    viewPhysicalAnalyticExp_FocusedRowChanged(this, null);
            }
        }

        private void viewPhysicalExp_ShownEditor(object sender, EventArgs e)
        {
            if (viewPhysicalExp.FocusedRowHandle == -2147483646)
            {
                viewPhysicalExp.ActiveEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            }
        }

        private void viewPhysicalExp_LeftCoordChanged(object sender, EventArgs e)
        {
            viewPhysicalAnalyticExp.LeftCoord = viewPhysicalExp.LeftCoord;
        }

        private void btnSumCorrectExp_Click(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.SimpleButton).Enabled = false;
            SumCorrect(gridPhysicalExp);
            (sender as DevExpress.XtraEditors.SimpleButton).Enabled = true;
        }

        private void btnPhysicRowIgnoreExp_Click(object sender, EventArgs e)
        {
            if (viewPhysicalExp.FocusedRowHandle < 0)
                return;

            if (ldPhysicalIgnoreRows.ContainsKey(viewPhysicalExp.GetDataRow(viewPhysicalExp.FocusedRowHandle)["FP_ID"].ToString()))
            {
                ldPhysicalIgnoreRows.Remove(viewPhysicalExp.GetDataRow(viewPhysicalExp.FocusedRowHandle)["FP_ID"].ToString());
            }
            else
            {
                ldPhysicalIgnoreRows.Add(viewPhysicalExp.GetDataRow(viewPhysicalExp.FocusedRowHandle)["FP_ID"].ToString(), 0);
            }

            viewPhysicalExp.RefreshRow(viewPhysicalExp.FocusedRowHandle);
            viewPhysicalExp.InvalidateRow(viewPhysicalExp.FocusedRowHandle);

            PrepareGridAnalytic(gridPhysicalExp, gridPhysicalAnalyticExp, LabTypes.FizmehsvoistvaExp);
            LoadLayout(viewPhysicalAnalyticExp);

            string lText = GetSdText(viewPhysicalAnalyticExp, true);
            if (lText.Contains("Данные есть")) lText = lText.Substring(13, lText.Length - 14);
            txtPhysSD_TEXTCalcExp.Text = lText;

            SetGridViewReadonly(viewPhysicalAnalyticExp);
            setPhysicalExpIgnoreButtonsEnable(viewPhysicalExp);
        }

        private void btnPhysicCellIgnoreExp_Click(object sender, EventArgs e)
        {
            if (viewPhysicalExp.FocusedRowHandle < 0)
                return;

            if (ldPhysicalIgnoreCells.ContainsKey(viewPhysicalExp.GetDataRow(viewPhysicalExp.FocusedRowHandle)["FP_ID"].ToString() +
                    viewPhysicalExp.FocusedColumn.FieldName))
            {
                ldPhysicalIgnoreCells.Remove(viewPhysicalExp.GetDataRow(viewPhysicalExp.FocusedRowHandle)["FP_ID"].ToString() +
                    viewPhysicalExp.FocusedColumn.FieldName);
            }
            else
            {
                ldPhysicalIgnoreCells.Add(viewPhysicalExp.GetDataRow(viewPhysicalExp.FocusedRowHandle)["FP_ID"].ToString() +
                    viewPhysicalExp.FocusedColumn.FieldName, 0);
            }

            viewPhysicalExp.RefreshRow(viewPhysicalExp.FocusedRowHandle);
            viewPhysicalExp.InvalidateRow(viewPhysicalExp.FocusedRowHandle);

            PrepareGridAnalytic(gridPhysicalExp, gridPhysicalAnalyticExp, LabTypes.FizmehsvoistvaExp);
            LoadLayout(viewPhysicalAnalyticExp);

            SetGridViewReadonly(viewPhysicalAnalyticExp);
            setPhysicalExpIgnoreButtonsEnable(viewPhysicalExp);
        }

        private void viewPhysicalExp_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (ldPhysicalIgnoreRows.ContainsKey(view.GetDataRow(e.RowHandle)["FP_ID"].ToString()) ||
                ldPhysicalIgnoreCells.ContainsKey(view.GetDataRow(e.RowHandle)["FP_ID"].ToString() + e.Column.FieldName))
            {
                if (e.Column.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
        }

        private void viewPhysicalExp_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn == null)
                return;

            setPhysicalExpIgnoreButtonsEnable(viewPhysicalExp);
        }

        private void setPhysicalExpIgnoreButtonsEnable(DevExpress.XtraGrid.Views.Grid.GridView lView)
        {
            if (lView.FocusedRowHandle < 0)
            {
                btnPhysicCellIgnoreExp.ToolTip = "";
                btnPhysicCellIgnoreExp.Enabled = false;
                btnPhysicCellIgnoreExp.Image = CommonUtils.GetImage(ImageType.CheckedGreen);

                btnPhysicRowIgnoreExp.ToolTip = "";
                btnPhysicRowIgnoreExp.Enabled = false;
                btnPhysicRowIgnoreExp.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
                return;
            }

            if (lView.FocusedColumn == null)
                return;

            string text = lView.GetFocusedRowCellDisplayText(lView.FocusedColumn);

            btnPhysicCellIgnoreExp.Enabled = (lView.FocusedColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None) && text != "";
            if (btnPhysicCellIgnoreExp.Enabled)
            {
                if (ldPhysicalIgnoreCells.ContainsKey(lView.GetDataRow(lView.FocusedRowHandle)["FP_ID"].ToString() +
                        lView.FocusedColumn.FieldName))
                {
                    btnPhysicCellIgnoreExp.ToolTip = "Включить значение в расчет";
                    btnPhysicCellIgnoreExp.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
                }
                else
                {
                    btnPhysicCellIgnoreExp.ToolTip = "Исключить значение из расчета";
                    btnPhysicCellIgnoreExp.Image = CommonUtils.GetImage(ImageType.UncheckedBlack);
                }
            }
            else
            {
                btnPhysicCellIgnoreExp.ToolTip = "";
                btnPhysicCellIgnoreExp.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
            }

            btnPhysicRowIgnoreExp.Enabled = true;
            if (ldPhysicalIgnoreRows.ContainsKey(lView.GetDataRow(lView.FocusedRowHandle)["FP_ID"].ToString()))
            {
                btnPhysicRowIgnoreExp.ToolTip = "Включить строку в расчет";
                btnPhysicRowIgnoreExp.Image = CommonUtils.GetImage(ImageType.CheckedGreen);

                btnPhysicCellIgnoreExp.ToolTip = "";
                btnPhysicCellIgnoreExp.Enabled = false;
                btnPhysicCellIgnoreExp.Image = CommonUtils.GetImage(ImageType.CheckedGreen);
            }
            else
            {
                btnPhysicRowIgnoreExp.ToolTip = "Исключить строку из расчета";
                btnPhysicRowIgnoreExp.Image = CommonUtils.GetImage(ImageType.UncheckedBlack);
            }
        }

        private void gridPhysicalExp_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int CurrIndex = viewPhysicalExp.FocusedColumn.VisibleIndex;
                if (CurrIndex != viewPhysicalExp.VisibleColumns.Count - 1)
                {
                    viewPhysicalExp.FocusedColumn =
                        viewPhysicalExp.VisibleColumns[CurrIndex + 1];
                }
            }
        }

        #endregion

        #region GranuloSampleExp

        private void viewGranulo2_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            SetComboDeepToGrid(e, LabTypes.Granulometric);
        }

        private void gridGranulo2_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if ((e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove) &&
                (!RemoveGranulo()))
                e.Handled = true;
        }

        #endregion

        #endregion
    }
}
