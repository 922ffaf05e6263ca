using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using GarveVel.GeoItem;
using Xunit;
using static GarveVel.Tests.TopoTests;

namespace GarveVel.Tests
{
    /// <summary>Geopoints, geodesy orders, fund-out requests, the geodetic task and the geodesy imports (J92–J103).</summary>
    public class GeodesyTests
    {
        #region steps of the geodesy registers

        static RegisterForm Register(string item)
        {
            return OpenFromMenu<RegisterForm>("Геодезия", item);
        }

        /// <summary>Presses a command of the register's tool bar.</summary>
        internal static void Act(RegisterForm f, string caption)
        {
            var tools = (ToolStrip)Field(f, "tools");
            tools.Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Ui.Pump();
        }

        internal static void FocusRow(RegisterForm f, string column, object value)
        {
            GridView v = f.View;
            int h = Enumerable.Range(0, v.RowCount).First(i => Equals(Convert.ToString(v.GetRowCellValue(i, column)), Convert.ToString(value)));
            v.FocusedRowHandle = h;
        }

        /// <summary>A geodesy order entered in the order dialog (GeoItemOrderProps) of "Заказы геодезии".</summary>
        static int NewOrder(RegisterForm orders, string perm)
        {
            AnswerWith<GeoItemOrderProps>(w =>
            {
                Ctl<TextEdit>(w, "ORDER_PERM_NUM").Text = perm;
                Ctl<TextEdit>(w, "ORDER_FIELD_NUM").Text = "Р-" + perm;
                Ctl<SearchLookUpEdit>(w, "CLT_ID_EXECUTOR").EditValue = 130;
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_WORK_KIND").SelectedIndex = 1;
                Ctl<ImageComboBoxEdit>(w, "ORDER_TYPE").SelectedIndex = 0;
                Ctl<DateEdit>(w, "ORDER_PERM_DATE").DateTime = new DateTime(2024, 3, 1);
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
            Act(orders, "Создать");
            return Convert.ToInt32(Row("select ORDER_ID from Main.ORDERS where ORDER_PERM_NUM = @p0", perm)[0]);
        }

        /// <summary>Fills the point card (frmGeoItemEditor) with number, network and coordinates and saves it.</summary>
        static void FillPoint(frmGeoItemEditor w, string num, double x, double y)
        {
            AnswerWith<CoordsEditor>(c =>
            {
                Ctl<SpinEdit>(c, "spinX").Value = (decimal)x;
                Ctl<SpinEdit>(c, "spinY").Value = (decimal)y;
                c.DialogResult = DialogResult.OK;
            });
            Ctl<TextEdit>(w, "txtGNM_NUM").Text = num;
            Ctl<TextEdit>(w, "txtGNM_NAME").Text = "Пункт " + num;
            Ctl<GridLookUpEdit>(w, "NetWorkCombo").EditValue = 2;
            Click((DevExpress.Utils.Menu.DXPopupMenu)Call(w, "SetCoordRowMenu"), "добавить");
            Ctl<SimpleButton>(w, "btnOK").PerformClick();
        }

        /// <summary>
        /// A geopoint made active the way the geodesy register makes it: a new order, a result, the
        /// point entered in its card, then the result's inventory.
        /// </summary>
        internal static int ActivePoint(string num, double x, double y)
        {
            Ui.AnswerMessages(DialogResult.Yes);
            RegisterForm orders = Register("Заказы геодезии");
            string perm = App.Unique("ГЕО");
            NewOrder(orders, perm);
            FocusRow(orders, "ORDER_PERM_NUM", perm);
            AnswerWith<RegisterForm>(results =>
            {
                Act(results, "Создать");
                AnswerWith<frmGeoItemEditor>(w => FillPoint(w, num, x, y));
                Act(results, "Новый геопункт");
                Act(results, "Инвентаризация");
                results.Close();
            }, r => r.Text == "Результаты выполнения геодезии");
            Act(orders, "Результаты выполнения");
            orders.Close();
            return Convert.ToInt32(Row("select ID from Main.GBASE_MARK where GNM_NUM = @p0", num)[0]);
        }

        #endregion

        [Fact]
        public void J94_GeodesyOrderIsCreatedAndEdited()
        {
            Ui.Run(() =>
            {
                RegisterForm orders = Register("Заказы геодезии");
                string perm = App.Unique("ГЕО");
                int id = NewOrder(orders, perm);
                DataRow o = Row("select * from Main.ORDERS where ORDER_ID = @p0", id);
                Assert.Equal(130, Convert.ToInt32(o["CLT_ID_EXECUTOR"]));
                Assert.Equal(new DateTime(2024, 3, 1), o["ORDER_PERM_DATE"]);
                Assert.Equal("Р-" + perm, o["ORDER_FIELD_NUM"]);

                FocusRow(orders, "ORDER_ID", id);
                AnswerWith<GeoItemOrderProps>(w =>
                {
                    Ctl<TextEdit>(w, "ORDER_FIELD_NUM").Text = "Р-2";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(orders, "Изменить");
                Assert.Equal("Р-2", Row("select ORDER_FIELD_NUM from Main.ORDERS where ORDER_ID = @p0", id)[0]);
            });
        }

        [Fact]
        public void J102_ResultPointIsSavedAndInventoryMakesItActive()
        {
            Ui.Run(() =>
            {
                string num = App.Unique("П");
                int mark = ActivePoint(num, 6300, 9100);
                DataRow m = Row("select * from Main.GBASE_MARK where ID = @p0", mark);
                Assert.Equal("A", m["STATUS"]);
                Assert.Equal("Пункт " + num, m["GNM_NAME"]);
                DataRow or = Row("select r.* from Main.ORDER_RESULT_GEODESY r inner join Main.ORDER_RESULT_GEODESY_WORK w on w.OR_ID = r.OR_ID where w.ID = @p0", mark);
                Assert.Equal("H", or["OR_STATUS"]);
            });
        }

        [Fact]
        public void J92_GeopointRegisterShowsEditsAndNotesAPoint()
        {
            Ui.Run(() =>
            {
                string num = App.Unique("П");
                int mark = ActivePoint(num, 6300, 9100);
                RegisterForm reg = Register("Реестр геопунктов");
                FocusRow(reg, "ID", mark);

                string title = null;
                AnswerWith<frmGeoItemEditor>(w => { title = w.Text + "|" + Ctl<TextEdit>(w, "txtGNM_NUM").Text; w.Close(); });
                Act(reg, "Просмотр");
                Assert.Equal("Просмотр геопункта|" + num, title);

                AnswerWith<frmGeoItemEditor>(w =>
                {
                    Ctl<TextEdit>(w, "txtGNM_NAME").Text = "Переименован";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(reg, "Изменить");
                Assert.Equal("Переименован", Row("select GNM_NAME from Main.GBASE_MARK where ID = @p0", mark)[0]);

                bool nameLocked = false;
                AnswerWith<frmGeoItemEditor>(w =>
                {
                    nameLocked = Ctl<TextEdit>(w, "txtGNM_NAME").Properties.ReadOnly;
                    Ctl<MemoEdit>(w, "meNote").Text = "примечание";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                    if (w.Visible) w.Close();
                });
                FocusRow(reg, "ID", mark);
                Act(reg, "Примечание");
                Assert.True(nameLocked);
                Assert.Equal("примечание", Row("select GNM_NOTE from Main.GBASE_MARK where ID = @p0", mark)[0]);
            });
        }

        /// <summary>Picks the points in the point picker (GeoItemSelect) and presses OK.</summary>
        internal static void AnswerPick(params int[] ids)
        {
            AnswerWith<GeoItemSelect>(w =>
            {
                var v = (GridView)Field(w, "viewGeoItems");
                v.ClearSelection();
                for (int i = 0; i < v.RowCount; i++)
                    if (ids.Contains(Convert.ToInt32(v.GetRowCellValue(i, "ID")))) { v.FocusedRowHandle = i; v.SelectRow(i); }
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void J93_AdjacentPointIsLinkedAndUnlinked()
        {
            Ui.Run(() =>
            {
                int a = ActivePoint(App.Unique("П"), 6300, 9100);
                int b = ActivePoint(App.Unique("П"), 6310, 9120);
                RegisterForm reg = Register("Реестр геопунктов");
                FocusRow(reg, "ID", a);
                AnswerWith<frmGeoItemEditor>(w =>
                {
                    AnswerPick(b);
                    ((DevExpress.XtraLayout.TabbedControlGroup)Field(w, "tabbedControlGroup1")).SelectedTabPageIndex = 1;
                    Ctl<SimpleButton>(w, "btnAddRelate").PerformClick();
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(reg, "Изменить");
                Func<DataRow> relate = () => Row("select * from Main.GBASE_MARK_RELATE where GB_MARK_ID = @p0 and GB_MARK_RELATE_ID = @p1", a, b);
                Assert.NotNull(relate());

                FocusRow(reg, "ID", a);
                AnswerWith<frmGeoItemEditor>(w =>
                {
                    var menu = (DevExpress.Utils.Menu.DXPopupMenu)Call(w, "SetMarkRelateRowMenu");
                    Click(menu, "удалить");
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(reg, "Изменить");
                Assert.Null(relate());
            });
        }

        [Fact]
        public void J96_DirectAndInverseGeodeticProblem()
        {
            Ui.Run(() =>
            {
                int a = ActivePoint(App.Unique("П"), 6000, 9000);
                int b = ActivePoint(App.Unique("П"), 5997, 9004);
                RegisterForm reg = Register("Реестр геопунктов");
                FocusRow(reg, "ID", a);
                string direct = null, inverse = null;
                AnswerWith<GeoCoordTransform>(w =>
                {
                    Ctl<SpinEdit>(w, "seAngle").Value = 90;
                    Ctl<SpinEdit>(w, "seDistance").Value = 10;
                    Ctl<SimpleButton>(w, "btnCalc").PerformClick();
                    direct = Ctl<TextEdit>(w, "txtCoordXB").EditValue + ";" + Ctl<TextEdit>(w, "txtCoordYB").EditValue;

                    Ctl<RadioGroup>(w, "rgTask").SelectedIndex = 1;
                    AnswerPick(b);
                    Ctl<SimpleButton>(w, "btnSecondGeoSelect").PerformClick();
                    Ctl<SimpleButton>(w, "btnCalc").PerformClick();
                    inverse = Ctl<SpinEdit>(w, "seDistance").Value + ";" + Ctl<SpinEdit>(w, "seAngle").Value;
                    w.Close();
                });
                Act(reg, "Геодезическая задача");
                Assert.Equal("6000;9010", direct);
                Assert.Equal("5;126.8698976", inverse);
            });
        }

        /// <summary>A request to issue geopoints entered in the request form (Geo_outProps) of the register.</summary>
        static int NewFundOut(RegisterForm reg, string nmb, Action<Geo_outProps> more = null)
        {
            AnswerWith<Geo_outProps>(w =>
            {
                Ctl<TextEdit>(w, "FO_REQ_NMB").Text = nmb;
                Ctl<DateEdit>(w, "FO_REQ_DATE").DateTime = new DateTime(2024, 5, 6);
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_PURP").SelectedIndex = 2;
                Ctl<MemoEdit>(w, "FO_LOCATION").Text = "Невский пр.";
                Ctl<SpinEdit>(w, "FO_DOC_COUNT").EditValue = 2;
                Ctl<SpinEdit>(w, "FO_MAP_COUNT").EditValue = 1;
                if (more != null) more(w);
                Ctl<SimpleButton>(w, "btnSave").PerformClick();
            });
            Act(reg, "Создать");
            return Convert.ToInt32(Row("select FO_ID from Main.FUND_OUT where FO_REQ_NMB = @p0", nmb)[0]);
        }

        [Fact]
        public void J95_RequestIsCreatedWithANewRecipientAndItsCostThenIssued()
        {
            Ui.Run(() =>
            {
                RegisterForm reg = Register("Заявки на выдачу геопунктов");
                string nmb = App.Unique("ЗВ"), org = App.Unique("ООО Получатель");
                int fo = NewFundOut(reg, nmb, w =>
                {
                    AnswerWith<OrganizationProps>(o =>
                    {
                        Ctl<TextEdit>(o, "name").Text = org;
                        Ctl<SimpleButton>(o, "btnOK").PerformClick();
                    });
                    Ctl<SimpleButton>(w, "btnAddOrg").PerformClick();
                });
                DataRow r = Row("select f.*, t.CLT_NAME from Main.FUND_OUT f left join Classif.CL_TERMIN t on t.CLT_ID = f.CLT_ID_OUT_REC where f.FO_ID = @p0", fo);
                Assert.Equal(org, r["CLT_NAME"]);
                Assert.Equal(2 * 350.0 + 1 * 150.0, Convert.ToDouble(r["FO_PAY_SUMM"]));
                Assert.Equal(2, Convert.ToInt32(r["FO_TYPE"]));
                Assert.Equal(CommonUtils.CurrentUserID, Convert.ToInt32(r["USER_ID_EXEC"]));
                Assert.Equal(Consts.GetProcessingStatus(Consts.ProcessingStatus.Created), r["STATUS"]);

                FocusRow(reg, "FO_ID", fo);
                AnswerWith<Geo_outProps>(w =>
                {
                    Ctl<CheckEdit>(w, "chk_stateA").Checked = true;
                    Ctl<CheckEdit>(w, "chk_stateH").Checked = true;
                    Ctl<SimpleButton>(w, "btnSave").PerformClick();
                });
                Act(reg, "Изменить");
                r = Row("select * from Main.FUND_OUT where FO_ID = @p0", fo);
                Assert.Equal(Consts.GetProcessingStatus(Consts.ProcessingStatus.HISTORY), r["STATUS"]);
                Assert.Equal(DateTime.Today, r["FO_DATE_OUT"]);
            });
        }

        [Fact]
        public void J95_RequestWithoutNumberStaysOpen()
        {
            Ui.Run(() =>
            {
                RegisterForm reg = Register("Заявки на выдачу геопунктов");
                bool open = false;
                AnswerWith<Geo_outProps>(w =>
                {
                    Ctl<DateEdit>(w, "FO_REQ_DATE").DateTime = DateTime.Today;
                    Ctl<SimpleButton>(w, "btnSave").PerformClick();
                    Ui.Pump();
                    open = w.Visible && !w.IsDisposed;
                    Ctl<SimpleButton>(w, "btnCancel").PerformClick();
                });
                int before = Convert.ToInt32(Row("select count(*) from Main.FUND_OUT")[0]);
                Act(reg, "Создать");
                Assert.True(open);
                Assert.Equal(before, Convert.ToInt32(Row("select count(*) from Main.FUND_OUT")[0]));
            });
        }

        [Fact]
        public void J103_PointsAreAddedToARequestRemovedAndExported()
        {
            Ui.Run(() =>
            {
                int a = ActivePoint(App.Unique("П"), 6300, 9100);
                int b = ActivePoint(App.Unique("П"), 6310, 9120);
                RegisterForm reg = Register("Заявки на выдачу геопунктов");
                string nmb = App.Unique("ЗВ");
                int fo = NewFundOut(reg, nmb);
                FocusRow(reg, "FO_ID", fo);
                AnswerWith<RegisterForm>(marks =>
                {
                    AnswerPick(a, b);
                    Act(marks, "Добавить");
                    FocusRow(marks, "ID", b);
                    Act(marks, "Исключить");
                    marks.Close();
                }, m => m.Text.StartsWith("Геопункты заявки"));
                Act(reg, "Геопункты");
                Assert.Equal(new[] { a }, DBEngine.GetDataTable(CommandType.Text, "select GB_MARK_ID from Main.GBASE_MARK_FUND_OUT where FO_ID = @p0",
                    new[] { "p0" }, new object[] { fo }).Rows.Cast<DataRow>().Select(x => Convert.ToInt32(x[0])).ToArray());

                string file = Path.Combine(Path.GetTempPath(), "fo_" + fo + ".xml");
                File.Delete(file);
                AnswerSave(file);
                FocusRow(reg, "FO_ID", fo);
                Act(reg, "Экспорт в ФОД");
                var ds = new DataSet();
                ds.ReadXml(file);
                Assert.Equal(nmb, ds.Tables["FUND_OUT"].Rows[0]["FO_REQ_NMB"]);
                Assert.Equal(a.ToString(), ds.Tables["GBASE_MARK"].Rows[0]["ID"].ToString());
            });
        }

        internal static void AnswerSave(string path)
        {
            Ui.Answer(w =>
            {
                var fi = w.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var dlg = fi == null ? null : fi.GetValue(w) as FileDialog;
                if (dlg == null) return false;
                var any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dlg)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dlg)).PerformClick();
                return true;
            });
        }
    }
}
