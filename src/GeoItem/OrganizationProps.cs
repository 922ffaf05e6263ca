using System;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using ClassifDBHelper = DRARARO_ClassifiersCore.DBHelper;
using ClassifUtils = DRARARO_ClassifiersCore.Utils;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Новая организация классификатора "Организации". Редакторы panelData названы по полям данных
    /// термина; после OK термин сохранен, OrgID - его CLT_ID.
    /// </summary>
    public partial class OrganizationProps : XtraForm
    {
        private const string ClId = "1";

        public int OrgID { get; private set; }

        public OrganizationProps()
        {
            InitializeComponent();
            ClassifUtils.FillComboFromTermin(type, 5, true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string orgName = name.Text.Trim();
            if (orgName.Length == 0 || ClassifDBHelper.ExistsTerminName(ClId, orgName, "0"))
            {
                DRARARO_Utils.ShowMessage.ShowWarning(orgName.Length == 0 ? "Не введено наименование организации." : "Организация с таким наименованием уже существует.");
                DialogResult = DialogResult.None;
                return;
            }
            // The term data follows the classifier's structure; each element takes the editor of
            // the same name, dates as yyyy-MM-dd, and inp_date is the day of entry.
            var doc = new XmlDocument();
            doc.LoadXml("<root>" + ClassifUtils.GetTerminXmlSchema(Convert.ToInt32(ClId)) + "</root>");
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                var edit = panelData.Controls[node.Name] as BaseEdit;
                object value = node.Name == "inp_date" ? DateTime.Today : edit == null ? null : edit.EditValue;
                node.InnerText = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : Convert.ToString(value);
            }
            OrgID = Convert.ToInt32(ClassifDBHelper.SaveTermin(ClId, "", orgName, doc.DocumentElement.InnerXml));
        }
    }
}
