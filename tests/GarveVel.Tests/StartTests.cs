using System.Data;
using System.Linq;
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
                Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("СТАРТ"));

                main.LoadRegister();
                main.Show();
                Ui.Pump();

                Assert.Equal("garvevel", CommonUtils.CurrentUserLogin);
                Assert.True(CommonUtils.CurrentUserID > 0);
                Assert.Same(main, AppContext.Current.Host);
                DataRow shown = main.Register.Rows.Cast<DataRow>().Single(r => (int)r["OR_ID"] == or.OR_ID);
                Assert.Equal(or.OR_FIELD_NUM, shown["OR_FIELD_NUM"]);
            });
        }
    }
}
