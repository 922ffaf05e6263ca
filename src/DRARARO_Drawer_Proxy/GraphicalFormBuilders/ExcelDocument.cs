using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DRARARO_Utils;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    /// <summary>
    /// Документ Excel по шаблону из папки ExcelReports программы: пользователь выбирает, куда
    /// сохранить копию шаблона, копия заполняется и по желанию открывается.
    /// </summary>
    internal static class ExcelDocument
    {
        /// <summary>
        /// Копирует шаблон в выбранный пользователем файл; null — отказ или ошибка.
        /// </summary>
        public static string SaveTemplateCopy(string templateName, string defaultName, string title)
        {
            string template = Path.Combine(Path.Combine(Application.StartupPath, "ExcelReports"), templateName);
            if (!File.Exists(template))
            {
                ShowMessage.ShowWarning("Не найден шаблон документа:\n" + template);
                return null;
            }
            using (var dialog = new SaveFileDialog())
            {
                dialog.Title = title;
                dialog.DefaultExt = "xls";
                dialog.Filter = "Книга Excel 97-2003 (*.xls)|*.xls";
                dialog.FileName = Convert.ToString(CommonUtils.RemoveIllegalFileNameSymbols(defaultName)) + ".xls";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                try
                {
                    File.Copy(template, dialog.FileName, true);
                    return dialog.FileName;
                }
                catch (IOException)
                {
                    ShowMessage.ShowWarning("Ошибка доступа к файлу. Возможно, он используется другой программой,\nлибо отсутствуют права доступа к файлу.");
                    return null;
                }
                catch (UnauthorizedAccessException)
                {
                    ShowMessage.ShowWarning("Нет прав на запись файла:\n" + dialog.FileName);
                    return null;
                }
            }
        }

        /// <summary>
        /// Предлагает открыть сформированный файл программой, связанной с его расширением.
        /// </summary>
        public static void OfferToOpen(string path)
        {
            if (ShowMessage.ShowYesNo("Вы хотите открыть сформированный файл?", "Открытие файла") != DialogResult.Yes)
                return;
            try
            {
                Process.Start(path);
            }
            catch (Win32Exception)
            {
                ShowMessage.ShowWarning("Не найдено программы для запуска выбранного файла.");
            }
        }
    }
}
