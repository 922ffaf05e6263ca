/*
 * Handles the events of a form that edits an act for an order. Picking an act type in OA_TYPE
 * stores its numeric value in actTypeID, shows only the tab page whose Tag matches it, then
 * refills that type's template texts from the order row, the executor's details and a row of
 * default texts from the database. Each picker editor works with a memo: its button opens the
 * picker's popup, and a non-empty picked value is appended to the memo on a new line. OK saves and
 * closes only when input checks pass, and leaving the number or date field clears that field's
 * error marker.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Text;
using System.Drawing.Printing;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.Consts;
using DRARARO_ClassifiersCore;

namespace GarveVel
{
	public partial class OrderActProps : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Builds four shared fragments first (executor description, permit requisites, address,
		/// permit year) and then writes them into the fields of the tab for ActType. Each call
		/// replaces whatever text those fields held, including text the user typed or appended, so
		/// every change of act type resets them. An ActType with no case below leaves all fields
		/// untouched.
		/// </summary>
		private void FillTemplateTexts(OrderActTypes ActType)
		{
			// Stays empty when the order has no executor or the lookup returns no row, so the
			// combined text then begins with the bare "\r\n" separator.
			string orgDesc = "";

			if (OrderRow["CLT_ID_EXECUTOR"] != DBNull.Value)
			{
				int cltID = Convert.ToInt32(OrderRow["CLT_ID_EXECUTOR"]);

				// A null row is handled on the next line, so an unknown executor ID yields no
				// description rather than an exception.
				System.Data.DataRow CLT_Row = DRARARO_ClassifiersCore.Utils.GetTerminDetails(1, cltID);

				// The licence date is printed with ToShortDateString, so its format follows the
				// current culture. A DBNull date becomes an empty string, and DBNull name or
				// number values concatenate as empty text because DBNull's ToString returns an
				// empty string.
				if (CLT_Row != null)
					orgDesc = "выполненных организацией: " + CLT_Row["name"] + ", \r\nсвидетельство СРО от " + (CLT_Row["geo_licdate"] == DBNull.Value ? "" : ((DateTime)CLT_Row["geo_licdate"]).ToShortDateString()) + "; номер свидетельства " + CLT_Row["geo_licnum"];
			}

			// A missing permit date leaves the text ending in " от " with nothing after it. A
			// missing permit number simply concatenates as empty.
			string orderPermRequisits = "по уведомлению Комитета по градостроительству и архитектуре\r\nномер уведомления " + OrderRow["ORDER_PERM_NUM"] + " от " + (OrderRow["ORDER_PERM_DATE"] == DBNull.Value ? "" : ((DateTime)OrderRow["ORDER_PERM_DATE"]).ToShortDateString());
			string address = MainDBHelper.GetOrderAddressNAME((int)OrderId);
			// Holds only the year number, not the full date. The four types that print a "дата:"
			// line use this value.
			string orderPermYear = OrderRow["ORDER_PERM_DATE"] == DBNull.Value ? "" : ((DateTime)OrderRow["ORDER_PERM_DATE"]).Year.ToString();

			// The defaults row is read for every act type, even the two that never use it, so an
			// empty result from uspGetTorvelinActTextDefaults makes Rows[0] throw on any type change.
			DataRow dr = DBEngine.GetDataTable(System.Data.CommandType.StoredProcedure, "uspGetTorvelinActTextDefaults", null, null).Rows[0];

			// Two cases (ActTypePerCntrIzmOrder, ActTypeGeodet) put everything into one combined
			// field and reset a date control. The other four split the text across two fields and
			// load a memo from the defaults row read above.
			switch (ActType)
			{
				case OrderActTypes.ActTypePerCntrIzmOrder:
					// Missing drilling or probing lengths print as "0", so a length of 12 with no
					// probing value reads "объем бурения: 12 п/м, объем зондирования: 0 п/м".
					this.OA_DATA_3_4.Text = orgDesc + "\r\n" + orderPermRequisits + string.Format("\r\nобъем бурения: {0} п/м, объем зондирования: {1} п/м,\r\nадрес объекта: {2}.", OrderRow["OI_GEOL_BH_LEN"] == DBNull.Value ? "0" : OrderRow["OI_GEOL_BH_LEN"], OrderRow["OI_GEOL_ZOND_LEN"] == DBNull.Value ? "0" : OrderRow["OI_GEOL_ZOND_LEN"], address);
					// Date drops the time part, so the control holds today at midnight.
					this.controlDate.DateTime = DateTime.Now.Date;
					break;

				case OrderActTypes.ActTypeGeodet:
					// Placeholders are used out of order: {0} is the area, {2} the length and {1}
					// the address. The "га" and "длина … км" units appear only with a value, so
					// area 1.5 with no length gives "площадь: 1.5га, " and with neither gives
					// "площадь: , ".
					this.OA_DATA_3_5.Text = orgDesc + "\r\n" + orderPermRequisits + string.Format("\r\nплощадь: {0}, {2}\r\nадрес объекта: {1}.", OrderRow["OI_GEOD_AREA"] == DBNull.Value ? "" : OrderRow["OI_GEOD_AREA"] + "га", address, OrderRow["OI_GEOD_LEN"] == DBNull.Value ? "" : "длина " + OrderRow["OI_GEOD_LEN"] + "км");
					this.controlDate2.DateTime = DateTime.Now.Date;
					break;

				case OrderActTypes.ActTypeTopomat:

					this.OA_DATA_0_0.Text = orgDesc + "\r\n" + orderPermRequisits;
					// Uses the same area/length/address placeholder pattern as above, but prefixed
					// by the permit year.
					this.OA_DATA_1_0.Text = string.Format("дата: {0},\r\nплощадь: {1}, {3}\r\nадрес объекта: {2}.", orderPermYear, OrderRow["OI_GEOD_AREA"] == DBNull.Value ? "" : OrderRow["OI_GEOD_AREA"] + "га", address, OrderRow["OI_GEOD_LEN"] == DBNull.Value ? "" : "длина " + OrderRow["OI_GEOD_LEN"] + "км");
					// Replaces the memo wholesale with the stored default. Entries appended
					// earlier through the OA_DATA_120_0 picker are lost.
					this.OA_DATA_120_Memo_0.Text = dr["ActPrTopoMaterials"].ToString();
					break;

				case OrderActTypes.ActTypeCntrIspOrder:
					this.OA_DATA_0_3.Text = orgDesc + "\r\n" + orderPermRequisits;
					this.OA_DATA_1_3.Text = string.Format("дата: {0},\r\nплощадь: {1}, {3}\r\nадрес объекта: {2}.", orderPermYear, OrderRow["OI_GEOD_AREA"] == DBNull.Value ? "" : OrderRow["OI_GEOD_AREA"] + "га", address, OrderRow["OI_GEOD_LEN"] == DBNull.Value ? "" : "длина " + OrderRow["OI_GEOD_LEN"] + "км");
					this.OA_DATA_120_Memo_3.Text = dr["ActPrCntrIspMaterials"].ToString();
					break;

				case OrderActTypes.ActTypeGeolog:
					this.OA_DATA_0_1.Text = orgDesc + "\r\n" + orderPermRequisits;
					// Here {1} is the address and {2}/{3} are the lengths, the reverse of the
					// geodetic formats. Missing lengths again print as "0".
					this.OA_DATA_1_1.Text = string.Format("дата: {0}, \r\nобъем бурения: {2} п/м, объем зондирования: {3} п/м, \r\nадрес объекта: {1}.", orderPermYear, address, OrderRow["OI_GEOL_BH_LEN"] == DBNull.Value ? "0" : OrderRow["OI_GEOL_BH_LEN"], OrderRow["OI_GEOL_ZOND_LEN"] == DBNull.Value ? "0" : OrderRow["OI_GEOL_ZOND_LEN"]);
					this.OA_DATA_120_Memo_1.Text = dr["ActPrGeologMaterials"].ToString();
					break;

				case OrderActTypes.ActTypeGeodetRazb:
					this.OA_DATA_0_2.Text = orgDesc + "\r\n" + orderPermRequisits;
					this.OA_DATA_1_2.Text = string.Format("дата: {0}, \r\nплощадь: {1}, {3}\r\nадрес объекта: {2}.", orderPermYear, OrderRow["OI_GEOD_AREA"] == DBNull.Value ? "" : OrderRow["OI_GEOD_AREA"] + "га", address, OrderRow["OI_GEOD_LEN"] == DBNull.Value ? "" : "длина " + OrderRow["OI_GEOD_LEN"] + "км");
					this.OA_DATA_120_Memo_2.Text = dr["ActPrRazbivMaterials"].ToString();
					break;
			}
		}

		/// <summary>
		/// When ExistsInputErrors reports a problem the form stays open. SaveData runs before Close
		/// so it still reads live controls.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (ExistsInputErrors())
				return;

			SaveData();
			Close();
		}

		private void OrderActProps_Load(object sender, EventArgs e)
		{
			FormLoad();
		}

		/// <summary>
		/// Clears the marker that errorProvider1 shows on the label as soon as focus leaves,
		/// whether or not the value was corrected.
		/// </summary>
		private void OA_NUMBER_Leave(object sender, EventArgs e)
		{
			errorProvider1.SetError(lblNumber, null);
		}

		private void OA_DATE_Leave(object sender, EventArgs e)
		{
			errorProvider1.SetError(lblDate, null);
		}

		private void OA_TYPE_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reads the Value of the selected ComboBoxItem, not its display text, and keeps it in
			// actTypeID for later use.
			actTypeID = Convert.ToInt32(((DevExpress.XtraEditors.Controls.ComboBoxItem)this.OA_TYPE.Properties.Items[this.OA_TYPE.SelectedIndex]).Value);

			// Wrapping the visibility loop in BeginUpdate/EndUpdate lets the tab control apply all
			// page changes together instead of after each page.
			this.tabControlActs.BeginUpdate();

			// Matching is by string, so each page's Tag must be set (a null Tag throws on
			// ToString) and must print the same as the type number. Pages with any other Tag are
			// hidden.
			foreach (DevExpress.XtraTab.XtraTabPage tp in this.tabControlActs.TabPages)
				tp.PageVisible = actTypeID.ToString() == tp.Tag.ToString();

			this.tabControlActs.EndUpdate();

			// Both calls receive the same integer cast back to OrderActTypes. FillTemplateTexts
			// runs last and overwrites its target fields.
			GetTextTerminLists((OrderActTypes)actTypeID);

			FillTemplateTexts((OrderActTypes)actTypeID);

		}

		/// <summary>
		/// The handler for the 1504 button opens the popup of OA_DATA_150_4. Choosing an item there
		/// fires OA_DATA_1504_EditValueChanged, which copies it into the memo.
		/// </summary>
		private void OA_DATA_1504_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_150_4.ShowPopup();
		}

		private void OA_DATA_1304_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_130_4.ShowPopup();
		}

		/// <summary>
		/// Clearing the picker does nothing. Otherwise the value is appended, with a newline only
		/// when the memo already has text, so memo "A" plus pick "B" becomes "A" +
		/// Environment.NewLine + "B" and the first pick has no leading blank line. The picker keeps
		/// its text afterwards.
		/// </summary>
		private void OA_DATA_1304_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_130_4.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_130_Memo_4.Text))
				this.OA_DATA_130_Memo_4.Text += Environment.NewLine;

			this.OA_DATA_130_Memo_4.Text += this.OA_DATA_130_4.Text;
		}

		private void OA_DATA_1504_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_150_4.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_150_Memo_4.Text))
				this.OA_DATA_150_Memo_4.Text += Environment.NewLine;

			this.OA_DATA_150_Memo_4.Text += this.OA_DATA_150_4.Text;
		}

		/// <summary>
		/// All handlers below follow the same append rule. The number after 100/120/130/140/150
		/// matches the suffix of the fields filled for one act type in FillTemplateTexts (_0 for
		/// ActTypeTopomat, _1 for ActTypeGeolog, _2 for ActTypeGeodetRazb, _3 for
		/// ActTypeCntrIspOrder).
		/// </summary>
		private void OA_DATA_100_0_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_100_0.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_100_Memo_0.Text))
				this.OA_DATA_100_Memo_0.Text += Environment.NewLine;

			this.OA_DATA_100_Memo_0.Text += this.OA_DATA_100_0.Text;
		}

		/// <summary>
		/// OA_DATA_120_Memo_0 starts with the default materials text loaded by FillTemplateTexts,
		/// so picks are appended after it and are discarded if the act type is changed again.
		/// </summary>
		private void OA_DATA_120_0_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_120_0.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_120_Memo_0.Text))
				this.OA_DATA_120_Memo_0.Text += Environment.NewLine;

			this.OA_DATA_120_Memo_0.Text += this.OA_DATA_120_0.Text;
		}

		private void OA_DATA_130_0_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_130_0.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_130_Memo_0.Text))
				this.OA_DATA_130_Memo_0.Text += Environment.NewLine;

			this.OA_DATA_130_Memo_0.Text += this.OA_DATA_130_0.Text;
		}

		private void OA_DATA_140_0_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_140_0.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_140_Memo_0.Text))
				this.OA_DATA_140_Memo_0.Text += Environment.NewLine;

			this.OA_DATA_140_Memo_0.Text += this.OA_DATA_140_0.Text;
		}

		private void OA_DATA_150_0_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_150_0.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_150_Memo_0.Text))
				this.OA_DATA_150_Memo_0.Text += Environment.NewLine;

			this.OA_DATA_150_Memo_0.Text += this.OA_DATA_150_0.Text;
		}

		private void OA_DATA_100_1_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_100_1.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_100_Memo_1.Text))
				this.OA_DATA_100_Memo_1.Text += Environment.NewLine;

			this.OA_DATA_100_Memo_1.Text += this.OA_DATA_100_1.Text;
		}

		/// <summary>
		/// Appends after the geological default text placed in OA_DATA_120_Memo_1. A later change
		/// of act type resets it.
		/// </summary>
		private void OA_DATA_120_1_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_120_1.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_120_Memo_1.Text))
				this.OA_DATA_120_Memo_1.Text += Environment.NewLine;

			this.OA_DATA_120_Memo_1.Text += this.OA_DATA_120_1.Text;
		}

		private void OA_DATA_130_1_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_130_1.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_130_Memo_1.Text))
				this.OA_DATA_130_Memo_1.Text += Environment.NewLine;

			this.OA_DATA_130_Memo_1.Text += this.OA_DATA_130_1.Text;
		}

		private void OA_DATA_140_1_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_140_1.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_140_Memo_1.Text))
				this.OA_DATA_140_Memo_1.Text += Environment.NewLine;

			this.OA_DATA_140_Memo_1.Text += this.OA_DATA_140_1.Text;
		}

		private void OA_DATA_150_1_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_150_1.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_150_Memo_1.Text))
				this.OA_DATA_150_Memo_1.Text += Environment.NewLine;

			this.OA_DATA_150_Memo_1.Text += this.OA_DATA_150_1.Text;
		}


		private void OA_DATA_100_2_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_100_2.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_100_Memo_2.Text))
				this.OA_DATA_100_Memo_2.Text += Environment.NewLine;

			this.OA_DATA_100_Memo_2.Text += this.OA_DATA_100_2.Text;
		}

		/// <summary>
		/// Appends after the default text loaded into OA_DATA_120_Memo_2 for ActTypeGeodetRazb.
		/// </summary>
		private void OA_DATA_120_2_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_120_2.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_120_Memo_2.Text))
				this.OA_DATA_120_Memo_2.Text += Environment.NewLine;

			this.OA_DATA_120_Memo_2.Text += this.OA_DATA_120_2.Text;
		}

		private void OA_DATA_130_2_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_130_2.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_130_Memo_2.Text))
				this.OA_DATA_130_Memo_2.Text += Environment.NewLine;

			this.OA_DATA_130_Memo_2.Text += this.OA_DATA_130_2.Text;
		}

		private void OA_DATA_140_2_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_140_2.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_140_Memo_2.Text))
				this.OA_DATA_140_Memo_2.Text += Environment.NewLine;

			this.OA_DATA_140_Memo_2.Text += this.OA_DATA_140_2.Text;
		}

		private void OA_DATA_150_2_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_150_2.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_150_Memo_2.Text))
				this.OA_DATA_150_Memo_2.Text += Environment.NewLine;

			this.OA_DATA_150_Memo_2.Text += this.OA_DATA_150_2.Text;
		}

		private void OA_DATA_100_3_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_100_3.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_100_Memo_3.Text))
				this.OA_DATA_100_Memo_3.Text += Environment.NewLine;

			this.OA_DATA_100_Memo_3.Text += this.OA_DATA_100_3.Text;
		}

		/// <summary>
		/// Appends after the default text loaded into OA_DATA_120_Memo_3 for ActTypeCntrIspOrder.
		/// </summary>
		private void OA_DATA_120_3_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_120_3.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_120_Memo_3.Text))
				this.OA_DATA_120_Memo_3.Text += Environment.NewLine;

			this.OA_DATA_120_Memo_3.Text += this.OA_DATA_120_3.Text;
		}

		private void OA_DATA_130_3_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_130_3.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_130_Memo_3.Text))
				this.OA_DATA_130_Memo_3.Text += Environment.NewLine;

			this.OA_DATA_130_Memo_3.Text += this.OA_DATA_130_3.Text;
		}

		private void OA_DATA_140_3_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_140_3.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_140_Memo_3.Text))
				this.OA_DATA_140_Memo_3.Text += Environment.NewLine;

			this.OA_DATA_140_Memo_3.Text += this.OA_DATA_140_3.Text;
		}

		private void OA_DATA_150_3_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_150_3.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_150_Memo_3.Text))
				this.OA_DATA_150_Memo_3.Text += Environment.NewLine;

			this.OA_DATA_150_Memo_3.Text += this.OA_DATA_150_3.Text;
		}

		/// <summary>
		/// Fields ending in _5 share their suffix with OA_DATA_3_5, which the ActTypeGeodet case
		/// fills. These memos are not touched by FillTemplateTexts, so their entries survive type
		/// changes.
		/// </summary>
		private void OA_DATA_130_5_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_130_5.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_130_Memo_5.Text))
				this.OA_DATA_130_Memo_5.Text += Environment.NewLine;

			this.OA_DATA_130_Memo_5.Text += this.OA_DATA_130_5.Text;
		}

		private void OA_DATA_150_5_EditValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.OA_DATA_150_5.Text))
				return;

			if (!string.IsNullOrEmpty(this.OA_DATA_150_Memo_5.Text))
				this.OA_DATA_150_Memo_5.Text += Environment.NewLine;

			this.OA_DATA_150_Memo_5.Text += this.OA_DATA_150_5.Text;
		}

		/// <summary>
		/// Each button handler only opens its own editor's dropdown. Appending the chosen value is
		/// left to the matching EditValueChanged handler.
		/// </summary>
		private void OA_DATA_100_0_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_100_0.ShowPopup();
		}

		private void OA_DATA_120_0_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_120_0.ShowPopup();
		}

		private void OA_DATA_130_0_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_130_0.ShowPopup();
		}

		private void OA_DATA_140_0_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_140_0.ShowPopup();
		}

		private void OA_DATA_150_0_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_150_0.ShowPopup();
		}

		private void OA_DATA_100_1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_100_1.ShowPopup();
		}

		private void OA_DATA_120_1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_120_1.ShowPopup();
		}

		private void OA_DATA_130_1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_130_1.ShowPopup();
		}

		private void OA_DATA_140_1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_140_1.ShowPopup();
		}

		private void OA_DATA_150_1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_150_1.ShowPopup();
		}

		private void OA_DATA_100_2_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_100_2.ShowPopup();
		}

		/// <summary>
		/// This handler opens the OA_DATA_120_2 picker, whose memo already holds the default text
		/// loaded for ActTypeGeodetRazb.
		/// </summary>
		private void OA_DATA_120_2_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_120_2.ShowPopup();
		}

		private void OA_DATA_130_2_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_130_2.ShowPopup();
		}

		private void OA_DATA_140_2_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_140_2.ShowPopup();
		}

		private void OA_DATA_150_2_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.OA_DATA_150_2.ShowPopup();
		}
	}
}
