// Stand-in for DevExpress (DevExpress.XtraEditors.DXErrorProvider): DXErrorProvider is a WinForms
// ErrorProvider; SetErrorType chooses the icon that the control's error shows (Critical: the error icon,
// Warning/Information: the matching system icons).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None = 0, Default = 1, Information = 2, Warning = 3, Critical = 4, User1 = 5, User2 = 6, User3 = 7, User4 = 8, User5 = 9, User6 = 10, User7 = 11, User8 = 12, User9 = 13 }

    public class DXErrorProvider : ErrorProvider
    {

        public DXErrorProvider(IContainer container) : base(container) { }

        /// <summary>The kind of icon of control's error (Critical is the standard error icon).</summary>
        public void SetErrorType(Control control, ErrorType errorType)
        {
            switch (errorType)
            {
                case ErrorType.Warning: Icon = SystemIcons.Warning; break;
                case ErrorType.Information: Icon = SystemIcons.Information; break;
                default: Icon = SystemIcons.Error; break;
            }
            string text = GetError(control);
            if (!string.IsNullOrEmpty(text)) { base.SetError(control, ""); base.SetError(control, text); }
        }
    }
}
