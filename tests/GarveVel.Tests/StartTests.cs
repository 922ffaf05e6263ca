/*
 * Starts the main window as the test user and checks three things: what it shows at start, that
 * every menu entry opens exactly one window, and how an order result card is built. Each test runs
 * inside Ui.Run, makes its own order result with a unique field number through App.NewOrderResult
 * and uses Ui.Messages to confirm that no message box came up.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using Xunit;
using AppContext = DRARARO_Utils.CommonServices.AppContext;

namespace GarveVel.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheRegisterOfOrderResultsAsTheConfiguredUser()
        {
            Ui.Run(() =>
            {
                MainForm main = App.Main;
                // Created before LoadRegister, so the register is expected to list it.
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("СТАРТ"));

                main.LoadRegister();
                main.Show();
                Ui.Pump();

                // A positive user id shows the configured login was resolved to a user.
                Assert.Equal("garvevel", CommonUtils.CurrentUserLogin);
                Assert.True(CommonUtils.CurrentUserID > 0);
                // Once shown, the main window is the host of the shared context.
                Assert.Same(main, AppContext.Current.Host);
                // Single fails if the new order result is missing or appears twice.
                DataRow shown = main.Register.Rows.Cast<DataRow>().Single(r => (int)r["OR_ID"] == or.OR_ID);
                Assert.Equal(or.OR_FIELD_NUM, shown["OR_FIELD_NUM"]);
            });
        }
    
        [Fact]
        public void EveryMenuEntryOpensItsWindowWithoutAnError()
        {
            Ui.Run(() =>
            {
                MainForm main = App.Main;
                main.Show();
                var opened = new List<string>();
                // the geodetic task opens on the point picked for it
                GeodesyTests.AnswerPick(System.Convert.ToInt32(TC.Scalar("insert into Main.GBASE_MARK (GNM_NUM, STATUS) values (@p0, 'A'); select SCOPE_IDENTITY()", App.Unique("П"))));
                // Every second-level item is clicked except the open and refresh entries and those
                // starting with "Новое".
                foreach (ToolStripMenuItem top in main.MainMenuStrip.Items)
                    foreach (ToolStripItem item in top.DropDownItems)
                    {
                        if (item.Text == "Открыть" || item.Text == "Обновить" || item.Text.StartsWith("Новое"))
                            continue;
                        // The open forms before the click let the new window be found as the
                        // difference.
                        List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                        item.PerformClick();
                        Ui.Pump();
                        // SingleOrDefault throws when one click opens several windows and returns
                        // null when it opens none; the assert then names the item.
                        Form form = Application.OpenForms.Cast<Form>().Except(before).SingleOrDefault();
                        Assert.True(form != null, item.Text + " opened no window");
                        opened.Add(form.GetType().Name);
                        // Closed at once, so the next difference holds only the next item's
                        // window.
                        form.Close();
                    }
                Assert.Empty(Ui.Messages);
                // Twenty-six windows in all; the three type names are spot checks.
                Assert.Equal(26, opened.Count);
                Assert.Contains("PlanOrders", opened);
                Assert.Contains("FormularFODLoad", opened);
                Assert.Contains("GeoCoordTransform", opened);
            });
        }
    
        [Fact]
        public void OrderResultCardHostsOneBorehollListPerKindAndTheOrderResultParts()
        {
            Ui.Run(() =>
            {
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("КАРТОЧКА"));
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                Ui.Pump();

                Assert.Empty(Ui.Messages);
                // One borehole list per kind, in kind order 1 to 6, each bound to the card's order
                // result id kept as text.
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, card.Boreholls.Select(b => (int)b.BH_KIND));
                Assert.All(card.Boreholls, b => Assert.Equal(or.OR_ID.ToString(), b.OR_ID));
                // The chain, group and report parts all take the same order result id.
                Assert.Equal(or.OR_ID, card.Chains.ucOR_ID);
                Assert.Equal(or.OR_ID, card.Groups.OR_ID);
                Assert.Equal(or.OR_ID, card.Reports.OR_ID);
                Assert.Contains(or.OR_FIELD_NUM, card.Text);
            });
        }
    }
}
