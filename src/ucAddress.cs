using System;
using System.Data;
using DevExpress.XtraEditors;
using DRARARO_Utils;

namespace GarveVel
{
    /// <summary>
    /// Адрес объекта: район (ADM_ID), префикс адреса - город и улица из Classif.PREFIKS
    /// (ucPRF_ID, 0 - не указан), дом, примечание и адрес для печати. Редакторы pnlMain названы
    /// по полям Main.ADDRESS; PRF_ID хозяин переносит сам через ucPRF_ID.
    /// </summary>
    public partial class ucAddress : XtraUserControl
    {
        /// <summary>Панель редакторов адреса с переносом значений в строку ADDRESS и обратно.</summary>
        public class AddressPanel : PanelControl
        {
            public void GetDataToControls(DataRow row)
            {
                CommonUtils.GetDataToControls(this, row);
            }

            public void SetDataToDataRow(DataRow row)
            {
                CommonUtils.SetDataToDataRow(this, row);
            }
        }

        public int? ucADDRESS_ID { get; set; }

        /// <summary>Наименование выбранного префикса.</summary>
        public string ucPRF_NAME { get; set; }

        public int ucPRF_ID
        {
            get { return lookupPRF.EditValue == null || lookupPRF.EditValue == DBNull.Value ? 0 : Convert.ToInt32(lookupPRF.EditValue); }
            set { lookupPRF.EditValue = value == 0 ? null : (object)value; }
        }

        /// <summary>Открыт ли список префиксов (пока он открыт, форма хозяина не закрывается).</summary>
        public bool PopupVisible
        {
            get { return lookupPRF.IsPopupOpen; }
        }

        public ucAddress()
        {
            InitializeComponent();
            lookupPRF.Properties.DataSource = DBEngine.GetDataTable(
                "SELECT PRF_ID, PRF_NAME FROM Classif.PREFIKS WHERE PRF_STATUS = 'A' ORDER BY PRF_NAME");
        }

        private void lookupPRF_EditValueChanged(object sender, EventArgs e)
        {
            ucPRF_NAME = lookupPRF.Properties.GetDisplayText(lookupPRF.EditValue);
        }
    }
}
