using System;
using System.Data;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Выбор заявки из системы электронного документооборота (Main.SEDD_REQUEST). После OK
    /// SelectedRow - выбранная заявка или null.
    /// </summary>
    public partial class EsedSelect : DevExpress.XtraEditors.XtraForm
    {
        public DataRow SelectedRow { get; private set; }

        public EsedSelect()
        {
            InitializeComponent();
            gridEsed.DataSource = geoPointsDBHelper.GetEsedOrders(string.Empty);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedRow = viewEsed.GetFocusedDataRow();
        }
    }
}
