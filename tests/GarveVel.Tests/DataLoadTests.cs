/*
 * Tests the program's data loaders and exports: FGIS FOD import, check, update and export;
 * Formular XML export, import and update; the Formular DB import; the register of archive reports;
 * and borehole passports. Fod and AddLayer build an in-memory dsFGisFOD, and TcData.Import turns
 * it into an order result. Most tests start from such a result under a fresh notification number
 * and point, so runs do not share rows. The helpers answer file and folder dialogs, open windows
 * from the main menu or the card's tool strip, and press buttons. Results are read back by SQL and
 * from the protocol rows, ordered by NMB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.Logging;
using GarveVel.DataLoad;
using Xunit;

namespace GarveVel.Tests
{
    /// <summary>
    /// Jobs J104–J115: the loaders of the "Загрузка данных" menu and the FOD exports of the OR card.
    /// Jet (Excel), the Paradox ODBC driver and the SQL Server restore don't exist here: those jobs are
    /// run up to the call that needs them, and the code after it is driven on a filled data set.
    /// </summary>
    public class DataLoadTests
    {
        /// <summary>
        /// Shared source of random numbers: NewPoint locks it, and the permit and passport tests
        /// draw their numbers from it too.
        /// </summary>
        static readonly Random rnd = new Random();
        /// <summary>
        /// Formats the numbers written into FOD strings with a '.' decimal point whatever the host
        /// culture, e.g. 100500.3 gives "100500.3", never "100500,3". The archive test declares a
        /// local string named inv that hides this field.
        /// </summary>
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        #region helpers

        /// <summary>
        /// Goes through IButtonControl, so any button control implementing that interface can be
        /// pressed by its field name.
        /// </summary>
        static void Click(Form f, string button)
        {
            TC.Field<IButtonControl>(f, button).PerformClick();
        }

        /// <summary>The protocol lines of a loader form.</summary>
        static List<string> Protocol(Form f, string ds = "dsLog")
        {
            // Sorting by NMB gives the lines in the order they were written. Most loader forms
            // keep their log in "dsLog"; the mass export passes "dsDataLoadLog".
            return TC.Field<dsDataLoadLog>(f, ds).dtDataLoadLog.OrderBy(r => r.NMB).Select(r => r.Name).ToList();
        }

        /// <summary>Answers the next file dialog: types the path and presses its Open/Save button.</summary>
        static void AnswerFile(string path)
        {
            Ui.Answer(f =>
            {
                // Only windows whose owner is a FileDialog are answered; returning false leaves
                // any other window alone.
                var dlg = Owner(f) as FileDialog;
                if (dlg == null) return false;
                // The path goes into the dialog's own name box and Open/Save is pressed, so the
                // dialog handles the text as if typed. ImportFormular passes several quoted names
                // separated by spaces.
                TC.Field<ComboBox>(dlg, "fileNameComboBox").Text = path;
                TC.Field<Button>(dlg, "openSaveButton").PerformClick();
                return true;
            });
        }

        /// <summary>Answers the next folder dialog with the folder.</summary>
        static void AnswerFolder(string path)
        {
            Ui.Answer(f =>
            {
                var dlg = Owner(f) as FolderBrowserDialog;
                if (dlg == null) return false;
                // The folder is set directly on the dialog, and the window is closed with OK
                // instead of a button press.
                dlg.SelectedPath = path;
                f.DialogResult = DialogResult.OK;
                return true;
            });
        }

        static CommonDialog Owner(Form f)
        {
            // Reads the private "owner" field of the dialog's window. The result is null when
            // there is no such field or it holds no CommonDialog, so both answer helpers reject
            // ordinary windows.
            FieldInfo fi = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? null : fi.GetValue(f) as CommonDialog;
        }

        /// <summary>Opens a window from the main menu and returns it.</summary>
        static T Menu<T>(string text) where T : Form
        {
            // Only the drop-down items under each top-level menu item are searched. Single throws
            // when no item, or more than one, has the text. Cast throws if a top-level item is not
            // a ToolStripMenuItem.
            TC.Field<MenuStrip>(App.Main, "menuMain").Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == text).PerformClick();
            Ui.Pump();
            // Last gives the most recently opened form of the type, not one an earlier test left
            // open.
            return Application.OpenForms.OfType<T>().Last();
        }

        static void CardAction(OrderResultCard card, string text)
        {
            // Matches the card's tool strip item by its exact text; Single throws when the text is
            // missing or repeated.
            TC.Field<ToolStrip>(card, "tools").Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        static string Temp(string name)
        {
            // Each call gives a new folder: the name plus the first 8 hex digits of a new Guid,
            // e.g. "j111-3fa8b2c1", under the temp folder's "garvevel-te". CreateDirectory also
            // creates the missing parents.
            string dir = Path.Combine(Path.GetTempPath(), "garvevel-te", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Mono's OleDbConnection throws from its constructor and again from its finalizer, which
        /// aborts the process unless the host's .config sets legacyUnhandledExceptionPolicy.
        /// </summary>
        static void RequireSurvivableOleDb()
        {
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // Only checks that the setting's name occurs in the config text. A missing setting
            // fails the test with this message before any OleDb object is created.
            Assert.True(File.Exists(config) && File.ReadAllText(config).Contains("legacyUnhandledExceptionPolicy"),
                "the test host's config (" + config + ") lacks <legacyUnhandledExceptionPolicy enabled=\"1\"/>: a Jet call would abort the run");
        }

        /// <summary>A point no other test run uses (a 2 km square, 10 cm steps).</summary>
        static double[] NewPoint()
        {
            // Next(20000) gives 0..19999 and /10.0 gives 0..1999.9, so both axes fall in [100000,
            // 101999.9]. For example, 12345 becomes 101234.5. The lock keeps the shared Random
            // consistent when tests run in parallel.
            lock (rnd) return new[] { 100000 + rnd.Next(20000) / 10.0, 100000 + rnd.Next(20000) / 10.0 };
        }

        /// <summary>
        /// A FGIS FOD as LoadDataFromFOD leaves it: title (APU, ZAKAZ), well 1 with two layers (ИГЭ 1 and
        /// 2), a sample with physical values and groundwater; static sounding 2 with three readings.
        /// With data = false only the Bur rows.
        /// </summary>
        static dsFGisFOD Fod(string apu, string zakaz, double[] xy, bool data = true)
        {
            // Values are stored as strings, as a sheet read would leave them; only the DEEP
            // columns are numeric.
            var ds = new dsFGisFOD();
            if (zakaz != null) ds._Titul_.Add_Titul_Row("ZAKAZ", zakaz); // the import reads no ZAKAZ after APU
            ds._Titul_.Add_Titul_Row("APU", apu);
            // Bur rows 1 and 2 carry i_BSD 1 and 2, and after import they are the boreholes of
            // kinds 1 and 2 that Boreholes lists. Their dates are "2021-05-11" and "2021-05-12".
            foreach (int n in new[] { 1, 2 })
            {
                var b = ds._Bur_.New_Bur_Row();
                b.i_Bur = n.ToString(); b.c_Bur = n.ToString(); b.i_BSD = n.ToString(); b.d_Date = "2021-05-1" + n;
                // Row 2 lies 10 m further along X. With xy = {100500.3, 101000}, row 1 gets X
                // "100500.3" and row 2 gets "100510.3". Both get mouth elevation 12.5.
                b.f_XX = (xy[0] + 10 * (n - 1)).ToString(inv); b.f_YY = xy[1].ToString(inv); b.f_ZZ = "12.5"; b.i_NFC = "1";
                ds._Bur_.Add_Bur_Row(b);
            }
            // With data false the result holds only the title and the Bur rows. The update tests
            // import this to get an OR whose boreholes are empty, then update it with the full
            // FOD.
            if (!data) return ds;
            // layer 1: супесь (A 2) серая (B 1), песчанистая (C 1), пластичная (D 2), aIV (G 4),
            // с растительными остатками (H 11); layer 2: песок (A 1) темно-серый (B 2)
            AddLayer(ds, "2.5", "1", "2", "1", "1", "2", "4", "11");
            // Layer 2 passes null for C, so AddLayer leaves C, D, G and H1 unset; the description
            // comes out as just "Песок темно-серый."
            AddLayer(ds, "6", "2", "1", "2", null, null, null, null);
            var f = ds._FizGr_.New_FizGr_Row();
            // One sample at 3 m in well 1, above both the well depth 6 and the water at 4 m. Its W
            // 0.21, ρ 1.98 and ρs 2.7 are the values the import test reads back.
            f.i_Bur = "1"; f.f_GL = "3"; f.DEEP = 3; f.W = "0.21"; f.PFIZ = "1.98"; f.PS = "2.7";
            ds._FizGr_.Add_FizGr_Row(f);
            var h = ds._Hidro_.New_Hidro_Row();
            // Water appeared at 4 m and settled at 3.5 m on 2021-05-11, the drilling date of row
            // 1. The "water date" case moves it one day earlier.
            h.i_Bur = "1"; h.f_GlLO = "4"; h.f_GlHI = "3.5"; h.d_Date = "2021-05-11"; h.DEEP = 4;
            ds._Hidro_.Add_Hidro_Row(h);
            // Readings at F2 = 0.5, 1.0 and 1.5 m, all with F1 "2". The import puts all three on
            // borehole 2 and gives it the depth 1.5 of the last reading.
            for (int i = 1; i <= 3; i++)
            {
                var z = ds._Zond_.New_Zond_Row();
                z.F1 = "2"; z.F2 = (i * 0.5).ToString(inv); z.F3 = (i * 2).ToString(); z.F4 = "0.1";
                ds._Zond_.Add_Zond_Row(z);
            }
            return ds;
        }

        static dsFGisFOD._Sloi_Row AddLayer(dsFGisFOD ds, string depth, string ige, string a, string b, string c, string d, string g, string h1)
        {
            var s = ds._Sloi_.New_Sloi_Row();
            // Every layer belongs to well 1. The depth string is parsed with the invariant culture
            // into DEEP, so "6.04" becomes 6.04.
            s.i_Bur = "1"; s.f_GL = depth; s.i_Leg = ige; s.DEEP = double.Parse(depth, inv); s.i_A = a; s.i_B = b;
            // i_H1 is set through the string indexer, not a typed property. A null c leaves the C,
            // D, G and H1 codes unset.
            if (c != null) { s.i_C = c; s.i_D = d; s.i_G = g; s["i_H1"] = h1; }
            ds._Sloi_.Add_Sloi_Row(s);
            return s;
        }

        static FGisFODImport NewFgisImport()
        {
            App.Main.ToString(); // the program started: App.config, DBEngine, user
            // A new dsDataLoadLog for each import, so Protocol(imp) holds only this import's
            // lines.
            return new FGisFODImport { log = new Logging(new dsDataLoadLog(), null, null) };
        }

        static List<string> Protocol(FGisFODImport imp)
        {
            // Same NMB ordering as the form overload, read from the log's "ds".
            return TC.Field<dsDataLoadLog>(imp.log, "ds").dtDataLoadLog.OrderBy(r => r.NMB).Select(r => r.Name).ToList();
        }

        /// <summary>An OR with data entered by the FGIS import, under a new notification.</summary>
        static int NewFgisOrderResult(out string perm)
        {
            // The same unique number is both APU and the base of ZAKAZ ("…-П"). ZAKAZ becomes the
            // OR's field number and the base of the Formular export's file name.
            perm = App.Unique("ТЕ");
            return TcData.Import(Fod(perm, perm + "-П", NewPoint()));
        }

        /// <summary>Boreholes of an OR: kind, status, depth, strata, samples, static readings, groundwater.</summary>
        static DataTable Boreholes(int orId)
        {
            // Rows are sorted by BH_KIND, so the well (kind 1) comes before the sounding (kind 2).
            // STRATA counts the strata of the OR's link, so a borehole linked to other ORs does
            // not add theirs.
            return TC.Sql(@"select b.BH_ID, b.BH_KIND, b.STATUS, b.BH_DEPTH, b.BH_NUM_FIELD,
  (select count(*) from Main.BOREHOLL_STRATUM s where s.OSB_ID = o.OSB_ID) as STRATA,
  (select count(*) from Main.SOIL_SAMPLE ss where ss.BH_ID = b.BH_ID) as SAMPLES,
  (select count(*) from Main.BOREHOLL_PROBING_STATIC p where p.BH_ID = b.BH_ID) as READINGS,
  (select count(*) from Main.GROUNDWATER g where g.BH_ID = b.BH_ID) as WATER
from Main.ORDER_RESULT_BOREHOLL o inner join Main.BOREHOLL b on b.BH_ID = o.BH_ID
where o.OR_ID = @p0 order by b.BH_KIND", orId);
        }

        static string Cells(DataTable t)
        {
            // Drops the first column (BH_ID). "1;A;6;1;2;1;0;1" reads: kind 1, status A, depth 6,
            // field number 1, 2 strata, 1 sample, 0 readings, 1 water record. A null value gives
            // an empty cell, so the empty-borehole test turns ";;" into ";0;".
            return string.Join(" | ", t.Rows.Cast<DataRow>().Select(r => string.Join(";", r.ItemArray.Skip(1))));
        }

        static string ExportXml(int orId, string dir)
        {
            // Index [0] throws when the OR is not among the rows offered for FOD export.
            DataRow row = new MainDBHelper().GetORForFODExport().Select("OR_ID = " + orId)[0];
            string name;
            // The method returns the file name it chose in name; the full path is built from it.
            Utils.ExportOrderResultToXML(new MainDBHelper(), row, dir, out name);
            return Path.Combine(dir, name);
        }

        #endregion

        #region J104, J105: permits from Paradox (Windows only: the Paradox ODBC driver)

        [Fact]
        public void PermitHelpersFindOrAddTermsAndKnowTheStoredPermits()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                var h = new DataLoadDBHelper();
                string purpose = App.Unique("Цель");
                // Looking the purpose up again in upper case returns the same id, so lookup
                // ignores case and adds no second term.
                int id = h.GetPuproseID(purpose);
                Assert.Equal(id, h.GetPuproseID(purpose.ToUpper()));
                string org = App.Unique("ООО Изыскатель");
                // The second call with the same details returns the first id instead of adding
                // another organisation.
                int orgId = h.GetOrgID(org, "ООО", "Адрес", "", "", "", "", "");
                Assert.Equal(orgId, h.GetOrgID(org, "ООО", "Адрес", "", "", "", "", ""));

                // Four digits padded with zeros, a dash and a unique suffix, e.g. "0042-г…", so
                // RazrExists starts out false.
                string perm = string.Format("{0}-{1}", rnd.Next(10000).ToString().PadLeft(4, '0'), App.Unique("г"));
                Assert.False(h.RazrExists(perm));
                // The permit is stored as an order: GetRazrID returns the ORDER_ID whose customer,
                // executor and work kind are checked below.
                h.AddRazr(h.GetPrefiksID("%неизвестно%"), orgId, h.GetDestID("Неизвестно"), id, perm, "Заказчик", "З-1",
                    new DateTime(2024, 3, 1), new DateTime(2024, 9, 1), "", DateTime.MinValue, "5", "Центральный");
                Assert.True(h.RazrExists(perm));
                DataRow order = TC.Sql("select ORDER_CUST, CLT_ID_EXECUTOR, CLT_ID_WORK_KIND from Main.ORDERS where ORDER_ID = @p0", h.GetRazrID(perm)).Rows[0];
                Assert.Equal("Заказчик", order["ORDER_CUST"].ToString());
                Assert.Equal(orgId, Convert.ToInt32(order["CLT_ID_EXECUTOR"]));
                Assert.Equal(id, Convert.ToInt32(order["CLT_ID_WORK_KIND"]));
            });
        }

        #endregion

        #region J106, J107: FGIS FOD import and update

        [Fact]
        public void FgisFodBecomesANewOrderResultWithBoreholesLayersLabDataAndSounding()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                string perm;
                int orId = NewFgisOrderResult(out perm);

                DataRow or = TC.Sql(@"select r.OR_FIELD_NUM, r.USER_ID_EXEC, o.ORDER_CUST from Main.ORDER_RESULT r
                    inner join Main.ORDERS o on o.ORDER_ID = r.ORDER_ID where r.OR_ID = @p0", orId).Rows[0];
                // The field number comes from the ZAKAZ title row.
                Assert.Equal(perm + "-П", or["OR_FIELD_NUM"]);
                // The FOD carries no customer, so the order gets the value "Неизвестно".
                Assert.Equal("Неизвестно", or["ORDER_CUST"]);
                // The OR's executor is the user the program started with.
                Assert.Equal(CommonUtils.CurrentUserID, Convert.ToInt32(or["USER_ID_EXEC"]));
                // well: depth of the last layer, 2 strata, 1 sample, water; sounding: depth of the last reading
                Assert.Equal("1;A;6;1;2;1;0;1 | 2;A;1.5;2;0;0;3;0", Cells(Boreholes(orId)));

                // Joining through GEOTECH_BODY gives each stratum's IGE number; the order by
                // BS_NMB keeps the layer order.
                DataTable strata = TC.Sql(@"select s.BS_DEPTH, s.BS_MARK, g.GB_NMB, d.SD_TEXT from Main.BOREHOLL_STRATUM s
                    inner join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID
                    inner join Main.GEOTECH_BODY g on g.GB_ID = s.GB_ID
                    inner join Main.SOIL_DESCRIPTION d on d.SD_ID = s.SD_ID where o.OR_ID = @p0 order by s.BS_NMB", orId);
                // BS_MARK is the mouth elevation 12.5 minus the depth, so 12.5 − 2.5 = 10 and 12.5
                // − 6 = 6.5. The descriptions are built from the A–H codes given in Fod.
                Assert.Equal("2.5;10;1;Супесь серый, песчанистая, пластичная, с растительными остатками. | 6;6.5;2;Песок темно-серый.",
                    string.Join(" | ", strata.Rows.Cast<DataRow>().Select(r => string.Join(";", r.ItemArray))));

                // W, ρ, ρs as read, and the porosity worked out by uspCalculateFactorValues
                DataTable values = TC.Sql(@"select v.FT_ID, v.FV_VALUE from Main.SOIL_FACTOR_VALUE v
                    inner join Main.SOIL_FACTOR_PHYSICAL p on p.FP_ID = v.FP_ID inner join Main.SOIL_SAMPLE s on s.SS_ID = p.SS_ID
                    inner join Main.ORDER_RESULT_BOREHOLL o on o.BH_ID = s.BH_ID where o.OR_ID = @p0 order by v.FT_ID", orId);
                // ToDictionary throws if an FT_ID occurs twice, so each factor must have a single
                // value.
                var byId = values.Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r[0]), r => Convert.ToDouble(r[1]));
                Assert.Equal(0.21, byId[(int)Consts.LabTypePhysical.Natural_Humidity]);
                Assert.Equal(1.98, byId[(int)Consts.LabTypePhysical.Volume_Weight]);
                Assert.Equal(2.7, byId[(int)Consts.LabTypePhysical.Density]);
                // Only three values were read, so a fourth or more can only come from the
                // calculation.
                Assert.True(byId.Count > 3, "no calculated values");
            });
        }

        [Fact]
        public void FgisFileAfterAFailedOneInTheSameRunGetsItsCalculatedValues()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                // the first file's well has no mouth elevation, so its import fails; the second file still gets porosity etc.
                dsFGisFOD bad = Fod(App.Unique("ТЕ"), null, NewPoint());
                // Both FODs use unique numbers and points; the missing mouth elevation is the only
                // difference.
                bad._Bur_[0].Setf_ZZNull();
                int orId = TcData.Import(Fod(App.Unique("ТЕ"), null, NewPoint()), null, bad);
                // More than the three read values means the calculation ran for the good file
                // despite the earlier failure.
                Assert.True(Convert.ToInt32(TC.Scalar(@"select count(*) from Main.SOIL_FACTOR_VALUE v
                    inner join Main.SOIL_FACTOR_PHYSICAL p on p.FP_ID = v.FP_ID inner join Main.SOIL_SAMPLE s on s.SS_ID = p.SS_ID
                    inner join Main.ORDER_RESULT_BOREHOLL o on o.BH_ID = s.BH_ID where o.OR_ID = @p0", orId)) > 3, "no calculated values");
            });
        }

        [Theory]
        [InlineData("clean", 0, "все проверки пройдены успешно")]
        [InlineData("no layers", 1, "Отсутствуют сведения в таблице \"Послойное описание скважин бурения\"")]
        [InlineData("no sounding", 1, "Отсутствуют сведения в таблице \"Зондирование\"")]
        [InlineData("old date", 1, "Дата бурения некорректна (ранее 2000 года)")]
        [InlineData("deep sample", 1, "Физические показатели: глубина отбора проб не должна превышать глубины скважины")]
        [InlineData("fractions", 1, "сумма фракций гранулометрического состава не равна 100% (сумма = 90")]
        [InlineData("zero value", 1, "содержится недопустимое значение для параметра")]
        [InlineData("water date", 1, "Дата появления и установления уровня грунтовых вод не должна быть раньше даты бурения скважины")]
        [InlineData("same depth", 0, "Глубина подошвы слоя в скважине повторяется для значения 6")] // a warning only
        public void FgisCheckReportsEachFault(string fault, int expected, string message)
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                // APU "x" is enough here: CheckDataSet reads the FOD without importing it.
                dsFGisFOD fod = Fod("x", null, NewPoint());
                switch (fault)
                {
                    // water chemistry with a positive Fe_Al2O3 is no fault
                    case "clean": var c = fod._Him_.New_Him_Row(); c.i_Bur = "1"; c.f_GL = "4"; c.DEEP = 4; c.Fe_Al2O3 = "0.5"; fod._Him_.Add_Him_Row(c); break;
                    // Samples and water are cleared too, so that only the missing-layer rule
                    // reports (expected count 1).
                    case "no layers": fod._Sloi_.Clear(); fod._FizGr_.Clear(); fod._Hidro_.Clear(); break;
                    case "no sounding": fod._Zond_.Clear(); break;
                    case "old date": fod._Bur_[0].d_Date = "1999-12-31"; break;
                    // A sample at 6.5 m lies below the well's depth of 6.
                    case "deep sample": fod._FizGr_[0].f_GL = "6.5"; break;
                    // R01 + R02 = 40 + 50 = 90 with no other fractions, so the sum is not 100 and
                    // the message shows "90".
                    case "fractions": fod._FizGr_[0].R01 = "40"; fod._FizGr_[0].R02 = "50"; break;
                    // A zero natural humidity is rejected as a value.
                    case "zero value": fod._FizGr_[0].W = "0"; break;
                    // One day before the well's drilling date of 2021-05-11.
                    case "water date": fod._Hidro_[0].d_Date = "2021-05-10"; break;
                    // A layer at 6.04 next to the one at 6 is reported as a repeat of "6", but as
                    // a warning, so the error count stays 0.
                    case "same depth": AddLayer(fod, "6.04", "2", "1", "2", null, null, null, null); break;
                }
                // A new import object for each case, so its log holds only this check.
                FGisFODImport imp = NewFgisImport();
                imp.dsFOD = fod;
                // The return value is the number of faults found; each faulty case must give
                // exactly one.
                Assert.Equal(expected, imp.CheckDataSet(1));
                Assert.Contains(Protocol(imp), l => l.Contains(message));
            });
        }

        [Fact]
        public void FgisCheckFindsAFundBoreholeNearby()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                string perm;
                int orId = NewFgisOrderResult(out perm);
                DataRow well = Boreholes(orId).Rows[0];
                var xy = TC.Sql("select BH_COORD_X, BH_COORD_Y from Main.BOREHOLL where BH_ID = @p0", well["BH_ID"]).Rows[0];
                // 0.3 m along X from the stored well, inside the 0.5 m radius of the message.
                double[] point = { Convert.ToDouble(xy[0]) + 0.3, Convert.ToDouble(xy[1]) };
                FGisFODImport imp = NewFgisImport();
                imp.dsFOD = Fod("x", null, point);
                // The borehole found belongs to an OR in work, so it is not counted.
                Assert.Equal(0, imp.CheckDataSet(1));   // an OR borehole in work is not the Fund

                // Giving the borehole the committed status makes it part of the Fund.
                TC.Sql("update Main.BOREHOLL set STATUS = @p0 where BH_ID = @p1; select 1",
                    Consts.GetProcessingStatus(Consts.ProcessingStatus.CommitProcessing), well["BH_ID"]);
                imp = NewFgisImport();
                imp.dsFOD = Fod("x", null, point);
                // A new import object, so the protocol holds only this check's lines.
                Assert.Equal(1, imp.CheckDataSet(1));
                Assert.Contains("Существуют выработки, находящиеся от данной выработки на расстоянии менее 0.5 м.", Protocol(imp));
                imp = NewFgisImport();
                // The same point with X and Y swapped; with argument 2, CheckDataSet still finds
                // the Fund borehole.
                imp.dsFOD = Fod("x", null, new[] { point[1], point[0] });
                Assert.Equal(1, imp.CheckDataSet(2)); // axes swapped back to the same point
            });
        }

        [Fact]
        public void FgisLayersAndSamplesSkipRepeatedDepthsAndSamplesBelowTheBorehole()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                dsFGisFOD fod = Fod(App.Unique("ТЕ"), null, NewPoint());
                // A second layer at depth 6 repeats the last one, and the sample at 7 m lies below
                // the well's 6 m.
                AddLayer(fod, "6", "2", "3", "1", null, null, null, null);
                var f = fod._FizGr_.New_FizGr_Row();
                f.i_Bur = "1"; f.f_GL = "7"; f.DEEP = 7; f.W = "0.3";
                fod._FizGr_.Add_FizGr_Row(f);
                // Neither extra row is stored: the counts match the plain Fod result (2 strata, 1
                // sample).
                int orId = TcData.Import(fod);
                Assert.Equal("1;A;6;1;2;1;0;1", Cells(Boreholes(orId)).Split('|')[0].Trim());
            });
        }

        /// <summary>Runs FGisFODLoadForUpdate on a FOD as its Jet read would have left it.</summary>
        static List<string> UpdateFgis(dsFGisFOD fod)
        {
            var form = Menu<FGisFODLoadForUpdate>("Обновление из ФОД ФГИС ГФ...");
            // The form's own import object, so its log feeds the form's protocol.
            FGisFODImport imp = TC.Field<FGisFODImport>(form, "oFODImport");
            imp.dsFOD = fod;
            // The start line is written before iStep is read, so iFirstStep marks the step after
            // it.
            imp.LogRecordAdd("Обновление данных Фонда из выбранных ФОД", true); // as btnLoadData_Click starts
            TC.Set(form, "iFirstStep", imp.iStep);
            TC.Set(form, "ds", fod);
            // One file name at index 0: LoadDataProcess works on that single entry with ds as its
            // data.
            TC.Set(form, "sFiles", new[] { "fod.xls" });
            TC.Set(form, "sFilesCurIndex", 0);
            TC.Call(form, "LoadDataProcess");
            return Protocol(form);
        }

        [Fact]
        public void FgisUpdateFillsTheEmptyBoreholesOfTheOrderResultOnce()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                string perm = App.Unique("ТЕ");
                double[] xy = NewPoint();
                // The OR is built from Bur rows only, so both boreholes start with no depth and no
                // data.
                int orId = TcData.Import(Fod(perm, null, xy, false));
                // Depth is null, which Cells renders as an empty cell; the Replace turns it into 0
                // for the comparison.
                Assert.Equal("1;A;0;1;0;0;0;0 | 2;A;0;2;0;0;0;0", Cells(Boreholes(orId)).Replace(";;", ";0;"));

                // Same number and point as the import, so both boreholes are matched by
                // coordinates and kind and filled.
                List<string> log = UpdateFgis(Fod(perm, null, xy));
                Assert.Contains("Данные по выработке '1' (Скважина) обновлены", log);
                Assert.Contains("Сохранение данных в БД", log);
                Assert.Equal("1;A;6;1;2;1;0;1 | 2;A;1.5;2;0;0;3;0", Cells(Boreholes(orId)));
                // One geotechnical body per IGE (1 and 2) in the OR.
                Assert.Equal(2L, Convert.ToInt64(TC.Scalar("select count(*) from Main.GEOTECH_BODY where OR_ID = @p0", orId)));

                // The well now holds data, so a second update is refused and nothing is doubled.
                log = UpdateFgis(Fod(perm, null, xy));
                Assert.Contains("Выработка '1' содержит данные - обработка выработки прекращена", log);
                Assert.Contains("Обновление данных из ФОД не произведено", log);
                Assert.Equal("1;A;6;1;2;1;0;1 | 2;A;1.5;2;0;0;3;0", Cells(Boreholes(orId)));
            });
        }

        [Fact]
        public void FgisUpdateStopsAtAnUnknownNotificationOrAnUnknownBorehole()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                // A notification no OR has stops the update at once.
                Assert.Contains("Уведомление не найдено - обработка ФОД прекращена", UpdateFgis(Fod(App.Unique("НЕТ"), null, NewPoint())));

                string perm = App.Unique("ТЕ");
                // The OR and the update FOD use two different NewPoint calls, so no borehole
                // matches by coordinates and kind.
                int orId = TcData.Import(Fod(perm, null, NewPoint(), false));
                List<string> log = UpdateFgis(Fod(perm, null, NewPoint()));
                Assert.Contains(log, l => l.StartsWith("Выработка '1' по заданным координатам и виду (Скважина) не найдена"));
                Assert.Contains("Обновление данных из ФОД не произведено", log);
            });
        }

        #endregion

        #region J108: FGIS FOD export (Windows only past the template copy: Jet INSERTs)

        [Fact]
        public void FgisExportCopiesTheTemplateToTheChosenFileThenNeedsJet()
        {
            // Called outside Ui.Run, so a host without the setting fails before any OleDb work
            // starts.
            RequireSurvivableOleDb();
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                OrderResultCard card = App.Main.OpenCard(orId);
                // The answer is registered before the action, which opens the save dialog.
                string target = Path.Combine(Temp("fgisexp"), "fg.xls");
                AnswerFile(target);
                CardAction(card, "Экспорт в ФОД ФГИС");

                // The chosen file is a byte-for-byte copy of the template shipped under Resources.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "Resources", "FOD_TEMPLATE.xls")), File.ReadAllBytes(target));
                // The single message expected is the error from the Jet INSERTs after the copy.
                Assert.Single(Ui.Messages); // the error of the Jet INSERTs
            });
        }

        [Fact]
        public void FgisEncodeGivesBackTheCodesTheImportDecoded()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                // SD_ID of the first stratum, described in Fod with codes A 2, B 1, C 1, D 2, G 4,
                // H 11.
                int sd = Convert.ToInt32(TC.Scalar(@"select s.SD_ID from Main.BOREHOLL_STRATUM s inner join Main.ORDER_RESULT_BOREHOLL o
                    on o.OSB_ID = s.OSB_ID where o.OR_ID = @p0 and s.BS_NMB = 1", orId));
                var ta = new GarveVel.DataLoad.dsFGisClassDecodeTableAdapters.uspFoxGisEncodeTableAdapter();
                // Points the generated adapter at the database the program uses.
                ta.Connection.ConnectionString = DBEngine.connectionString;
                // The codes come back in the same order as AddLayer's arguments for layer 1.
                var r = (dsFGisClassDecode.uspFoxGisEncodeRow)ta.GetData(1, sd).Rows[0];
                Assert.Equal(new object[] { 2, 1, 1, 2, 4, 11 }, new object[] { r.i_A, r.i_B, r.i_C, r.i_D, r.i_G, r["i_H_1"] });
            });
        }

        #endregion

        #region J109–J112: Formular XML

        [Fact]
        public void CardExportsTheOrderResultToAFormularXmlThatTheImportAccepts()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                OrderResultCard card = App.Main.OpenCard(orId);
                // Answers the test-type window by pressing OK and closing it with OK, so the OR
                // gets test types before the export.
                Ui.Answer(f =>
                {
                    if (!(f is OrderResultPropsTestType)) return false;
                    Click(f, "btnOK");
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                CardAction(card, "Типы испытаний");
                string file = Path.Combine(Temp("j109"), "fd.xml");
                AnswerFile(file);
                CardAction(card, "Экспорт в ФОД Формуляр");
                // Any message other than the offer to add a planshet fails the test.
                Assert.Empty(Ui.Messages.Where(m => !m.StartsWith("Добавить планшет")));

                var doc = System.Xml.Linq.XDocument.Load(file);
                Assert.Equal(new Main().Namespace, doc.Root.Name.NamespaceName);
                // Counts the root's direct children of a given name in the data set's namespace.
                Func<string, int> count = n => doc.Root.Elements(doc.Root.Name.Namespace + n).Count();
                // One order and one OR, two boreholes, two strata, two IGE bodies, the one test
                // type chosen, and no chains or links.
                Assert.Equal(new[] { 1, 1, 2, 2, 2, 1, 0, 0 }, new[] { "ORDERS", "ORDER_RESULT", "BOREHOLL", "BOREHOLL_STRATUM",
                    "GEOTECH_BODY", "OR_TEST_TYPE", "BOREHOLL_CHAIN", "BOREHOLL_LINK" }.Select(count).ToArray());
                // The file carries the classifier terms its rows use, such as the colour "серый"
                // of layer 1.
                Assert.Contains(doc.Root.Elements(doc.Root.Name.Namespace + "CL_Termin"), e => e.Elements().Any(c => c.Value == "серый"));

                // The file produced above must load back through the Formular import.
                var import = new FormularFODImport { log = new Logging(new dsDataLoadLog(), null, null) };
                Main read = import.LoadDataFromFOD(file);
                Assert.NotNull(read);
                Assert.Equal(perm, read.ORDERS[0].ORDER_PERM_NUM);
                // All three sounding readings survive the round trip.
                Assert.Equal(3, read.BOREHOLL_PROBING_STATIC.Count);
            });
        }

        [Fact]
        public void MassExportWritesOneNumberedFilePerTickedResult()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                var form = Menu<FormularFODMassExport>("Экспорт в ФОД Формуляр...");
                var grid = TC.Field<DevExpress.XtraGrid.GridControl>(form, "grdOrderResults");
                var rows = (DataTable)grid.DataSource;
                var radio = TC.Field<RadioGroup>(form, "radioSelect");
                // Option 0 ticks every row and option 1 clears every row.
                radio.SelectedIndex = 0;
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(1, Convert.ToInt32(r["SEL"])));
                radio.SelectedIndex = 1;
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(0, Convert.ToInt32(r["SEL"])));

                // Only this OR is ticked, so each export writes one file.
                rows.Select("OR_ID = " + orId)[0]["SEL"] = 1;
                string dir = Temp("j110");
                AnswerFolder(dir);
                Click(form, "btnExport");
                // A second export into the same folder must not overwrite the first file.
                AnswerFolder(dir);
                Click(form, "btnExport");

                // The name is "fd_" plus the OR's field number.
                string name = "fd_" + perm + "-П";
                // The repeated export gets the "_1" suffix.
                Assert.Equal(new[] { name + ".xml", name + "_1.xml" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
                // The protocol holds only the last export's lines, which name the "_1" file.
                Assert.Equal(new[] { "Выгрузка отчетов в ФОДы", "Отчет " + perm + "-П успешно выгружен в файл " + name + "_1.xml", "Выгрузка отчетов завершена" },
                    Protocol(form, "dsDataLoadLog"));
                // Both exports of the same OR give identical content.
                Assert.Equal(File.ReadAllText(Path.Combine(dir, name + ".xml")), File.ReadAllText(Path.Combine(dir, name + "_1.xml")));
            });
        }

        /// <summary>Runs the Formular import window of the main menu on the files.</summary>
        static FormularFODLoad ImportFormular(params string[] files)
        {
            var form = Menu<FormularFODLoad>("Импорт ФОД Формуляр...");
            // Several files are passed as quoted names separated by spaces, the form a
            // multi-select dialog takes.
            AnswerFile(string.Join(" ", files.Select(f => "\"" + f + "\"")));
            // Multiselect matches the number of files, so the dialog accepts the list.
            TC.Field<OpenFileDialog>(form, "ofSelectFile").Multiselect = files.Length > 1;
            // The answer is registered first, because this press opens the dialog.
            Click(form, "bntSelectFile");
            Click(form, "btnLoadData");
            return form;
        }

        [Fact]
        public void FormularImportAddsTheFileAsANewOrderResultOfItsNotification()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                // Adds a test type so that the exported file carries an OR_TEST_TYPE row.
                TC.Sql("insert into Main.ORDER_RESULT_TEST_TYPE (OR_ID, CLT_ID) values (@p0, @p1); select 1",
                    orId, new MainDBHelper().GetTestTypes().Rows[0]["clt_id"]);
                string file = ExportXml(orId, Temp("j111"));
                // the Formular DB knows the order's purpose under another id
                object purp = TC.Scalar("select CLT_ID_OBJ_PURP from Main.ORDERS where ORDER_PERM_NUM = @p0", perm);
                // Shifting the id by 1000000 gives one this database does not hold for the
                // purpose.
                string purp2 = (Convert.ToInt32(purp) + 1000000).ToString();
                // Both the order's reference and the term's own CLT_ID are changed, so the file
                // stays consistent.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<CLT_ID_OBJ_PURP>" + purp + "<", "<CLT_ID_OBJ_PURP>" + purp2 + "<")
                    .Replace("<CLT_ID>" + purp + "</CLT_ID>", "<CLT_ID>" + purp2 + "</CLT_ID>"));

                // The notification exists, so the import adds a new OR under it.
                FormularFODLoad form = ImportFormular(file);

                List<string> log = Protocol(form);
                Assert.Contains("Номер уведомления: " + perm, log);
                // The second-last protocol line ends the file's processing.
                Assert.Equal("Обработка ФОД '" + Path.GetFileName(file) + "' закончена", log[log.Count - 2]);
                Assert.Equal(1L, Convert.ToInt64(TC.Scalar("select count(*) from Main.ORDERS where ORDER_PERM_NUM = @p0", perm)));
                DataRow[] ors = TC.Sql(@"select r.OR_ID, r.OR_STATUS, r.OR_INV_NUM from Main.ORDER_RESULT r inner join Main.ORDERS o on o.ORDER_ID = r.ORDER_ID
                    where o.ORDER_PERM_NUM = @p0 order by r.OR_ID", perm).Rows.Cast<DataRow>().ToArray();
                // The existing order gets a second OR; no second order is created.
                Assert.Equal(2, ors.Length);
                int newId = Convert.ToInt32(ors[1]["OR_ID"]);
                // The new OR starts with status A.
                Assert.Equal("A", ors[1]["OR_STATUS"]);
                // new boreholes with their data; none in the Fund, so kept as fictive (Canceled)
                string canceled = Consts.GetProcessingStatus(Consts.ProcessingStatus.Canceled);
                Assert.Equal(string.Format("1;{0};6;1;2;1;0;1 | 2;{0};1.5;2;0;0;3;0", canceled), Cells(Boreholes(newId)));
                // The new OR shares no borehole with the exported one.
                Assert.Empty(Boreholes(newId).Rows.Cast<DataRow>().Select(r => r["BH_ID"]).Intersect(Boreholes(orId).Rows.Cast<DataRow>().Select(r => r["BH_ID"])));
                Assert.Equal(2L, Convert.ToInt64(TC.Scalar("select count(*) from Main.GEOTECH_BODY where OR_ID = @p0", newId)));
                Assert.Equal(1L, Convert.ToInt64(TC.Scalar("select count(*) from Main.ORDER_RESULT_TEST_TYPE where OR_ID = @p0", newId)));
                // The import maps the shifted purpose id back to the local term, leaving the
                // order's value unchanged.
                Assert.Equal(purp, TC.Scalar("select CLT_ID_OBJ_PURP from Main.ORDERS where ORDER_PERM_NUM = @p0", perm));
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FormularImportTakesTheFundBoreholeForAPlannedPointUnlessFundIsFictive(bool fictive)
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                // BH_ID of the well, the first row in Boreholes.
                int wellId = Convert.ToInt32(Boreholes(orId).Rows[0]["BH_ID"]);
                // Counts the samples of that well, before and after the import.
                Func<object> samples = () => TC.Scalar("select count(*) from Main.SOIL_SAMPLE where BH_ID = @p0", wellId);
                object before = samples();
                string file = ExportXml(orId, Temp("j111"));
                // the well goes to the Fund (the admin's "отметить как Фонд"); the file has it as a planned point
                DBEngine.ExecCommand(CommandType.StoredProcedure, "uspFormularSetBorehollStatus", new[] { "OR_ID", "BH_ID", "Status" },
                    new object[] { orId, wellId, Consts.GetProcessingStatus(Consts.ProcessingStatus.CommitProcessing) });
                // Singleline lets .*? cross lines, and the lazy match stops at the first STATUS
                // after this BH_ID. That borehole's status changes from A to Z in the file.
                File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file),
                    "(<BOREHOLL>\\s*<BH_ID>" + wellId + "</BH_ID>.*?<STATUS>)A(</STATUS>)", "${1}Z$2", System.Text.RegularExpressions.RegexOptions.Singleline));

                var form = Menu<FormularFODLoad>("Импорт ФОД Формуляр...");
                // The checkbox decides whether a Fund borehole met at a planned point is taken or
                // replaced by a fictive one.
                TC.Field<CheckBox>(form, "chkFundAsFictive").Checked = fictive;
                AnswerFile(file);
                Click(form, "bntSelectFile");
                Click(form, "btnLoadData");
                Assert.Contains("Сохранение данных в БД", Protocol(form));

                int newId = Convert.ToInt32(TC.Scalar("select max(r.OR_ID) from Main.ORDER_RESULT r inner join Main.ORDERS o on o.ORDER_ID = r.ORDER_ID where o.ORDER_PERM_NUM = @p0", perm));
                // The new OR's link to its kind-1 borehole.
                DataRow well = TC.Sql("select BH_ID, OSB_IS_MAIN from Main.ORDER_RESULT_BOREHOLL o where OR_ID = @p0 and BH_ID in (select BH_ID from Main.BOREHOLL where BH_KIND = 1)", newId).Rows[0];
                // Without the option the Fund well itself is linked; with it, another borehole is.
                Assert.Equal(!fictive, Convert.ToInt32(well["BH_ID"]) == wellId);
                // The link is main only when the OR holds its own fictive borehole.
                Assert.Equal(fictive, Convert.ToBoolean(well["OSB_IS_MAIN"]));
                // In both cases no sample of the file is added to the Fund well.
                Assert.Equal(before, samples());    // the planned point's samples are not added to the Fund well
                // A fictive borehole made for the planned point gets the canceled status.
                if (fictive)
                    Assert.Equal(Consts.GetProcessingStatus(Consts.ProcessingStatus.Canceled), TC.Scalar("select STATUS from Main.BOREHOLL where BH_ID = @p0", well["BH_ID"]));
            });
        }

        [Fact]
        public void FormularImportCreatesAMissingNotification()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                string file = ExportXml(orId, Temp("j111"));
                // A number no order has, so the import must create a new order.
                string other = App.Unique("НОВ");
                File.WriteAllText(file, File.ReadAllText(file).Replace("<ORDER_PERM_NUM>" + perm + "<", "<ORDER_PERM_NUM>" + other + "<"));
                // there the executor has a new name, and its type (an own-form term) another id, which
                // its address holds too
                object exec = TC.Scalar("select CLT_ID_EXECUTOR from Main.ORDERS where ORDER_PERM_NUM = @p0", perm);
                // CLT_DATA of the executor's term holds its type id between <type> and </type>.
                string data = Convert.ToString(TC.Scalar("select CLT_DATA from Classif.CL_TERMIN where CLT_ID = @p0", exec));
                // The offset 6 is the length of "<type>", e.g. "<type>12</type>" gives "12…" here,
                // then "12" once cut at "</type>".
                string type = data.Substring(data.IndexOf("<type>") + 6);
                type = type.Substring(0, type.IndexOf("</type>"));
                // Shifting by 7000000 gives an id the database does not know, so the import must
                // resolve the type from the file.
                string type2 = (Convert.ToInt32(type) + 7000000).ToString();
                // In the file, CLT_DATA is escaped text, hence the &lt;…&gt; forms. The type's own
                // CLT_ID, the type in CLT_DATA and the address are changed. The regex renames the
                // executor term (CL_ID 1) to a unique name.
                File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file)
                    .Replace("<CLT_ID>" + type + "</CLT_ID>", "<CLT_ID>" + type2 + "</CLT_ID>").Replace("&lt;type&gt;" + type + "&lt;", "&lt;type&gt;" + type2 + "&lt;")
                    .Replace("&lt;address&gt;Неизвестно&lt;", "&lt;address&gt;офис " + type2 + "&lt;"),
                    "(<CLT_ID>" + exec + "</CLT_ID>\\s*<CL_ID>1</CL_ID>\\s*<CLT_NAME>)[^<]*", "${1}" + App.Unique("ИСП")));

                // Runs the import and checks that it reports creating the notification.
                Assert.Contains("Уведомление не найдено. Создано новое", Protocol(ImportFormular(file)));
                string execData = Convert.ToString(TC.Scalar(@"select t.CLT_DATA from Main.ORDERS o inner join Classif.CL_TERMIN t on t.CLT_ID = o.CLT_ID_EXECUTOR
                    where o.ORDER_PERM_NUM = @p0 and t.CLT_ID <> @p1", other, exec));
                // The new executor holds the local type id again, and the address carrying the
                // shifted number.
                Assert.Contains("<type>" + type + "</type>", execData);
                Assert.Contains("<address>офис " + type2 + "</address>", execData);
                DataRow order = TC.Sql("select ORDER_ID, ORDER_CUST, STATUS from Main.ORDERS where ORDER_PERM_NUM = @p0", other).Rows[0];
                Assert.Equal("Неизвестно", order["ORDER_CUST"]);
                // The created order gets the file's single OR and one address.
                Assert.Equal(1L, Convert.ToInt64(TC.Scalar("select count(*) from Main.ORDER_RESULT where ORDER_ID = @p0", order["ORDER_ID"])));
                Assert.Equal(1L, Convert.ToInt64(TC.Scalar("select count(*) from Main.ADDRESS where ORDER_ID = @p0", order["ORDER_ID"])));
            });
        }

        [Theory]
        [InlineData("<Main xmlns=\"urn:other\"><ORDERS><ORDER_ID>1</ORDER_ID></ORDERS></Main>", "Обнаружены ошибки в выбранном ФОД. Формат ФОД не соответствует задаче.")]
        [InlineData("<Main xmlns=\"http://tempuri.org/Main.xsd\"><BOREHOLL><BH_ID>x</BH_ID></BOREHOLL></Main>", "Обнаружены ошибки в выбранном ФОД. Возможно, формат ФОД не соответствует задаче.")]
        [InlineData("<Main xmlns=\"http://tempuri.org/Main.xsd\"></Main>", "В выбранном ФОД отсутствуют уведомления")]
        public void FormularImportRejectsAFileOfAnotherFormat(string xml, string message)
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                // Each case writes its own bad.xml in a new folder.
                string file = Path.Combine(Temp("j111"), "bad.xml");
                // The second and third cases take the namespace of the real Main data set; the
                // first keeps urn:other.
                File.WriteAllText(file, xml.Replace("http://tempuri.org/Main.xsd", new Main().Namespace));
                List<string> log = Protocol(ImportFormular(file));
                // Each format fault has its own message.
                Assert.Contains(message, log);
                // Nothing may reach the saving step.
                Assert.DoesNotContain("Сохранение данных в БД", log);
            });
        }

        /// <summary>The Formular update window on one file, with the options; "Загрузить" or "Проверить".</summary>
        static FormularFODLoadForUpdate UpdateFormular(string file, bool replace, string button = "btnLoadData")
        {
            // The update window on one file. The first box decides whether the data of matching
            // boreholes is replaced.
            var form = Menu<FormularFODLoadForUpdate>("Обновление из ФОД Формуляр...");
            AnswerFile(file);
            Click(form, "bntSelectFile");
            TC.Field<CheckEdit>(form, "ceBoreDataUpdate").Checked = replace;
            // Errors are marked as not critical so they do not stop the run.
            TC.Field<CheckEdit>(form, "chkErrorNotCrit").Checked = true;
            Click(form, button);
            return form;
        }

        static string StrataAndWater(int orId)
        {
            // Depths joined in ascending order with commas, then "/" and the highest natural
            // humidity, e.g. "2.5,6/0.21". Convert.ToString with inv keeps '.' in 0.21.
            return Convert.ToString(TC.Scalar(@"select string_agg(cast(s.BS_DEPTH as varchar(10)), ',' order by s.BS_DEPTH) from Main.BOREHOLL_STRATUM s
                inner join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID where o.OR_ID = @p0", orId))
                + "/" + Convert.ToString(TC.Scalar(@"select max(v.FV_VALUE) from Main.SOIL_FACTOR_VALUE v inner join Main.SOIL_FACTOR_PHYSICAL p on p.FP_ID = v.FP_ID
                inner join Main.SOIL_SAMPLE s on s.SS_ID = p.SS_ID inner join Main.ORDER_RESULT_BOREHOLL o on o.BH_ID = s.BH_ID
                where o.OR_ID = @p0 and v.FT_ID = @p1", orId, (int)Consts.LabTypePhysical.Natural_Humidity), inv);
        }

        [Theory]
        [InlineData(true, "2.5,7/0.25", "Данные по выработке '1' (Скважина) обновлены")]
        [InlineData(false, "2.5,6/0.21", "Скважина '1' содержит данные - обработка выработки прекращена")]
        public void FormularUpdateReplacesTheDataOfMatchingBoreholesOnlyWhenAsked(bool replace, string after, string message)
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                string file = ExportXml(orId, Temp("j112"));
                // The file's second layer goes from 6 to 7 m and the humidity from 0.21 to 0.25.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<BS_DEPTH>6</BS_DEPTH>", "<BS_DEPTH>7</BS_DEPTH>")
                    .Replace("<FV_VALUE>0.21</FV_VALUE>", "<FV_VALUE>0.25</FV_VALUE>"));
                // The OR itself still holds the imported values.
                Assert.Equal("2.5,6/0.21", StrataAndWater(orId));

                // Runs the update window with the replace option as given.
                List<string> log = Protocol(UpdateFormular(file, replace));
                Assert.Contains(message, log);
                Assert.Equal(after, StrataAndWater(orId));
                // static readings and groundwater are replaced, not doubled
                Assert.Equal(new[] { "0:1", "3:0" }, Boreholes(orId).Rows.Cast<DataRow>().Select(r => r["READINGS"] + ":" + r["WATER"]));
                // Only a replacing run gets to the saving step.
                Assert.Equal(replace, log.Contains("Сохранение данных в БД"));
                // Both runs end with the same closing line.
                Assert.Equal("Обновление данных завершено", log.Last());
            });
        }

        [Fact]
        public void FormularCheckOnlyWritesTheLog()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                string file = ExportXml(orId, Temp("j112"));
                File.WriteAllText(file, File.ReadAllText(file).Replace("<BS_DEPTH>6</BS_DEPTH>", "<BS_DEPTH>7</BS_DEPTH>"));

                // "Проверить" goes through the file without the saving step.
                var form = UpdateFormular(file, true, "btnCheckData");
                List<string> log = Protocol(form);
                Assert.Contains("Открытие ФОД '" + Path.GetFileName(file) + "'", log);
                Assert.DoesNotContain("Сохранение данных в БД", log);
                // The check leaves the 6 m depth unchanged, although the file holds 7.
                Assert.Equal("2.5,6/0.21", StrataAndWater(orId));
                // The protocol can be printed after a check.
                Assert.True(TC.Field<Control>(form, "printProtocolButton").Enabled);

                // a folder without files leaves nothing to load or check
                AnswerFolder(Temp("j112"));
                // The folder is new and empty, so no file is selected.
                Click(form, "btnSelectFolder");
                // Both buttons are off when no file is selected.
                Assert.False(TC.Field<Control>(form, "btnLoadData").Enabled || TC.Field<Control>(form, "btnCheckData").Enabled);
            });
        }

        [Fact]
        public void FormularUpdateStopsWithoutTheNotification()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                string file = ExportXml(orId, Temp("j112"));
                // The notification number in the file is one no order has.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<ORDER_PERM_NUM>" + perm + "<", "<ORDER_PERM_NUM>" + App.Unique("НЕТ") + "<"));
                // The update stops with this message; nothing is matched or saved.
                Assert.Contains("Уведомление не найдено. Обработка ФОД " + Path.GetFileName(file) + " прекращена", Protocol(UpdateFormular(file, true)));
            });
        }

        #endregion

        #region J113: Formular DB backup (Windows only: SQL Server restore)

        [Fact]
        public void FormularDbNoticeUpdatesTheArchiveOrderResultOnceTheBackupIsRead()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                // The order of the OR, used as the source order id below.
                int orderId = Convert.ToInt32(TC.Scalar("select ORDER_ID from Main.ORDER_RESULT where OR_ID = @p0", orId));
                var form = Menu<FormularFODImportFromDB>("Импорт из БД \"Формуляр\"...");
                // what AttachFormularDB reads after the restore, through the linked FORMULAR catalog
                DBEngine.UseLinkedFormularDBConnect = true;
                // A helper on a new, empty Main data set that receives the full data set of the
                // OR.
                var helper = new MainDBHelper(new Main());
                // The finally resets the flag even when the read throws, so later tests use the
                // normal connection.
                try { new FormularFODExport().GetFullDatasetForOrderResult(orderId, orId, helper); }
                finally { DBEngine.UseLinkedFormularDBConnect = false; }
                // The source is given a deeper second layer (7 instead of 6), so the update has a
                // change to write.
                helper.DS.BOREHOLL_STRATUM.Select("BS_DEPTH = 6")[0]["BS_DEPTH"] = 7.0; // the Formular DB has newer data
                // the sample has water chemistry there, with no filtration coefficient (as water samples have)
                int well = Convert.ToInt32(Boreholes(orId).Rows[0]["BH_ID"]);
                // Adds a chemical factor to the well's only sample and returns its FC_ID.
                int fc = helper.GetSFactorChemical(helper.DS.SOIL_SAMPLE.Single(r => r.BH_ID == well).SS_ID, new DateTime(2021, 5, 20), 1, false, "", false);
                // The filtration coefficient is made null, as in water samples.
                helper.DS.SOIL_FACTOR_CHEMICAL.FindByFC_ID(fc).SetFC_FILTR_KOEFF_MO01Null();
                // A CA value of 40 is stored on that chemical factor; it must arrive in the
                // database.
                helper.SaveSoilFactorValue((int)Consts.LabTypeChemicalWaterTrial.CA, null, null, fc, null, null, 40);
                // The form works on this data set in place of what the restore would give.
                TC.Set(form, "sourceDS", helper.DS);
                TC.Field<CheckEdit>(form, "ceBoreDataUpdate").Checked = true;
                TC.Field<CheckEdit>(form, "chkErrorNotCrit").Checked = true;
                FormularFODImport imp = TC.Field<FormularFODImport>(form, "oFODImport");
                // As in UpdateFgis, the start line is written before iStep is read into
                // iFirstStep.
                imp.LogRecordAdd("Импорт уведомлений из БД \"Формуляр\"", true); // as btnLoadData_Click goes on
                TC.Set(form, "iFirstStep", imp.iStep);

                // -1 would mean the order was not accepted; the process is run only after this
                // check.
                Assert.NotEqual(-1, (int)TC.Call(form, "CheckSourceOrderInfo", orderId, perm));
                // Runs the update on the prepared data set.
                TC.Call(form, "LoadDataProcess");

                List<string> log = Protocol(form);
                Assert.Contains("Номер уведомления: " + perm, log);
                Assert.Contains("Сохранение данных в БД", log);
                // The deeper layer is taken, and the humidity stays 0.21.
                Assert.Equal("2.5,7/0.21", StrataAndWater(orId));
                // Readings and water are replaced, not doubled: the well has 0 readings and 1
                // water record, the sounding 3 and 0.
                Assert.Equal(new[] { "0:1", "3:0" }, Boreholes(orId).Rows.Cast<DataRow>().Select(r => r["READINGS"] + ":" + r["WATER"]));
                Assert.True(TC.Field<Control>(form, "btnLoadData").Enabled);
                // the water chemistry is loaded too
                Assert.Equal(40.0, Convert.ToDouble(TC.Scalar(@"select v.FV_VALUE from Main.SOIL_FACTOR_VALUE v inner join Main.SOIL_FACTOR_CHEMICAL c on c.FC_ID = v.FC_ID
                    inner join Main.SOIL_SAMPLE s on s.SS_ID = c.SS_ID where s.BH_ID = @p0 and v.FT_ID = @p1", well, (int)Consts.LabTypeChemicalWaterTrial.CA)));
            });
        }

        #endregion

        #region J114: register of archive reports (Windows only: Jet reads the sheets)

        /// <summary>
        /// The sheets that Sheets hands out while WithSheets runs its body.
        /// </summary>
        static DataSet sheets;
        /// <summary>
        /// Stands in for ReportsFODImport.LoadDataFromFOD: it gives back a Copy of the shared
        /// sheets, so each import gets its own tables, and returns false.
        /// </summary>
        static bool Sheets(ref DataSet __result) { __result = sheets.Copy(); return false; }

        /// <summary>Runs the body with ReportsFODImport.LoadDataFromFOD giving a copy of the sheets instead of reading the file with Jet.</summary>
        static void WithSheets(DataSet ds, Action body)
        {
            // Set before the patch is applied, so Sheets sees this run's data.
            sheets = ds;
            TC.Patched(typeof(ReportsFODImport).GetMethod("LoadDataFromFOD"), typeof(DataLoadTests).GetMethod("Sheets", BindingFlags.NonPublic | BindingFlags.Static), body);
        }

        [Fact]
        public void ArchiveOrderRowAddsTheNotificationAndReportOnce()
        {
            Ui.Run(() =>
            {
                App.Main.ToString();
                // The organisation's type is the text before the first space, so "ООО" is
                // expected.
                string perm = App.Unique("АРХ"), org = "ООО \"" + App.Unique("Геолог") + "\"", inv = DbQueries.GetMaxInvNum().ToString();
                var ds = new DataSet();
                // "Лист1$" is the form in which Jet names a worksheet; ten untitled columns hold
                // the cells.
                DataTable sheet = ds.Tables.Add("Лист1$");
                for (int i = 0; i < 10; i++) sheet.Columns.Add();
                // The first row has only the header text in column 5; the second holds the report.
                sheet.Rows.Add(null, null, null, null, null, "Заказчик");
                // Columns: blank, inventory number, notification, date dd.MM.yyyy, organisation,
                // customer, object, address, work kind, note.
                sheet.Rows.Add(null, inv, perm, "12.03.2019", org, "Заказчик", "Жилой дом", "ул. Садовая, 1", "ИГИ", "примечание");
                string xls = Path.Combine(Temp("j114"), "reports.xls");
                // An empty file on disk for the dialog to select; its contents are never read.
                File.WriteAllText(xls, "");
                Func<List<string>> import = () =>
                {
                    TC.Menu(App.Main, "Импорт сведений об отчетах...");
                    var form = Application.OpenForms.OfType<ReportsFODLoad>().Last();
                    TC.AnswerFile(xls);
                    TC.Click(form, "bntSelectFile_Click");
                    // The patch covers only the load button, which is the step that would read the
                    // sheets with Jet.
                    WithSheets(ds, () => TC.Click(form, "btnLoadData_Click"));
                    List<string> protocol = Protocol(form);
                    // The form is closed so the second run works in a new window.
                    form.Close();
                    return protocol;
                };
                List<string> log = import();
                Assert.Contains("Уведомление № " + perm + " добавлено", log);
                Assert.Contains("Отчет инв. № " + inv + " добавлен", log);
                log = import();
                Assert.Contains("Уведомление № " + perm + " уже есть в базе данных", log);
                Assert.Contains("Отчет инв. № " + inv + " уже есть в базе данных", log);
                // The organisation type is looked up through the type id in the executor's
                // CLT_DATA.
                DataRow or = TC.Sql(@"select r.OR_INV_NUM, r.OR_DATE_PERF, t.CLT_NAME, w.CLT_NAME as WORK_KIND from Main.ORDER_RESULT r inner join Main.ORDERS o on o.ORDER_ID = r.ORDER_ID
                    left join Classif.CL_TERMIN w on w.CLT_ID = o.CLT_ID_WORK_KIND inner join Classif.CL_TERMIN e on e.CLT_ID = o.CLT_ID_EXECUTOR inner join Classif.CL_TERMIN t on t.CLT_ID = e.CLT_DATA.value('(type/text())[1]', 'int')
                    where o.ORDER_PERM_NUM = @p0 and e.CLT_NAME = @p1", perm, org).Rows[0];
                // Trim is applied because the stored inventory number may carry padding.
                Assert.Equal(inv, or["OR_INV_NUM"].ToString().Trim());
                // "12.03.2019" is read as day.month.year: 12 March 2019.
                Assert.Equal(new DateTime(2019, 3, 12), Convert.ToDateTime(or["OR_DATE_PERF"]));
                Assert.Equal("ООО", or["CLT_NAME"]);    // the organisation type is the text before the space
                Assert.Equal("Неизвестно", or["WORK_KIND"]);    // as the other loaders give it: the FOD Formular export reads it
            });
        }

        #endregion

        #region J115: passports into the boreholes' files

        /// <summary>The passport window on the store: folder, "Загрузить".</summary>
        static BorehollPassportFilesLoad LoadPassports(string root)
        {
            var form = Menu<BorehollPassportFilesLoad>("Импорт паспортов выработок...");
            AnswerFolder(root);
            // The answer is registered first, because this press opens the folder dialog.
            Click(form, "bntSelectFile");
            Click(form, "btnLoadData");
            return form;
        }

        [Fact]
        public void PassportsAreAttachedToTheBoreholeNamedBySheetAndNumber()
        {
            Ui.Run(() =>
            {
                string perm;
                int orId = NewFgisOrderResult(out perm);
                DataRow well = Boreholes(orId).Rows[0];
                // A unique sheet name, so the borehole name built from it is unique too.
                string sheet = App.Unique("П");
                int num = rnd.Next(100, 999);
                // The same routine builds the name that the loader looks up.
                string name = Utils.MakeBorehollName(sheet, num.ToString(), false);
                TC.Sql("update Main.BOREHOLL set BH_NAME = @p0 where BH_ID = @p1; select 1", name, well["BH_ID"]);

                string root = Temp("j115");
                // The store has three levels: "П", the first four characters of the sheet name,
                // then the sheet name. A sheet name shorter than four characters would throw here.
                string dir = Path.Combine(root, "П", sheet.Substring(0, 4), sheet);
                Directory.CreateDirectory(dir);
                // The number prefix and "_" tie this file to the renamed well.
                File.WriteAllText(Path.Combine(dir, num + "_паспорт.pdf"), "pdf 1");
                // A name without a number fails the name format.
                File.WriteAllText(Path.Combine(dir, "паспорт.pdf"), "no number");
                // A number no borehole of this sheet has.
                File.WriteAllText(Path.Combine(dir, "1" + num + ".pdf"), "unknown");
                // A branch with no files, which must not cause errors.
                Directory.CreateDirectory(Path.Combine(root, "ДЛИННОЕ", "ДЛИННОЕ1", "ДЛИННОЕ12"));

                // Only the one matching file counts as processed.
                List<string> log = Protocol(LoadPassports(root));
                Assert.Contains("Скважина " + name + ". Добавлен файл '" + num + "_паспорт.pdf'", log);
                Assert.Contains("Файл 'паспорт.pdf' пропущен. Имя файла не соответствует формату задачи.", log);
                Assert.Contains("Скважина '" + Utils.MakeBorehollName(sheet, "1" + num, false) + "' не найдена, обработка файла пропущена.", log);
                Assert.Contains("Обработано файлов: 1", log);

                // New contents in the same file, so the second load updates the stored file
                // instead of adding one.
                File.WriteAllText(Path.Combine(dir, num + "_паспорт.pdf"), "pdf 2");
                Assert.Contains("Скважина " + name + ". Обновлен файл '" + num + "_паспорт.pdf'", Protocol(LoadPassports(root)));

                // what the borehole card's "Файлы" tab lists: the auto group of its main link
                var files = new CoreClasses.BorehollFiles(Convert.ToInt32(TC.Scalar(
                    "select OSB_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @p0 and OSB_IS_MAIN = 1", well["BH_ID"])));
                // The main link has a single automatic file group; Single throws otherwise.
                files.FG_ID = Convert.ToInt32(files.GetOrbFileGroups().Rows.Cast<DataRow>().Single()["FG_ID"]);
                // Still one file after two loads.
                DataRow stored = files.GetOrbFiles().Rows.Cast<DataRow>().Single();
                Assert.Equal(num + "_паспорт", stored["NAME"]);
                // The body is the contents of the second load, "pdf 2".
                Assert.Equal("pdf 2", System.Text.Encoding.UTF8.GetString((byte[])files.GetOrbFile(Convert.ToInt32(stored["BF_ID"])).Rows[0]["BODY"]));
            });
        }

        [Fact]
        public void PassportStoreWithoutThreeLevelsIsRejected()
        {
            Ui.Run(() =>
            {
                string root = Temp("j115");
                // Only two levels below the root, one short of the expected store layout.
                Directory.CreateDirectory(Path.Combine(root, "П", "П-1"));
                List<string> log = Protocol(LoadPassports(root));
                // The structure error stops the load before any file is processed.
                Assert.Contains("Загрузка прервана из-за ошибок в структуре хранилища.", log);
                // The protocol still ends with the closing line.
                Assert.Equal("Импорт завершен", log.Last());
            });
        }

        #endregion
    }
}
