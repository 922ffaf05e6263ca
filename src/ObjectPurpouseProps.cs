using System;
using System.Windows.Forms;
using DRARARO_Utils;

namespace GarveVel
{
    /// <summary>
    /// Новый термин классификатора "Назначение объекта". Редакторы panelData названы по полям
    /// данных термина (name); вызывающий переносит их в XML термина и сохраняет его.
    /// </summary>
    public partial class ObjectPurpouseProps : DevExpress.XtraEditors.XtraForm
    {
        public ObjectPurpouseProps()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (name.Text.Trim().Length > 0) return;
            ShowMessage.ShowWarning("Не введено наименование.");
            DialogResult = DialogResult.None;
        }
    }
}
