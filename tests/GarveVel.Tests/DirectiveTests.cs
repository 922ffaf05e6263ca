/*
 * Checks that the automatic borehole directives come out the same whichever path makes them. The
 * server regenerates them when the card saves, and the client classes Directives, Dir_13 and
 * Dir_16 build them from the same rows. AutoDirectives reduces the stored automatic rows of one
 * OSB_ID to sorted "type top bottom" strings, so each test compares a whole set in one assertion.
 * WellWithEverything builds the shared well inside a single card edit. Osb maps a borehole and an
 * order result to the OSB_ID key that every query and directive class here takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using GarveVel.CoreClasses.Directives;
using Xunit;
using static GarveVel.Tests.BorehollTests;
using Kind = DRARARO_Utils.Consts.BorehollKind;

namespace GarveVel.Tests
{
    /// <summary>
    /// Automatic directives (J116–J129): regenerated on the server when the borehole card saves, and
    /// by the client-side commands (Directives.GenerateHoleDirs / Save, Dir_16) on the same data.
    /// </summary>
    public class DirectiveTests
    {
        /// <summary>The automatic directives of the link as "type top bottom", sorted.</summary>
        internal static List<string> AutoDirectives(int osb)
        {
            // Only rows with BD_IS_AUTO = 1 are read, so directives entered by hand never affect
            // the comparison. A row becomes, for example, "4004 4 -" for type 4004, top 4 and a
            // null bottom. Ordinal sorting makes the list independent of the order the database
            // returns.
            return DbSql.Table("select CLT_ID_TYPE, BD_Z_TOP, BD_Z_BOTTOM from Main.BOREHOLL_DIRECTIVE where OSB_ID = @OSB_ID and BD_IS_AUTO = 1",
                    "OSB_ID", osb).Rows.Cast<DataRow>()
                .Select(r => r[0] + " " + Num(r[1]) + " " + Num(r[2])).OrderBy(s => s, StringComparer.Ordinal).ToList();
        }

        static string Num(object v)
        {
            // A null prints as "-". Numbers are rounded to two places and written with the
            // invariant culture, so 2.5 stays "2.5" even where the culture uses a comma, and 3.0
            // becomes "3", matching the literals in Expected.
            return v == DBNull.Value ? "-" : Math.Round(Convert.ToDouble(v), 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static int Osb(int bh, int or)
        {
            // Looks up the OSB_ID that links borehole bh to order result or. Every directive query
            // and directive class in this file is keyed by that value rather than by BH_ID.
            return Convert.ToInt32(TC.Row("select OSB_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @p0 and OR_ID = @p1", bh, or)[0]);
        }

        static int Subkind(string name)
        {
            // min(SS_ID) picks the lowest id when several subkinds share the name, so the same id
            // comes back on every run.
            return Convert.ToInt32(TC.Row("select min(SS_ID) from Classif.CL_SOIL_SUBKIND where SS_NAME = @p0", name)[0]);
        }

        /// <summary>
        /// A well with three layers (2, 5, 8 m; the first frozen, the second quicksand), two water
        /// levels, soil samples and water samples, entered in the card and saved.
        /// </summary>
        static int WellWithEverything(OrderResultCard card)
        {
            ucBoreholls wells = Tab(card, Kind.BoreHollWell);
            int bh = Add(wells, "D1");
            MainDBHelper db = card.DBHelper;
            Edit(wells, f =>
            {
                AddLayer(f, 2m); AddLayer(f, 5m); AddLayer(f, 8m);
                // DataTable.Select filters the in-memory strata by this well's OSB_ID and sorts by
                // BS_NMB. As a result, index 0 is the first layer and index 1 the second, whatever
                // order the rows sit in; their spans match "4007 0 2" and "4008 2 5" in Expected.
                var layers = db.DS.BOREHOLL_STRATUM.Select("OSB_ID=" + Osb(bh, card.OR_ID), "BS_NMB");
                db.SaveBaseSubkindsForSoilDescription(layers[0]["SD_ID"].ToString(), new List<int> { Subkind("мерзлый") });
                db.SaveBaseSubkindsForSoilDescription(layers[1]["SD_ID"].ToString(), new List<int> { Subkind("плывунный") });
                // The two water levels reappear in Expected as "4002 2.5 3" and "4003 5.5 6", with
                // the smaller value as the top.
                db.SaveGroundWater(bh, 3.0, 2.5, new DateTime(2020, 5, 1), true);
                db.SaveGroundWater(bh, 6.0, 5.5, new DateTime(2020, 5, 1), false);
                // The samples at 1 m and 4 m each get one physical factor value through their
                // factor-row id. Expected holds "4005 1 -" and "4004 4 -": the sample depth is the
                // top and there is no bottom.
                int undisturbed = db.GetNewSoilSampleID(bh, 1.0);
                db.SaveSoilFactorValue(24, null, null, null, null, db.GetSFactorPhysID(undisturbed), 1.95);
                int disturbed = db.GetNewSoilSampleID(bh, 4.0);
                db.SaveSoilFactorValue(21, null, null, null, null, db.GetSFactorPhysID(disturbed), 0.2);
                // water and water-extract chemistry entered on the lab tab (J120, J121 read their type)
                ucLabData lab = TB.Labs(f);
                // The rows at 6.5 and 7.0 feed "4006 6.5 -" and "4004 7 -". Asserting that each
                // row was added keeps a failed grid entry from showing up only later, as a missing
                // directive.
                Assert.True(TB.AddLabRow(lab, "gridChemicalWater", 6.5, "col52", 40.0));
                Assert.True(TB.AddLabRow(lab, "gridChemicalWaterExtr", 7.0, "col78", 30.0));
            });
            return bh;
        }

        /// <summary>
        /// Kept in ordinal order, as AutoDirectives returns them. The same array serves both the
        /// server path and the client path, and their equality is what these tests check.
        /// </summary>
        static readonly string[] Expected =
        {
            "4002 2.5 3", "4003 5.5 6", "4004 4 -", "4004 7 -", "4005 1 -", "4006 6.5 -", "4007 0 2", "4008 2 5"
        };

        [Fact]
        public void J116_SavingTheWellRegeneratesItsAutomaticDirectivesOnTheServer()
        {
            WithCard(card =>
            {
                int bh = WellWithEverything(card);
                // No client generation runs in this test, so these rows can only have come from
                // the server during the card's save.
                Assert.Equal(Expected, AutoDirectives(Osb(bh, card.OR_ID)));
                // The card shows them after the save (ReloadDirectives).
                int shown = 0;
                Edit(Tab(card, Kind.BoreHollWell), f => shown = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewDirectives").RowCount, save: false);
                // Only the row count of viewDirectives is compared: the card must show all eight
                // rows after the save.
                Assert.Equal(Expected.Length, shown);
            });
        }

        [Fact]
        public void J117_J127_ClientCommandsGiveTheSameDirectivesAsTheServer()
        {
            WithCard(card =>
            {
                int bh = WellWithEverything(card);
                int osb = Osb(bh, card.OR_ID);
                // GenerateHoleDirs must run before Save. The server has already written the same
                // set during the card's save, so Save has to replace the automatic rows for the
                // result to equal Expected instead of doubling it.
                var dirs = new Directives(osb, card.DBHelper);
                dirs.GenerateHoleDirs();
                dirs.Save();
                Assert.Equal(Expected, AutoDirectives(osb));
                // Saving again replaces, never doubles.
                dirs.GenerateHoleDirs();
                dirs.Save();
                Assert.Equal(Expected, AutoDirectives(osb));
            });
        }

        [Fact]
        public void J128_CancelledBoreholeGetsTheClosureDirective()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int bh = Add(wells, "B1");
                // Setting the cancelled status is the only edit this borehole gets. With no
                // layers, water or samples, the one expected automatic directive is type 4013 with
                // both depths null.
                Edit(wells, f => TC.Field<DevExpress.XtraEditors.ImageComboBoxEdit>(f, "STATUS").EditValue = Consts.GetProcessingStatus(Consts.ProcessingStatus.Canceled));
                int osb = Osb(bh, card.OR_ID);
                Assert.Equal(new[] { "4013 - -" }, AutoDirectives(osb));
                // Dir_13 on the client must give that same type for this OSB_ID. Single also fails
                // if it produced more than one directive.
                var closure = new Dir_13(card.DBHelper);
                closure.Create(osb);
                Assert.Equal(4013, closure.Result.Single().CLT_ID_TYPE);
            });
        }

        [Fact]
        public void J129_SoundingDeeperThanItsWellIsMarkedOnBothSides()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell), points = Tab(card, Kind.СтатическоеЗондирование);
                int well = Add(wells, "M1");
                Edit(wells, f => AddLayer(f, 3m));   // the well's depth becomes 3 m
                int point = Add(points, "C1");
                // The link row makes the well the parent and the sounding point the child within
                // this order result; Dir_16 compares the two depths through this link.
                DbSql.Exec("insert into Main.BOREHOLL_LINK (OR_ID, BH_ID_PARENT, BH_ID_CHILD) values (@OR_ID, @P, @C)", "OR_ID", card.OR_ID, "P", well, "C", point);
                Focus(points, point);
                Edit(points, f =>
                {
                    // Five readings at 1 to 5 m take the sounding to 5 m, deeper than the well's 3
                    // m. The marked span therefore runs from 3 to 5.
                    for (int i = 1; i <= 5; i++)
                        Assert.True(AddGridRow(f, "gridProbingStatic", "viewProbingStatic", "PS_DEPTH", i * 1.0, "PS_HEAD_RESIST", 2.0, "PS_LATERAL_RESIST", 0.05));
                });
                // Server (uspGenerateDirectivesForStaticProbe on the point's save).
                int osbPoint = Osb(point, card.OR_ID), osbWell = Osb(well, card.OR_ID);
                Assert.Equal(new[] { "4016 3 5" }, AutoDirectives(osbPoint));
                // The client's static-probe generation creates nothing and leaves them.
                var probeDirs = new Directives(osbPoint, card.DBHelper);
                // Static-probe generation followed by Save must leave the server's single 4016 row
                // in place, neither removed nor duplicated.
                probeDirs.GenerateStaticProbeDirs();
                probeDirs.Save();
                Assert.Equal(new[] { "4016 3 5" }, AutoDirectives(osbPoint));
                // Client: Dir_16 from the point (child) and from the well (mother).
                var child = new Dir_16(card.DBHelper, true);
                child.Create(osbPoint);
                var mother = new Dir_16(card.DBHelper, false);
                mother.Create(osbWell);
                foreach (Command c in new Command[] { child, mother })
                {
                    IDirectiveInfo d = c.Result.Single();
                    // Comparing double? arrays checks both depths at once, and a null depth on
                    // either side fails the comparison.
                    Assert.Equal(new double?[] { 3, 5 }, new[] { d.BD_Z_TOP, d.BD_Z_BOTTOM });
                }
                // A shallower sounding is not marked.
                var none = new Dir_16(card.DBHelper, false);
                // Only the in-memory dataset row changes here. A well depth of 6 is deeper than
                // the 5 m sounding, so a fresh Dir_16 from the well must produce nothing.
                card.DBHelper.DS.BOREHOLL.FindByBH_ID(well).BH_DEPTH = 6;
                none.Create(osbWell);
                Assert.Empty(none.Result);
            });
        }
    }
}
