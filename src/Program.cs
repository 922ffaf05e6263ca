/*
 * Starts the application. Main calls Start inside a try, so any failure while reading settings,
 * connecting or finding the user is logged and shown, and no message loop is started. Start must
 * finish before MainForm runs, because it sets DBEngine, the current user and the application
 * context.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using DRARARO_Utils;
using AppContext = DRARARO_Utils.CommonServices.AppContext;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GarveVel.Tests")]

namespace GarveVel
{
    /// <summary>
    /// Запуск программы: настройки из App.config, подключение к БД, текущий пользователь, главное окно.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment for its common dialogs and clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm main;
            try
            {
                main = Start();
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
                ShowMessage.ShowOK("Не удалось запустить программу: " + ex.Message, "GarveVel", MessageBoxIcon.Error);
                return;
            }
            // Application.Run is reached only when Start returned a form.
            Application.Run(main);
        }

        /// <summary>
        /// Читает App.config, настраивает DBEngine, находит пользователя в Admin.USERS,
        /// задает контекст приложения и возвращает главное окно.
        /// </summary>
        public static MainForm Start()
        {
            // Settings come from the configuration file of the assembly's own path. A connection
            // name missing from it gives a null entry, which throws here and is reported by Main.
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(Program).Assembly.Location);
            ConnectionStringSettingsCollection cs = config.ConnectionStrings.ConnectionStrings;
            DBEngine.Init(cs[DBEngine.MainConnectionName].ConnectionString, cs[DBEngine.FilesConnectionName].ConnectionString,
                cs[DBEngine.FormularConnectionName].ConnectionString, 300);

            // A missing Login key throws the same way. Only an active user (STATUS 'A') is
            // accepted, and when several rows match, the first USER_ID is taken.
            string login = config.AppSettings.Settings["Login"].Value;
            DataTable user = DBEngine.GetDataTable(CommandType.Text,
                "select USER_ID from Admin.USERS where LOGIN = @LOGIN and STATUS = 'A'",
                new[] { "LOGIN" }, new object[] { login });
            if (user.Rows.Count == 0)
                throw new ApplicationException("Пользователь \"" + login + "\" не найден в Admin.USERS");
            CommonUtils.CurrentUserID = Convert.ToInt32(user.Rows[0]["USER_ID"]);
            CommonUtils.CurrentUserLogin = login;

            // Enum.Parse is case-sensitive and throws on a name outside Consts.AppType. Host is
            // assigned after the MainForm constructor has run, so code in that constructor does
            // not see it.
            AppContext.Current.AppType = (Consts.AppType)Enum.Parse(typeof(Consts.AppType), config.AppSettings.Settings["AppType"].Value);
            MainForm main = new MainForm();
            AppContext.Current.Host = main;
            return main;
        }
    }
}
