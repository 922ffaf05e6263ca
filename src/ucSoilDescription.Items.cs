using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GarveVel
{
    public partial class ucSoilDescription : UserControl
    {
        /// <summary>
        /// Подписка на отметку пунктов в выпадающем списке уточнений (основного грунта или заполнителя).
        /// Отмеченное уточнение получает следующий порядковый номер SA_ORDER, снятое - теряет его,
        /// поэтому CreateSubIdStrByOrder при закрытии списка сохраняет уточнения в порядке отметки.
        /// </summary>
        /// <param name="popUp">окно открытого выпадающего списка</param>
        /// <param name="IsBase">true - уточнения основного грунта, false - заполнителя</param>
        private void SetEventsForItems(Control popUp, bool IsBase)
        {
            if (popUp == null)
                return;

            foreach (CheckedListBoxControl list in FindCheckedLists(popUp))
            {
                // The popup window may be reused on the next opening, so the handler is removed
                // first and never subscribed twice.
                if (IsBase)
                {
                    list.ItemCheck -= BaseADJItems_ItemCheck;
                    list.ItemCheck += BaseADJItems_ItemCheck;
                }
                else
                {
                    list.ItemCheck -= FillerADJItems_ItemCheck;
                    list.ItemCheck += FillerADJItems_ItemCheck;
                }
            }
        }

        private static IEnumerable<CheckedListBoxControl> FindCheckedLists(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is CheckedListBoxControl)
                    yield return (CheckedListBoxControl)c;
                foreach (CheckedListBoxControl inner in FindCheckedLists(c))
                    yield return inner;
            }
        }

        private void BaseADJItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            SetADJItemOrder(cmbBaseADJChecked, dtSoilAdj, e.Index, e.NewValue == CheckState.Checked);
        }

        private void FillerADJItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            SetADJItemOrder(cmbFillerADJChecked, dtSoilAdjFiller, e.Index, e.NewValue == CheckState.Checked);
        }

        /// <summary>
        /// The list shows the combo's items in the same order, so the item index gives the SSA_ID
        /// of the qualifier row.
        /// </summary>
        private void SetADJItemOrder(CheckedComboBoxEdit cmb, DataTable dt, int index, bool isChecked)
        {
            if (dt == null || index < 0 || index >= cmb.Properties.Items.Count)
                return;

            object ssaId = cmb.Properties.Items[index].Value;
            if (ssaId == null || ssaId == DBNull.Value)
                return;

            DataRow[] rows = dt.Select("SSA_ID = " + Convert.ToInt32(ssaId));
            if (rows.Length != 1)
                return;

            if (isChecked)
            {
                // An item that already has its place keeps it.
                if (rows[0]["SA_ORDER"] == DBNull.Value)
                    rows[0]["SA_ORDER"] = GetMaxOrder(dt);
            }
            else
                rows[0]["SA_ORDER"] = DBNull.Value;
        }
    }
}
