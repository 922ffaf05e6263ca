namespace GarveVel
{
    /// <summary>
    /// Список выработок, в которых встречается инженерно-геологический элемент. Вызывающий задает
    /// заголовок и gridBhList.DataSource (MainDBHelper.GetBorehollsByGeotech).
    /// </summary>
    public partial class ucGeotechBhList : DevExpress.XtraEditors.XtraForm
    {
        public ucGeotechBhList()
        {
            InitializeComponent();
        }
    }
}
