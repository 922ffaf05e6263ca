using DRARARO_Utils.DBAccess;

namespace GarveVel
{
    /// <summary>
    /// Отчетные формы результата заказа (ucOrderResultReports) в отдельном окне.
    /// </summary>
    public partial class Reporting : DevExpress.XtraEditors.XtraForm
    {
        public Reporting(MainDBHelper dbHelper, int OR_ID)
        {
            InitializeComponent();
            // DbHelper goes first: setting OR_ID loads the control only when the helper is set.
            ucOrderResultReports1.DbHelper = dbHelper;
            ucOrderResultReports1.OR_ID = OR_ID;
        }
    }
}
