using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using Xunit;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel.Tests
{
    /// <summary>Small helpers of the TC tests: controls by name, private fields, menu items, rows.</summary>
    internal static class TC
    {
        public static T Ctl<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).First(c => c is T);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static)
                    .Invoke(owner, args);
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>Clicks the main window's menu item with the given text.</summary>
        public static void Menu(MainForm main, string text)
        {
            foreach (ToolStripMenuItem top in Field<MenuStrip>(main, "menuMain").Items)
                foreach (ToolStripItem item in top.DropDownItems)
                    if (item.Text == text) { item.PerformClick(); return; }
            throw new ArgumentException(text);
        }

        /// <summary>Clicks the OR card's tool button with the given text.</summary>
        public static void Action(Form card, string text)
        {
            Field<ToolStrip>(card, "tools").Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// Answers the next modal window of type TForm with fill; an error in fill is recorded in
        /// Ui.Messages and the window is closed, and so is a window that fill left open.
        /// </summary>
        public static void Answer<TForm>(Action<TForm> fill, Func<TForm, bool> which = null) where TForm : Form
        {
            bool done = false;
            Ui.Answer(f =>
            {
                var form = f as TForm;
                if (done || form == null || (which != null && !which(form))) return false;
                done = true;
                try { fill(form); }
                catch (Exception ex) { Ui.Messages.Add("ANSWER " + typeof(TForm).Name + ": " + ex); }
                Close(f);
                return true;
            });
        }

        /// <summary>Closes a dialog that is still open after its answer (an error left it open).</summary>
        public static void Close(Form f)
        {
            if (f.Visible) f.DialogResult = DialogResult.Cancel;
        }

        /// <summary>The error marks of a form's ErrorProvider (errorProvider1), by control name.</summary>
        public static string Errors(Form f)
        {
            var ep = Field<ErrorProvider>(f, "errorProvider1");
            return string.Join("; ", f.Controls.Find("pnlDataControls", true).Concat(new Control[] { f })
                .SelectMany(All).Distinct().Select(c => ep.GetError(c)).Where(e => !string.IsNullOrEmpty(e)));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in All(child)) yield return d;
        }

        public static DataTable Sql(string sql, params object[] values)
        {
            string[] names = Enumerable.Range(0, values.Length).Select(i => "p" + i).ToArray();
            return DBEngine.GetDataTable(CommandType.Text, sql, names, values);
        }

        public static object Scalar(string sql, params object[] values)
        {
            DataTable t = Sql(sql, values);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }
    }

    public class OrderTests
    {
        /// <summary>Answers the order form: fills every required field with the first choices and saves.</summary>
        internal static void FillOrder(string perm, string cust)
        {
            TC.Answer<OrderProps>(f =>
            {
                var exec = TC.Ctl<SearchLookUpEdit>(f, "CLT_ID_EXECUTOR");
                exec.EditValue = ((DataTable)exec.Properties.DataSource).Rows[0]["CLT_ID"];
                TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_OBJ_PURP").SelectedIndex = 0;
                TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_WORK_KIND").SelectedIndex = 0;
                TC.Ctl<ImageComboBoxEdit>(f, "ORDER_TYPE").SelectedIndex = 0;
                TC.Ctl<TextEdit>(f, "ORDER_CUST").Text = cust;
                TC.Ctl<TextEdit>(f, "ORDER_PERM_NUM").Text = perm;
                TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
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
                TC.Menu(App.Main, "Новое уведомление...");

                Assert.Empty(Ui.Messages);
                DataTable saved = TC.Sql("select ORDER_CUST, ORDER_TYPE, CLT_ID_EXECUTOR from Main.ORDERS where ORDER_PERM_NUM = @p0", perm);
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
                    TC.Ctl<ucAddress>(f, "ucAddress1").ucPRF_ID = 1;
                    TC.Ctl<TextEdit>(f, "ADR_HOUSE").Text = "д. 5";
                    FillOrderFields(f, perm, "Адресный");
                });
                TC.Menu(App.Main, "Новое уведомление...");
                string again = null;
                TC.Answer<OrderProps>(f =>
                {
                    FillOrderFields(f, perm, "Дубль");
                    again = TC.Errors(f);
                });
                TC.Menu(App.Main, "Новое уведомление...");

                Assert.Empty(Ui.Messages);
                Assert.Equal("Уведомление с указанным номером существует.", again);
                DataTable saved = TC.Sql("select o.ORDER_CUST, a.PRF_ID, a.ADR_HOUSE from Main.ORDERS o join Main.ADDRESS a on a.ORDER_ID = o.ORDER_ID where o.ORDER_PERM_NUM = @p0", perm);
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
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("УВР"));
                if (withInfo) AddOrderInfo(or.ORDER_ID, 2);
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                bool typeEnabled = true;
                string caption = null;
                TC.Answer<OrderProps>(f =>
                {
                    typeEnabled = TC.Ctl<ImageComboBoxEdit>(f, "ORDER_TYPE").Enabled;
                    caption = f.Text;
                    TC.Ctl<TextEdit>(f, "ORDER_CUST").Text = "Новый заказчик";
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
            new GarveVel.DataLoad.DataLoadDBHelper().SaveOrderInfo(orderId, type, null, 0, null, 12.5, 30, null, null, null, null);
        }

        internal static void FillOrderFields(OrderProps f, string perm, string cust)
        {
            var exec = TC.Ctl<SearchLookUpEdit>(f, "CLT_ID_EXECUTOR");
            exec.EditValue = ((DataTable)exec.Properties.DataSource).Rows[0]["CLT_ID"];
            TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_OBJ_PURP").SelectedIndex = 0;
            TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_WORK_KIND").SelectedIndex = 0;
            TC.Ctl<ImageComboBoxEdit>(f, "ORDER_TYPE").SelectedIndex = 0;
            TC.Ctl<TextEdit>(f, "ORDER_CUST").Text = cust;
            TC.Ctl<TextEdit>(f, "ORDER_PERM_NUM").Text = perm;
            TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
        }

        [Fact]
        public void J50_NewObjectPurposeIsSavedAsATermAndSelected()
        {
            Ui.Run(() =>
            {
                string name = App.Unique("Назначение");
                object selected = null;
                TC.Answer<OrderProps>(f =>
                {
                    TC.Answer<ObjectPurpouseProps>(p =>
                    {
                        TC.Ctl<TextEdit>(p, "name").Text = name;
                        TC.Ctl<SimpleButton>(p, "btnOK").PerformClick();
                    });
                    var add = TC.Ctl<SimpleButton>(f, "btnAddObjPurp");
                    Assert.True(add.Enabled);
                    add.PerformClick();
                    selected = TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_OBJ_PURP").EditValue;
                });
                TC.Menu(App.Main, "Новое уведомление...");

                Assert.Empty(Ui.Messages);
                DataTable term = TC.Sql("select CLT_ID, CLT_DATA from Classif.CL_TERMIN where CL_ID = 3 and CLT_NAME = @p0", name);
                Assert.Equal(1, term.Rows.Count);
                Assert.Equal(Convert.ToInt32(term.Rows[0]["CLT_ID"]), Convert.ToInt32(selected));
                Assert.Contains("<name>" + name + "</name>", term.Rows[0]["CLT_DATA"].ToString());
            });
        }

        [Fact]
        public void J51_ActOfAGeologyOrderIsCreatedWithItsTemplateTexts()
        {
            Ui.Run(() =>
            {
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("АКТ"));
                AddOrderInfo(or.ORDER_ID, 2);
                RegisterForm acts = Registers.OrderActs(or.ORDER_ID);
                acts.Show();
                string number = null, text = null;
                TC.Answer<OrderActProps>(f =>
                {
                    number = TC.Ctl<TextEdit>(f, "OA_NUMBER").Text;
                    text = TC.Ctl<MemoEdit>(f, "OA_DATA_3_4").Text;
                    TC.Ctl<TextEdit>(f, "OA_NUMBER").Text = number + "1";
                    TC.Ctl<DateEdit>(f, "OA_DATE").DateTime = new DateTime(2024, 3, 1);
                    TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
                });
                TC.Action(acts, "Создать");

                Assert.Empty(Ui.Messages);
                DataTable act = TC.Sql("select OA_NUMBER, OA_TYPE, OA_DATA from Main.ORDER_ACT where ORDER_ID = @p0", or.ORDER_ID);
                Assert.Equal(1, act.Rows.Count);
                Assert.Equal(or.ORDERSRow.ORDER_PERM_NUM + "/", number);
                Assert.Equal(number + "1", act.Rows[0]["OA_NUMBER"]);
                Assert.Equal(4, Convert.ToInt32(act.Rows[0]["OA_TYPE"]));
                Assert.Contains("объем бурения: 12.5 п/м, объем зондирования: 30 п/м", text);
                Assert.Contains("<OA_DATA_3_4>", act.Rows[0]["OA_DATA"].ToString());
                Assert.Equal(1, acts.View.RowCount);
            });
        }
    }
}
