using System.Windows.Forms;

namespace DRARARO_Utils.CommonServices
{
    /// <summary>Контекст приложения: вариант приложения и главное окно. Задается при запуске.</summary>
    public class AppContext
    {
        private static AppContext current = new AppContext();

        /// <summary>Текущий контекст (никогда не null).</summary>
        public static AppContext Current
        {
            get { return current; }
            set { current = value ?? new AppContext(); }
        }

        /// <summary>Вариант приложения.</summary>
        public Consts.AppType AppType { get; set; }

        /// <summary>Главное окно приложения (владелец дочерних окон).</summary>
        public Form Host { get; set; }
    }
}
