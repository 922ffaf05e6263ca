/*
 * Exercises the ИГЭ tab of an OR card end to end. Each test gets a fresh OR card from TB.Card,
 * adds ИГЭ through TB.Geotech as a user would, and checks the result both in the grid and in the
 * stored rows of Main.GEOTECH_BODY joined to Main.SOIL_DESCRIPTION. Boreholes made by TB.Well
 * supply the layer side: their layers are bound to an ИГЭ through the borehole card's
 * ChangeGeotech handler, which drives the deletion guard, the copying of descriptions and the
 * borehole list. Every body runs inside TB.Run, so an exception raised in a window's handler fails
 * the test. The flavour test swaps the global application type and puts it back in a finally
 * block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using AppType = DRARARO_Utils.Consts.AppType;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;
using AppContext = DRARARO_Utils.CommonServices.AppContext;

namespace GarveVel.Tests
{
    /// <summary>Engineering-geological elements (ИГЭ) of an OR: the ИГЭ tab of the OR card (J39–J43).</summary>
    public class GeotechTests
    {
        private const string Stored = @"select g.GB_NMB, g.GB_NAME, d.SD_TEXT, d.SK_ID_BASE, d.CLT_ID_COLOR, d.CLT_ID
  from Main.GEOTECH_BODY g join Main.SOIL_DESCRIPTION d on d.SD_ID = g.SD_ID where g.OR_ID = @p0 order by g.GB_NMB";

        [Fact]
        public void J39_IgeIsDescribedNumberedMovedAndSavedAtOnce()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ИГЭ");
                ucGeotech geo = card.Geotech;
                TB.Tab(geo);
                // Only the first ИГЭ gets a colour item, index 2 of the colour combo, so its
                // CLT_ID_COLOR is checked to be set; the second keeps the combo's default.
                TB.Geotech(geo, "1", "Песок", 2);
                TB.Geotech(geo, "2а", "Суглинок");

                DataTable rows = TC.Sql(Stored, card.OR_ID);
                // Each stored row is flattened to number:name:first word of the description, so a
                // text such as "Песок мелкий." splits on the space to "Песок". The numbers 1 and 2
                // follow the order of entry.
                Assert.Equal(new[] { "1:1:Песок", "2:2а:Суглинок" },
                    rows.Rows.Cast<DataRow>().Select(r => r["GB_NMB"] + ":" + r["GB_NAME"] + ":" + r["SD_TEXT"].ToString().Split(' ', '.')[0]));
                Assert.NotEqual(DBNull.Value, rows.Rows[0]["CLT_ID_COLOR"]);
                // the soil kind's hatching, one of those the hatching combo offers
                Assert.Equal("Песок", TC.Field<RepositoryItemImageComboBox>(geo, "repGeotechSoilTexture").Items
                    .Cast<ImageComboBoxItem>().Single(i => Equals(i.Value, rows.Rows[0]["CLT_ID"])).Description);

                // Focusing the second row (handle 1) and pressing btnUp swaps the two ИГЭ, so the
                // stored order becomes 2а before 1. Focus follows the moved row, so the focused
                // GB_NAME is 2а.
                var view = TC.Field<GridView>(geo, "viewGeotech");
                view.FocusedRowHandle = 1;
                TB.Click(geo, "btnUp");
                Assert.Equal(new[] { "2а", "1" }, TC.Sql(Stored, card.OR_ID).Rows.Cast<DataRow>().Select(r => (string)r["GB_NAME"]));
                Assert.Equal("2а", view.GetFocusedRowCellValue("GB_NAME"));
            });
        }

        /// <summary>
        /// Two guards of the ИГЭ grid: a row can't be posted without a soil description, and an ИГЭ
        /// bound to a borehole layer stays when Remove is pressed, while an unbound one is deleted.
        /// </summary>
        [Fact]
        public void J39_IgeWithoutDescriptionIsRefusedAndOneUsedByALayerIsNotDeleted()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ИГЭ");
                // One well with a single layer down to 3 m; its layer is later bound to the ИГЭ
                // named 1.
                int bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 3);
                ucGeotech geo = card.Geotech;
                TB.Tab(geo);
                Ui.AnswerMessages(DialogResult.Yes);
                var grid = TC.Field<GridControl>(geo, "gridGeotech");
                var view = TC.Field<GridView>(geo, "viewGeotech");
                // A row is appended and posted at once with no description chosen, so posting must
                // fail with the refusal text. The pending row is then cancelled so that the next
                // additions start from a clean grid.
                TB.Nav(grid, NavigatorButtonType.Append);
                Assert.False(view.UpdateCurrentRow());
                Assert.Contains("Не введено описание грунта.", Ui.Messages.Last());
                view.CancelUpdateCurrentRow();

                int used = TB.Geotech(geo, "1", "Глина");
                int free = TB.Geotech(geo, "2", "Песок");
                // The borehole card's first layer (row handle 0) is bound to the ИГЭ named 1 by
                // passing that ИГЭ's GB_ID as text to ChangeGeotech, and the card is then saved
                // with OK.
                BorehollProps f = TB.Open(card, bh);
                TC.Field<GridView>(f, "viewStratum").FocusedRowHandle = 0;
                TC.Call(f, "ChangeGeotech", (object)used.ToString());
                TB.Click(f, "btnOK");

                Ui.Messages.Clear();
                // Row 0 holds the bound ИГЭ, so Remove is refused with the layer message. Row 1
                // holds the free one, which is removed, leaving only the bound GB_ID stored for
                // the OR.
                view.FocusedRowHandle = 0;
                TB.Nav(grid, NavigatorButtonType.Remove);
                Assert.Contains("Нельзя удалить строку. ИГЭ используется в слоях скважин", Ui.Messages.Last());
                view.FocusedRowHandle = 1;
                TB.Nav(grid, NavigatorButtonType.Remove);
                Assert.Equal(new[] { used }, TC.Sql("select GB_ID from Main.GEOTECH_BODY where OR_ID = @p0", card.OR_ID)
                    .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
                // The two ids differ, so the single remaining id proves that the free ИГЭ was the
                // one deleted.
                Assert.NotEqual(used, free);
            });
        }

        /// <summary>Changes the soil kind of the ИГЭ in the given grid row through its description popup.</summary>
        private static void Redescribe(ucGeotech geo, int rowHandle, string soilKind)
        {
            // The focused row decides which ИГЭ the shared description popup edits. OK writes the
            // new soil kind into that ИГЭ, and posting must succeed for the change to be stored.
            var view = TC.Field<GridView>(geo, "viewGeotech");
            view.FocusedRowHandle = rowHandle;
            ucSoilDescription sd = TC.Field<ucSoilDescription>(geo, "ucSoilDescription1");
            TB.SoilKind(sd, soilKind);
            TB.Click(sd, "btnOK");
            Assert.True(view.UpdateCurrentRow());
        }

        /// <summary>
        /// Gives the soil kinds of a borehole's layers in layer-number order, each taken as the
        /// first word of the layer's description, split the same way as in the ИГЭ checks.
        /// </summary>
        private static string[] LayerKinds(int bh)
        {
            return TC.Sql(@"select d.SD_TEXT from Main.BOREHOLL_STRATUM s join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID
  join Main.SOIL_DESCRIPTION d on d.SD_ID = s.SD_ID where o.BH_ID = @p0 order by s.BS_NMB", bh)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString().Split(' ', '.')[0]).ToArray();
        }

        /// <summary>
        /// The layers start as Суглинок (ИГЭ 1) and Глина (ИГЭ 2). ИГЭ 2 is then redescribed as
        /// Песок and ИГЭ 1 as Супесь, leaving focus on row 0. Copying the single focused ИГЭ
        /// changes only the first layer, giving Супесь, Глина; copying all of them changes both
        /// layers, giving Супесь, Песок.
        /// </summary>
        [Theory]
        [InlineData("btnCopySingleGbToAllBh", "Супесь", "Глина")]
        [InlineData("btnCopyAllGbToAllBh", "Супесь", "Песок")]
        public void J40_IgeDescriptionsAreCopiedIntoTheLayersOfEveryBorehole(string button, string layer1, string layer2)
        {
            TB.Run(() =>
            {
                OrderResultCard first = TB.Card("КОП");
                int bh = TB.Well(first, "1", BorehollKind.BoreHollWell, 3, 6);
                int gb1 = TB.Geotech(first.Geotech, "1", "Суглинок");
                int gb2 = TB.Geotech(first.Geotech, "2", "Глина");
                BorehollProps f = TB.Open(first, bh);
                var strata = TC.Field<GridView>(f, "viewStratum");
                strata.FocusedRowHandle = 0;
                TC.Call(f, "ChangeGeotech", (object)gb1.ToString());
                strata.FocusedRowHandle = 1;
                TC.Call(f, "ChangeGeotech", (object)gb2.ToString());
                TB.Click(f, "btnOK");
                Assert.Equal(new[] { "Суглинок", "Глина" }, LayerKinds(bh));
                // The card is closed and the OR is opened again from the main window before the
                // ИГЭ are redescribed.
                first.Close();

                OrderResultCard card = App.Main.OpenCard(first.OR_ID);
                Ui.Pump();
                ucGeotech geo = card.Geotech;
                TB.Tab(geo);
                Redescribe(geo, 1, "Песок");
                Redescribe(geo, 0, "Супесь");
                // Redescribing an ИГЭ leaves the layers' own descriptions untouched; only the copy
                // buttons carry the new description into them.
                Assert.Equal(new[] { "Суглинок", "Глина" }, LayerKinds(bh));

                Ui.AnswerMessages(DialogResult.Yes);
                TB.Click(geo, button);
                Assert.Equal(new[] { layer1, layer2 }, LayerKinds(bh));
            });
        }

        [Fact]
        public void J41_J42_BoreholeListOfAnIgeAndItsPrintPreview()
        {
            TB.Run(() =>
            {
                // Only bh2 gets a layer bound to the ИГЭ and bh1 has none, so the ИГЭ's borehole
                // list must hold bh2 alone.
                OrderResultCard card = TB.Card("ИГЭС");
                int bh1 = TB.Well(card, "1", BorehollKind.BoreHollWell, 3);
                int bh2 = TB.Well(card, "2", BorehollKind.BoreHollWell, 3);
                ucGeotech geo = card.Geotech;
                TB.Tab(geo);
                int gb = TB.Geotech(geo, "1", "Глина");
                BorehollProps f = TB.Open(card, bh2);
                TC.Field<GridView>(f, "viewStratum").FocusedRowHandle = 0;
                TC.Call(f, "ChangeGeotech", (object)gb.ToString());
                TB.Click(f, "btnOK");

                string caption = null;
                int[] listed = null;
                // The callback ignores every window except ucGeotechBhList by returning false. For
                // the list window it records the caption and the BH_ID column of the grid's table,
                // then closes the window.
                Ui.Answer(w =>
                {
                    if (!(w is ucGeotechBhList)) return false;
                    caption = w.Text;
                    listed = ((DataTable)((ucGeotechBhList)w).gridBhList.DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BH_ID"])).ToArray();
                    w.Close();
                    return true;
                });
                TB.Click(geo, "btnGeotechBhList");
                // The caption is "Г.Э. " followed by the ИГЭ name, here 1. Checking that bh1 and
                // bh2 differ makes the single listed id a real test.
                Assert.Equal("Г.Э. 1", caption);
                Assert.Equal(new[] { bh2 }, listed);
                Assert.NotEqual(bh1, bh2);

                string preview = null;
                Ui.Answer(w =>
                {
                    // The print preview is recognised by its type name alone, and only its
                    // appearance is checked.
                    if (w.GetType().Name != "GridPrintPreviewForm") return false;
                    preview = w.Text;
                    w.Close();
                    return true;
                });
                TB.Click(geo, "btnPrintGeotech");
                Assert.NotNull(preview);
            });
        }

        /// <summary>
        /// In the Prospecting flavour btnReports is visible and opens a Reporting window for this
        /// OR. In Main the button is hidden, and the test stops after checking that.
        /// </summary>
        [Theory]
        [InlineData(AppType.Prospecting, true)]
        [InlineData(AppType.Main, false)]
        public void J43_ReportsOfTheIgeTabAreOfferedOnlyInTheProspectingFlavour(AppType flavour, bool offered)
        {
            TB.Run(() =>
            {
                MainForm started = App.Main;
                // The application type is global, so its current value is kept and restored in
                // finally. The early return taken when the button is not offered still goes
                // through finally.
                AppType was = AppContext.Current.AppType;
                AppContext.Current.AppType = flavour;
                try
                {
                    OrderResultCard card = TB.Card("ОТЧ");
                    TB.Tab(card.Geotech);
                    TB.Geotech(card.Geotech, "1", "Глина");
                    Assert.Equal(offered, TC.Field<SimpleButton>(card.Geotech, "btnReports").Visible);
                    if (!offered) return;
                    Reporting shown = null;
                    Ui.Answer(w =>
                    {
                        if (!(w is Reporting)) return false;
                        shown = (Reporting)w;
                        w.Close();
                        return true;
                    });
                    TB.Click(card.Geotech, "btnReports");
                    // The reports control inside the shown window must be bound to this card's
                    // OR_ID.
                    Assert.Equal(card.OR_ID, TC.Field<ucOrderResultReports>(shown, "ucOrderResultReports1").OR_ID);
                }
                finally { AppContext.Current.AppType = was; }
            });
        }
    }
}
