/*
 * Provides shared helpers for the desktop forms. These cover the current user's identity, kept in
 * static properties, and per-user settings stored as an XML file in the roaming application-data
 * folder. They also copy values between DevExpress editors and DataRow columns matched by control
 * name, and offer assorted conversions, lookups and SQL text rewriting. The settings methods share
 * one lazily loaded dictionary guarded by settingsSync: the first get or set reads the file, later
 * calls use the cache, and every set writes the whole dictionary back. All the editor helpers walk
 * the control tree through AllControls, which stops at each editor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARARO_Utils
{
    /// <summary>
    /// Общие вспомогательные функции интерфейса и данных. Класс не статический только для того,
    /// чтобы от него мог наследоваться KGA_Utils.CommonUtils (общие вложенные типы).
    /// </summary>
    public partial class CommonUtils
    {
        protected CommonUtils() { }

        /// <summary>Виды лабораторных данных.</summary>
        public enum LabTypes
        {
            PhisMechSandClayHalf = 1,
            FizmehsvoistvaExp = 2,
            Granulometric = 3,
            ChemicalWater = 4,
            ChemicalWaterExtr = 5,
            РезультатыСдвиговыхИспытаний = 6,
            РезультатыКомпрессионногоСжатия = 7,
            Corrosive = 8,
            Moisture = 9,
            GroundWaterAnalysis = 10,
            Filtration = 11
        }

        /// <summary>Режим формы свойств объекта.</summary>
        public enum FormMode
        {
            Browse = 0,
            Create = 1,
            Edit = 2
        }

        /// <summary>Элемент списка для выпадающих списков.</summary>
        public class CmbItem
        {
            public CmbItem(int key, string name)
            {
                this.key = key;
                this.name = name;
            }

            public int key { get; private set; }
            public string name { get; private set; }

            /// <summary>
            /// Key and name are fixed by the constructor. ToString returns the name so list editors
            /// display it, while callers read the key.
            /// </summary>
            public override string ToString() { return name; }
        }

        #region текущий пользователь

        /// <summary>USER_ID текущего пользователя (Admin.USERS); задается при запуске.</summary>
        public static int CurrentUserID { get; set; }

        /// <summary>Логин текущего пользователя; задается при запуске.</summary>
        public static string CurrentUserLogin { get; set; }

        /// <summary>ФИО текущего пользователя; задается при запуске (по умолчанию - логин).</summary>
        public static string CurrentUserFIO
        {
            // An unset or empty name falls back to the login, so the property is null only when
            // both are unset.
            get { return string.IsNullOrEmpty(currentUserFIO) ? CurrentUserLogin : currentUserFIO; }
            set { currentUserFIO = value; }
        }
        private static string currentUserFIO;

        /// <summary>CLT_ID организации гостевого пользователя (настройка OrgIdForGuestUser в appSettings).</summary>
        public static object GetOrgIdForGuestUser
        {
            get
            {
                string s = System.Configuration.ConfigurationManager.AppSettings["OrgIdForGuestUser"];
                int id;
                // The setting is read from configuration on every access. A missing, empty or
                // non-integer value gives null, while "15" gives the boxed int 15.
                return !string.IsNullOrEmpty(s) && int.TryParse(s, out id) ? (object)id : null;
            }
        }

        #endregion

        #region настройки пользователя

        private static readonly object settingsSync = new object();
        /// <summary>
        /// Null until the first LoadSettings call, then the single in-memory copy of all settings
        /// for the rest of the process. It is read and written only under settingsSync.
        /// </summary>
        private static Dictionary<string, string> userSettings;

        /// <summary>Файл настроек пользователя (вместо ветки реестра HKCU\Software\GarveVel).</summary>
        public static string UserSettingsFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "GarveVel", "UserSettings.xml");
            }
        }

        /// <summary>
        /// Callers must hold settingsSync. Reads the first table of the XML file into name/value
        /// pairs; a later row with the same Name replaces an earlier one, and a DBNull Value
        /// becomes null.
        /// </summary>
        private static Dictionary<string, string> LoadSettings()
        {
            if (userSettings != null) return userSettings;
            // The cache is assigned before reading, so if reading throws, whatever was read so far
            // stays cached and the file is not read again in this process.
            userSettings = new Dictionary<string, string>();
            try
            {
                if (File.Exists(UserSettingsFile))
                {
                    var ds = new DataSet();
                    ds.ReadXml(UserSettingsFile);
                    if (ds.Tables.Count > 0)
                        foreach (DataRow r in ds.Tables[0].Rows)
                            userSettings[r["Name"].ToString()] = r["Value"] == DBNull.Value ? null : r["Value"].ToString();
                }
            }
            catch (Exception ex)
            {
                new ErrorLog().LogError(ex);
            }
            return userSettings;
        }

        private static void SaveSettings()
        {
            // The table and data set names become XML element names, and the Name and Value
            // columns must match what LoadSettings reads back.
            var table = new DataTable("Setting");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Value", typeof(string));
            foreach (KeyValuePair<string, string> pair in userSettings)
                table.Rows.Add(pair.Key, pair.Value);
            var ds = new DataSet("UserSettings");
            ds.Tables.Add(table);
            // The folder is created first because writing to a path whose directory is missing
            // throws.
            Directory.CreateDirectory(Path.GetDirectoryName(UserSettingsFile));
            ds.WriteXml(UserSettingsFile);
        }

        /// <summary>Значение настройки пользователя или null.</summary>
        public static object getUserAppDataRegistryValue(string name)
        {
            lock (settingsSync)
            {
                string value;
                // Returns the stored string, or null when the name was never saved.
                return LoadSettings().TryGetValue(name, out value) ? value : null;
            }
        }

        /// <summary>Сохраняет настройку пользователя.</summary>
        public static void setUserAppDataRegistryValue(string name, object value)
        {
            lock (settingsSync)
            {
                // Values are stored as invariant-culture text, so 1.5 is saved as "1.5" under any
                // UI culture. The cache changes before the file is written, so if saving fails the
                // new value still holds until the process ends.
                LoadSettings()[name] = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
                try
                {
                    SaveSettings();
                }
                catch (Exception ex)
                {
                    new ErrorLog().LogError(ex);
                }
            }
        }

        #endregion

        #region связь элементов управления со строкой данных

        /// <summary>
        /// Walks depth-first, lazily yielding each control before its children. It does not descend
        /// into a BaseEdit, so an editor's own inner controls never appear as separate items.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control container)
        {
            foreach (Control c in container.Controls)
            {
                yield return c;
                if (!(c is BaseEdit))
                    foreach (Control inner in AllControls(c))
                        yield return inner;
            }
        }

        /// <summary>Заполняет редакторы контейнера значениями полей строки с тем же именем.</summary>
        public static void GetDataToControls(Control container, DataRow row)
        {
            if (container == null || row == null) return;
            foreach (BaseEdit edit in AllControls(container).OfType<BaseEdit>())
            {
                // An editor is bound only when its Name equals a column name of the row's table;
                // unnamed editors and names without a column are skipped.
                if (string.IsNullOrEmpty(edit.Name) || !row.Table.Columns.Contains(edit.Name)) continue;
                // RowState is tested first because reading a field of a deleted row throws.
                // Deleted rows and null fields both clear the editor.
                edit.EditValue = row.RowState == DataRowState.Deleted || row.IsNull(edit.Name) ? null : row[edit.Name];
            }
        }

        /// <summary>Переносит значения редакторов контейнера в поля строки с тем же именем.</summary>
        public static void SetDataToDataRow(Control container, DataRow row)
        {
            if (container == null || row == null) return;
            foreach (BaseEdit edit in AllControls(container).OfType<BaseEdit>())
            {
                if (string.IsNullOrEmpty(edit.Name) || !row.Table.Columns.Contains(edit.Name)) continue;
                DataColumn col = row.Table.Columns[edit.Name];
                // Read-only and computed columns are skipped because assigning to them throws.
                if (col.ReadOnly || col.Expression.Length > 0) continue;
                object value = ToColumnValue(edit.EditValue, col.DataType);
                // Only changed values are written, so an unchanged row keeps its RowState and
                // raises no column-change events.
                if (!Equals(row[col], value))
                    row[col] = value;
            }
        }

        /// <summary>
        /// Converts an editor value to the column type. Null, DBNull, and an empty string for a
        /// non-string column give DBNull; values already of the type pass through unchanged. Any
        /// other value goes through Convert.ChangeType with the current culture, which throws when
        /// it cannot convert, and the exception reaches the caller of SetDataToDataRow.
        /// </summary>
        private static object ToColumnValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return DBNull.Value;
            if (value is string && ((string)value).Length == 0 && type != typeof(string)) return DBNull.Value;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(bool) && value is CheckState) return (CheckState)value == CheckState.Checked;
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (type == typeof(byte[]) && value is Image) return ImageToByteArray((Image)value);
            if (type == typeof(Guid)) return new Guid(value.ToString());
            string s = value as string;
            if (s != null && (type == typeof(double) || type == typeof(decimal) || type == typeof(float)))
                s = s.Replace(".", GetDecimalSeparator()).Replace(",", GetDecimalSeparator());
            return Convert.ChangeType(s ?? value, type, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Разрешает (enabled = true) или запрещает редактирование всех редакторов, кнопок и таблиц
        /// внутри контейнера.
        /// </summary>
        public static void SetControlsState(Control container, bool enabled)
        {
            if (container == null) return;
            // Editors become read-only rather than disabled, buttons are disabled, and grids lose
            // editing in every GridView as well as their navigator.
            foreach (Control c in AllControls(container))
            {
                if (c is BaseEdit)
                    ((BaseEdit)c).ReadOnly = !enabled;
                else if (c is ButtonBase)
                    c.Enabled = enabled;
                else if (c is GridControl)
                {
                    var grid = (GridControl)c;
                    foreach (object view in grid.ViewCollection)
                    {
                        var gv = view as GridView;
                        if (gv != null) gv.OptionsBehavior.Editable = enabled;
                    }
                    grid.EmbeddedNavigator.Enabled = enabled;
                }
            }
        }

        #endregion

        #region разное

        /// <summary>Удаляет из строки символы, недопустимые в имени файла.</summary>
        public static string RemoveIllegalFileNameSymbols(string name)
        {
            if (name == null) return string.Empty;
            var illegal = new HashSet<char>(Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }));
            var sb = new StringBuilder(name.Length);
            foreach (char ch in name)
                sb.Append(illegal.Contains(ch) || char.IsControl(ch) ? '_' : ch);
            return sb.ToString().Trim();
        }

        /// <summary>Десятичный разделитель текущей культуры.</summary>
        public static string GetDecimalSeparator()
        {
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        /// <summary>Число римскими цифрами (номер профиля).</summary>
        public static string ConvertArabicToRomanNum(int number)
        {
            // Zero and negative numbers are returned as plain digits.
            if (number <= 0) return number.ToString();
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            var sb = new StringBuilder();
            // Greedy subtraction from the largest value, where the two-letter pairs produce the
            // subtractive forms: 1994 gives M, CM, XC, IV, that is "MCMXCIV".
            for (int i = 0; i < values.Length; i++)
                while (number >= values[i])
                {
                    sb.Append(numerals[i]);
                    number -= values[i];
                }
            return sb.ToString();
        }

        /// <summary>Цифры в начале строки ("" если строка начинается не с цифры).</summary>
        public static string GetLeadingNumber(string name)
        {
            if (string.IsNullOrEmpty(name)) return string.Empty;
            // "12a" gives "12" and "a12" gives an empty string.
            return new string(name.TakeWhile(char.IsDigit).ToArray());
        }

        /// <summary>Типы уведомлений (ORDER_TYPE) для выпадающих списков.</summary>
        public static IEnumerable<CmbItem> GetOrderTypes()
        {
            // Keys 1, 2 and 3 come from NotifTypes.SGO, a literal 2 equal to
            // TopoOrderTypes.НеСрочный, and TopoOrderTypes.Срочный.
            return new List<CmbItem>
            {
                new CmbItem((int)NotifTypes.SGO, "Специализированная геологическая организация"),
                new CmbItem(2, "Уведомление"),
                new CmbItem((int)TopoOrderTypes.Срочный, "Срочное уведомление")
            };
        }

        /// <summary>Виды лабораторных данных, включаемые в паспорт скважины.</summary>
        public static List<LabTypes> passportLabTypes
        {
            get
            {
                // A new list is built on every access, so callers may change the result without
                // affecting other callers.
                return new List<LabTypes>
                {
                    LabTypes.PhisMechSandClayHalf, LabTypes.Granulometric, LabTypes.ChemicalWater,
                    LabTypes.ChemicalWaterExtr, LabTypes.РезультатыКомпрессионногоСжатия,
                    LabTypes.РезультатыСдвиговыхИспытаний, LabTypes.Corrosive
                };
            }
        }

        /// <summary>Цвет, записанный строкой: "R,G,B", "#RRGGBB", число ARGB или имя цвета.</summary>
        public static Color GetColorFromString(string color)
        {
            if (string.IsNullOrWhiteSpace(color)) return Color.Empty;
            color = color.Trim();
            try
            {
                string[] parts = color.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Three or more all-digit parts are read as components, so "255,0,0" gives opaque
                // red. Exactly four parts are taken as A, R, G, B, so "128 255 0 0" gives
                // half-transparent red; with five or more, only the first three are used. A
                // component above 255 throws and ends in Color.Empty.
                if (parts.Length >= 3 && parts.All(p => p.All(char.IsDigit)))
                {
                    int[] v = parts.Select(int.Parse).ToArray();
                    return v.Length == 4 ? Color.FromArgb(v[0], v[1], v[2], v[3]) : Color.FromArgb(v[0], v[1], v[2]);
                }
                if (color.StartsWith("#")) return ColorTranslator.FromHtml(color);
                int argb;
                // A single integer is a packed ARGB value, so "-65536" gives opaque red.
                if (int.TryParse(color, out argb)) return Color.FromArgb(argb);
                return Color.FromName(color);
            }
            catch (Exception)
            {
                return Color.Empty;
            }
        }

        /// <summary>Изображение из массива байт (поле-картинка); null для пустого значения.</summary>
        public static Image ByteArray2Image(byte[] data)
        {
            if (data == null || data.Length == 0) return null;
            using (var ms = new MemoryStream(data))
                return new Bitmap(Image.FromStream(ms));
        }

        /// <summary>Массив байт (PNG) изображения.</summary>
        public static byte[] ImageToByteArray(Image image)
        {
            if (image == null) return null;
            using (var ms = new MemoryStream())
            {
                // Always PNG, whatever format the image was loaded from.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        #endregion

        #region планшеты

        /// <summary>PL_ID действующего планшета масштаба 1:2000, содержащего точку; 0 - нет такого.</summary>
        public static int GetPlanshetByPoint(double x, double y)
        {
            string num;
            return GetPlanshetByPoint(x, y, out num);
        }

        /// <summary>PL_ID и номер действующего планшета масштаба 1:2000, содержащего точку; 0 и "" - нет такого.</summary>
        public static int GetPlanshetByPoint(double x, double y, out string planshetNumber)
        {
            planshetNumber = string.Empty;
            // The point is passed as parameters and built with SRID 0. TOP 1 with ORDER BY PL_NUM
            // picks the lowest sheet number when the point lies in several active sheets, such as
            // on a shared border.
            DataTable dt = DBEngine.GetDataTable(CommandType.Text,
                "SELECT TOP 1 PL_ID, PL_NUM FROM geo.PLANSHET WHERE STATUS = 'A' AND SCALE_ID = 2000 " +
                "AND SP_GEOMETRY.STIntersects(geometry::Point(@X, @Y, 0)) = 1 ORDER BY PL_NUM",
                new[] { "X", "Y" }, new object[] { x, y });
            // When no active sheet matches, this returns 0 and leaves the number empty.
            if (dt.Rows.Count == 0) return 0;
            planshetNumber = dt.Rows[0]["PL_NUM"].ToString();
            return Convert.ToInt32(dt.Rows[0]["PL_ID"]);
        }

        /// <summary>Номер планшета вида "2213-05" (цифры, дефис, цифры; допускаются буквенные суффиксы).</summary>
        public static bool CheckPlanshetNum(string planshetNum)
        {
            if (string.IsNullOrWhiteSpace(planshetNum)) return false;
            // After trimming, this accepts one to four digits, a hyphen, one to three digits, any
            // further hyphen-digit groups and at most one letter. "2213-05" and "2213-05-1б" pass;
            // "22135-05" fails.
            return Regex.IsMatch(planshetNum.Trim(), @"^\d{1,4}-\d{1,3}(-\d{1,3})*[А-Яа-яA-Za-z]?$");
        }

        #endregion

        #region фильтры

        /// <summary>
        /// Сравнения поля-даты в условии WHERE (построенном CriteriaToWhereClauseHelper) переводит на
        /// сравнение по дате без времени: поле заменяется на cast(поле as date) (для "datetime" -
        /// cast(cast(поле as date) as datetime)). Повторный вызов уже исправленное не меняет.
        /// </summary>
        public static string FilterDate_Correct(string sqlType, string columnName, string filter)
        {
            if (string.IsNullOrEmpty(filter) || string.IsNullOrEmpty(columnName)) return filter;
            // A missing type means date; otherwise the type is lower-cased and used as the outer
            // cast target.
            string type = string.IsNullOrEmpty(sqlType) ? "date" : sqlType.Trim().ToLowerInvariant();
            string replacement = type == "date"
                ? "cast(" + columnName + " as date)"
                : "cast(cast(" + columnName + " as date) as " + type + ")";
            // The lookbehind skips an occurrence already right after "cast(", so a second call
            // changes nothing. The lookahead skips a match followed by a word character, quote or
            // ']', so column DATE does not match inside DATE_IN. For example, column "[DT]", type
            // "datetime" and filter "[DT] > @p" become "cast(cast([DT] as date) as datetime) >
            // @p".
            string pattern = @"(?<!cast\(|cast\(cast\()" + Regex.Escape(columnName) + @"(?![\w""\]])";
            return Regex.Replace(filter, pattern, replacement, RegexOptions.IgnoreCase);
        }

        #endregion

        #region меню и навигатор таблицы

        /// <summary>
        /// Кнопки Append / Edit / Remove встроенного навигатора таблицы повторяют доступность и видимость
        /// пунктов меню строки с Tag = ImageType.Plus / Modify / Subtract (нет пункта - кнопка скрыта).
        /// </summary>
        public static void Set_GridEmbeddedNavigatorButtons_FromMenu(GridControl grid, DXPopupMenu menu)
        {
            if (grid == null) return;
            // A null menu hides and disables all three buttons.
            SetNavigatorButton(grid.EmbeddedNavigator.Buttons.Append, FindTagged(menu, ImageType.Plus));
            SetNavigatorButton(grid.EmbeddedNavigator.Buttons.Edit, FindTagged(menu, ImageType.Modify));
            SetNavigatorButton(grid.EmbeddedNavigator.Buttons.Remove, FindTagged(menu, ImageType.Subtract));
        }

        private static DXMenuItem FindTagged(DXPopupMenu menu, ImageType tag)
        {
            if (menu == null) return null;
            // Only the first item with a matching Tag counts; items whose Tag is not an ImageType
            // are ignored.
            return menu.Items.FirstOrDefault(i => i.Tag is ImageType && (ImageType)i.Tag == tag);
        }

        private static void SetNavigatorButton(NavigatorButton button, DXMenuItem item)
        {
            if (button == null) return;
            // A missing item hides and disables the button.
            button.Visible = item != null && item.Visible;
            button.Enabled = item != null && item.Enabled;
        }

        #endregion

        #region наименования показателей

        /// <summary>
        /// Keys compare case-insensitively, so "mg" finds "Mg". Two keys differing only in case
        /// would throw when the class is first used.
        /// </summary>
        private static readonly Dictionary<string, string> notationNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "W", "Влажность природная" }, { "WT", "Влажность на границе текучести" },
            { "WR", "Влажность на границе раскатывания" }, { "PFIZ", "Плотность грунта" },
            { "PS", "Плотность частиц грунта" }, { "CB", "Свободное набухание" },
            { "R01", "Фракция 1" }, { "R02", "Фракция 2" }, { "R03", "Фракция 3" }, { "R04", "Фракция 4" },
            { "R05", "Фракция 5" }, { "R06", "Фракция 6" }, { "R07", "Фракция 7" }, { "R08", "Фракция 8" },
            { "R09", "Фракция 9" }, { "R10", "Фракция 10" },
            { "PPP", "Потери при прокаливании" }, { "SIGMA", "Предел прочности на сжатие" }, { "ORG", "Содержание органических веществ" },
            { "CA", "Кальций" }, { "Mg", "Магний" }, { "K_Na", "Калий + натрий" }, { "NH4", "Аммоний" },
            { "SO4", "Сульфаты" }, { "Cl", "Хлориды" }, { "HCO3", "Гидрокарбонаты" }, { "CO3", "Карбонаты" },
            { "NO2", "Нитриты" }, { "NO3", "Нитраты" }, { "FREST", "Сухой остаток" }, { "REST", "Сухой остаток" },
            { "MINER", "Минерализация" }, { "PROKAL", "Остаток после прокаливания" }, { "HARD", "Жесткость общая" },
            { "HARD_C", "Жесткость карбонатная" }, { "HARD_NOC", "Жесткость некарбонатная" },
            { "Fe2_Fe3", "Железо (Fe2+, Fe3+)" }, { "Fe_Al2O3", "Полуторные оксиды (Fe2O3 + Al2O3)" },
            { "H2S", "Сероводород" }, { "O_2", "Растворенный кислород" }, { "CO2_Free", "Углекислота свободная" },
            { "CO2_Agr", "Углекислота агрессивная" }, { "PH", "Водородный показатель pH" }, { "Humus", "Гумус" },
            { "f_WO", "Оптимальная влажность" }, { "f_PO", "Максимальная плотность" }, { "f_PP", "Плотность" },
            { "f_KPF", "Коэффициент уплотнения" }, { "f_C", "Удельное электрическое сопротивление" },
            { "f_Pkor", "Плотность катодного тока" }
        };

        /// <summary>Наименование показателя по его обозначению (столбцу файла ФОД); для неизвестного - само обозначение.</summary>
        public static string GetNameByNotation(string notation)
        {
            string name;
            // Null and unknown notations are returned unchanged; "XYZ" gives "XYZ".
            return notation != null && notationNames.TryGetValue(notation, out name) ? name : notation;
        }

        /// <summary>XML с описанием форматов файла лабораторных данных (LabDataImportFormats.xml рядом с программой или встроенный).</summary>
        public static string GetFormatXmlForLabDataImport()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabDataImportFormats.xml");
            // A file next to the executable overrides DefaultLabDataImportFormats. It is read as
            // UTF-8 on every call, with no caching.
            if (File.Exists(file)) return File.ReadAllText(file, Encoding.UTF8);
            return DefaultLabDataImportFormats;
        }

        #endregion
    }
}
