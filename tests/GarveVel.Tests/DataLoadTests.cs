using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.Logging;
using GarveVel.DataLoad;
using Xunit;
using Xunit.Abstractions;

namespace GarveVel.Tests
{
    /// <summary>Jobs J104–J115: the loaders of the "Загрузка данных" menu and the OR's FOD exports.</summary>
    public class DataLoadTests
    {
        private readonly ITestOutputHelper output;
        public DataLoadTests(ITestOutputHelper output) { this.output = output; }

        static readonly Random rnd = new Random();
        static void Log(string s) { Console.Error.WriteLine(s); }

        internal static T Fld<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        internal static void SetFld(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        internal static DataTable Sql(string sql, params object[] values)
        {
            string[] names = Enumerable.Range(0, values.Length).Select(i => "p" + i).ToArray();
            return DBEngine.GetDataTable(CommandType.Text, sql, names, values);
        }

        /// <summary>A FGIS FOD as LoadDataFromFOD leaves it: title, one well with two layers, lab rows, water; one static sounding.</summary>
        internal static dsFGisFOD Fod(string apu, string zakaz, double x, double y)
        {
            var ds = new dsFGisFOD();
            ds._Titul_.Add_Titul_Row("APU", apu);
            if (zakaz != null) ds._Titul_.Add_Titul_Row("ZAKAZ", zakaz);
            var b = ds._Bur_.New_Bur_Row();
            b.i_Bur = "1"; b.c_Bur = "1"; b.i_BSD = "1"; b.d_Date = "2021-05-12"; b.f_XX = x.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            b.f_YY = y.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture); b.f_ZZ = "12.5"; b.i_NFC = "1";
            ds._Bur_.Add_Bur_Row(b);
            b = ds._Bur_.New_Bur_Row();
            b.i_Bur = "2"; b.c_Bur = "2"; b.i_BSD = "2"; b.d_Date = "2021-05-13"; b.f_XX = (x + 10).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            b.f_YY = y.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture); b.f_ZZ = "12.4"; b.i_NFC = "1";
            ds._Bur_.Add_Bur_Row(b);
            // layer 1: супесь (A 2) серая (B 1), песчанистая (C 1), пластичная (D 2), aIV (G 4), с растительными остатками (H 11); layer 2: песок
            foreach (var l in new[] { new[] { "2.5", "1", "2", "1", "1", "2", "4", "11" }, new[] { "6", "2", "1", "2", null, null, null, null } })
            {
                var s = ds._Sloi_.New_Sloi_Row();
                s.i_Bur = "1"; s.f_GL = l[0]; s.i_Leg = l[1]; s.DEEP = double.Parse(l[0], System.Globalization.CultureInfo.InvariantCulture);
                s.i_A = l[2]; s.i_B = l[3];
                if (l[4] != null) { s.i_C = l[4]; s.i_D = l[5]; s.i_G = l[6]; s["i_H1"] = l[7]; }
                ds._Sloi_.Add_Sloi_Row(s);
            }
            var f = ds._FizGr_.New_FizGr_Row();
            f.i_Bur = "1"; f.f_GL = "3"; f.DEEP = 3; f.W = "0.21"; f.PFIZ = "1.98"; f.PS = "2.7";
            ds._FizGr_.Add_FizGr_Row(f);
            var h = ds._Hidro_.New_Hidro_Row();
            h.i_Bur = "1"; h.f_GlLO = "4"; h.f_GlHI = "3.5"; h.d_Date = "2021-05-12"; h.DEEP = 4;
            ds._Hidro_.Add_Hidro_Row(h);
            for (int i = 1; i <= 3; i++)
            {
                var z = ds._Zond_.New_Zond_Row();
                z.F1 = "2"; z.F2 = (i * 0.5).ToString(System.Globalization.CultureInfo.InvariantCulture); z.F3 = (i * 2).ToString(); z.F4 = "0.1";
                ds._Zond_.Add_Zond_Row(z);
            }
            return ds;
        }


