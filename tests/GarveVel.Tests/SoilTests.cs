/*
 * Drives the soil description popup of the borehole card's layer grid and checks both the composed
 * text and the rows saved for the layer. Each test opens a fresh well with one layer through
 * OpenLayer and works the ucSoilDescription control through its private fields and handlers via
 * TC. It then presses OK in the popup and again in the card, so the description is written, and
 * reads it back with the LayerDescription query. Subkind and Qualifiers tick entries the way the
 * popups do, and qualifiers appear in the text in the order they were ticked.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>Soil description of a layer (the popup of the layer grid in the borehole card), J35–J38.</summary>
    public class SoilTests
    {
        private const string LayerDescription = @"select d.SD_ID, d.SK_ID_BASE, d.SK_ID_FILLER, d.CLT_ID_COLOR, d.SD_TEXT from Main.BOREHOLL_STRATUM s
  join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID join Main.SOIL_DESCRIPTION d on d.SD_ID = s.SD_ID where o.BH_ID = @p0";

        /// <summary>A saved well with one layer, opened in the borehole card with the layer focused.</summary>
        private static ucSoilDescription OpenLayer(out BorehollProps card, out int bh)
        {
            // Builds an order result card, saves a well in it and opens that well in the borehole
            // card; the well id is handed back through bh for the database checks.
            OrderResultCard or = TB.Card("ГРУНТ");
            bh = TB.Well(or, "1", BorehollKind.BoreHollWell, 4);
            card = TB.Open(or, bh);
            // OK in the popup writes its text into the focused layer row (J35 checks this), so row
            // 0, the only layer, is focused before the popup opens.
            TC.Field<GridView>(card, "viewStratum").FocusedRowHandle = 0;
            // the description cell's popup editor opens the soil description
            var popup = (PopupContainerEdit)TC.Field<RepositoryItemPopupContainerEdit>(card, "repSDpopup").CreateEditor();
            // The editor made by CreateEditor has no parent; adding it to the card gives ShowPopup
            // a window to open under.
            card.Controls.Add(popup);
            popup.ShowPopup();
            // Pumping lets the popup finish opening before its content is handed back.
            Ui.Pump();
            // The popup content is the card's own ucSoilDescription1, so clicks on its OK button
            // write into this card.
            return TC.Field<ucSoilDescription>(card, "ucSoilDescription1");
        }

        /// <summary>Ticks a subkind (разновидность) of the open kind in the subkind popup.</summary>
        private static void Subkind(ucSoilDescription sd, string name)
        {
            var view = (GridView)TC.Field<GridControl>(sd, "gridFillSubkind").MainView;
            // First throws if no subkind row carries that SS_NAME, so a wrong name fails the test
            // at once instead of ticking some other row.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => (string)view.GetRowCellValue(h, "SS_NAME") == name);
            // The tick is fed straight to the change handler as a CheckEdit with EditValue 1, as a
            // ticked cell would send; the handler acts on the row focused just above.
            TC.Call(sd, "repSelectSubkindCheckEdit_EditValueChanged", new CheckEdit { EditValue = 1 }, EventArgs.Empty);
        }

        /// <summary>Ticks qualifiers (уточнения) in the given order in the base qualifier list and closes it.</summary>
        private static void Qualifiers(ucSoilDescription sd, params string[] names)
        {
            var combo = TC.Field<CheckedComboBoxEdit>(sd, "cmbBaseADJChecked");
            // The popup must be open before the checked list inside it exists.
            combo.ShowPopup();
            Ui.Pump();
            Control popup = ((DevExpress.Utils.Win.IPopupControl)combo).PopupWindow;
            // The list lives in the popup window, not in the combo, so it is found by walking the
            // popup's controls.
            CheckedListBoxControl list = All(popup).OfType<CheckedListBoxControl>().First();
            // Items are matched by Description and ticked one by one in argument order; J37 relies
            // on that order showing up in the text. A name with no item makes First throw.
            foreach (string name in names)
                list.SetItemChecked(Enumerable.Range(0, combo.Properties.Items.Count).First(i => combo.Properties.Items[i].Description == name), true);
            // The popup is closed and messages pumped before returning, so the caller reads the
            // text after the ticks have been handled.
            combo.ClosePopup();
            Ui.Pump();
        }

        /// <summary>
        /// Yields every descendant depth-first, each control before its children; a control with no
        /// children yields nothing.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        [Fact]
        public void J35_LayerDescribedWithKindSubkindColourFillerAndQualifierIsSavedWithTheBorehole()
        {
            // Gravel base with a sand filler: besides the text, the filler subkind and the base
            // qualifier must each reach the database as rows of their own.
            TB.Run(() =>
            {
                BorehollProps card;
                int bh;
                ucSoilDescription sd = OpenLayer(out card, out bh);
                TB.SoilKind(sd, "Гравийный грунт");
                TC.Field<ImageComboBoxEdit>(sd, "cmbSoilColor").SelectedIndex = 3;
                TC.Field<CheckEdit>(sd, "chkDefineFiller").Checked = true;
                var filler = TC.Field<GridLookUpEdit>(sd, "cmbFillKind");
                // The filler is picked by the SK_ID of the lookup's own data row whose SK_KIND is
                // the sand name, so the id is taken from the data rather than written here.
                filler.EditValue = ((DataTable)filler.Properties.DataSource).Rows.Cast<DataRow>().First(r => (string)r["SK_KIND"] == "Песок")["SK_ID"];
                // With a filler set, the ticked subkind is stored as a filler subkind in
                // SOIL_DESCR_SUBKIND_FILLER, as the query below checks.
                Subkind(sd, "мелкий");
                // Returns to the first tab page before ticking the base qualifier.
                TC.Field<DevExpress.XtraTab.XtraTabControl>(sd, "tabSoilSelect").SelectedTabPageIndex = 0;
                Qualifiers(sd, "с валунами");
                string text = sd.ucTextUser;
                // Nothing was typed, so the user text still equals the generated text.
                Assert.Equal(text, sd.ucTextAuto);
                TB.Click(sd, "btnOK");
                // OK in the popup puts the text into the focused layer row of the grid; nothing is
                // in the database yet.
                Assert.Equal(text, TC.Field<GridView>(card, "viewStratum").GetFocusedRowCellValue("SD_TEXT"));
                // Only the card's OK saves the well and its layer description.
                TB.Click(card, "btnOK");

                // Single() also checks that exactly one description row exists for the well.
                DataRow d = TC.Sql(LayerDescription, bh).Rows.Cast<DataRow>().Single();
                Assert.Equal(text, d["SD_TEXT"]);
                Assert.StartsWith("ОСНОВА: Гравийный грунт", text);
                Assert.Contains("с валунами", text);
                // Kind and filler are stored as ids and checked against the values the chosen
                // entries carry; the colour only has to be set.
                Assert.Equal(5, Convert.ToInt32(d["SK_ID_BASE"]));
                Assert.Equal(1, Convert.ToInt32(d["SK_ID_FILLER"]));
                Assert.NotEqual(DBNull.Value, d["CLT_ID_COLOR"]);
                Assert.Equal(new[] { "мелкий" }, TC.Sql(@"select k.SS_NAME from Main.SOIL_DESCR_SUBKIND_FILLER f
  join Classif.CL_SOIL_SUBKIND k on k.SS_ID = f.SS_ID where f.SD_ID = @p0", d["SD_ID"]).Rows.Cast<DataRow>().Select(r => (string)r[0]));
                // One ticked qualifier gives exactly one qualifier link row.
                Assert.Equal(1, TC.Sql("select SSA_ID from Main.SOIL_DESCRIPTION_SUBKIND_ADJ where SD_ID = @p0", d["SD_ID"]).Rows.Count);
            });
        }

        [Fact]
        public void J35_TextTypedByTheUserIsKeptWhenTheKindChangesAndEqualsCopiesTheAutoText()
        {
            TB.Run(() =>
            {
                BorehollProps card;
                int bh;
                ucSoilDescription sd = OpenLayer(out card, out bh);
                TB.SoilKind(sd, "Суглинок");
                // Until the user types, the user text follows the generated text.
                Assert.StartsWith("Суглинок", sd.ucTextUser);
                sd.ucTextUser = "Суглинок тугопластичный, по описанию бурового мастера";
                // Changing the kind rebuilds only the auto text; the typed text stays as it was,
                // as the next two asserts show.
                TB.SoilKind(sd, "Глина");
                Assert.StartsWith("Глина", sd.ucTextAuto);
                Assert.Equal("Суглинок тугопластичный, по описанию бурового мастера", sd.ucTextUser);
                // The copy button is the one step here that overwrites the typed text with the
                // generated one.
                TB.Click(sd, "btnCopyText");
                Assert.Equal(sd.ucTextAuto, sd.ucTextUser);
            });
        }

        [Theory]
        [InlineData(DialogResult.No, true)]
        [InlineData(DialogResult.Yes, false)]
        public void J35_FillerOverAKindThatCannotBeABaseAsksBeforeClearingTheKind(DialogResult answer, bool kindKept)
        {
            TB.Run(() =>
            {
                BorehollProps card;
                int bh;
                ucSoilDescription sd = OpenLayer(out card, out bh);
                TB.SoilKind(sd, "Суглинок");
                // The answer is queued before ticking, because the tick itself raises the
                // question.
                Ui.AnswerMessages(answer);
                TC.Field<CheckEdit>(sd, "chkDefineFiller").Checked = true;
                Assert.Contains("Текущий грунт не может являтся основой.", Ui.Messages.Single());
                var kind = TC.Field<GridLookUpEdit>(sd, "cmbBaseKind");
                // No keeps the loam kind (EditValue stays "3") and unticks the filler; Yes clears
                // the kind and leaves the filler ticked. The two asserts check both halves of that
                // choice.
                Assert.Equal(kindKept, kind.EditValue != null && kind.EditValue.ToString() == "3");
                Assert.Equal(!kindKept, TC.Field<CheckEdit>(sd, "chkDefineFiller").Checked);
            });
        }

        [Theory]
        [InlineData(AppType.WEBPROSPECT, true)]
        [InlineData(AppType.DESKTOP, false)]
        public void J36_NewQualifierIsAddedToTheClassifierAndTheDescriptionWhereTheFlavourAllowsIt(AppType flavour, bool allowed)
        {
            TB.Run(() =>
            {
                MainForm started = App.Main;
                // The flavour is held in the shared AppContext, so it is saved here and put back
                // in finally; otherwise later tests would run under the flavour set here.
                AppType was = AppContext.Current.AppType;
                AppContext.Current.AppType = flavour;
                try
                {
                    BorehollProps card;
                    int bh;
                    ucSoilDescription sd = OpenLayer(out card, out bh);
                    TB.SoilKind(sd, "Песок");
                    var combo = TC.Field<CheckedComboBoxEdit>(sd, "cmbBaseADJChecked");
                    // Button 1 of the qualifier combo adds a new qualifier; it is enabled under
                    // WEBPROSPECT and disabled under DESKTOP.
                    Assert.Equal(allowed, combo.Properties.Buttons[1].Enabled);
                    // In the disabled flavour there is nothing more to check.
                    if (!allowed) return;
                    // A unique name means repeated runs do not find the qualifier already in the
                    // classifier.
                    string name = App.Unique("с прослоями");
                    Ui.Answer(w =>
                    {
                        var note = w as OrderResultPropsNote;
                        // Any other window passes by with false, left for other answers.
                        if (note == null) return false;
                        // the text is typed into the lookup and the editor is left: a new value
                        TextBox box = All(note.cmbNotes).OfType<TextBox>().First();
                        box.Text = name;
                        // Calling OnLeave directly makes the lookup take the typed text as a new
                        // entry, since the box never really loses focus in the test.
                        TC.Call(box, "OnLeave", EventArgs.Empty);
                        TB.Click(note, "btnPopNoteOK");
                        return true;
                    });
                    // The click is sent straight to the button handler with button 1, as pressing
                    // that button would.
                    TC.Call(sd, "cmbADJChecked_ButtonClick", combo, new ButtonPressedEventArgs(combo.Properties.Buttons[1]));
                    Assert.Contains(name, sd.ucTextUser);
                    TB.Click(sd, "btnOK");
                    TB.Click(card, "btnOK");
                    DataRow d = TC.Sql(LayerDescription, bh).Rows.Cast<DataRow>().Single();
                    Assert.Contains(name, (string)d["SD_TEXT"]);
                    // The stored qualifier link resolves to an entry of the classifier by that
                    // name, so the new qualifier was added to the classifier as well as to the
                    // description.
                    Assert.Equal(name, TC.Sql(@"select a.SSA_NAME from Main.SOIL_DESCRIPTION_SUBKIND_ADJ s
  join Classif.CL_SOIL_SUBKIND_ADJ a on a.SSA_ID = s.SSA_ID where s.SD_ID = @p0", d["SD_ID"]).Rows[0][0]);
                }
                finally { AppContext.Current.AppType = was; }
            });
        }

        [Fact]
        public void J37_QualifiersFollowTheOrderSetInTheOrderDialog()
        {
            TB.Run(() =>
            {
                BorehollProps card;
                int bh;
                ucSoilDescription sd = OpenLayer(out card, out bh);
                TB.SoilKind(sd, "Песок");
                // Ticked in this order, the qualifiers appear in this order in the text, as the
                // next assert shows.
                Qualifiers(sd, "известковистый", "с валунами");
                Assert.Contains("известковистый, с валунами", sd.ucTextUser);
                string[] offered = null;
                Exception downWithNoneSelected = null;
                Ui.Answer(w =>
                {
                    if (!(w is SubkindAdjOrderSelection)) return false;
                    var list = TC.Field<ListBoxControl>(w, "lbSubkindAdj");
                    // moving down with no item selected leaves the order as it is
                    list.SelectedIndex = -1;
                    downWithNoneSelected = Record.Exception(() => TB.Click(w, "btnDown"));
                    // The list is read after the down press, so matching the ticking order also
                    // shows that the press changed nothing.
                    offered = list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    // Selecting the second entry and moving it up swaps the two.
                    list.SelectedIndex = 1;
                    TB.Click(w, "btnUp");
                    TB.Click(w, "btnOK");
                    // Setting DialogResult ends the modal dialog with OK.
                    w.DialogResult = DialogResult.OK;
                    return true;
                });
                var combo = TC.Field<CheckedComboBoxEdit>(sd, "cmbBaseADJChecked");
                // Button 2 of the combo opens the order dialog answered above.
                TC.Call(sd, "cmbADJChecked_ButtonClick", combo, new ButtonPressedEventArgs(combo.Properties.Buttons[2]));
                Assert.Null(downWithNoneSelected);
                Assert.Equal(new[] { "известковистый", "с валунами" }, offered);
                // The text follows the new order.
                Assert.Contains("с валунами, известковистый", sd.ucTextUser);
                TB.Click(sd, "btnOK");
                TB.Click(card, "btnOK");
                object sdId = TC.Sql(LayerDescription, bh).Rows[0]["SD_ID"];
                // SA_ORDER holds the position set in the dialog, so the saved rows read back in
                // the swapped order.
                Assert.Equal(new[] { "с валунами", "известковистый" }, TC.Sql(@"select a.SSA_NAME from Main.SOIL_DESCRIPTION_SUBKIND_ADJ s
  join Classif.CL_SOIL_SUBKIND_ADJ a on a.SSA_ID = s.SSA_ID where s.SD_ID = @p0 order by s.SA_ORDER", sdId).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            });
        }

        [Theory]
        [InlineData(DialogResult.Yes, 3)]
        [InlineData(DialogResult.No, 1)]
        public void J38_KindDerivedFromTheLayersLabDataReplacesTheChosenOneOnConfirmation(DialogResult answer, int kind)
        {
            TB.Run(() =>
            {
                OrderResultCard or = TB.Card("ГРУНТ");
                int bh = TB.Well(or, "1", BorehollKind.BoreHollWell, 4);
                BorehollProps labs = TB.Open(or, bh);
                // Puts one physical-properties lab row on the well, from which the description
                // later derives a kind; AddLabRow's result must be true.
                Assert.True(TB.AddLabRow(TB.Labs(labs), "gridPhysical", 2.0, "col21", 0.25, "col22", 0.35, "col23", 0.20));
                // Saved and closed first, so the card reopened below reads the lab data.
                TB.Click(labs, "btnOK");

                BorehollProps card = TB.Open(or, bh);
                TC.Field<GridView>(card, "viewStratum").FocusedRowHandle = 0;
                // The popup is opened as in OpenLayer, but on the reopened card.
                var popup = (PopupContainerEdit)TC.Field<RepositoryItemPopupContainerEdit>(card, "repSDpopup").CreateEditor();
                card.Controls.Add(popup);
                popup.ShowPopup();
                ucSoilDescription sd = TC.Field<ucSoilDescription>(card, "ucSoilDescription1");
                TB.SoilKind(sd, "Песок");
                // With lab data present the derive button is enabled, and the lab text names loam
                // although sand was picked.
                Assert.True(TC.Field<SimpleButton>(sd, "btnSuperButton").Enabled);
                Assert.Contains("Суглинок", TC.Field<MemoEdit>(sd, "memoLabText").Text);
                // Yes replaces the picked sand by the derived kind, and No keeps sand, so each
                // answer stores the base id given with it in InlineData.
                Ui.AnswerMessages(answer);
                TB.Click(sd, "btnSuperButton");
                Assert.Contains("Заменить вид и разновидности грунта?", Ui.Messages.Single());
                TB.Click(sd, "btnOK");
                TB.Click(card, "btnOK");
                // Only the database row is checked, after both OK clicks have saved the layer.
                Assert.Equal(kind, Convert.ToInt32(TC.Sql(LayerDescription, bh).Rows[0]["SK_ID_BASE"]));
            });
        }
    }
}
