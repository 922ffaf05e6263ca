/*
 * Edits four lab-data grids of one borehole in the ucLabData control: corrosion factors, moisture
 * and plasticity, groundwater levels, and physical properties. For each grid, RowUpdated reads
 * typed values from the edited DataRow and passes them to a ucDBHelper save method, together with
 * the id held in that grid's field (co_id, sm_id, gw_id or fp_id). The returned id is stored back
 * in that field, and is written into the row when it is negative and the row has none. InitNewRow
 * resets the field to 0 and focus or row-count changes reload it from the focused row, so each
 * save receives the id of the row being edited. Remove handlers ask for confirmation, mark the
 * dataset rows deleted, and cancel the navigator's own removal when declined. SumCorrect rescales
 * a row's fraction columns through a database helper and writes their new total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;

using static DRARARO_Utils.Consts;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.GridEx;
using static DRARARO_Utils.DBAccess.Main;
using static DRARARO_Utils.CommonUtils;
using DRARARO_Domain;

using ExcelExporter;
using DevExpress.XtraGrid;
using DRARARO_Drawer_Proxy;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraRichEdit;

namespace GarveVel
{
	public partial class ucLabData : UserControl
	{
		#region CORROSIVE
		#region CORROSIVE Events
		/// <summary>
		/// Resolves the soil sample by depth and saves both corrosion values under the current
		/// co_id. The depth is read from the grid's focused row, not from e.Row. Empty cells become
		/// null, so a row with only col102 filled saves (d1, null).
		/// </summary>
		void viewCorrosive_RowUpdated(object sender, RowObjectEventArgs e)
		{
			DataRow r = (e.Row as DataRowView).Row;

			if(r == null)
				return;

			SOIL_SAMPLERow s_sample = ucDBHelper.GetSoilSample(this.ucBH_ID, viewCorrosive.GetFocusedDataRow()["SS_DEEP"].ToString());
			r["SS_ID"] = s_sample.SS_ID;

			double? d1 = null;
			double? d2 = null;
			if ( r["col102"] != DBNull.Value )
				d1 = double.Parse(r["col102"].ToString());
			if ( r["col103"] != DBNull.Value )
				d2 = double.Parse(r["col103"].ToString());

			this.co_id = this.ucDBHelper.SaveSFactorCorrosive(this.co_id, s_sample.SS_ID, d1, d2);

			// Only a negative id is written, and only into a row that has no CO_ID yet. For
			// example, a save returning -3 for a fresh row sets CO_ID to -3. A non-negative result
			// updates co_id but leaves the row untouched.
			if ( this.co_id < 0 && r["CO_ID"] == DBNull.Value )
				r["CO_ID"] = this.co_id;
		}


		void viewCorrosive_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
		{
			SetComboDeepToGrid(e, LabTypes.Corrosive);
		}

		/// <summary>
		/// Setting e.Handled stops the grid's built-in removal when RemoveCORROSIVE declines: there
		/// is no focused row, or the user answered No.
		/// </summary>
		void gridCorrosive_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if ( e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				if ( !RemoveCORROSIVE() )
					e.Handled = true;
			}
		}
		#endregion CORROSIVE Event

		/// <summary>
		/// Returns true after confirmation even when the row has no CO_ID; then only the grid
		/// removes it. Otherwise the matching SOIL_FACTOR_CORROSIVE row is found by id and marked
		/// deleted, and co_id is set to that id.
		/// </summary>
		bool RemoveCORROSIVE()
		{
			DataRow r = this.viewCorrosive.GetFocusedDataRow();

			if ( r == null )
				return false;

			if ( DialogResult.Yes == ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") )
			{
				if ( r["CO_ID"] != DBNull.Value )
				{
					this.co_id = Convert.ToInt32(r["CO_ID"]);
					SOIL_FACTOR_CORROSIVERow rC = this.ucDBHelper.DS.SOIL_FACTOR_CORROSIVE.FindByCO_ID(Convert.ToInt32(r["CO_ID"]));
					rC.Delete();
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		#region  AVOID ENTER PRESS

		/// <summary>
		/// Enter moves focus to the next visible column instead of leaving the cell. On the last
		/// column nothing changes: with 5 visible columns, index 4 is left as is.
		/// </summary>
		void gridCorrosive_ProcessGridKey(object sender, KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Return )
			{
				int columnIndex = this.viewCorrosive.FocusedColumn.VisibleIndex;

				if ( columnIndex != this.viewCorrosive.VisibleColumns.Count - 1 )
				{
					this.viewCorrosive.FocusedColumn = this.viewCorrosive.VisibleColumns[columnIndex + 1] as DevExpress.XtraGrid.Columns.GridColumn;
				}
			}
		}
		#endregion AVOID ENTER PRESS
		#endregion CORROSIVE

		#region MOISTURE

		#region MOISTURE Events
		/// <summary>
		/// A zero id makes the next save for this grid receive 0 instead of the id of whichever row
		/// had focus before.
		/// </summary>
		void viewMOISTURE_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			this.sm_id = 0;
		}

		/// <summary>
		/// Rows without an SM_ID leave sm_id unchanged, so it keeps the previous value or the 0 set
		/// by InitNewRow.
		/// </summary>
		void viewMOISTURE_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			DataRow r = this.viewMOISTURE.GetFocusedDataRow();
			if ( r == null || r["SM_ID"] == DBNull.Value )
				return;

			this.sm_id = Convert.ToInt32(r["SM_ID"]);
		}

		void viewMOISTURE_RowCountChanged(object sender, EventArgs e)
		{
			DataRow r = this.viewMOISTURE.GetFocusedDataRow();
			if ( r == null || r["SM_ID"] == DBNull.Value )
				return;

			this.sm_id = Convert.ToInt32(r["SM_ID"]);
		}
		/// <summary>
		/// ValidateNewLabRow returns an empty string for a valid row. Any text rejects the row, is
		/// shown as the error, and moves focus to the depth column, where the conflict is fixed.
		/// </summary>
		void viewMOISTURE_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			DataRow r = this.viewMOISTURE.GetFocusedDataRow();
			if ( r == null )
				return;

			string s = ValidateNewLabRow(LabTypes.Moisture, r, this.sm_id);
			if ( s.Length > 0 )
			{
				e.ErrorText = s;
				e.Valid = false;
				this.viewMOISTURE.FocusedColumn = this.viewMOISTURE.Columns["SS_DEEP"];
			}
		}
		/// <summary>
		/// Same flow as the corrosion save, but the depth comes from the edited row itself. The
		/// four cells are parsed as nullable floats in the order the helper expects.
		/// </summary>
		void viewMOISTURE_RowUpdated(object sender, RowObjectEventArgs e)
		{
			DataRow r = (e.Row as DataRowView).Row;

			if ( r == null )
				return;

			SOIL_SAMPLERow s_sample = ucDBHelper.GetSoilSample( this.ucBH_ID, r["SS_DEEP"].ToString() );

			r["SS_ID"] = s_sample.SS_ID;

			float? l1 = null;
			float? l2 = null;
			float? w1 = null;
			float? w2 = null;

			if ( r["col1"] != DBNull.Value )
				l1 = float.Parse(r["col1"].ToString());
			if ( r["col2"] != DBNull.Value )
				l2 = float.Parse(r["col2"].ToString());
			if ( r["col3"] != DBNull.Value )
				w1 = float.Parse(r["col3"].ToString());
			if ( r["col4"] != DBNull.Value )
				w2 = float.Parse(r["col4"].ToString());

			this.sm_id = this.ucDBHelper.SaveSFactorMoisture(
				this.sm_id,
				s_sample.SS_ID,
				l1, // LL1
				l2, // LL2
				w1, // WP1
				w2  // WP2
				);

			if ( this.sm_id < 0 && r["SM_ID"] == DBNull.Value )
				r["SM_ID"] = this.sm_id;
		}
		void viewMOISTURE_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
		{
			SetComboDeepToGrid(e, LabTypes.Moisture);
		}

		/// <summary>
		/// In the auto-filter row the editor raises EditValueChanged in buffered mode, after a
		/// pause instead of on each keystroke, so the filter is not rebuilt on every character.
		/// </summary>
		void viewMOISTURE_ShownEditor(object sender, EventArgs e)
		{
			if ( this.viewMOISTURE.FocusedRowHandle == GridControl.AutoFilterRowHandle)
			{
				this.viewMOISTURE.ActiveEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			}
		}

		void gridMOISTURE_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if ( e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				if ( !RemoveMOISTURE() )
					e.Handled = true;
			}
		}
		#endregion MOISTURE Events

		bool RemoveMOISTURE()
		{
			DataRow r = this.viewMOISTURE.GetFocusedDataRow();

			if ( r == null )
				return false;

			if ( DialogResult.Yes == ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") )
			{
				if ( r["SM_ID"] != DBNull.Value )
				{
					this.sm_id = Convert.ToInt32(r["SM_ID"]);
					SOIL_FACTOR_MOISTURERow rM = this.ucDBHelper.DS.SOIL_FACTOR_MOISTURE.FindBySM_ID(Convert.ToInt32(r["SM_ID"]));
					rM.Delete();
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		#region  AVOID ENTER PRESS

		void gridMOISTURE_ProcessGridKey(object sender, KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Return)
			{
				int columnIndex = this.viewMOISTURE.FocusedColumn.VisibleIndex;

				if ( columnIndex != this.viewMOISTURE.VisibleColumns.Count - 1 )
				{
					this.viewMOISTURE.FocusedColumn = this.viewMOISTURE.VisibleColumns[columnIndex + 1] as DevExpress.XtraGrid.Columns.GridColumn;
				}
			}
		}

		#endregion AVOID ENTER PRESS

		#endregion MOISTURE

		#region GROUNDWATER

		#region GROUNDWATER Events
		/// <summary>
		/// The new row is the focused one here, so it receives the current borehole id before any
		/// save. gw_id is reset so the coming save receives 0.
		/// </summary>
		void viewGroundWater_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			DataRow r = this.viewGroundWater.GetFocusedDataRow();
			r["BH_ID"] = this.ucBH_ID;

			this.gw_id = 0;
		}

		void viewGroundWater_ShownEditor(object sender, EventArgs e)
		{
			if ( this.viewGroundWater.FocusedRowHandle == GridControl.AutoFilterRowHandle)
			{
				this.viewGroundWater.ActiveEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			}
		}
		/// <summary>
		/// The checks stop at the first failure, so only one message is shown: date first, then
		/// depth, then duplicate depth.
		/// </summary>
		void viewGroundWater_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			DataRow r = (e.Row as DataRowView).Row;

			if ( r == null )
				return;
			
			if ( r["col1010"] == DBNull.Value )
			{
				e.ErrorText = "Не заполнена 'Дата регистрации уровней'.\n";
				e.Valid = false;
				this.viewGroundWater.FocusedColumn = this.viewGroundWater.Columns["col1010"];
				return;
			}

			if ( r["SS_DEEP"] == DBNull.Value )
			{
				e.ErrorText = "Не заполнена 'Глубина появления (м)'.\n";
				e.Valid = false;
				this.viewGroundWater.FocusedColumn = this.viewGroundWater.Columns["SS_DEEP"];
				return;
			}

			// A depth counts as a duplicate when it is within 1e-5 of a non-deleted GROUNDWATER
			// row other than the one being edited (gw_id). Entering 2.500001 next to an existing
			// 2.5 differs by 1e-6 and is rejected. Re-saving the same row passes because its own
			// GW_ID is excluded. The query reads the whole GROUNDWATER table of the dataset.
			double deep = Convert.ToDouble(r["SS_DEEP"]);
			IEnumerable<GROUNDWATERRow> v = 
				from _r in this.ucDBHelper.DS.GROUNDWATER
				where _r.RowState != DataRowState.Deleted
					&& Math.Abs(_r.GW_DEPTH_AP - deep) < 0.00001
					&& !(_r.GW_ID == this.gw_id)
				select _r;

			if ( v.Count() > 0 )
			{
				e.ErrorText = string.Format("Данные по глубине '{0}' уже введены.\n", deep);
				e.Valid = false;
				this.viewGroundWater.FocusedColumn = this.viewGroundWater.Columns["SS_DEEP"];
			}
		}

		/// <summary>
		/// On confirmation, a row that already has a GW_ID is marked deleted in the dataset and the
		/// grid removes it too. Answering No sets e.Handled, so the row stays.
		/// </summary>
		void gridGroundWater_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if ( e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove )
			{
				DataRow r = this.viewGroundWater.GetFocusedDataRow();

				if ( DialogResult.Yes ==
					ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") )
				{
					if ( r["GW_ID"] != DBNull.Value )
					{
						this.gw_id = Convert.ToInt32(r["GW_ID"]);
						GROUNDWATERRow row = this.ucDBHelper.DS.GROUNDWATER.FindByGW_ID(this.gw_id);
						row.Delete();
					}
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Depth and registration date are parsed without null checks, because ValidateRow rejects
		/// rows missing either one. Drill depth and direction stay null when their cells are empty.
		/// </summary>
		void viewGroundWater_RowUpdated(object sender, RowObjectEventArgs e)
		{
			DataRow r = (e.Row as DataRowView).Row;

			if ( r == null )
				return;

			double deep = double.Parse(r["SS_DEEP"].ToString());
			double? drill_deep = null;
			if ( r["col1000"] != DBNull.Value )
				drill_deep = double.Parse(r["col1000"].ToString());
			DateTime reg = DateTime.Parse(r["col1010"].ToString());
			bool? direction = null;
			if ( r["col1020"] != DBNull.Value )
				direction = bool.Parse(r["col1020"].ToString());

			this.gw_id = this.ucDBHelper.SaveGroundWater(
				this.gw_id,
				this.ucBH_ID,
				deep,
				drill_deep,
				reg,
				direction
				);

			if ( this.gw_id < 0 && r["GW_ID"] == DBNull.Value )
				r["GW_ID"] = this.gw_id;
		}

		void viewGroundWater_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			DataRow r = this.viewGroundWater.GetFocusedDataRow();

			if ( r == null || r["GW_ID"] == DBNull.Value)
				return;

			this.gw_id = Convert.ToInt32(r["GW_ID"]);
		}

		void viewGroundWater_RowCountChanged(object sender, EventArgs e)
		{
			DataRow r = this.viewGroundWater.GetFocusedDataRow();
			if ( r == null || r["GW_ID"] == DBNull.Value)
				return;

			this.gw_id = Convert.ToInt32(r["GW_ID"]);
		}

		void gridGroundWater_ProcessGridKey(object sender, KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Return )
			{
				int columnIndex = this.viewGroundWater.FocusedColumn.VisibleIndex;

				if ( columnIndex != this.viewGroundWater.VisibleColumns.Count - 1 )
				{
					this.viewGroundWater.FocusedColumn = this.viewGroundWater.VisibleColumns[columnIndex + 1] as DevExpress.XtraGrid.Columns.GridColumn;
				}
			}
		}
		#endregion GROUNDWATER Events
		#endregion GROUNDWATER

		#region PHYSICAL

		#region PHYSICAL Events
		/// <summary>
		/// Child SOIL_FACTOR_VALUE rows are collected and passed to DeleteRows before the parent
		/// physical row is marked deleted. As with the other grids, returning true with no FP_ID
		/// leaves the removal to the grid alone.
		/// </summary>
		bool RemovePhysical()
		{
			DataRow r = this.viewPhysical.GetFocusedDataRow();

			if ( r == null )
				return false;

			if ( DialogResult.Yes == ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") )
			{
				if ( r["FP_ID"] != DBNull.Value )
				{
					this.fp_id = Convert.ToInt32(r["FP_ID"]);
					Main.SOIL_FACTOR_PHYSICALRow rF = this.ucDBHelper.DS.SOIL_FACTOR_PHYSICAL.FindByFP_ID(this.fp_id);
					this.ucDBHelper.DeleteRows( rF.GetSOIL_FACTOR_VALUERows());
					rF.Delete();
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		void gridPhysical_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if ( e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				if ( !RemovePhysical() )
					e.Handled = true;
			}
		}
		void viewPhysical_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
		{
			SetComboDeepToGrid(e, LabTypes.PhisMechSandClayHalf);
		}
		/// <summary>
		/// The whole row is handed to SaveSoilFactorValues along with the cells listed in
		/// ldPhysicalIgnoreCells. The analytic grid is then rebuilt, and its layout and read-only
		/// state are reapplied after the rebuild. Finally the ignore buttons and the sample text
		/// are refreshed.
		/// </summary>
		void viewPhysical_RowUpdated(object sender, RowObjectEventArgs e)
		{
			DataRow r = (e.Row as DataRowView).Row;

			if ( r == null )
				return;

			this.fp_id = this.ucDBHelper.SaveSoilFactorValues( this.ucBH_ID, r, LabTypes.PhisMechSandClayHalf, true, this.ldPhysicalIgnoreCells);

			if ( this.fp_id < 0 && r["FP_ID"] == DBNull.Value )
				r["FP_ID"] = this.fp_id;

			this.PrepareGridAnalytic( this.gridPhysical, this.gridPhysicalAnalytic, LabTypes.PhisMechSandClayHalf );

			this.LoadLayout(this.viewPhysicalAnalytic);

			this.SetGridViewReadonly(this.viewPhysicalAnalytic);

			this.setPhysicalIgnoreButtonsEnable(this.viewPhysical);

			// When the marker text is present, the first 13 characters and the last one are cut
			// off. A 20-character string gives Substring(13, 6), which keeps characters 13 to 18.
			string s = GetSdText(this.viewPhysical, false);
			if ( s.Contains("Данные есть") )
				s = s.Substring(13, s.Length - 14);
			this.txtSampleSDText.Text = s;
		}
		void viewPhysical_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			DataRow r = this.viewPhysical.GetFocusedDataRow();

			if ( r == null )
				return;

			string s = ValidateNewLabRow(LabTypes.PhisMechSandClayHalf, r, this.fp_id);

			if ( s.Length > 0 )
			{
				e.ErrorText = s;
				e.Valid = false;
				this.viewPhysical.FocusedColumn = this.viewPhysical.Columns["SS_DEEP"];
			}
		}
		/// <summary>
		/// Rows without an FP_ID clear the description labels and text boxes. Rows without an SS_ID
		/// still show the classification and sync fp_id, but skip the sample text and the
		/// analytic-grid sync. ColumnFilterChanged calls this handler with a null e, which is never
		/// read here.
		/// </summary>
		void viewPhysical_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			DataRow r = this.viewPhysical.GetFocusedDataRow();

			if ( r == null || r["FP_ID"] == DBNull.Value )
			{
				this.lblPhysicalBS_Name.Text = " ";
				this.lblGeoIndex.Text = string.Empty;
				this.txtPhysSD_TEXTClassif.Text = string.Empty;
				this.txtSampleSDText.Text = string.Empty;

				return;
			}

			ShowObjectSD_TEXT(r, txtPhysSD_TEXTClassif, lblPhysicalBS_Name);

			this.fp_id = Convert.ToInt32(r["FP_ID"]);

			this.setPhysicalIgnoreButtonsEnable(this.viewPhysical);

			if ( r["SS_ID"] == DBNull.Value)
				return;

			string sdText = GetSdText(this.viewPhysical, false);

			if ( sdText.Contains("Данные есть") )
				sdText = sdText.Substring(13, sdText.Length - 14);
			this.txtSampleSDText.Text = sdText;

			this.ChangeLabFocusedRow(this.viewPhysical, this.viewPhysicalAnalytic);

		}
		/// <summary>
		/// Skipped in GeoEngineering mode. Otherwise it mirrors the start of FocusedRowChanged but
		/// does not touch the sample text or the analytic grid.
		/// </summary>
		void viewPhysical_RowCountChanged(object sender, EventArgs e)
		{
			if ( this.ucMode == AnaliticMode.GeoEngineering )
				return;

			DataRow r = this.viewPhysical.GetFocusedDataRow();

			if ( r == null || r["FP_ID"] == DBNull.Value )
			{
				this.lblPhysicalBS_Name.Text = " ";
				this.lblGeoIndex.Text = string.Empty;
				this.txtPhysSD_TEXTClassif.Text = string.Empty;
				this.txtSampleSDText.Text = string.Empty;

				return;
			}

			ShowObjectSD_TEXT(r, this.txtPhysSD_TEXTClassif, this.lblPhysicalBS_Name);

			this.fp_id = Convert.ToInt32(r["FP_ID"]);

			this.setPhysicalIgnoreButtonsEnable(this.viewPhysical);

		}

		void viewPhysical_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			this.fp_id = 0;
		}

		void viewPhysical_ShownEditor(object sender, EventArgs e)
		{
			if ( this.viewPhysical.FocusedRowHandle == GridControl.AutoFilterRowHandle)
			{
				this.viewPhysical.ActiveEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			}
		}
		/// <summary>
		/// After a filter change, the analytic grid is rebuilt and both views are put back on row
		/// 0. Assigning a different FocusedRowHandle raises FocusedRowChanged on its own. When row
		/// 0 already has focus, no event fires, so the handler is called directly to refresh the
		/// dependent labels.
		/// </summary>
		void viewPhysical_ColumnFilterChanged(object sender, EventArgs e)
		{
			this.PrepareGridAnalytic( this.gridPhysical, this.gridPhysicalAnalytic, LabTypes.PhisMechSandClayHalf );
			if ( this.viewPhysical.RowCount > 0)
			{
				if ( this.viewPhysical.FocusedRowHandle != 0 )
				{
					this.viewPhysical.FocusedRowHandle = 0;
				}
				else
				{
					this.viewPhysical_FocusedRowChanged(this, null);
				}
			}

			if ( this.viewPhysicalAnalytic.RowCount > 0 )
			{
				if ( this.viewPhysicalAnalytic.FocusedRowHandle != 0 )
				{
					this.viewPhysicalAnalytic.FocusedRowHandle = 0;
				}
				else
				{
					this.viewPhysicalAnalytic_FocusedRowChanged(this, null);
				}

			}
		}
		/// <summary>
		/// Keeps the analytic grid scrolled horizontally in line with the main physical grid.
		/// </summary>
		void viewPhysical_LeftCoordChanged(object sender, EventArgs e)
		{
			this.viewPhysicalAnalytic.LeftCoord = this.viewPhysical.LeftCoord;
		}
		#endregion PHYSICAL Events


		/// <summary>
		/// The button is disabled while SumCorrect runs, so a second click cannot start another
		/// pass.
		/// </summary>
		void btnSumCorrect_Click(object sender, EventArgs e)
		{
			(sender as SimpleButton).Enabled = false;
			this.SumCorrect(this.gridPhysical);

			(sender as SimpleButton).Enabled = true;
		}

		/// <summary>
		/// Each visible row is handled on its own. Rows whose col50_ value is missing or exactly
		/// 100 are skipped. The others have their filled fraction cells sent as one
		/// semicolon-separated list, with col50_ as the total. The rescaled values come back in the
		/// same order and are written into the same cells, and their sum is written to col50.
		/// </summary>
		void SumCorrect(GridControlEx grid)
		{
			GridViewEx view = grid.MainView as GridViewEx;
			decimal relLoss = 0;
			bool isSand = false;

			for ( int rIndex = 0; rIndex < view.RowCount; rIndex++)
			{
				relLoss = 0;
				isSand = false;

				DataRow r = view.GetDataRow(rIndex);

				object oValue = view.GetRowCellValue(rIndex, "col50_"); // RELLOSS

				if ( oValue == null || Convert.ToDecimal(oValue) == 100 )
					continue;

				// Order matters: col43 and col105–col111 first, then either the col113/col49 pair
				// or the col112/col47 pair. The write-back below walks the returned rows in
				// exactly this order.
				StringBuilder sb = new StringBuilder();

				if ( r["col43"] != DBNull.Value )
					sb.Append(r["col43"].ToString() + ";");
				if ( r["col105"] != DBNull.Value )
					sb.Append(r["col105"].ToString() + ";");
				if ( r["col106"] != DBNull.Value )
					sb.Append(r["col106"].ToString() + ";");
				if ( r["col107"] != DBNull.Value )
					sb.Append(r["col107"].ToString() + ";");
				if ( r["col108"] != DBNull.Value )
					sb.Append(r["col108"].ToString() + ";");
				if ( r["col109"] != DBNull.Value )
					sb.Append(r["col109"].ToString() + ";");
				if ( r["col110"] != DBNull.Value )
					sb.Append(r["col110"].ToString() + ";");
				if ( r["col111"] != DBNull.Value )
					sb.Append(r["col111"].ToString() + ";");

				// The col113/col49 pair is used only when col112 and col47 are both empty and at
				// least one of col113 or col49 is filled. isSand records this choice for the
				// write-back. Otherwise col112/col47 are sent.
				if ( r["col112"] == DBNull.Value && r["col47"] == DBNull.Value )
				{
					if ( r["col113"] != DBNull.Value || r["col49"] != DBNull.Value )
					{
						isSand = true;
						if ( r["col113"] != DBNull.Value )
							sb.Append(r["col113"].ToString() + ";");
						if ( r["col49"] != DBNull.Value )
							sb.Append(r["col49"].ToString() + ";");
					}
				}
				else if ( r["col112"] != DBNull.Value || r["col47"] != DBNull.Value )
				{
						if ( r["col112"] != DBNull.Value )
							sb.Append(r["col112"].ToString() + ";");
						if ( r["col47"] != DBNull.Value )
							sb.Append(r["col47"].ToString() + ";");
				}

				if ( sb.Length > 0 )
				{
					// Drops the trailing semicolon. For example, col43=10, col105=20 and col112=65
					// give "10;20;65".
					sb = sb.Remove(sb.Length - 1, 1);

					// The returned table must hold one row per value sent, in the same order. Its
					// first column carries the corrected value.
					DataTable t = this.ucDBHelper.SumCorrection(sb.ToString(), Convert.ToDouble(oValue));

					if ( t.Rows.Count > 0 )
					{
						// iRow advances only past filled cells, so empty cells keep DBNull. For
						// "10;20;65", rows 0, 1 and 2 go to col43, col105 and col112.
						int iRow = 0;
						if ( r["col43"] != DBNull.Value )
						{
							r["col43"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( r["col105"] != DBNull.Value )
						{
							r["col105"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( r["col106"] != DBNull.Value )
						{
							r["col106"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( r["col107"] != DBNull.Value )
						{
							r["col107"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( r["col108"] != DBNull.Value )
						{
							r["col108"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( r["col109"] != DBNull.Value )
						{
							r["col109"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( r["col110"] != DBNull.Value )
						{
							r["col110"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( r["col111"] != DBNull.Value )
						{
							r["col111"] = t.Rows[iRow][0];
							relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							iRow++;
						}
						if ( isSand )
						{
							if ( r["col113"] != DBNull.Value )
							{
								r["col113"] = t.Rows[iRow][0];
								relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
								iRow++;
							}
							if ( r["col49"] != DBNull.Value )
							{
								r["col49"] = t.Rows[iRow][0];
								relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							}
						}
						else
						{
							if ( r["col112"] != DBNull.Value )
							{
								r["col112"] = t.Rows[iRow][0];
								relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
								iRow++;
							}
							if ( r["col47"] != DBNull.Value )
							{
								r["col47"] = t.Rows[iRow][0];
								relLoss += Convert.ToDecimal(t.Rows[iRow][0]);
							}
						}

						// col50 receives the sum of the corrected values just written, while the
						// total passed in came from col50_.
						r["col50"] = relLoss;
					}
				}
			}

			// Refreshes the view so the values changed directly in the DataRows show in the grid.
			view.RefreshData();
		}

		#endregion PHYSICAL

	}
}
