/*
 * Holds the row checks, change flags, key handling, export and disposal for this form. Three grid
 * views reject a row when a required column is empty. Four editors set their Tag to 1 whenever
 * their value changes. Pressing Enter in the note editor moves focus to another field, and a
 * button passes the form's database helper and ids to a static-probe export. Each row check reads
 * the DataRow behind the grid row and sets e.Valid to false for every empty required column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KGA_Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace GarveVel
{
    public partial class BorehollProps : XtraForm
    {
		private void viewStamp_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			// The grid passes a DataRowView, so this cast reaches the underlying DataRow, where a
			// field never entered holds DBNull.Value.
			DataRow row = ((DataRowView)e.Row).Row;

			if (row["BPP_DEEP"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Глубина проведения испытания'.\n";
				viewStamp.FocusedColumn = viewStamp.Columns["BPP_DEEP"];
				e.Valid = false;
			}

			if (row["BPP_DEF_MOD"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Модуль деформации'.\n";
				viewStamp.FocusedColumn = viewStamp.Columns["BPP_DEF_MOD"];
				e.Valid = false;
			}

			// The checks run in order, and each failure overwrites ErrorText and FocusedColumn. If
			// depth and date are both empty, the user sees the date message and the date column
			// gets focus.
			if (row["BPP_DATE"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Дата проведения испытания'.\n";
				viewStamp.FocusedColumn = viewStamp.Columns["BPP_DATE"];
				e.Valid = false;
			}
		}

		private void viewHydro_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			DataRow row = ((DataRowView)e.Row).Row;

			if (row["BPG_DEPTH_BOTTOM"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Интервал опробования (низ)'.\n";
				viewHydro.FocusedColumn = viewHydro.Columns["BPG_DEPTH_BOTTOM"];
				e.Valid = false;
			}

			if (row["BPG_DEPTH_TOP"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Интервал опробования (верх)'.\n";
				viewHydro.FocusedColumn = viewHydro.Columns["BPG_DEPTH_TOP"];
				e.Valid = false;
			}

			if (row["BPG_FILTR_KOEFF"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Коэффициент фильтрации'.\n";
				viewHydro.FocusedColumn = viewHydro.Columns["BPG_FILTR_KOEFF"];
				e.Valid = false;
			}

			// When several fields are empty, only this last failing check's message and column
			// remain.
			if (row["BPG_DATE"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Дата проведения опыта'.\n";
				viewHydro.FocusedColumn = viewHydro.Columns["BPG_DATE"];
				e.Valid = false;
			}
		}

		private void viewPress_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			DataRow row = ((DataRowView)e.Row).Row;

			if (row["BPP_DEEP"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Глубина'.\n";
				viewPress.FocusedColumn = viewPress.Columns["BPP_DEEP"];
				e.Valid = false;
			}

			if (row["BPP_DEF_MOD"] == DBNull.Value)
			{
				e.ErrorText = "Не введено значение 'Модуль деформации'.\n";
				viewPress.FocusedColumn = viewPress.Columns["BPP_DEF_MOD"];
				e.Valid = false;
			}
		}

		private void BH_TEST_DEFORM_MODUL_EditValueChanged(object sender, EventArgs e)
		{
			// Each value change sets Tag to 1, and nothing in these handlers sets it back.
			BH_TEST_DEFORM_MODUL.Tag = 1;
		}

		private void BH_TEST_FILTR_KOEFF_EditValueChanged(object sender, EventArgs e)
		{
			BH_TEST_FILTR_KOEFF.Tag = 1;
		}

		private void BH_TEST_DEPTH_TOP_EditValueChanged(object sender, EventArgs e)
		{
			BH_TEST_DEPTH_TOP.Tag = 1;
		}

		private void BH_TEST_DEPTH_BOTTOM_EditValueChanged(object sender, EventArgs e)
		{
			BH_TEST_DEPTH_BOTTOM.Tag = 1;
		}

		void BH_NOTE_KeyPress(object sender, KeyPressEventArgs e)
		{
			// '\r' is the Enter key, so Enter here moves focus to BH_NUM_FIELD.
			if (e.KeyChar == '\r')
				BH_NUM_FIELD.Focus();
		}

		private void btnProbesStaticExport_Click(object sender, EventArgs e)
		{
			// The export uses the current values of the _bh_id and _or_id fields.
			Utils.ExportStaticProbeDataGEO(_dbhelper, _bh_id, _or_id);
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only during explicit disposal and only if it was created.
			// base.Dispose runs in every case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
