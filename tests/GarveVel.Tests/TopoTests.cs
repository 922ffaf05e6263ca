using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using GarveVel.TopoPlan;
using Xunit;

namespace GarveVel.Tests
{
    public class TopoTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        internal static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        internal static T Ctl<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Opens a form from the main window's menu, as the user does.</summary>
        internal static T OpenFromMenu<T>(string menu, string item) where T : Form
        {
            MainForm main = App.Main;
            main.Show();
            var strip = main.Controls.OfType<MenuStrip>().First();
            var m = strip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == menu);
            m.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            Ui.Pump();
            return Application.OpenForms.OfType<T>().Last();
        }

        static void ClickMenu(PlanOrders f, string menuField, string caption)
        {
            var menu = (DevExpress.XtraGrid.Menu.GridViewMenu)Field(f, menuField);
            menu.Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().First(i => i.Caption == caption).GenerateClickEvent();
        }

        /// <summary>A topo order entered through "добавить" and the order dialog (OrderPropsGG).</summary>
        static string AddOrder(PlanOrders f)
        {
            string perm = App.Unique("ТПО");
            Ui.Answer(w =>
            {
                if (!(w is OrderPropsGG)) return false;
                Ctl<TextEdit>(w, "ORDER_PERM_NUM").Text = perm;
                Ctl<ImageComboBoxEdit>(w, "ORDER_TYPE").SelectedIndex = 0;
                Ctl<LookUpEdit>(w, "CLT_ID_EXECUTOR").EditValue = 130;
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_OBJ_PURP").SelectedIndex = 0;
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_WORK_KIND").SelectedIndex = 0;
                Ctl<MemoEdit>(w, "ORDER_CUST").Text = "ООО Заказчик";
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
                return true;
            });
            ClickMenu(f, "orderRowMenu", "добавить");
            return perm;
        }

        static void AddOrderResult(PlanOrders f, string name)
        {
            Ui.Answer(w =>
            {
                if (!(w is PlanOrderResultProps)) return false;
                Ctl<TextEdit>(w, "OR_NAME").Text = name;
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
                return true;
            });
            ClickMenu(f, "orResRowMenu", "добавить");
        }

        static void AddGeoPoint(PlanOrders f, string num, double x, double y)
        {
            bool busy = false;
            Ui.AnswerMessages(DialogResult.Yes);
            Ui.Answer(w =>
            {
                if (!(w is GarveVel.GeoItem.CoordsEditor)) return false;
                Ctl<SpinEdit>(w, "spinX").Value = (decimal)x;
                Ctl<SpinEdit>(w, "spinY").Value = (decimal)y;
                w.DialogResult = DialogResult.OK;
                return true;
            });
            Ui.Answer(w =>
            {
                if (!(w is GarveVel.GeoItem.frmGeoItemEditortp) || busy) return false;
                busy = true;
                Ctl<TextEdit>(w, "txtGNM_NUM").Text = num;
                Ctl<TextEdit>(w, "txtGNM_NAME").Text = "Пункт " + num;
                Ctl<GridLookUpEdit>(w, "NetWorkCombo").EditValue = 2;
                Call(w, "EditCoords");
                System.Diagnostics.Process.Start("import", "-window root /tmp/TD/p2.png").WaitForExit();
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
                return true;
            });
            var menu = (DevExpress.XtraGrid.Menu.GridViewMenu)Call(f, "GeoRowMenu");
            menu.Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().First(i => i.Caption == "добавить").GenerateClickEvent();
        }

        [Fact]
        public void Probe()
        {
            Ui.Run(() =>
            {
                LayoutHelper.SavePreFilterLayout(typeof(PlanOrders) + "_preFilter1", "");
                LayoutHelper.SavePreFilterLayout(typeof(PlanOrders) + "_preFilter2", "");
                var f = OpenFromMenu<PlanOrders>("Топография", "Заказы ТПО");
                string perm = AddOrder(f);
                Ui.Pump();
                var viewOrders = (GridView)Field(f, "viewOrders");
                Console.WriteLine("focused " + viewOrders.GetFocusedRowCellValue("ORDER_PERM_NUM") + " rows " + viewOrders.RowCount);
                AddOrderResult(f, perm + "-РВ");
                Ui.Pump();
                var viewOR = (GridView)Field(f, "viewOrderResults");
                Console.WriteLine("or rows " + viewOR.RowCount + " " + viewOR.GetFocusedRowCellValue("OR_NAME"));
                Console.WriteLine(((FilterControl)Field(f, "filterPre")).FilterString + " | " + ((FilterControl)Field(f, "filterPre2")).FilterString);
                Ctl<SimpleButton>(f, "btnFilterApply").PerformClick();
                Ui.Pump();
                Console.WriteLine("after apply rows " + viewOrders.RowCount);
                for (int i = 0; i < viewOrders.RowCount; i++) Console.WriteLine(viewOrders.GetRowCellValue(i, "ORDER_PERM_NUM"));
                AddGeoPoint(f, perm + "-1", 5300, 9100);
                Ui.Pump();
                var viewGeo = (GridView)Field(f, "viewWorkGeo");
                Console.WriteLine("geo rows " + viewGeo.RowCount + " " + viewGeo.GetFocusedRowCellValue("GNM_NUM") + " " + viewGeo.GetFocusedRowCellValue("STATUS"));
                System.Diagnostics.Process.Start("import", "-window root /tmp/TD/p1.png").WaitForExit();
                Console.WriteLine(string.Join("\n", Ui.Messages));
            });
        }
    }
}