        /// <summary>
        /// What FGisFODLoad.LoadData does with a FOD once LoadDataFromFOD (Jet) has filled it: the
        /// notification, a new OR, ИГЭ, boreholes with layers, lab data and soundings, the save and
        /// the calculated values. Returns the new OR_ID.
        /// </summary>
        internal static int ImportFgis(FGisFODImport imp, dsFGisFOD fod)
        {
            imp.dsFOD = fod;
            string apu = fod._Titul_.First(r => r.F1 == "APU").F2;
            var zr = fod._Titul_.FirstOrDefault(r => r.F1 == "ZAKAZ");
            var inHelper = new DataLoadDBHelper();
            imp.PrepareDBHelper();
            int orderId = inHelper.GetRazrID(apu);
            if (orderId < 1)
            {
                inHelper.AddRazr(inHelper.GetPrefiksID("%неизвестно%"), inHelper.GetOrgID("Неизвестно", "Неизвестно", "Неизвестно", "", "", "", "", ""),
                    inHelper.GetDestID("Неизвестно"), inHelper.GetPuproseID("Неизвестно"), apu, "Неизвестно", "", DateTime.MinValue, DateTime.MinValue, "", DateTime.MinValue, "", "");
                orderId = inHelper.GetRazrID(apu);
            }
            MainDBHelper db = FGisFODImport._dbhelper;
            Main.ORDER_RESULTRow or = db.GetNewOrderResult(orderId);
            or.USER_ID_EXEC = CommonUtils.CurrentUserID;
            or.OR_FIELD_NUM = zr == null ? apu : zr.F2;
            or.OR_DATE_PERF = DateTime.Now;
            if (db.DS.ORDER_RESULT_BOREHOLL.Constraints[FGisFODImport.sConstrName] == null)
                db.DS.ORDER_RESULT_BOREHOLL.Constraints.Add(new ForeignKeyConstraint(FGisFODImport.sConstrName, db.DS.ORDER_RESULT.OR_IDColumn,
                    db.DS.ORDER_RESULT_BOREHOLL.OR_IDColumn) { UpdateRule = Rule.Cascade });
            foreach (dsFGisFOD._Sloi_Row r in fod._Sloi_)
            {
                int nmb;
                if (!r.Isi_LegNull() && int.TryParse(r.i_Leg, out nmb) && imp.GetGeotechBodyID(nmb) == 0)
                {
                    int sd = db.GetNewSoilDescriptionID();
                    db.GetNewGeotechID(nmb, or.OR_ID.ToString(), sd);
                    imp.SetSoilDescription(sd, r, true, null);
                }
            }
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            foreach (dsFGisFOD._Bur_Row r in fod._Bur_)
            {
                Main.BOREHOLLRow bh = db.DS.BOREHOLL.FindByBH_ID(db.GetNewBorehollID());
                bh.BH_NAME = r.c_Bur;
                bh.BH_NUM_FIELD = r.c_Bur;
                bh.BH_KIND = byte.Parse(r.i_BSD);
                bh.BH_DATA_VERIFIED = false;
                if (bh.BH_KIND == 2 || bh.BH_KIND == 3)
                {
                    bh.CLU_ID_HEADR = (int)Consts.PressureFactors.HeaderResist;
                    bh.CLU_ID_LATR = (int)Consts.PressureFactors.LateralResist;
                }
                bh.BH_COORD_X = double.Parse(r.f_XX, inv);
                bh.BH_COORD_Y = double.Parse(r.f_YY, inv);
                bh.BH_COORD_Z = double.Parse(r.f_ZZ, inv);
                bh.STATUS = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Active));
                bh.BH_DATE_BORE = DateTime.Parse(r.d_Date, inv);
                int pl = CommonUtils.GetPlanshetByPoint(bh.BH_COORD_X, bh.BH_COORD_Y);
                bh.PL_ID = pl > 0 ? pl : imp.CreatePlanshet(bh.BH_COORD_X, bh.BH_COORD_Y);
                Main.ORDER_RESULT_BOREHOLLRow orb = db.DS.ORDER_RESULT_BOREHOLL.AddORDER_RESULT_BOREHOLLRow(or, bh, true);
                if (bh.BH_KIND == 1)
                {
                    imp.LoadLayers(int.Parse(r.i_Bur), bh, orb, true);
                    imp.LoadLabData(int.Parse(r.i_Bur), bh);
                }
                else if (bh.BH_KIND == 2)
                    imp.LoadStaticProbe(int.Parse(r.i_Bur), bh);
            }
            db.SaveOrderResultFromFODToDB();
            int id = or.OR_ID;
            db.DS.Clear();
            db.DS.ORDER_RESULT_BOREHOLL.Constraints.Remove(FGisFODImport.sConstrName);
            db.CalculateFactorValues(id);
            return id;
        }


        /// <summary>Answers the next file dialog by typing the path and pressing its Open/Save button.</summary>
        internal static void AnswerFile(string path)
        {
            Ui.Answer(f =>
            {
                var fi = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                var dlg = fi == null ? null : fi.GetValue(f) as FileDialog;
                if (dlg == null) return false;
                Fld<ComboBox>(dlg, "fileNameComboBox").Text = path;
                Fld<Button>(dlg, "openSaveButton").PerformClick();
                return true;
            });
        }

        /// <summary>Answers the next folder dialog with the folder.</summary>
        internal static void AnswerFolder(string path)
        {
            Ui.Answer(f =>
            {
                var fi = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                var dlg = fi == null ? null : fi.GetValue(f) as FolderBrowserDialog;
                if (dlg == null) return false;
                dlg.SelectedPath = path;
                f.DialogResult = DialogResult.OK;
                return true;
            });
        }

        internal static void Menu(MainForm main, string text)
        {
            ToolStripMenuItem item = Fld<MenuStrip>(main, "menuMain").Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text);
            item.PerformClick();
        }

        internal static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        internal static void CardAction(OrderResultCard card, string text)
        {
            Fld<ToolStrip>(card, "tools").Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        internal static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "garvevel-te", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Explore()
        {
            Ui.Run(() =>
            {
                MainForm main = App.Main;
                Ui.AnswerMessages(DialogResult.Yes);
                var imp = new FGisFODImport();
                imp.log = new Logging(new dsDataLoadLog(), null, null);
                imp.dsFOD = Fod(App.Unique("TE"), null, 100000 + rnd.Next(50000), 100000 + rnd.Next(50000));
                int chk = imp.CheckDataSet(1);
                int id = ImportFgis(imp, imp.dsFOD);
                Log("OR " + id);
                OrderResultCard card = main.OpenCard(id);
                Ui.Pump();
                string dir = Temp("j109");
                AnswerFile(Path.Combine(dir, "x.xml"));
                CardAction(card, "Экспорт в ФОД Формуляр");
                Log("msgs: " + string.Join(" | ", Ui.Messages));
                foreach (var fn in Directory.GetFiles(dir)) Log(fn + " " + new FileInfo(fn).Length);
            });
        }
    }
}
