namespace GarveVel
{
    /// <summary>
    /// Диалог ввода примечания к взятию выработки на корректировку или к возврату в Фонд.
    /// Вызывающий читает BC_NOTE.Text после закрытия.
    /// </summary>
    public partial class OrdersArchiveGetBC_NOTE : DevExpress.XtraEditors.XtraForm
    {
        public OrdersArchiveGetBC_NOTE()
        {
            InitializeComponent();
        }
    }
}
