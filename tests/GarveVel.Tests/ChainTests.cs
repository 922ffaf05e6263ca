/*
 * Tests that drive the borehole group and chain (profile) tabs of an order-result card through
 * their grids, navigators, buttons and dialogs, then check both the messages raised and the rows
 * stored in the Main tables. Most tests start from CardWithWells, which creates two wells in one
 * card and hands back a second card opened on the same OR_ID. Osb and LinkOrder translate between
 * borehole ids and chain-link ids and positions. AllControls and ButtonOf find controls inside
 * dialogs, which are handled by callbacks registered before the action that opens them. The
 * closing theory checks which controls are enabled for each OR status.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;

namespace GarveVel.Tests
{
    /// <summary>Borehole groups (J44) and chains / profiles (J45–J48) on the OR card.</summary>
    public class ChainTests
    {
        /// <summary>An OR with two wells, opened again in a new card (as the user reopens it).</summary>
        private static OrderResultCard CardWithWells(out int bh1, out int bh2)
        {
            // The first card is closed before the same OR_ID is opened again, so callers get a
            // card that has not itself added the two wells.
            OrderResultCard first = TB.Card("ЦЕП");
            bh1 = TB.Well(first, "1", BorehollKind.BoreHollWell, 5);
            bh2 = TB.Well(first, "2", BorehollKind.BoreHollWell, 6);
            first.Close();
            OrderResultCard card = App.Main.OpenCard(first.OR_ID);
            Ui.Pump();
            return card;
        }

        /// <summary>
        /// The group must get a name before it saves, and a saved group gets a positive G_ID. One
        /// borehole can join a group only once, and a group can be deleted only after its boreholes
        /// are removed.
        /// </summary>
        [Fact]
        public void J44_GroupIsAddedWithItsBoreholesAndRefusesDuplicatesAndDeletionWhileNotEmpty()
        {
            TB.Run(() =>
            {
                // the well is added in the same card: the group tab offers it without reopening the card
                OrderResultCard card = TB.Card("ГРП");
                int bh1 = TB.Well(card, "1", BorehollKind.BoreHollWell, 5);
                ucGroupBH groups = card.Groups;
                TB.Tab(groups);
                var offered = (DataTable)TC.Field<DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit>(groups, "repBHs").DataSource;
                Assert.Equal(new[] { bh1 }, offered.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BH_ID"])));
                var gridGroups = TC.Field<GridControl>(groups, "gridGroups");
                var viewGroups = TC.Field<GridView>(groups, "viewGroups");
                var gridBHs = TC.Field<GridControl>(groups, "gridBHs");
                var viewBHs = TC.Field<GridView>(groups, "viewBHs");
                Ui.AnswerMessages(DialogResult.Yes);

                TB.Nav(gridGroups, NavigatorButtonType.Append);
                // The appended group has no name yet, so the row update must fail with the
                // name-required text; the expected text ends in a newline, and Contains still
                // matches if more text follows.
                Assert.False(viewGroups.UpdateCurrentRow());
                Assert.Contains("Поле 'Наименование' не может быть пустым.\n", Ui.Messages.First());
                viewGroups.SetFocusedRowCellValue("G_NAME", "Северная");
                viewGroups.SetFocusedRowCellValue("G_NOTE", "у реки");
                Assert.True(viewGroups.UpdateCurrentRow());
                // The stored key read here drives every later SQL check in this test.
                int gId = Convert.ToInt32(viewGroups.GetFocusedRowCellValue("G_ID"));
                Assert.True(gId > 0);

                TB.Nav(gridBHs, NavigatorButtonType.Append);
                viewBHs.SetFocusedRowCellValue("BH_ID", bh1);
                Assert.True(viewBHs.UpdateCurrentRow());
                TB.Nav(gridBHs, NavigatorButtonType.Append);
                viewBHs.SetFocusedRowCellValue("BH_ID", bh1);
                // Messages are cleared first so that Single sees only the duplicate warning raised
                // by this update.
                Ui.Messages.Clear();
                Assert.False(viewBHs.UpdateCurrentRow());
                Assert.Contains("Данная выработка уже есть в группе.", Ui.Messages.Single());
                // Discards the rejected duplicate row from the link grid before the stored rows
                // are checked.
                viewBHs.CancelUpdateCurrentRow();

                // Exactly one link row is expected, which shows that the duplicate never reached
                // the table.
                DataTable stored = TC.Sql("select G_NAME, G_NOTE from Main.ORDER_RESULT_BHGROUP where G_ID = @p0", gId);
                Assert.Equal("Северная", stored.Rows[0]["G_NAME"]);
                Assert.Equal(new[] { bh1 }, TC.Sql("select BH_ID from Main.ORDER_RESULT_BHGROUP_LINK where G_ID = @p0", gId).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));

                Ui.Messages.Clear();
                // While the group still holds a borehole, removal is refused and its row stays in
                // the table.
                TB.Nav(gridGroups, NavigatorButtonType.Remove);
                Assert.Contains("Нельзя удалить группу.", Ui.Messages.Single());
                Assert.Equal(1, TC.Sql("select G_ID from Main.ORDER_RESULT_BHGROUP where G_ID = @p0", gId).Rows.Count);

                // The group's only link is removed first; after that the same group removal
                // succeeds and the row is gone.
                TB.Nav(gridBHs, NavigatorButtonType.Remove);
                TB.Nav(gridGroups, NavigatorButtonType.Remove);
                Assert.Equal(0, TC.Sql("select G_ID from Main.ORDER_RESULT_BHGROUP where G_ID = @p0", gId).Rows.Count);
            });
        }

        /// <summary>OSB_ID of a borehole as the chain's borehole lookup offers it.</summary>
        private static int Osb(ucBorehollChains chains, int bh)
        {
            // Single throws if the lookup lists the borehole zero times or more than once, so a
            // missing or repeated borehole fails the test here.
            var lookup = TC.Field<DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit>(chains, "repGridSelectBHforChainLink");
            return ((DataTable)lookup.DataSource).Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["BH_ID"]) == bh).Select(r => Convert.ToInt32(r["OSB_ID"])).Single();
        }

        private static int[] LinkOrder(int bcId)
        {
            // Joins each link to its order-result borehole through OSB_ID and sorts by BCL_NMB, so
            // array index equals link position; a chain without links gives an empty array.
            return TC.Sql(@"select o.BH_ID from Main.BOREHOLL_CHAIN_LINK l join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = l.OSB_ID
 where l.BC_ID = @p0 order by l.BCL_NMB", bcId).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
        }

        /// <summary>
        /// A new chain is named "I-I" as soon as it is appended, and saving it gives a positive
        /// BC_ID.
        /// </summary>
        [Fact]
        public void J45_ChainIsNumberedFilledReorderedAndDeletedOnlyWhenEmpty()
        {
            TB.Run(() =>
            {
                int bh1, bh2;
                OrderResultCard card = CardWithWells(out bh1, out bh2);
                ucBorehollChains chains = card.Chains;
                TB.Tab(chains);
                var gridChain = TC.Field<GridControl>(chains, "gridBhChain");
                var viewChain = TC.Field<GridView>(chains, "viewBhChain");
                var gridLink = TC.Field<GridControl>(chains, "gridBHChainLink");
                var viewLink = TC.Field<GridView>(chains, "viewBHChainLink");
                Ui.AnswerMessages(DialogResult.Yes);

                TB.Nav(gridChain, NavigatorButtonType.Append);
                Assert.Equal("I-I", viewChain.GetFocusedRowCellValue("BC_NAME"));
                Assert.True(viewChain.UpdateCurrentRow());
                int bcId = Convert.ToInt32(viewChain.GetFocusedRowCellValue("BC_ID"));
                Assert.True(bcId > 0);

                // The third pass appends bh1 again. The update results are not asserted inside the
                // loop; only the last message and the stored order {bh1, bh2} show that the
                // duplicate was refused.
                foreach (int bh in new[] { bh1, bh2, bh1 })
                {
                    TB.Nav(gridLink, NavigatorButtonType.Append);
                    viewLink.SetFocusedRowCellValue("OSB_ID", Osb(chains, bh));
                    viewLink.UpdateCurrentRow();
                }
                Assert.Contains("Выбранная скважина уже есть в профиле.", Ui.Messages.Last());
                viewLink.CancelUpdateCurrentRow();
                Assert.Equal(new[] { bh1, bh2 }, LinkOrder(bcId));

                // Row 0 holds bh1; moving it down swaps it with bh2, so the stored order becomes
                // {bh2, bh1}.
                viewLink.FocusedRowHandle = 0;
                TB.Click(chains, "btnDown");
                Assert.Equal(new[] { bh2, bh1 }, LinkOrder(bcId));

                Ui.Messages.Clear();
                // A chain that still has links cannot be removed. The two link removals empty it,
                // and only then does removing the chain delete its row.
                TB.Nav(gridChain, NavigatorButtonType.Remove);
                Assert.Contains("Нельзя удалить профиль.", Ui.Messages.Single());
                TB.Nav(gridLink, NavigatorButtonType.Remove);
                TB.Nav(gridLink, NavigatorButtonType.Remove);
                Assert.Empty(LinkOrder(bcId));
                TB.Nav(gridChain, NavigatorButtonType.Remove);
                Assert.Equal(0, TC.Sql("select BC_ID from Main.BOREHOLL_CHAIN where BC_ID = @p0", bcId).Rows.Count);
            });
        }

        private static Button ButtonOf(Form f, string text)
        {
            // First throws when no button's text matches exactly, so a missing button fails the
            // test at once.
            return AllControls(f).OfType<Button>().First(b => b.Text == text);
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control c)
        {
            // Depth-first and lazy: each child is yielded before its own descendants, and the
            // starting control itself is never yielded.
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in AllControls(x)) yield return y;
            }
        }

        /// <summary>
        /// A chain created from the map dialog gets its links in the order the wells were ticked,
        /// here bh2 before bh1, not in well order.
        /// </summary>
        [Fact]
        public void J46_ChainCreatedOnTheMapHasTheBoreholesInTheOrderTheyWerePicked()
        {
            TB.Run(() =>
            {
                int bh1, bh2;
                OrderResultCard card = CardWithWells(out bh1, out bh2);
                TB.Tab(card.Chains);
                Ui.Answer(f =>
                {
                    ListView list = AllControls(f).OfType<ListView>().FirstOrDefault();
                    // The callback declines any form that has no ListView or whose caption lacks
                    // the profile-building text.
                    if (list == null || !f.Text.Contains("построение профиля")) return false;
                    foreach (int bh in new[] { bh2, bh1 })
                        list.Items.Cast<ListViewItem>().Single(i => i.Text == bh.ToString()).Checked = true;
                    ButtonOf(f, "Создать профиль").PerformClick();
                    return true;
                });
                // The click handler is called directly, with the chains control as sender, so it
                // opens the dialog that the callback above answers.
                TC.Call(card.Chains, "CreateProfileClick", card.Chains, EventArgs.Empty);

                // Exactly one chain must exist for the OR; it takes the first name, "I-I", and the
                // link grid must show both links.
                DataTable chain = TC.Sql("select BC_ID, BC_NMB, BC_NAME from Main.BOREHOLL_CHAIN where OR_ID = @p0", card.OR_ID);
                Assert.Equal("I-I", chain.Rows.Cast<DataRow>().Single()["BC_NAME"]);
                Assert.Equal(new[] { bh2, bh1 }, LinkOrder(Convert.ToInt32(chain.Rows[0]["BC_ID"])));
                Assert.Equal(2, TC.Field<GridView>(card.Chains, "viewBHChainLink").RowCount);

                // in a committed OR the links can't be reordered
                TC.Sql("update Main.ORDER_RESULT set OR_STATUS = 'R' where OR_ID = @p0; select 1", card.OR_ID);
                // The status was written straight into the table, so the card is closed and opened
                // again before the up and down buttons are checked.
                card.Close();
                card = App.Main.OpenCard(card.OR_ID);
                Ui.Pump();
                TB.Tab(card.Chains);
                Assert.False(TC.Field<SimpleButton>(card.Chains, "btnUp").Enabled || TC.Field<SimpleButton>(card.Chains, "btnDown").Enabled);
            });
        }

        /// <summary>
        /// The saved groundwater row for bh1 has only a depth. Two chains are drawn from the map
        /// with all wells ticked. The first chain's profile is shown and saved, the chain's map
        /// opens one of its wells, and the reopened card lists the chains in number order.
        /// </summary>
        [Fact]
        public void J47_J48_ChainProfileIsDrawnAndSavedAndItsMapOpensAPickedBorehole()
        {
            TB.Run(() =>
            {
                int bh1, bh2;
                OrderResultCard first = CardWithWells(out bh1, out bh2);
                // a groundwater record entered without its date
                TC.Sql("insert into Main.GROUNDWATER (BH_ID, GW_DEPTH_AP) values (@p0, 2); select 1", bh1);
                Ui.Answer(f =>
                {
                    if (!f.Text.Contains("построение профиля")) return false;
                    foreach (ListViewItem i in AllControls(f).OfType<ListView>().Single().Items) i.Checked = true;
                    ButtonOf(f, "Создать профиль").PerformClick();
                    return true;
                });
                // two chains drawn on the map, I-I and II-II
                TC.Call(first.Chains, "CreateProfileClick", first.Chains, EventArgs.Empty);
                TC.Call(first.Chains, "CreateProfileClick", first.Chains, EventArgs.Empty);
                first.Close();
                OrderResultCard card = App.Main.OpenCard(first.OR_ID);
                Ui.Pump();
                ucBorehollChains chains = card.Chains;
                TB.Tab(chains);
                // The chain with BC_NMB 1 is the one shown; the NeedRefresh counter is attached
                // before the show button is clicked, so the save's event is counted.
                int bcId = Convert.ToInt32(TC.Sql("select BC_ID from Main.BOREHOLL_CHAIN where OR_ID = @p0 and BC_NMB = 1", card.OR_ID).Rows[0][0]);
                int refreshed = 0;
                chains.NeedRefresh += (s, e) => refreshed++;

                TB.Click(chains, "btnShowProfile");
                Form profile = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Геологический профиль"));
                DataGridView layers = AllControls(profile).OfType<DataGridView>().FirstOrDefault();
                // The layer grid is optional in this check; when it is present, the new-row
                // placeholder is excluded and two rows are expected.
                if (layers != null) Assert.Equal(2, layers.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Count());
                ButtonOf(profile, "Сохранить").PerformClick();
                // Saving must raise NeedRefresh exactly once and store BC_XML both in the table
                // and in the card's dataset row.
                Assert.Equal(1, refreshed);
                Assert.NotEqual(DBNull.Value, TC.Sql("select BC_XML from Main.BOREHOLL_CHAIN where BC_ID = @p0", bcId).Rows[0][0]);
                Assert.NotEqual(DBNull.Value, card.DBHelper.DS.BOREHOLL_CHAIN.FindByBC_ID(bcId)["BC_XML"]);

                string opened = null;
                Ui.Answer(f =>
                {
                    // Only a BorehollProps form is handled: its caption is kept for the check
                    // below and the form is closed.
                    if (!(f is BorehollProps)) return false;
                    opened = f.Text;
                    f.Close();
                    return true;
                });
                TC.Call(chains, "ShowOnMapClick", chains, EventArgs.Empty);
                Form map = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Карта — профиль"));
                ListView items = AllControls(map).OfType<ListView>().Single();
                Assert.Equal(2, items.Items.Count);
                // Picking the first of the two listed wells and pressing the open button must open
                // its properties with a caption marking view mode.
                items.Items[0].Selected = true;
                ButtonOf(map, "Открыть").PerformClick();
                Assert.Contains("(просмотр)", opened);

                // the card opened again lists the chains in their number order, the saved one first
                card.Close();
                card = App.Main.OpenCard(card.OR_ID);
                Ui.Pump();
                Assert.Equal(new object[] { "I-I", "II-II" }, TB.Rows(TC.Field<GridView>(card.Chains, "viewBhChain")).Select(r => r["BC_NAME"]));
            });
        }

        /// <summary>
        /// Only status "A" leaves the group and chain navigators, the profile-creation button and
        /// the geotech grid editable; "R" and "B" lock them. The geotech print button stays enabled
        /// for every status.
        /// </summary>
        [Theory]
        [InlineData("A", true)]
        [InlineData("R", false)]
        [InlineData("B", false)]
        public void J39_J44_J45_IgeGroupsAndChainsAreReadOnlyInACommittedOrCancelledOr(string status, bool editable)
        {
            TB.Run(() =>
            {
                // The OR is created and saved through a separate MainDBHelper with the chosen
                // status, then opened in a card.
                var db = new DRARARO_Utils.DBAccess.MainDBHelper(new DRARARO_Utils.DBAccess.Main());
                DRARARO_Utils.DBAccess.Main.ORDER_RESULTRow or = App.NewOrderResult(db, App.Unique("СТАТУС"));
                or.OR_STATUS = status;
                db.SaveOrderResultFromFODToDB();
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                Ui.Pump();
                Assert.Equal(editable, TC.Field<GridControl>(card.Groups, "gridGroups").EmbeddedNavigator.Enabled);
                Assert.Equal(editable, TC.Field<GridControl>(card.Chains, "gridBhChain").EmbeddedNavigator.Enabled);
                Assert.Equal(editable, TC.Field<SimpleButton>(card.Chains, "createProfileButton").Enabled);
                Assert.Equal(editable, TC.Field<GridControl>(card.Geotech, "gridGeotech").EmbeddedNavigator.Enabled);
                Assert.Equal(editable, TC.Field<GridView>(card.Geotech, "viewGeotech").OptionsBehavior.Editable);
                Assert.True(TC.Field<SimpleButton>(card.Geotech, "btnPrintGeotech").Enabled);
            });
        }
    }
}
