/*
 * Drives the program's order screens through their real windows, then checks what reaches the
 * database, the files on disk and the message list. TC holds the reflection and dialog helpers. A
 * test first sets up answers for the modal windows it expects, then clicks the menu item or card
 * button that opens them, and reads state back with parameterised SQL. TcData builds an in-memory
 * FGIS FOD and pushes it through the import window, with the file read replaced by a Harmony
 * prefix that hands over queued datasets. The tests use both to create orders, acts, file groups
 * and inventories, and assert on the rows these leave.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using Xunit;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel.Tests
{
    /// <summary>Small helpers of the TC tests: controls by name, private fields, menu items, rows.</summary>
    internal static class TC
    {
        /// <summary>
        /// Find with true searches the whole control tree under owner, and the first match that is
        /// a T is taken. First throws InvalidOperationException when no control of that name is a
        /// T, so the cast that follows cannot fail.
        /// </summary>
        public static T Ctl<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).First(c => c is T);
        }

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField with NonPublic
        /// does not return private fields declared on a base class. The first type that declares
        /// the name wins, so a derived field hides a base one of the same name. A value of another
        /// type fails the cast with InvalidCastException, and a name found on no type ends in
        /// MissingFieldException naming the runtime type.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Looks the field up on the runtime type only, unlike Field, which also searches the base
        /// types. TcData.Import uses it to hand the import window its file list.
        /// </summary>
        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).SetValue(owner, value);
        }

        /// <summary>
        /// The candidates are the instance and static methods of that name with exactly as many
        /// parameters as there are arguments. Example: Click passes (owner, EventArgs.Empty), so a
        /// handler taking (object, EventArgs) qualifies and one taking a single parameter does not.
        /// </summary>
        public static object Call(object owner, string method, params object[] args)
        {
            MethodInfo[] all = owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name == method && m.GetParameters().Length == args.Length).ToArray();
            // of overloads, the one whose parameters take the arguments
            MethodInfo call = all.FirstOrDefault(m => m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok)) ?? all.First();
            // A null argument matches any parameter type. If no overload accepts every argument,
            // the first candidate by count is invoked anyway; if there is no candidate at all,
            // all.First() throws InvalidOperationException.
            try
            {
                return call.Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps whatever the invoked method throws in
                // TargetInvocationException. Capture(...).Throw() rethrows the inner exception
                // with its own stack trace, so tests see the program's real exception type.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                // Never reached, since Throw always throws; the statement only gives the catch
                // block an ending the language accepts.
                throw;
            }
        }

        /// <summary>
        /// Invokes a private event handler directly, with owner as sender, as if its control had
        /// raised the event; no button or event wiring is needed.
        /// </summary>
        public static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>Clicks the main window's menu item with the given text.</summary>
        public static void Menu(MainForm main, string text)
        {
            // Only the items one level below each top-level menu are searched, and the first with
            // exactly this text is clicked. PerformClick runs the Click handlers synchronously, so
            // whatever they do, including showing a modal window, finishes before Menu returns.
            foreach (ToolStripMenuItem top in Field<MenuStrip>(main, "menuMain").Items)
                foreach (ToolStripItem item in top.DropDownItems)
                    if (item.Text == text) { item.PerformClick(); return; }
            // Reached only when no item matched; the exception message is the text that was
            // sought.
            throw new ArgumentException(text);
        }

        /// <summary>Clicks the OR card's tool button with the given text.</summary>
        public static void Action(Form card, string text)
        {
            // Single throws when the card's tool strip has no item with this text, or more than
            // one, so a renamed or duplicated button fails the test right here.
            Field<ToolStrip>(card, "tools").Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// Answers the next modal window of type TForm with fill; an error in fill is recorded in
        /// Ui.Messages and the window is closed, and so is a window that fill left open.
        /// </summary>
        public static void Answer<TForm>(Action<TForm> fill, Func<TForm, bool> which = null) where TForm : Form
        {
            // Makes the answer one-shot: the first matching form sets the flag, and every later
            // form, even another TForm, is declined.
            bool done = false;
            Ui.Answer(f =>
            {
                var form = f as TForm;
                // Declines forms of another type, forms rejected by the optional which filter, and
                // everything after the first match.
                if (done || form == null || (which != null && !which(form))) return false;
                done = true;
                // Run after the answering timer tick returns (Mono's timer does not tick again
                // while its handler runs), so that dialogs opened by fill are answered too.
                f.BeginInvoke((Action)(() =>
                {
                    try { fill(form); }
                    catch (Exception ex) { Ui.Messages.Add("ANSWER " + typeof(TForm).Name + ": " + ex); }
                    // Close runs even when fill threw, because the catch above records the
                    // exception and swallows it, so a failed fill still releases the modal window.
                    Close(f);
                }));
                // Returning true marks the form as taken; the actual work happens later, in the
                // queued delegate.
                return true;
            });
        }

        /// <summary>Answers the message boxes whose text contains the given text with the button.</summary>
        public static void AnswerMessage(string text, DialogResult result)
        {
            Ui.Answer(f =>
            {
                // Matches on the type name and on a substring of the shown text. There is no done
                // flag, so every later message box containing this text is answered too; that is
                // why one call covers both delete confirmations in the file test.
                if (f.GetType().Name != "MessageBoxForm" || !Ui.MessageText(f).Contains(text)) return false;
                // Setting DialogResult on a form shown modally closes it and makes ShowDialog
                // return that value.
                f.DialogResult = result;
                return true;
            });
        }

        /// <summary>Answers the next file dialog (open or save) with the path.</summary>
        public static void AnswerFile(string path)
        {
            bool done = false;
            Ui.Answer(f =>
            {
                // The window behind a FileDialog is reached through its private owner field. Forms
                // without that field, or whose owner is not a FileDialog, are left alone.
                var owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                var dlg = owner == null ? null : owner.GetValue(f) as FileDialog;
                if (done || dlg == null) return false;
                done = true;
                // Types the path into the dialog's own file name box and presses its open or save
                // button. The path therefore goes through the dialog's accept step instead of
                // being set on the FileDialog object.
                Field<ComboBox>(dlg, "fileNameComboBox").Text = path;
                Field<Button>(dlg, "openSaveButton").PerformClick();
                return true;
            });
        }

        /// <summary>Answers the next folder dialog with the folder.</summary>
        public static void AnswerFolder(string path)
        {
            bool done = false;
            Ui.Answer(f =>
            {
                var owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                var dlg = owner == null ? null : owner.GetValue(f) as FolderBrowserDialog;
                if (done || dlg == null) return false;
                done = true;
                // Unlike AnswerFile, the path is set directly on the dialog object, and the window
                // is then closed with OK.
                dlg.SelectedPath = path;
                f.DialogResult = DialogResult.OK;
                return true;
            });
        }

        /// <summary>A new empty folder for the files of one test.</summary>
        public static string Folder(string name)
        {
            // All test folders live under gv-tc in the temp path. CreateDirectory does nothing
            // when the folder already exists.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gv-tc", App.Unique(name));
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The texts of all non-empty cells of an Excel file, sheet by sheet, row by row.</summary>
        public static System.Collections.Generic.List<string> Cells(string path)
        {
            var cells = new System.Collections.Generic.List<string>();
            using (var stream = System.IO.File.OpenRead(path))
            {
                // WorkbookFactory.Create detects the workbook format from the stream, so the same
                // code reads the register file whichever Excel format it was saved in.
                NPOI.SS.UserModel.IWorkbook book = NPOI.SS.UserModel.WorkbookFactory.Create(stream);
                for (int i = 0; i < book.NumberOfSheets; i++)
                    foreach (NPOI.SS.UserModel.IRow row in book.GetSheetAt(i))
                        foreach (NPOI.SS.UserModel.ICell cell in row)
                        {
                            // Numbers are written with the invariant culture, so 12.5 becomes
                            // "12.5" and 3 becomes "3" on any machine. Formula cells give their
                            // formula text rather than the computed value, and all other cells
                            // give their string form.
                            string text = cell.CellType == NPOI.SS.UserModel.CellType.Numeric ? cell.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                : cell.CellType == NPOI.SS.UserModel.CellType.Formula ? cell.CellFormula : cell.ToString();
                            // Blank and whitespace-only cells are skipped and the rest are
                            // trimmed, so a test can match whole cell texts with Assert.Contains.
                            if (!string.IsNullOrWhiteSpace(text)) cells.Add(text.Trim());
                        }
            }
            return cells;
        }

        /// <summary>Closes a dialog that is still open after its answer (an error left it open).</summary>
        public static void Close(Form f)
        {
            // Only a form that is still shown and has no result yet is cancelled. A form already
            // closed by OK, or by another answer, keeps its result.
            if (f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
        }

        /// <summary>The error marks of a form's ErrorProvider (errorProvider1), by control name.</summary>
        public static string Errors(Form f)
        {
            // Throws MissingFieldException if the form has no errorProvider1 field.
            var ep = Field<ErrorProvider>(f, "errorProvider1");
            // Only the labels carry the marks; GetError adds an icon control to the parent.
            var labels = All(f).Where(c => c.Name.StartsWith("lbl")).ToList();
            // Marks are joined with "; " in control-tree order. With no marked label the result is
            // the empty string, and the duplicate-number test compares the whole string with a
            // single expected mark.
            return string.Join("; ", labels.Select(c => ep.GetError(c)).Where(e => !string.IsNullOrEmpty(e)));
        }

        /// <summary>
        /// Yields the control itself first, then each child's subtree depth first, so the form is
        /// included in its own list.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in All(child)) yield return d;
        }

        public static DataTable Sql(string sql, params object[] values)
        {
            // Parameters are named p0, p1, … by position, matching the @p0, @p1 placeholders in
            // the queries. For example, Bh passes (orId, name) as p0 and p1.
            string[] names = Enumerable.Range(0, values.Length).Select(i => "p" + i).ToArray();
            // Always returns a table. The update statements in the tests end with "select 1" so
            // that they also yield one.
            return DBEngine.GetDataTable(CommandType.Text, sql, names, values);
        }

        /// <summary>The first row of the query, or null.</summary>
        public static DataRow Row(string sql, params object[] values)
        {
            DataTable t = Sql(sql, values);
            // Only the first row is looked at; any further rows are ignored.
            return t.Rows.Count == 0 ? null : t.Rows[0];
        }

        public static object Scalar(string sql, params object[] values)
        {
            DataRow r = Row(sql, values);
            // Null means the query returned no row. A row whose first column is NULL gives
            // DBNull.Value, which is what the tests compare against for an unset inventory number.
            return r == null ? null : r[0];
        }

        /// <summary>
        /// Runs the body with the program's method replaced by the prefix (a Harmony prefix that
        /// skips it): the Jet reads of a file, which can't run here, give what the test hands them.
        /// </summary>
        public static void Patched(MethodInfo method, MethodInfo prefix, Action body)
        {
            // The fixed id lets UnpatchAll remove exactly the patches made here and no others.
            var harmony = new HarmonyLib.Harmony("GarveVel.Tests");
            // A Harmony prefix that returns false stops the original method from running, so the
            // patched method never reaches its own file reading while body runs.
            harmony.Patch(method, new HarmonyLib.HarmonyMethod(prefix));
            // Unpatching in finally restores the original method even when body throws, so a
            // failing test does not leave the next one patched.
            try { body(); }
            finally { harmony.UnpatchAll(harmony.Id); }
        }
    }

    /// <summary>Order results with boreholes, layers, ИГЭ and lab data, imported from a FGIS FOD by the FGIS import window.</summary>
    internal static class TcData
    {
        /// <summary>
        /// Shared generator for the random map positions of ImportOr.
        /// </summary>
        private static readonly Random rnd = new Random();
        /// <summary>
        /// Coordinates are written with a dot as the decimal separator; for example, 100250 with
        /// format "0.00" gives "100250.00".
        /// </summary>
        private static readonly System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// pairs alternates column name and value. Add(t, "F1", "APU", "F2", perm) sets F1 and F2
        /// of one new row, adds the row to t and returns it.
        /// </summary>
        private static DataRow Add(DataTable t, params object[] pairs)
        {
            DataRow r = t.NewRow();
            for (int i = 0; i < pairs.Length; i += 2) r[(string)pairs[i]] = pairs[i + 1];
            t.Rows.Add(r);
            return r;
        }

        /// <summary>
        /// A FOD: well 1 (two layers, ИГЭ 1 and 2, depth 8) with physical and grain-size values at 3 m,
        /// water chemistry at 4 m, a water extract, corrosion, compression and shear at 3 m, and
        /// groundwater; static sounding 2 at 30 m from the well.
        /// </summary>
        public static GarveVel.DataLoad.dsFGisFOD Fod(string perm, double x, double y)
        {
            // Depths appear twice in the rows below: as text in f_GL and as a number in DEEP.
            var ds = new GarveVel.DataLoad.dsFGisFOD();
            Add(ds._Titul_, "F1", "APU", "F2", perm);
            // Well 1 stands at (x, y) and point 2 at (x + 30, y). With x = 100250 their f_XX texts
            // are "100250.00" and "100280.00".
            Add(ds._Bur_, "i_Bur", "1", "c_Bur", "1", "i_BSD", "1", "d_Date", "2021-05-12", "f_XX", x.ToString("0.00", inv), "f_YY", y.ToString("0.00", inv), "f_ZZ", "12.5", "i_NFC", "1");
            Add(ds._Bur_, "i_Bur", "2", "c_Bur", "2", "i_BSD", "2", "d_Date", "2021-05-13", "f_XX", (x + 30).ToString("0.00", inv), "f_YY", y.ToString("0.00", inv), "f_ZZ", "12.4", "i_NFC", "1");
            // The two layers of well 1 have bottoms at 2.5 and 8. The 8 m bottom is the depth that
            // the "вода" fault case exceeds.
            Add(ds._Sloi_, "i_Bur", "1", "f_GL", "2.5", "DEEP", 2.5, "i_Leg", "1", "i_A", "2", "i_B", "1", "i_C", "1", "i_D", "2", "i_G", "4");
            Add(ds._Sloi_, "i_Bur", "1", "f_GL", "8", "DEEP", 8d, "i_Leg", "2", "i_A", "1", "i_B", "2");
            Add(ds._FizGr_, "i_Bur", "1", "f_GL", "3", "DEEP", 3d, "W", "0.21", "WT", "0.28", "WR", "0.17", "PFIZ", "1.98", "PS", "2.7",
                "R01", "10", "R02", "20", "R03", "30", "R04", "40");
            // The first _Him_ row is the water sample at 4 m; the second, marked IsExtr "+", is
            // the extract at 3 m.
            Add(ds._Him_, "i_Bur", "1", "f_GL", "4", "DEEP", 4d, "FDate", "2021-05-20", "CA", "40", "Mg", "12", "SO4", "55", "Cl", "30", "HCO3", "150", "PH", "7.2");
            Add(ds._Him_, "i_Bur", "1", "f_GL", "3", "DEEP", 3d, "FDate", "2021-05-20", "IsExtr", "+", "CA", "20", "SO4", "120", "Cl", "15", "PH", "6.8");
            Add(ds._Kor_St_, "i_Bur", "1", "f_GL", "3", "DEEP", 3d, "f_C", "45", "f_Pkor", "0.1");
            Add(ds._Kompr_, "i_Bur", "1", "f_GL", "3", "DEEP", 3d, "P01", "0.61", "P02", "0.6", "P03", "0.58", "P04", "0.56", "P05", "0.55");
            Add(ds._Sdvig_, "i_Bur", "1", "f_GL", "3", "DEEP", 3d, "S04", "0.5", "S08", "0.9", "S11", "1.3");
            // Groundwater of well 1 has f_GlLO 4 and f_GlHI 3.5. The "вода" fault case raises
            // f_GlLO to 9, below the 8 m bottom layer.
            Add(ds._Hidro_, "i_Bur", "1", "f_GlLO", "4", "f_GlHI", "3.5", "d_Date", "2021-05-12", "DEEP", 4d);
            // Three sounding rows with F1 "2": F2 takes 0.5, 1 and 1.5, and F3 takes 2, 4 and 6.
            for (int i = 1; i <= 3; i++)
                Add(ds._Zond_, "F1", "2", "F2", (i * 0.5).ToString(inv), "F3", (i * 2).ToString(inv), "F4", "0.1");
            return ds;
        }

        /// <summary>A new order (permit perm) with one OR imported from Fod at a random place; returns OR_ID.</summary>
        public static int ImportOr(string perm)
        {
            // rnd.Next(0, 400) gives 0 to 399, so each coordinate lies between 100000 and 199750
            // in steps of 250. Separate imports therefore mostly land at different places.
            return Import(Fod(perm, 100000 + rnd.Next(0, 400) * 250, 100000 + rnd.Next(0, 400) * 250));
        }

        /// <summary>
        /// FODs waiting for the patched read, consumed in file order; Import clears the queue
        /// before filling it.
        /// </summary>
        private static readonly System.Collections.Generic.Queue<GarveVel.DataLoad.dsFGisFOD> given = new System.Collections.Generic.Queue<GarveVel.DataLoad.dsFGisFOD>();

        /// <summary>The FGIS import's read of each file gives the next FOD that the test hands it (Jet can't read it here).</summary>
        private static bool Read(GarveVel.DataLoad.FGisFODImport __instance, out GarveVel.DataLoad.dsFGisFOD dsOut, ref bool __result)
        {
            // Each call takes the next queued FOD, so when before is set the first file read gets
            // before and the second gets fod. Dequeue throws InvalidOperationException if the
            // import reads more files than were queued.
            dsOut = __instance.dsFOD = given.Dequeue();
            // Under Harmony, __result is the patched method's return value and __instance is its
            // object. Returning false skips the original, so the read reports success with the
            // queued data.
            __result = true;
            return false;
        }

        /// <summary>Imports the FOD with the FGIS import window of the main menu ("Загрузить"); returns the new OR_ID.</summary>
        /// <param name="lab">more lab values of well 1, put in as the lab grids put them (MainDBHelper)</param>
        /// <param name="before">a FOD imported first in the same run (file "before.xls")</param>
        public static int Import(GarveVel.DataLoad.dsFGisFOD fod, Action<MainDBHelper, Main.BOREHOLLRow> lab = null, GarveVel.DataLoad.dsFGisFOD before = null)
        {
            // Set up before anything is shown; the answer then stays for every matching prompt of
            // the import.
            TC.AnswerMessage("Добавить планшет", DialogResult.Yes);
            TC.Menu(App.Main, "Импорт ФОД ФГИС ГФ...");
            // The import window stays open after the menu click, so it is taken from the open
            // forms. Last picks the newest one if several are open.
            var form = Application.OpenForms.OfType<GarveVel.DataLoad.FGisFODLoad>().Last();
            // Only the names matter, since the patched read ignores the files and the queue
            // supplies the data. The order of the names is the order in which given is drained.
            TC.Set(form, "sFiles", before == null ? new[] { "fod.xls" } : new[] { "before.xls", "fod.xls" });
            TC.Ctl<ImageComboBoxEdit>(form, "cbeAxes").SelectedIndex = 0; // "Запад-Восток": X and Y as the FOD gives them
            // Clearing first drops any FODs left by an earlier import that read fewer files than
            // were queued.
            given.Clear();
            if (before != null) given.Enqueue(before);
            given.Enqueue(fod);
            // Only LoadDataFromFOD is replaced, and only while the load button's handler runs.
            TC.Patched(typeof(GarveVel.DataLoad.FGisFODImport).GetMethod("LoadDataFromFOD"), typeof(TcData).GetMethod("Read", BindingFlags.NonPublic | BindingFlags.Static),
                () => TC.Click(form, "btnLoadData_Click"));
            // The load log is read before the window closes, because it lives in the window's
            // dsLog dataset.
            var log = TC.Field<DRARARO_Utils.Logging.dsDataLoadLog>(form, "dsLog").dtDataLoadLog.Select(r => r.Name).ToList();
            form.Close();
            // The assertion message carries the whole log, so a failed import shows every step it
            // logged.
            Assert.True(log.Contains("Обработка ФОД 'fod.xls' закончена"), string.Join("\n", log));
            // The answered "Добавить планшет" prompts are dropped from the message list, leaving
            // only what the calling test itself causes.
            Ui.Messages.RemoveAll(m => m.StartsWith("Добавить планшет"));
            // Takes the newest OR of the order whose permit number is the F2 of the APU title row.
            // With a unique permit number, that is the OR this import created.
            int id = Convert.ToInt32(TC.Scalar("select max(r.OR_ID) from Main.ORDER_RESULT r join Main.ORDERS o on o.ORDER_ID = r.ORDER_ID where o.ORDER_PERM_NUM = @p0",
                fod._Titul_.First(r => r.F1 == "APU").F2));
            // Extra lab values go through the same helper the lab grids use. It loads the OR and
            // well 1's lab data, lets the callback change rows, saves them, and recalculates the
            // OR's factor values.
            if (lab != null)
            {
                var db = new MainDBHelper(new Main());
                int bh = Bh(id, "1");
                db.FillRecordsetForOrderResult(id);
                db.LoadLabsData(bh, false);
                lab(db, db.DS.BOREHOLL.FindByBH_ID(bh));
                db.SaveOrderResultFromFODToDB();
                db.CalculateFactorValues(id);
            }
            return id;
        }

        /// <summary>BH_IDs of an order result's boreholes, by field number.</summary>
        public static int Bh(int orId, string name)
        {
            // Scalar gives null when no borehole of the OR has this name, and Convert.ToInt32
            // turns that null into 0.
            return Convert.ToInt32(TC.Scalar("select b.BH_ID from Main.BOREHOLL b join Main.ORDER_RESULT_BOREHOLL o on o.BH_ID = b.BH_ID where o.OR_ID = @p0 and b.BH_NAME = @p1", orId, name));
        }
    }

    public class OrderTests
    {
        /// <summary>Answers the order form with FillOrderFields; marks left by the check go to Ui.Messages.</summary>
        internal static void FillOrder(string perm, string cust)
        {
            // If the form's check keeps it open, TC.Answer then cancels it, so a refused save ends
            // with its marks recorded instead of hanging.
            TC.Answer<OrderProps>(f =>
            {
                FillOrderFields(f, perm, cust);
                // After OK a valid form has closed, so a visible form means the check refused it.
                // Its marks go into the messages, which makes Assert.Empty fail and show them.
                if (f.Visible) Ui.Messages.Add(TC.Errors(f));
            });
        }

        [Fact]
        public void J49_NewOrderFromTheMenuIsSavedWithItsFields()
        {
            Ui.Run(() =>
            {
                string perm = App.Unique("УВ");
                FillOrder(perm, "Заказчик " + perm);
                // The answer is registered first because the menu item shows the order form
                // modally and returns only after it closes.
                TC.Menu(App.Main, "Новое уведомление...");

                // Empty means the form closed on OK with no check marks and no unexpected message
                // box.
                Assert.Empty(Ui.Messages);
                DataTable saved = TC.Sql("select ORDER_CUST, ORDER_TYPE, CLT_ID_EXECUTOR from Main.ORDERS where ORDER_PERM_NUM = @p0", perm);
                // Exactly one row for the unique permit number.
                Assert.Equal(1, saved.Rows.Count);
                Assert.Equal("Заказчик " + perm, saved.Rows[0]["ORDER_CUST"]);
            });
        }

        [Fact]
        public void J49_OrderWithAPrefixKeepsItsAddressAndADuplicateNumberIsRefused()
        {
            Ui.Run(() =>
            {
                string perm = App.Unique("УВА");
                TC.Answer<OrderProps>(f =>
                {
                    // The address fields are set before the common fields are filled and saved.
                    // The saved address row must then carry PRF_ID 1 and the house text.
                    TC.Ctl<ucAddress>(f, "ucAddress1").ucPRF_ID = 1;
                    TC.Ctl<TextEdit>(f, "ADR_HOUSE").Text = "д. 5";
                    FillOrderFields(f, perm, "Адресный");
                });
                TC.Menu(App.Main, "Новое уведомление...");
                string again = null;
                // The second form reuses the permit number, so its OK is refused and the mark is
                // read. TC.Answer then cancels the still-open form, so nothing more is saved.
                TC.Answer<OrderProps>(f =>
                {
                    FillOrderFields(f, perm, "Дубль");
                    again = TC.Errors(f);
                });
                TC.Menu(App.Main, "Новое уведомление...");

                Assert.Empty(Ui.Messages);
                Assert.Equal("Уведомление с указанным номером существует.", again);
                DataTable saved = TC.Sql("select o.ORDER_CUST, a.PRF_ID, a.ADR_HOUSE from Main.ORDERS o join Main.ADDRESS a on a.ORDER_ID = o.ORDER_ID where o.ORDER_PERM_NUM = @p0", perm);
                // One joined row shows that the duplicate was not saved and that the first order's
                // address row was written.
                Assert.Equal(1, saved.Rows.Count);
                Assert.Equal("Адресный", saved.Rows[0]["ORDER_CUST"]);
                Assert.Equal(1, Convert.ToInt32(saved.Rows[0]["PRF_ID"]));
                Assert.Equal("д. 5", saved.Rows[0]["ADR_HOUSE"]);
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J49_OrderOfTheCardIsEditedAndItsTypeIsLockedOnceItHasOrderInfo(bool withInfo)
        {
            Ui.Run(() =>
            {
                // A fresh OR under a new order; with withInfo it gets an ORDER_INFO row of type 2
                // before the card opens.
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("УВР"));
                if (withInfo) AddOrderInfo(or.ORDER_ID, 2);
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                bool typeEnabled = true;
                string caption = null;
                TC.Answer<OrderProps>(f =>
                {
                    // Read before any change; the theory expects the type combo to be enabled only
                    // when the order has no ORDER_INFO.
                    typeEnabled = TC.Ctl<ImageComboBoxEdit>(f, "ORDER_TYPE").Enabled;
                    caption = f.Text;
                    TC.Ctl<TextEdit>(f, "ORDER_CUST").Text = "Новый заказчик";
                    // OK is pressed inside fill, so the edit is saved; the customer column is
                    // checked in the database afterwards.
                    TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
                });
                TC.Action(card, "Уведомление");

                Assert.Empty(Ui.Messages);
                Assert.Equal("Свойства уведомления (задания) - редактирование", caption);
                Assert.Equal(!withInfo, typeEnabled);
                Assert.Equal("Новый заказчик", TC.Scalar("select ORDER_CUST from Main.ORDERS where ORDER_ID = @p0", or.ORDER_ID));
            });
        }

        /// <summary>ORDER_INFO of an order as the CALDANOR OBRERIA permit load writes it (type 2: geology volumes).</summary>
        internal static void AddOrderInfo(int orderId, int type)
        {
            // The values 12.5 and 30 are the volumes that reappear in the act template text
            // checked by the act test.
            new GarveVel.DataLoad.DataLoadDBHelper().SaveOrderInfo(orderId, type, null, 0, null, 12.5, 30, null, null, null, null);
        }

        /// <summary>Fills every required field of the order form with the first choices and saves.</summary>
        internal static void FillOrderFields(OrderProps f, string perm, string cust)
        {
            // The executor gets the CLT_ID of the first row of the lookup's data source, and the
            // three combos take their first item. This makes the form valid without knowing the
            // classifier contents; an empty executor list would throw here.
            var exec = TC.Ctl<SearchLookUpEdit>(f, "CLT_ID_EXECUTOR");
            exec.EditValue = ((DataTable)exec.Properties.DataSource).Rows[0]["CLT_ID"];
            TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_OBJ_PURP").SelectedIndex = 0;
            TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_WORK_KIND").SelectedIndex = 0;
            TC.Ctl<ImageComboBoxEdit>(f, "ORDER_TYPE").SelectedIndex = 0;
            TC.Ctl<TextEdit>(f, "ORDER_CUST").Text = cust;
            TC.Ctl<TextEdit>(f, "ORDER_PERM_NUM").Text = perm;
            // Pressing OK saves and closes a valid form; an invalid one stays open for FillOrder
            // to read its marks.
            TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
        }

        [Fact]
        public void J50_NewObjectPurposeIsSavedAsATermSelectedAndKeptWithTheOrder()
        {
            Ui.Run(() =>
            {
                string name = App.Unique("Назначение"), perm = App.Unique("УВН");
                object again = null;
                // Registers the answer for the purpose form, then clicks the add button, which
                // must be enabled. The purpose form it opens is answered with the name and OK.
                Action<OrderProps> add = f =>
                {
                    TC.Answer<ObjectPurpouseProps>(p =>
                    {
                        TC.Ctl<TextEdit>(p, "name").Text = name;
                        TC.Ctl<SimpleButton>(p, "btnOK").PerformClick();
                    });
                    var button = TC.Ctl<SimpleButton>(f, "btnAddObjPurp");
                    Assert.True(button.Enabled);
                    button.PerformClick();
                };
                // CLT_ID_OBJ_PURP is never chosen here, so the order saves only if adding the
                // purpose selected the new term; the final assertion confirms this.
                TC.Answer<OrderProps>(f =>
                {
                    add(f);
                    var exec = TC.Ctl<SearchLookUpEdit>(f, "CLT_ID_EXECUTOR");
                    exec.EditValue = ((DataTable)exec.Properties.DataSource).Rows[0]["CLT_ID"];
                    TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_WORK_KIND").SelectedIndex = 0;
                    TC.Ctl<ImageComboBoxEdit>(f, "ORDER_TYPE").SelectedIndex = 0;
                    TC.Ctl<TextEdit>(f, "ORDER_CUST").Text = "Заказчик";
                    TC.Ctl<TextEdit>(f, "ORDER_PERM_NUM").Text = perm;
                    TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
                });
                TC.Menu(App.Main, "Новое уведомление...");
                // the same name again selects the term saved the first time
                TC.Answer<OrderProps>(f =>
                {
                    add(f);
                    // OK is not pressed on this pass, so TC.Answer cancels the form after the
                    // selected value is read, and no second order is written.
                    again = TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_OBJ_PURP").EditValue;
                });
                TC.Menu(App.Main, "Новое уведомление...");

                Assert.Empty(Ui.Messages);
                // Exactly one CL_ID 3 term with this name shows that the second add reused the
                // first term; its CLT_DATA holds the name in a name element.
                DataTable term = TC.Sql("select CLT_ID, CLT_DATA from Classif.CL_TERMIN where CL_ID = 3 and CLT_NAME = @p0", name);
                Assert.Equal(1, term.Rows.Count);
                int id = Convert.ToInt32(term.Rows[0]["CLT_ID"]);
                Assert.Contains("<name>" + name + "</name>", term.Rows[0]["CLT_DATA"].ToString());
                Assert.Equal(id, Convert.ToInt32(TC.Scalar("select CLT_ID_OBJ_PURP from Main.ORDERS where ORDER_PERM_NUM = @p0", perm)));
                Assert.Equal(id, Convert.ToInt32(again));
            });
        }

        [Fact]
        public void J51_ActOfAnOrderWithInfoIsCreatedFromTheCardWithItsTemplateTexts()
        {
            Ui.Run(() =>
            {
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("АКТ"));
                AddOrderInfo(or.ORDER_ID, 2);
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                string number = null, text = null, shown = null;
                int rows = 0;
                // The register's answer itself answers the two act forms before pressing the
                // register's buttons, so each act form is answered while the register is still
                // open.
                TC.Answer<RegisterForm>(acts =>
                {
                    TC.Answer<OrderActProps>(f =>
                    {
                        // The proposed number and template text are read before the number is
                        // extended with "1" and the date is set.
                        number = TC.Ctl<TextEdit>(f, "OA_NUMBER").Text;
                        text = TC.Ctl<MemoEdit>(f, "OA_DATA_3_4").Text;
                        TC.Ctl<TextEdit>(f, "OA_NUMBER").Text = number + "1";
                        TC.Ctl<DateEdit>(f, "OA_DATE").DateTime = new DateTime(2024, 3, 1);
                        TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
                    });
                    TC.Action(acts, "Создать");
                    // Row count of the register after the new act is created; one is expected.
                    rows = acts.View.RowCount;
                    TC.Answer<OrderActProps>(f =>
                    {
                        // The view form is read but not closed; TC.Answer cancels it afterwards.
                        shown = TC.Ctl<TextEdit>(f, "OA_NUMBER").Text + "|" + TC.Ctl<MemoEdit>(f, "OA_DATA_3_4").Text + "|"
                            + TC.Ctl<DateEdit>(f, "controlDate").DateTime.ToString("yyyy-MM-dd") + "|" + TC.Ctl<SimpleButton>(f, "btnOK").Visible;
                    });
                    TC.Action(acts, "Просмотр");
                });
                TC.Action(card, "Акты");

                Assert.Empty(Ui.Messages);
                DataTable act = TC.Sql("select OA_NUMBER, OA_TYPE, OA_DATA from Main.ORDER_ACT where ORDER_ID = @p0", or.ORDER_ID);
                Assert.Equal(1, act.Rows.Count);
                // The proposed act number is the permit number followed by "/".
                Assert.Equal(or.ORDERSRow.ORDER_PERM_NUM + "/", number);
                Assert.Equal(number + "1", act.Rows[0]["OA_NUMBER"]);
                Assert.Equal(4, Convert.ToInt32(act.Rows[0]["OA_TYPE"]));
                Assert.Contains("объем бурения: 12.5 п/м, объем зондирования: 30 п/м", text);
                Assert.Contains("<OA_DATA_3_4>", act.Rows[0]["OA_DATA"].ToString());
                Assert.Equal(1, rows);
                // (the XML of OA_DATA keeps the line breaks as \n)
                Assert.Equal(number + "1|" + text.Replace("\r\n", "\n") + "|" + DateTime.Today.ToString("yyyy-MM-dd") + "|False", shown);
            });
        }

        [Fact]
        public void J51_TextOfATopomatActIsStoredAsATermOfItsClass()
        {
            Ui.Run(() =>
            {
                // a geodesy order offers the topomat act, whose material memo (class 120) becomes a term on saving
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("АКТТ"));
                AddOrderInfo(or.ORDER_ID, 1);
                string material = App.Unique("Материалы топосъемки");
                TC.Answer<RegisterForm>(acts =>
                {
                    TC.Answer<OrderActProps>(f =>
                    {
                        // The type item is located by its Value "0". FindIndex returns -1 if no
                        // such item exists, and that leaves no item selected.
                        var type = TC.Ctl<ImageComboBoxEdit>(f, "OA_TYPE");
                        type.SelectedIndex = type.Properties.Items.Cast<ImageComboBoxItem>().ToList().FindIndex(i => i.Value.ToString() == "0");
                        TC.Ctl<MemoEdit>(f, "OA_DATA_120_Memo_0").Text = material;
                        // += keeps the proposed number and appends "1".
                        TC.Ctl<TextEdit>(f, "OA_NUMBER").Text += "1";
                        TC.Ctl<DateEdit>(f, "OA_DATE").DateTime = new DateTime(2024, 3, 1);
                        TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
                    });
                    TC.Action(acts, "Создать");
                });
                // The card is opened inline because nothing later needs it.
                TC.Action(App.Main.OpenCard(or.OR_ID), "Акты");

                Assert.Empty(Ui.Messages);
                Assert.Equal(0, Convert.ToInt32(TC.Scalar("select OA_TYPE from Main.ORDER_ACT where ORDER_ID = @p0", or.ORDER_ID)));
                // One term of class 120 with the memo text shows that the material was stored as a
                // classifier term.
                Assert.Equal(1, Convert.ToInt32(TC.Scalar("select count(*) from Classif.CL_TERMIN where CL_ID = 120 and CLT_NAME = @p0", material)));
            });
        }

        [Fact]
        public void J51_CardOffersNoActsForAnOrderWithoutInfo()
        {
            Ui.Run(() =>
            {
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("АКТ0"));
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);

                // The "Акты" button is absent altogether, not just disabled.
                Assert.DoesNotContain(TC.Field<ToolStrip>(card, "tools").Items.Cast<ToolStripItem>(), i => i.Text == "Акты");
            });
        }

        /// <summary>The check log that the checklist shows (and prints) as "crit|text" lines.</summary>
        private static string[] Log(OrderResultInventoryChecklist f)
        {
            // Each row of the grid's DataTable becomes crit|text, e.g. "True|отсутствуют
            // выработки" for a critical check; the tests match on these strings.
            return ((DataTable)TC.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource).Rows.Cast<DataRow>()
                .Select(r => r["crit"] + "|" + r["text"]).ToArray();
        }

        [Fact]
        public void J52_InventoryOfACheckedOrderResultGivesItANumberAndPutsItsBoreholesIntoTheFund()
        {
            Ui.Run(() =>
            {
                int orId = TcData.ImportOr(App.Unique("ИНВ"));
                OrderResultCard card = App.Main.OpenCard(orId);
                Ui.AnswerMessages(DialogResult.Yes);
                string[] checks = null, log = null;
                // enabled starts false, so a checklist that never appears fails the first
                // assertion.
                bool enabled = false;
                // The grid is read twice: before the button, for the checks, and after it, for the
                // log it then shows.
                TC.Answer<OrderResultInventoryChecklist>(f =>
                {
                    checks = Log(f);
                    enabled = TC.Ctl<SimpleButton>(f, "btnInventory").Enabled;
                    TC.Ctl<SimpleButton>(f, "btnInventory").PerformClick();
                    log = Log(f);
                    TC.Ctl<SimpleButton>(f, "btnCancel").PerformClick();
                });
                TC.Action(card, "Инвентаризация");

                // The checks are passed as the assertion message, so a blocked inventory shows why
                // it was blocked.
                Assert.True(enabled, string.Join("\n", checks));
                Assert.DoesNotContain(checks, c => c.StartsWith("True|"));
                // Missing report files count only as a non-critical check.
                Assert.Contains(checks, c => c == "False|отсутствуют файлы отчета.");
                DataTable or = TC.Sql("select OR_INV_NUM, OR_STATUS from Main.ORDER_RESULT where OR_ID = @p0", orId);
                // The inventory number must be set on the OR, must appear in the log, and must be
                // copied to ORDER_INV_NUM of the order.
                string inv = or.Rows[0]["OR_INV_NUM"].ToString();
                Assert.NotEqual("", inv);
                Assert.Contains(log, l => l.EndsWith("присвоен инвентарный номер '" + inv + "'"));
                Assert.Contains(log, l => l.EndsWith("геотехническая 1")); // a well with samples, as the import types it
                // After inventory the OR status is H and well 1's status is R.
                Assert.Equal("H", or.Rows[0]["OR_STATUS"]);
                Assert.Equal("R", TC.Scalar("select STATUS from Main.BOREHOLL where BH_ID = @p0", TcData.Bh(orId, "1")));
                Assert.Equal(inv, TC.Scalar("select ORDER_INV_NUM from Main.ORDERS o join Main.ORDER_RESULT r on r.ORDER_ID = o.ORDER_ID where r.OR_ID = @p0", orId));
            });
        }

        [Fact]
        public void J53_J54_AfterInventoryTheRegisterOfBoreholesAndTheLogArePrinted()
        {
            Ui.Run(() =>
            {
                string perm = App.Unique("РЕЕСТР");
                int orId = TcData.ImportOr(perm);
                OrderResultCard card = App.Main.OpenCard(orId);
                // Both prompts are answered up front: the inventory prompt with Yes and the prompt
                // containing "открыть" with No.
                TC.AnswerMessage("Выполнить инвентаризацию", DialogResult.Yes);
                string file = System.IO.Path.Combine(TC.Folder("reestr"), "реестр.xls");
                TC.AnswerMessage("открыть", DialogResult.No);
                bool printEnabled = false, preview = false;
                TC.Answer<OrderResultInventoryChecklist>(f =>
                {
                    TC.Ctl<SimpleButton>(f, "btnInventory").PerformClick();
                    printEnabled = TC.Ctl<SimpleButton>(f, "btnPrint").Enabled;
                    // The file answer is registered before the print button, so the save dialog it
                    // opens finds it. The preview answer is registered after it and before the log
                    // button.
                    TC.AnswerFile(file);
                    TC.Ctl<SimpleButton>(f, "btnPrint").PerformClick();
                    Ui.Answer(p =>
                    {
                        if (p.GetType().Name != "GridPrintPreviewForm") return false;
                        preview = true;
                        p.DialogResult = DialogResult.Cancel;
                        return true;
                    });
                    TC.Ctl<SimpleButton>(f, "btnPrintLog").PerformClick();
                });
                TC.Action(card, "Инвентаризация");

                // Messages from the two answered prompts are expected; any other message fails the
                // test.
                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть") && !m.Contains("инвентаризацию")));
                Assert.True(printEnabled);
                Assert.True(preview);
                // The saved register must hold the permit number, the inventory number and the two
                // section headings.
                var cells = TC.Cells(file);
                string inv = TC.Scalar("select OR_INV_NUM from Main.ORDER_RESULT where OR_ID = @p0", orId).ToString();
                Assert.Contains(perm, cells);
                Assert.Contains(inv, cells);
                Assert.Contains("Скважины", cells);
                Assert.Contains("Точки статического зондирования", cells);
            });
        }

        [Fact]
        public void J52_AnOrderResultOfAFundReportIsInventoriedWithoutBoreholes()
        {
            Ui.Run(() =>
            {
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("ФОНД"));
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                TC.Answer<OrderProps>(f =>
                {
                    // Marks the order as a fund order and saves it. The card is then closed and
                    // opened again before the inventory.
                    TC.Ctl<CheckEdit>(f, "ORDER_IS_FUND").Checked = true;
                    TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
                });
                TC.Action(card, "Уведомление");
                card.Close();
                card = App.Main.OpenCard(or.OR_ID);
                TC.AnswerMessage("Выполнить инвентаризацию", DialogResult.Yes);
                string[] checks = null;
                TC.Answer<OrderResultInventoryChecklist>(f =>
                {
                    checks = Log(f);
                    TC.Ctl<SimpleButton>(f, "btnInventory").PerformClick();
                });
                TC.Action(card, "Инвентаризация");

                Assert.Equal(1, Convert.ToInt32(TC.Scalar("select ORDER_IS_FUND from Main.ORDERS where ORDER_ID = @p0", or.ORDER_ID)));
                // For a fund order the only critical lines allowed are those ending in
                // "выполнено.".
                Assert.DoesNotContain(checks, c => c.StartsWith("True|") && !c.EndsWith("выполнено."));
                // The inventory assigned a number even though the OR has no boreholes.
                Assert.NotEqual(DBNull.Value, TC.Scalar("select OR_INV_NUM from Main.ORDER_RESULT where OR_ID = @p0", or.OR_ID));
            });
        }

        [Theory]
        [InlineData("без выработок", "отсутствуют выработки")]
        [InlineData("рядом", "в задании существует выработка, находящаяся от заданной на расстоянии менее 5 м.")]
        [InlineData("старая", "дата бурения выработки раньше 2000 года")]
        [InlineData("вода", "глубина отбора проб воды не должна превышать уровня забоя скважины")]
        [InlineData("фонд", "в фонде существует выработка, находящаяся от заданной на расстоянии менее 5 м.")]
        public void J52_ACriticalFaultBlocksTheInventory(string fault, string message)
        {
            Ui.Run(() =>
            {
                int orId;
                // Five faults are built: an OR with no wells, an extra well 3 m from well 1, a
                // 1998 drilling date, water sampled at 9 m in an 8 m well, and a fund well 2 m
                // away.
                if (fault == "без выработок")
                    orId = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("ИНВ-")).OR_ID;
                else
                {
                    // inside the sheet grid (x < 396000), so that every well has its sheet
                    double x = 300000 + new Random().Next(0, 384) * 250;
                    // x = 300000 + (0…383) × 250 is at most 395750, below 396000. The fund case
                    // first imports a FOD at x − 2 and passes its OR to FundTests.Inventory, so
                    // that earlier well 1 lies 2 m from the new one.
                    if (fault == "фонд")
                        FundTests.Inventory(TcData.Import(TcData.Fod(App.Unique("ИНВФ-"), x - 2, 300000)));
                    GarveVel.DataLoad.dsFGisFOD fod = TcData.Fod(App.Unique("ИНВ-"), x, 300000);
                    var well = (GarveVel.DataLoad.dsFGisFOD._Bur_Row)fod._Bur_.Rows[0];
                    // Well 3 copies well 1 but sits 3 m east: f_XX + 3, with the same y, date and
                    // height.
                    if (fault == "рядом")
                        fod._Bur_.Add_Bur_Row("3", "3", "1", well.d_Date, (double.Parse(well.f_XX, System.Globalization.CultureInfo.InvariantCulture) + 3).ToString(System.Globalization.CultureInfo.InvariantCulture), well.f_YY, well.f_ZZ, "1");
                    if (fault == "старая") well.d_Date = "1998-05-12";
                    // f_GlLO 9 against a bottom layer at 8 m.
                    if (fault == "вода") fod._Hidro_.Rows[0]["f_GlLO"] = "9";
                    orId = TcData.Import(fod);
                }
                OrderResultCard card = App.Main.OpenCard(orId);
                TC.AnswerMessage("Выполнить инвентаризацию", DialogResult.Yes);
                string[] checks = null;
                // enabled starts true, so a checklist that never appears fails Assert.False.
                bool enabled = true;
                TC.Answer<OrderResultInventoryChecklist>(f =>
                {
                    checks = Log(f);
                    enabled = TC.Ctl<SimpleButton>(f, "btnInventory").Enabled;
                });
                TC.Action(card, "Инвентаризация");

                Assert.False(enabled);
                Assert.Contains(checks, c => c.StartsWith("True|") && c.EndsWith(message));
                // DBNull shows that the blocked inventory left OR_INV_NUM unset.
                Assert.Equal(DBNull.Value, TC.Scalar("select OR_INV_NUM from Main.ORDER_RESULT where OR_ID = @p0", orId));
            });
        }

        /// <summary>Opens the OR files of a new order result from its card and runs the body on the files window.</summary>
        private static void WithFiles(Action<OrderResultFiles, int> body)
        {
            // A fresh OR on each call, so its file groups start empty.
            Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("ФАЙЛЫ"));
            OrderResultCard card = App.Main.OpenCard(or.OR_ID);
            // The body runs while the files window is shown, and receives the OR_ID for its
            // queries.
            TC.Answer<OrderResultFiles>(f => body(f, or.OR_ID));
            TC.Action(card, "Файлы");
        }

        private static string MakeFile(string dir, string name, string text)
        {
            // Creates any missing folders on the way; WriteAllText overwrites an existing file.
            System.IO.Directory.CreateDirectory(dir);
            string path = System.IO.Path.Combine(dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void J55_J57_FileGroupAndItsFilesAreKeptTypedAndSavedBack()
        {
            Ui.Run(() =>
            {
                string dir = TC.Folder("orfiles");
                // The name has two dots; the saved row splits at the last one, giving NAME
                // "отчет.v2" and EXT "txt".
                string file = MakeFile(System.IO.Path.Combine(dir, "src"), "отчет.v2.txt", "содержимое отчета");
                string back = System.IO.Path.Combine(dir, "назад.txt");
                DataTable groups = null, files = null;
                int type = 0;
                string opened = null;
                WithFiles((f, orId) =>
                {
                    var vg = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewFileGroups");
                    // A new group row is added and committed through the grid. Only its note is
                    // set, and the program fills in its name with today's date.
                    vg.AddNewRow();
                    vg.SetFocusedRowCellValue("FG_NOTE", "примечание");
                    vg.UpdateCurrentRow();
                    TC.AnswerFile(file);
                    TC.Click(f, "btnLoadFile_Click");
                    var vf = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewFiles");
                    // The first file type of the repository lookup is set on the loaded file's row
                    // and committed.
                    type = Convert.ToInt32(((DataTable)TC.Field<DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit>(f, "repFileType").DataSource).Rows[0]["CLT_ID"]);
                    vf.FocusedRowHandle = 0;
                    vf.SetFocusedRowCellValue("CLT_ID", type);
                    vf.UpdateCurrentRow();
                    // Saving back writes the stored content to back. peFile_Click then places a
                    // copy under CommonAppDataPath, which is read at the end.
                    TC.AnswerFile(back);
                    TC.Click(f, "btnSaveFile_Click");
                    TC.Click(f, "peFile_Click");
                    opened = System.IO.Path.Combine(Application.CommonAppDataPath, "отчет.v2.txt");
                    groups = TC.Sql("select FG_ID, FG_NAME, FG_NOTE from Main.ORDER_RESULT_FILE_GROUP where OR_ID = @p0", orId);
                    files = TC.Sql("select f.NAME, f.EXT, f.CLT_ID from Main.ORDER_RESULT_FILE f join Main.ORDER_RESULT_FILE_GROUP g on g.FG_ID = f.FG_ID where g.OR_ID = @p0", orId);
                });

                // The order of messages is checked: first the save report with the path, then the
                // message raised through peFile_Click.
                Assert.Equal(new[] { "Файл успешно сохранен.\n" + back, "Не найдено программы для запуска выбранного файла." }, Ui.Messages);
                Assert.Equal(1, groups.Rows.Count);
                Assert.Equal("Файлы от " + DateTime.Today.ToString("dd.MM.yyyy"), groups.Rows[0]["FG_NAME"]);
                Assert.Equal("примечание", groups.Rows[0]["FG_NOTE"]);
                Assert.Equal(1, files.Rows.Count);
                Assert.Equal("отчет.v2", files.Rows[0]["NAME"]);
                Assert.Equal("txt", files.Rows[0]["EXT"]);
                Assert.Equal(type, Convert.ToInt32(files.Rows[0]["CLT_ID"]));
                Assert.Equal("содержимое отчета", System.IO.File.ReadAllText(back));
                Assert.Equal("содержимое отчета", System.IO.File.ReadAllText(opened));
            });
        }

        [Fact]
        public void J55_AFileAndThenItsGroupWithTheRestAreDeleted()
        {
            Ui.Run(() =>
            {
                string dir = TC.Folder("ordel");
                int left = -1;
                DataTable groups = null, files = null;
                // One answer covers both delete confirmations, because AnswerMessage answers every
                // matching box.
                TC.AnswerMessage("Удалить", DialogResult.Yes);
                WithFiles((f, orId) =>
                {
                    var vg = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewFileGroups");
                    vg.AddNewRow();
                    vg.UpdateCurrentRow();
                    TC.AnswerFile(MakeFile(dir, "a.txt", "a"));
                    TC.Click(f, "btnLoadFile_Click");
                    TC.AnswerFile(MakeFile(dir, "b.txt", "b"));
                    TC.Click(f, "btnLoadFile_Click");
                    var gf = TC.Field<DevExpress.XtraGrid.GridControl>(f, "gridFiles");
                    TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewFiles").FocusedRowHandle = 0;
                    // Removes the focused first file with the grid navigator, leaving one of the
                    // two files.
                    gf.EmbeddedNavigator.Buttons.DoClick(gf.EmbeddedNavigator.Buttons.Remove);
                    left = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewFiles").RowCount;
                    var gg = TC.Field<DevExpress.XtraGrid.GridControl>(f, "gridFileGroups");
                    vg.FocusedRowHandle = 0;
                    // The group row is focused and selected before removal, and removing it takes
                    // its remaining file with it.
                    vg.SelectRow(0);
                    gg.EmbeddedNavigator.Buttons.DoClick(gg.EmbeddedNavigator.Buttons.Remove);
                    groups = TC.Sql("select FG_ID from Main.ORDER_RESULT_FILE_GROUP where OR_ID = @p0", orId);
                    files = TC.Sql("select f.ORF_ID from Main.ORDER_RESULT_FILE f where f.FG_ID in (select FG_ID from Main.ORDER_RESULT_FILE_GROUP where OR_ID = @p0)", orId);
                });

                Assert.Equal(new[] { "Удалить выбранный файл?", "Удалить выбранную группу файлов?" }, Ui.Messages);
                Assert.Equal(1, left);
                // After the group is removed, neither the group row nor any file row of the OR
                // remains.
                Assert.Equal(0, groups.Rows.Count);
                Assert.Equal(0, files.Rows.Count);
            });
        }

        [Fact]
        public void J56_J57_J58_FolderTreeIsUploadedAsGroupsSearchedAndAGroupIsUnloaded()
        {
            Ui.Run(() =>
            {
                string dir = TC.Folder("ortree");
                // The tree: Отчет holds a.txt, Графика holds b1 and b2, and Пусто holds only
                // Вложенная, which contains c.txt.
                string root = System.IO.Path.Combine(dir, "Отчет");
                MakeFile(root, "a.txt", "a");
                MakeFile(System.IO.Path.Combine(root, "Графика"), "b1.txt", "b1");
                MakeFile(System.IO.Path.Combine(root, "Графика"), "b2.txt", "b2");
                MakeFile(System.IO.Path.Combine(root, "Пусто", "Вложенная"), "c.txt", "c");
                string unload = System.IO.Path.Combine(dir, "выгрузка");
                System.IO.Directory.CreateDirectory(unload);
                string[] names = null, found = new string[3];
                string label = null, focusedGroup = null;
                WithFiles((f, orId) =>
                {
                    TC.AnswerFolder(root);
                    TC.Click(f, "btnLoadDirectory_Click");
                    var vg = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewFileGroups");
                    var vf = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewFiles");
                    // Group names are read from the grid and sorted, so the assertion does not
                    // depend on load order.
                    names = Enumerable.Range(0, vg.RowCount).Select(h => vg.GetRowCellValue(h, "FG_NAME").ToString()).OrderBy(n => n).ToArray();

                    // The filter keeps the file names that start with b.
                    TC.Field<FilterControl>(f, "fltFilesGlobal").FilterString = "StartsWith([NAME], 'b')";
                    TC.Click(f, "btnFind_Click");
                    label = TC.Field<LabelControl>(f, "lblFilesFound").Text;
                    found[0] = vf.GetFocusedRowCellValue("NAME").ToString();
                    // Forward moves to the next found file. The second press starts at the last
                    // match and stays there, so found[2] equals found[1].
                    TC.Click(f, "btnForward_Click");
                    found[1] = vf.GetFocusedRowCellValue("NAME").ToString();
                    TC.Click(f, "btnForward_Click");
                    found[2] = vf.GetFocusedRowCellValue("NAME").ToString();
                    focusedGroup = vg.GetFocusedRowCellValue("FG_NAME").ToString();

                    TC.AnswerFolder(unload);
                    TC.Click(f, "btnSaveAll_Click");
                });

                // Each folder holding files becomes a group named by its path, with parts joined
                // by ". " and ending in ".". Пусто holds no files directly, so it gets no group.
                Assert.Equal(new[] { "Отчет.", "Отчет. Графика.", "Отчет. Пусто. Вложенная." }, names);
                Assert.Equal("Найдено файлов: 2", label);
                Assert.Equal(new[] { "b1", "b2" }, found.Take(2).OrderBy(n => n));
                Assert.Equal(found[1], found[2]);
                Assert.Equal("Отчет. Графика.", focusedGroup);
                Assert.Equal(new[] { "Файлы успешно сохранены." }, Ui.Messages);
                // The group focused after the search is unloaded into a folder named after it,
                // holding just its two files.
                Assert.Equal(new[] { "b1.txt", "b2.txt" }, System.IO.Directory.GetFiles(System.IO.Path.Combine(unload, "Отчет. Графика."))
                    .Select(System.IO.Path.GetFileName).OrderBy(n => n).ToArray());
            });
        }

        [Fact]
        public void J59_ReturnOfAnOrderResultToTheArchiveWritesNothing()
        {
            Ui.Run(() =>
            {
                int orId = TcData.ImportOr(App.Unique("ВОЗВРАТ"));
                OrderResultCard card = App.Main.OpenCard(orId);
                string caption = null;
                // Save is pressed with a note, yet the assertions expect nothing in the boreholes
                // to change.
                TC.Answer<OrdersBackToFund>(f =>
                {
                    caption = f.Text;
                    TC.Ctl<MemoEdit>(f, "BC_NOTE").Text = "возврат";
                    TC.Ctl<SimpleButton>(f, "btnSave").PerformClick();
                });
                TC.Action(card, "Вернуть в архив");

                Assert.Empty(Ui.Messages);
                Assert.Equal("Вернуть в архив", caption);
                // Both boreholes of the OR, well 1 and sounding point 2, keep status A.
                Assert.Equal(new object[] { "A", "A" }, TC.Sql("select b.STATUS from Main.BOREHOLL b join Main.ORDER_RESULT_BOREHOLL o on o.BH_ID = b.BH_ID where o.OR_ID = @p0", orId)
                    .Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            });
        }

        [Theory]
        [InlineData("t_P219", true)]
        [InlineData("t_P000", false)]
        public void J130_TaskRightsComeFromTheRolesOfTheUser(string task, bool granted)
        {
            Ui.Run(() =>
            {
                // App.Main is evaluated before the rights check; KeepAlive only keeps the
                // reference from being dropped.
                GC.KeepAlive(App.Main);
                Assert.Equal(granted, Utils.UserTaskAccess(task));
            });
        }

        [Theory]
        [InlineData(true, "A", "A", true)]
        [InlineData(false, "A", "A", false)]
        [InlineData(true, "B", "A", false)]
        [InlineData(true, "R", "A", false)]
        [InlineData(true, "H", "R", false)]
        public void J131_BoreholesOfTheCardAreEditableOnlyInAnActiveResultOfTheUser(bool own, string orStatus, string bhStatus, bool editable)
        {
            Ui.Run(() =>
            {
                int orId = TcData.ImportOr(App.Unique("ПРАВА"));
                // The executor is the current user, or an id 1000 higher for a foreign OR. The
                // trailing select 1 gives the update a table to return.
                TC.Sql("update Main.ORDER_RESULT set USER_ID_EXEC = @p0, OR_STATUS = @p1 where OR_ID = @p2; select 1", own ? CommonUtils.CurrentUserID : CommonUtils.CurrentUserID + 1000, orStatus, orId);
                TC.Sql("update Main.BOREHOLL set STATUS = @p0 where BH_ID = @p1; select 1", bhStatus, TcData.Bh(orId, "1"));
                OrderResultCard card = App.Main.OpenCard(orId);
                Ui.Pump();

                // Only the first case is editable: the user's own OR in status A, with its well in
                // A. The card's borehole and the two Utils checks must agree.
                Assert.Equal(editable, card.Boreholls[0].EditEnabled);
                Assert.Equal(editable, Utils.IsOrderResultEditable(card.DBHelper, orId) && Utils.IsBorehollEditable(card.DBHelper, TcData.Bh(orId, "1")));
                // Both OrderResult constructors, and TBoreholl, must map the stored letters
                // through Consts.GetProcessingStatus.
                Assert.Equal(Consts.GetProcessingStatus(orStatus), new GarveVel.CoreClasses.OrderResult(orId).OR_STATUS());
                Assert.Equal(Consts.GetProcessingStatus(orStatus), new GarveVel.CoreClasses.OrderResult(card.DBHelper, orId).OR_STATUS());
                Assert.Equal(Consts.GetProcessingStatus(bhStatus), new GarveVel.CoreClasses.TBoreholl(TcData.Bh(orId, "1")).STATUS());
            });
        }

        [Fact]
        public void J131_CancelledOrderOpensReadOnly()
        {
            Ui.Run(() =>
            {
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("ОТМЕНА"));
                // Order status B is expected to open the order form read-only.
                TC.Sql("update Main.ORDERS set STATUS = 'B' where ORDER_ID = @p0; select 1", or.ORDER_ID);
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                string caption = null, exit = null;
                bool save = true;
                // No button is pressed; TC.Answer cancels the form after the values are read.
                TC.Answer<OrderProps>(f =>
                {
                    caption = f.Text;
                    save = TC.Ctl<SimpleButton>(f, "btnOK").Visible;
                    exit = TC.Ctl<SimpleButton>(f, "btnCancel").Text;
                });
                TC.Action(card, "Уведомление");

                Assert.Equal("Свойства уведомления (задания) - только просмотр", caption);
                Assert.False(save);
                Assert.Equal("Выход", exit);
            });
        }

        [Fact]
        public void J134_OrderInfoBecomesARowOfTheGivenStructure()
        {
            // structure is an empty ORDERS table of a fresh Main dataset.
            var structure = new Main().ORDERS;
            DataRow row = new OrderInfo(structure)
            {
                ORDER_ID = 7, ORDER_PERM_NUM = "12/24", ORDER_TYPE = 2, ORDER_CUST = "Заказчик",
                ORDER_PERM_DATE = null, CurrentDate = DateTime.Today, OI_TYPE = 2
            }.ToDataRow();

            // The row takes the table's schema but is detached, so the table stays empty. The null
            // permit date becomes DBNull.
            Assert.Same(structure, row.Table);
            Assert.Equal(DataRowState.Detached, row.RowState);
            Assert.Equal(0, structure.Rows.Count);
            Assert.Equal(7, row["ORDER_ID"]);
            Assert.Equal("12/24", row["ORDER_PERM_NUM"]);
            Assert.Equal(DBNull.Value, row["ORDER_PERM_DATE"]);
            Assert.Equal("Заказчик", row["ORDER_CUST"]);
        }

    }
}
