/*
 * Checks abutment and footing input handling and the values that Calculate produces. The window
 * tests drive the form through CDriver inside CUi.Run, answering each expected message box in
 * turn. The other tests set fields on CAbutment and CFooting directly and call MCalculate. The
 * footing helpers must set every layer before calling MSetAllZtZb, because the depth columns come
 * from the layer thicknesses. The footing built by MFooting matches the one the window test enters
 * by hand, so both give kzs 10.152 and kxs 6.656.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace IBridge.Tests
{
    /// <summary>
    /// Abutment and footing input and Calculate. Expected values are worked out by hand from the
    /// factor tables in CAbutment and CFooting.
    /// </summary>
    public class CalculationTests
    {
        [Fact]
        public void AbutmentInputRefusesNonNumberTakesDecimalCommaAndEditDropsResults()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                // The padded " 2,5 " must come back as "2.5", so surrounding spaces are dropped
                // and a decimal comma is read as a point.
                d.Abut("A1", " 2,5 ", "10", "5", ESoilType.Sand, "100");
                Assert.Equal("2.5", d.Get<TextBox>("tbxHa").Text);
                // Letters are refused, and so is a second decimal point; each refusal raises the
                // message, answered with OK.
                CUi.Answer(() => d.Type("tbxUt", "abc"), CUi.Msg("Incorrect numerical input.", "OK"));
                CUi.Answer(() => d.Type("tbxUt", "1.2.3"), CUi.Msg("Incorrect numerical input.", "OK"));
                d.Type("tbxUt", "10");

                d.Click("btnCalcAbut");
                Assert.Equal("10.850", d.Get<TextBox>("tbxKh1").Text);
                // After a calculation Calculate is disabled until some input changes.
                Assert.False(d.Get<Button>("btnCalcAbut").Enabled);
                // Changing any input must clear the shown results, enable Calculate again and
                // disable Document, so a report never shows results for other inputs.
                d.Type("tbxUb", "6");
                Assert.Equal("", d.Get<TextBox>("tbxKh1").Text);
                Assert.True(d.Get<Button>("btnCalcAbut").Enabled);
                Assert.False(d.Get<Button>("btnDocAbut").Enabled);
            });
        }

        [Fact]
        public void AbutmentCalculateChecksInputThenShowsModeModuliAndGraph()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                // All three checks fail together: Ha 1 is outside 2 to 15 m, Ut 10 is below Ub 12,
                // and Edef 0 is outside 1 to 1000 MPa. The single message must list them in that
                // order, one per line.
                d.Abut("A1", "1", "10", "12", ESoilType.Sand, "0");
                CUi.Answer(() => d.Click("btnCalcAbut"), CUi.Msg(
                    "Ha required in range <2m, 15m>.\nUt >= Ub required.\nEdef required in range <1MPa, 1000MPa>.\n", "OK"));
                Assert.Equal("", d.Get<TextBox>("tbxKh1").Text);
                // Dark pixels of the box before any graph is drawn; this is the baseline that the
                // finished graph must exceed more than threefold.
                int iEmpty = MDarkPixels(d.Get<PictureBox>("pcbGraphKh"));

                d.Type("tbxHa", "2.5");
                d.Type("tbxUb", "5");
                d.Type("tbxEdef", "100");
                // The box shows the new graph: Calculate repaints it.
                int iPaints = 0;
                // Counts repaints, so the test can tell that Calculate invalidated the box instead
                // of leaving the old picture on screen.
                d.Get<PictureBox>("pcbGraphKh").Paint += (s, e) => iPaints++;
                d.Click("btnCalcAbut");
                Assert.True(iPaints > 0);
                // Ut 10 with Ub 5 lies between Ub = Ut and Ub = 0, so the mode is Combination, as
                // in the third Theory row.
                Assert.Equal("Combination", d.Get<TextBox>("tbxDisplMode").Text);
                Assert.Equal("10.850", d.Get<TextBox>("tbxKh1").Text);
                Assert.Equal("25.092", d.Get<TextBox>("tbxKh2").Text);
                Assert.Equal("30.860", d.Get<TextBox>("tbxKh3").Text);
                Assert.Equal("0.835", d.Get<TextBox>("tbxZ2").Text);
                Assert.True(MDarkPixels(d.Get<PictureBox>("pcbGraphKh")) > 3 * iEmpty);
            });
        }

        /// <summary>
        /// Counts pixels of the box's background bitmap that are mostly opaque (alpha above 128)
        /// and dark (brightness below 0.5). The box must already hold a Bitmap background. Every
        /// pixel is read with GetPixel, which is slow but fine for one graph.
        /// </summary>
        private static int MDarkPixels(PictureBox pcb)
        {
            var bmp = (Bitmap)pcb.BackgroundImage;
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).A > 128 && bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                        n++;
            return n;
        }

        /// <summary>
        /// Ha 2.5 m lies halfway between the table rows for 2 and 3 m; sand uses the first tables.
        /// E.g. point 1: A = -29.5, B = 13.8, so kh1 = -29.5 * 100 * 10 / 10000 + 13.8 = 10.85.
        /// Gravel at Ha 6.5 m, Ut = Ub = 20, Eref 50: kh1 2.155, kh3 8.59, z2 1.41, kh2 3.5509.
        /// </summary>
        [Theory]
        [InlineData(ESoilType.Sand, 2.5f, 10, 10, 100, EDisplMode.Translation, 10.85f, 16.6349f, 28.17f, 0.835f)]
        [InlineData(ESoilType.Sand, 2.5f, 10, 0, 100, EDisplMode.Rotation, 10.85f, 33.55f, 33.55f, 0.835f)]
        [InlineData(ESoilType.Sand, 2.5f, 10, 5, 100, EDisplMode.Combination, 10.85f, 25.0924f, 30.86f, 0.835f)]
        [InlineData(ESoilType.Gravel, 6.5f, 20, 20, 50, EDisplMode.Translation, 2.155f, 3.5509f, 8.59f, 1.41f)]
        public void AbutmentModuliInEachDisplacementMode(ESoilType eSoil, float fHa, float fUt, float fUb, float fEdef,
            EDisplMode eMode, float fKh1, float fKh2, float fKh3, float fZ2)
        {
            // Ub equal to Ut gives Translation and Ub 0 gives Rotation. In the Combination row, Ub
            // 5 is half of Ut 10, and kh2 and kh3 are the means of the other two sand rows:
            // (16.6349 + 33.55) / 2 = 25.0924 and (28.17 + 33.55) / 2 = 30.86.
            var oAbut = new CAbutment("A");
            oAbut.m_fHa = fHa;
            oAbut.m_fUt = fUt;
            oAbut.m_fUb = fUb;
            oAbut.m_oBackfill.m_eSoilType = eSoil;
            oAbut.m_oBackfill.m_fEdef = fEdef;
            // MCalculate reads only the fields set above and writes every asserted value into
            // m_oResults.
            oAbut.MCalculate();
            Assert.Equal(eMode, oAbut.m_oResults.m_eDisplMode);
            // Precision 3 compares after rounding to three decimals, the same digits the window
            // shows.
            Assert.Equal(fKh1, oAbut.m_oResults.m_fKh1, 3);
            Assert.Equal(fKh2, oAbut.m_oResults.m_fKh2, 3);
            Assert.Equal(fKh3, oAbut.m_oResults.m_fKh3, 3);
            Assert.Equal(fZ2, oAbut.m_oResults.m_fZ2, 3);
        }

        [Fact]
        public void SubsoilGridComputesGrefAndDepthsInsertsAndDeletesLayersAndRefusesText()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                d.Foot("F1");
                DataGridView grd = d.Get<DataGridView>("grdSubSoil");
                // Column 3 is G = Edef / (2 (1 + Pois)): 30 / 2.5 = 12.000 for SW and 20 / 2.6 =
                // 7.692 for SP. Columns 5 and 6 hold the top and bottom depth of each layer.
                Assert.Equal("12.000", grd[3, 0].Value);
                Assert.Equal("7.692", grd[3, 1].Value);
                Assert.Equal(new object[] { "2.000", "8.000" }, new[] { grd[5, 1].Value, grd[6, 1].Value });
                CUi.Answer(() => d.Cell(1, 0, "x"), CUi.Msg("Incorrect numerical input.", "OK"));
                // Drops the refused "x" so the cell leaves edit mode before the layer menu is
                // used.
                grd.CancelEdit();

                // Inserting at row 0 puts an empty layer above SW. The new layer has no thickness
                // yet, so SW starts at 0. Rows are renumbered, and the grid's blank new-entry row
                // keeps an empty header.
                d.LayerMenu(0, "mniInsertLayer");
                Assert.Equal("", grd.Rows[3].HeaderCell.Value);
                Assert.Equal("3", grd.Rows[2].HeaderCell.Value);
                Assert.Equal(new object[] { "SW", "0.000", "2.000" }, new[] { grd[0, 1].Value, grd[5, 1].Value, grd[6, 1].Value });
                // Thickness 1,5 is accepted with a decimal comma, and every bottom depth below
                // moves: 1.5, then 1.5 + 2 = 3.5, then 3.5 + 6 = 9.5.
                d.Cell(4, 0, "1,5");
                Assert.Equal(new object[] { "1.500", "3.500", "9.500" }, new[] { grd[6, 0].Value, grd[6, 1].Value, grd[6, 2].Value });
                d.LayerMenu(0, "mniDeleteLayer");
                Assert.Equal(new object[] { "SW", "SP", "" }, new[] { grd[0, 0].Value, grd[0, 1].Value, grd[0, 2].Value });
                Assert.Equal("8.000", grd[6, 1].Value);
                // Row 2 is now the grid's blank new-entry row; deleting it must throw
                // InvalidOperationException.
                Assert.Throws<System.InvalidOperationException>(() => d.LayerMenu(2, "mniDeleteLayer"));
            });
        }

        /// <summary>
        /// SW 0-2 m over SP 2-8 m, GWL 3 m, so SP is split at 3 m and its lower part gets Wz 0.65
        /// and Wx 0.75. Bf 4, Lf 19 (mean of the Lf 6 and 32 rows), Fz 100, Fx 10: by hand
        /// Hs is 6.35 m (SW) and 5.9 m (SP), kz per layer 16.432, 10.057, 6.537, kzs 10.152 and
        /// kxs 6.656.
        /// </summary>
        [Fact]
        public void FootingCalculateChecksInputThenGivesKzsAndKxsOnLayersCutByWater()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                d.Foot("F1");
                d.Type("txbBf", "2");
                // Bf 2 is below the 3 to 8 m range, so Calculate stops with the message and leaves
                // kz empty.
                CUi.Answer(() => d.Click("btnCalcFoot"), CUi.Msg("Bf required in range <3m, 8m>.", "OK"));
                Assert.Equal("", d.Get<TextBox>("txbKz").Text);
                d.Type("txbBf", "4");
                d.Click("btnCalcFoot");
                Assert.Equal("10.152", d.Get<TextBox>("txbKz").Text);
                Assert.Equal("6.656", d.Get<TextBox>("txbKx").Text);
            });
        }

        [Fact]
        public void FootingLayersSplitAtWaterAndReduced()
        {
            CFooting oFoot = MFooting();
            oFoot.MCalculate();
            // GWL 3 lies inside SP (2 to 8 m), so SP becomes a dry 1 m part and a 5 m part under
            // water, which alone gets the reduction factors.
            Assert.Equal(new[] { false, false, true }, oFoot.m_aoLayersCalc.ConvertAll(l => l.m_bWater));
            Assert.Equal(new[] { 2f, 1f, 5f }, oFoot.m_aoLayersCalc.ConvertAll(l => l.m_fHi));
            Assert.Equal(new[] { 1f, 1f, 0.65f }, oFoot.m_oResults.m_afWz);
            Assert.Equal(new[] { 1f, 1f, 0.75f }, oFoot.m_oResults.m_afWx);
            Assert.Equal(new[] { 16.432f, 10.057f, 6.537f }, oFoot.m_oResults.m_afKz.ConvertAll(f => (float)System.Math.Round(f, 3)));
            // Both parts of the split SP layer keep the same Hs, 5.9 m, because Hs depends on the
            // soil and not on the cut.
            Assert.Equal(new[] { 6.35f, 5.9f, 5.9f }, oFoot.m_oResults.m_afHs.ConvertAll(f => (float)System.Math.Round(f, 3)));
            Assert.Equal(10.152f, oFoot.m_oResults.m_fKzs, 3);
            Assert.Equal(6.656f, oFoot.m_oResults.m_fKxs, 3);
        }

        /// <summary>
        /// Fz 300 lies halfway between the SW tables for Fz 200 and 400, Bf 5 m halfway between
        /// the columns for 4 and 6 m: Lf 6 rows give (5.5 + 6.4) / 2 and (7.4 + 8.5) / 2, so
        /// Hs = (5.95 + 7.95) / 2 = 6.95 m; a 10 m layer reaches below Hs, so Zrb stops at 1.
        /// </summary>
        [Fact]
        public void FootingHsInterpolatesBetweenLoadTablesAndWidths()
        {
            var oFoot = new CFooting("F");
            oFoot.m_fBf = 5;
            oFoot.m_fLf = 6;
            oFoot.m_fFz = 300;
            // GWL 20 lies below the 10 m layer, so no layer is split at the water level.
            oFoot.m_fGwl = 20;
            oFoot.m_aoLayersTab[0].m_oSoil.m_fEdef = 30;
            oFoot.m_aoLayersTab[0].m_fHi = 10;
            // Depths must be recomputed after m_fHi is set directly; without the grid nothing else
            // updates Zt and Zb.
            oFoot.MSetAllZtZb();
            oFoot.MCalculate();
            Assert.Equal(6.95f, oFoot.m_oResults.m_afHs[0], 4);
            Assert.Equal(1f, oFoot.m_oResults.m_afZrb[0]);
            Assert.Equal(0f, oFoot.m_oResults.m_afUrbz[0]);
        }

        /// <summary> The footing of FootingCalculate…, built without the window </summary>
        public static CFooting MFooting()
        {
            // A new CFooting already holds a first layer, so the single Add supplies the second
            // (SP) layer.
            var oFoot = new CFooting("F1");
            oFoot.m_fBf = 4;
            oFoot.m_fLf = 19;
            oFoot.m_fFz = 100;
            oFoot.m_fFx = 10;
            oFoot.m_fGwl = 3;
            oFoot.m_aoLayersTab.Add(new CLayer());
            MSetLayer(oFoot.m_aoLayersTab[0], ESoilClass.SW, 30, 0.25f, 2);
            MSetLayer(oFoot.m_aoLayersTab[1], ESoilClass.SP, 20, 0.3f, 6);
            // Fills Zt and Zb from the thicknesses: SW 0 to 2 m and SP 2 to 8 m.
            oFoot.MSetAllZtZb();
            return oFoot;
        }

        private static void MSetLayer(CLayer oLayer, ESoilClass eClass, float fEdef, float fPois, float fHi)
        {
            oLayer.m_oSoil.m_eSoilClass = eClass;
            oLayer.m_oSoil.m_fEdef = fEdef;
            oLayer.m_oSoil.m_fPois = fPois;
            // Called after Edef and Pois are set, because G is derived from them: 20 and 0.3 give
            // 7.692.
            oLayer.m_oSoil.MSetGdef();
            oLayer.m_fHi = fHi;
        }
    }
}
