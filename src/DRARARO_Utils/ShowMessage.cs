using System.Windows.Forms;

namespace DRARARO_Utils
{
    /// <summary>
    /// Стандартные окна сообщений. Класс не статический только для того, чтобы от него мог
    /// наследоваться KGA_Utils.ShowMessage.
    /// </summary>
    public class ShowMessage
    {
        protected ShowMessage() { }

        private static IWin32Window Owner
        {
            get { return Form.ActiveForm; }
        }

        /// <summary>Предупреждение с кнопкой OK.</summary>
        public static void ShowWarning(string text)
        {
            MessageBox.Show(Owner, text, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Вопрос Да/Нет.</summary>
        public static DialogResult ShowYesNo(string text, string caption)
        {
            return MessageBox.Show(Owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>Информационное сообщение с кнопкой OK.</summary>
        public static void ShowOK(string text, string caption)
        {
            ShowOK(text, caption, MessageBoxIcon.Information);
        }

        /// <summary>Сообщение с кнопкой OK и заданным значком (информация, ошибка, предупреждение).</summary>
        public static void ShowOK(string text, string caption, MessageBoxIcon icon)
        {
            MessageBox.Show(Owner, text, caption, MessageBoxButtons.OK, icon);
        }

        /// <summary>Сообщение с заданными кнопками (в том числе Да/Нет/Отмена) и значком.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(Owner, text, caption, buttons, icon);
        }
    }
}
