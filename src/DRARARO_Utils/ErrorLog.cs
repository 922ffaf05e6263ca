using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace DRARARO_Utils
{
    /// <summary>
    /// Журнал ошибок приложения: записи дописываются в файл ErrorLog.txt в папке данных пользователя
    /// (%APPDATA%\GarveVel). Запись в журнал никогда не выбрасывает исключений.
    /// </summary>
    public class ErrorLog
    {
        private static readonly object sync = new object();

        /// <summary>Полный путь файла журнала.</summary>
        public static string LogFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "GarveVel", "ErrorLog.txt");
            }
        }

        /// <summary>Записывает исключение (со вложенными исключениями и стеком).</summary>
        public void LogError(Exception ex)
        {
            if (ex == null) return;
            var sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
                if (e.StackTrace != null) sb.AppendLine(e.StackTrace);
            }
            Write(sb.ToString());
        }

        /// <summary>Записывает сообщение с кодом ошибки (например, "50000" - ошибка процедуры БД).</summary>
        public void LogError(string code, string message)
        {
            Write("[" + code + "] " + message + Environment.NewLine);
        }

        private static void Write(string text)
        {
            string entry = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + Environment.UserName + Environment.NewLine + text;
            try { Trace.WriteLine(entry); }
            catch { }
            try
            {
                lock (sync)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, entry + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }
    }
}
