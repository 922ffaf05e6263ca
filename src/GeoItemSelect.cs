/*
 * Shows a read-only grid of geo items from GetMarksForFundOut_Mark, narrowed by the caller's
 * filter. On OK it gathers the ID column of every selected row into ListId, and it keeps the
 * dialog open while nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARARO_Utils;
using GarveVel.GeoItem;

namespace GarveVel
{
    /// <summary>
    /// Выбор действующих геопунктов. filter - SQL-условие на GBASE_MARK (например
    /// "GBASE_MARK.ID not in (...)"), multiSelect разрешает выбор нескольких. После OK ListId
    /// содержит ID выбранных геопунктов.
    /// </summary>
    public partial class GeoItemSelect : DevExpress.XtraEditors.XtraForm
    {
        public List<int> ListId { get; private set; }

        public GeoItemSelect(string filter, bool multiSelect)
        {
            InitializeComponent();
            ListId = new List<int>();
            viewGeoItems.OptionsSelection.MultiSelect = multiSelect;
            // A null filter becomes an empty string, so the helper always receives a string.
            gridGeoItems.DataSource = geoPointsDBHelper.GetMarksForFundOut_Mark(string.Empty, filter ?? string.Empty);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first stops a second OK press from appending the same IDs again.
            ListId.Clear();
            // Selected row handles that have no data row behind them are skipped.
            foreach (int handle in viewGeoItems.GetSelectedRows())
                if (viewGeoItems.GetDataRow(handle) != null)
                    ListId.Add(Convert.ToInt32(viewGeoItems.GetDataRow(handle)["ID"]));
            // Setting DialogResult to None cancels the close that the OK button would trigger, so
            // callers only ever see OK with at least one ID.
            if (ListId.Count > 0) return;
            ShowMessage.ShowWarning("Не выбрано ни одного геопункта.");
            DialogResult = DialogResult.None;
        }
    }
}
