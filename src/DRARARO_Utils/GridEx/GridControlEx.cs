using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace DRARARO_Utils.GridEx
{
    /// <summary>Таблица приложения: по умолчанию создает представление GridViewEx.</summary>
    public class GridControlEx : GridControl
    {
        protected override BaseView CreateDefaultView()
        {
            return new GridViewEx();
        }
    }
}
