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
        private static Func<Form, bool> FillOrder(string perm, string cust)
        {
            return f =>
            {
                if (!(f is OrderProps)) return false;
                var exec = TC.Ctl<GridLookUpEdit>(f, "CLT_ID_EXECUTOR");
                exec.EditValue = ((DataTable)exec.Properties.DataSource).Rows[0]["CLT_ID"];
                TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_OBJ_PURP").SelectedIndex = 0;
                TC.Ctl<ImageComboBoxEdit>(f, "CLT_ID_WORK_KIND").SelectedIndex = 0;
                TC.Ctl<ImageComboBoxEdit>(f, "ORDER_TYPE").SelectedIndex = 0;
                TC.Ctl<TextEdit>(f, "ORDER_CUST").Text = cust;
                TC.Ctl<TextEdit>(f, "ORDER_PERM_NUM").Text = perm;
                TC.Ctl<SimpleButton>(f, "btnOK").PerformClick();
                return true;
            };
        }

        [Fact]
        public void J49_NewOrderFromTheMenuIsSavedWithItsFields()
        {
            Ui.Run(() =>
            {
                string perm = App.Unique("УВ");
                Ui.Answer(FillOrder(perm, "Заказчик " + perm));
                TC.Menu(App.Main, "Новое уведомление...");

                DataTable saved = TC.Sql("select ORDER_CUST, ORDER_TYPE, CLT_ID_EXECUTOR from Main.ORDERS where ORDER_PERM_NUM = @p0", perm);
                Assert.Equal(1, saved.Rows.Count);
                Assert.Equal("Заказчик " + perm, saved.Rows[0]["ORDER_CUST"]);
            });
        }
    }
}
