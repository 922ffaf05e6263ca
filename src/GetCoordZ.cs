namespace GarveVel
{
    /// <summary>
    /// Диалог ввода новой абсолютной отметки устья выработки. Вызывающий задает spinZ.EditValue до
    /// показа и читает spinZ.Value после OK.
    /// </summary>
    public partial class GetCoordZ : DevExpress.XtraEditors.XtraForm
    {
        public GetCoordZ()
        {
            InitializeComponent();
        }
    }
}
