using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using Xunit;
using Xunit.Abstractions;

namespace GarveVel.Tests
{
    public class BorehollTests
    {
        private readonly ITestOutputHelper output;
        public BorehollTests(ITestOutputHelper output) { this.output = output; }

        internal static T F<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t != null)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
                t = t.BaseType;
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); return null; }
        }

        [Fact]
        public void Explore()
        {
            Ui.Run(() =>
            {
                MainForm main = App.Main;
                var or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("TA"));
                OrderResultCard card = main.OpenCard(or.OR_ID);
                Ui.Pump();
                ucBoreholls wells = card.Boreholls[0];
                Ui.AnswerMessages(DialogResult.Yes);
                Ui.Answer(f =>
                {
                    if (!(f is BorehollProps)) return false;
                    try
                    {
                        F<TextEdit>(f, "BH_NUM_FIELD").Text = "F1";
                        F<DateEdit>(f, "BH_DATE_BORE").EditValue = new DateTime(2020, 5, 1);
                        F<SpinEdit>(f, "BH_COORD_X").EditValue = 12000m;
                        F<SpinEdit>(f, "BH_COORD_Y").EditValue = 8000m;
                        F<SpinEdit>(f, "BH_COORD_Z").EditValue = 150m;
                        F<SpinEdit>(f, "BH_DEPTH").EditValue = 10m;
                        F<SimpleButton>(f, "btnOK").PerformClick();
                    }
                    catch (Exception ex) { output.WriteLine("ANSWER: " + ex); f.Close(); }
                    return true;
                });
                Call(wells, "BorehollAdd");
                output.WriteLine("messages: " + string.Join(" | ", Ui.Messages));
                output.WriteLine("rows: " + wells.DataSource.Rows.Count);
                foreach (DataRow r in wells.DataSource.Rows)
                    output.WriteLine(string.Join(";", r.ItemArray));
            });
        }
    }
}
