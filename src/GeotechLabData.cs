namespace GarveVel
{
    /// <summary>
    /// Лабораторные данные результата заказа по инженерно-геологическим элементам со статистикой.
    /// Вызывающий настраивает ucLabData1 (ucMode, ucOR_ID, ucDBHelper) и загружает данные.
    /// </summary>
    public partial class GeotechLabData : DevExpress.XtraEditors.XtraForm
    {
        public GeotechLabData()
        {
            InitializeComponent();
        }
    }
}
