using System.Drawing;
using DevExpress.XtraEditors;

namespace DRARARO_Utils.Common
{
    /// <summary>Базовая форма приложения: XtraForm со значком главного окна и отображением в панели задач.</summary>
    public class VelmelinXtraForm : XtraForm
    {
        public VelmelinXtraForm()
        {
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            System.Windows.Forms.Form host = CommonServices.AppContext.Current.Host;
            if (host != null && host != this && host.Icon != null) Icon = host.Icon;
            base.OnLoad(e);
        }
    }
}
