/*
 * Checks the report window that Document opens: its text, how Settings change it, and its File
 * menu. MCalculated builds a project with calculated abutment and footing, and each test opens a
 * report from it. MMenu clicks a File item by name and pumps messages, so any dialog it raises is
 * handled before the test goes on. Printing is verified through the system print queue, which
 * lpstat lists and MWaitFor polls.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IBridge.Tests
{
    /// <summary> The report window (CTextWnd) that Document opens, its File menu and the settings it follows </summary>
    public class ReportTests
    {
        /// <summary>
        /// Both Calculate buttons are pressed, so both Document buttons are enabled. The driver is
        /// left on page 0, the abutment tab.
        /// </summary>
        private static CDriver MCalculated()
        {
            var d = new CDriver();
            d.NewProject();
            d.Abut("A1", "2.5", "10", "5", ESoilType.Sand, "100");
            d.Click("btnCalcAbut");
            d.Foot("F1");
            d.Click("btnCalcFoot");
            d.Page(0);
            return d;
        }

        private static void MMenu(Form wnd, string sItem)
        {
            ((ToolStripMenuItem)wnd.MainMenuStrip.Items["mniFile"]).DropDownItems[sItem].PerformClick();
            // Lets the click's window messages run, so later checks see their effects.
            CUi.Pump();
        }

        /// <summary> Chooses the settings in CSettingsWnd and presses sButton </summary>
        private static void MSettings(CDriver d, ELanguage eLanguage, bool bInterRes, bool bVert, bool bHor, string sButton)
        {
            // Settings are set on the dialog's controls and only take effect if sButton is OK;
            // Cancel must keep the previous choice.
            CUi.Answer(() => d.Menu("mniSettings"), CUi.On("CSettingsWnd", f =>
            {
                CUi.Find<ComboBox>(f, "cbxLanguage").SelectedItem = eLanguage;
                CUi.Find<CheckBox>(f, "chbInterRes").Checked = bInterRes;
                CUi.Find<CheckBox>(f, "chbFootVertRes").Checked = bVert;
                CUi.Find<CheckBox>(f, "chbFootHorRes").Checked = bHor;
                CUi.Click(sButton)(f);
            }));
        }

        private static int MPrintJobs()
        {
            // With -W all, lpstat lists completed jobs as well as pending ones, so the count still
            // rises after a job has finished.
            var oInfo = new System.Diagnostics.ProcessStartInfo("lpstat", "-W all -o") { RedirectStandardOutput = true, UseShellExecute = false };
            using (var oProcess = System.Diagnostics.Process.Start(oInfo))
            {
                string sOut = oProcess.StandardOutput.ReadToEnd();
                oProcess.WaitForExit();
                // One line is assumed per job; empty lines are dropped so a trailing newline adds
                // nothing.
                return sOut.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart, about 10 s in all, and returns the last check so a
        /// late success still counts.
        /// </summary>
        private static bool MWaitFor(Func<bool> oCondition)
        {
            for (int i = 0; i < 100 && !oCondition(); i++)
                System.Threading.Thread.Sleep(100);
            return oCondition();
        }

        [Fact]
        public void AbutmentReportHoldsNameInputsResultsAndFactorTables()
        {
            CUi.Run(() =>
            {
                string s = MCalculated().Report("btnDocAbut");
                // The factor row holds the A and B values used for kh1, the curve rows pair each
                // modulus with its depth, from 0 through z2 0.835 to Ha 2.5, and each line is
                // tab-separated.
                foreach (string sLine in new[] { "Abutment:\tA1", "Ha = 2.500 m", "Ut = 10 mm", "Ub = 5 mm", "Soil Type:\tSand",
                    "Eref = 100.000 MPa", "1\t-29.500\t13.800\t0.000\t0.000\t(Tab. B.1)", "2M\t25.092\t(Eq. 3.6)",
                    "0.835 m\t(Eq. 3.10)", "Curve M (Combination of Translation and Rotation)",
                    "1\t10.850\t0.000", "2\t25.092\t0.835", "3\t30.860\t2.500" })
                    Assert.Contains(sLine, s);
            });
        }

        [Fact]
        public void FootingReportHoldsNameInputsAndPerLayerRows()
        {
            CUi.Run(() =>
            {
                var d = MCalculated();
                d.Page(1);
                string s = d.Report("btnDocFoot");
                // The layer 3 row holds SP, Edef 20, Pois 0.3, G 7.692, Hi 5, Zt 3, Zb 8 and the
                // water flag; its Hs 5.9 m is reported as below Zb.
                foreach (string sLine in new[] { "Footing :\tF1", "Bf = 4 m", "Lf = 19 m", "fz = 100 kN/m2", "fx = 10 kN/m2", "GWL = 3 m",
                    "3\tSP\t20.000\t0.300\t7.692\t5.000\t3.000\t8.000\tYes", "3\t0.650\t0.750\t(Tab. E.1)",
                    "1\t16.432\t7.949", "3\t5.900\t < Zb = 8.000 m", "2\t43.177\t28.245",
                    "kzs = 10.152 MN/m3", "kxs = 6.656 MN/m3" })
                    Assert.Contains(sLine, s);
            });
        }

        [Fact]
        public void SettingsChangeTheReportsAndCancelKeepsThem()
        {
            CUi.Run(() =>
            {
                var d = MCalculated();
                MSettings(d, ELanguage.German, false, true, true, "OK");
                // Cancel must discard Czech, so the next report is still German.
                MSettings(d, ELanguage.Czech, true, true, false, "Cancel");
                string s = d.Report("btnDocAbut");
                Assert.Contains("Widerlager:\tA1", s);
                Assert.Contains("Kurve M", s);
                // bInterRes false drops the intermediate factors and their table references.
                Assert.DoesNotContain("Faktoren", s);
                Assert.DoesNotContain("(Tab. B.1)", s);

                MSettings(d, ELanguage.Czech, true, true, false, "OK");
                d.Page(1);
                s = d.Report("btnDocFoot");
                Assert.Contains("Základ :\tF1", s);
                Assert.Contains("Součinitele K, L, M, N", s);
                Assert.Contains("kzs = 10.152", s);
                // Horizontal results are off in these settings, so nothing about kx may appear,
                // nor its factor table.
                Assert.DoesNotContain("kx", s);
                Assert.DoesNotContain("Součinitele P, Q", s);
            });
        }

        [Fact]
        public void ReportMenuSavesRtfSetsUpPagePreviewsAndPrintsEveryPageAndExits()
        {
            CUi.Run(() =>
            {
                var d = MCalculated();
                string sDir = Path.Combine(Path.GetTempPath(), "ibridge-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(sDir);
                string sRtf = Path.Combine(sDir, "report.rtf");
                // The abutment report: Mono's RichTextBox writes letters outside Latin-1 (the
                // footing report's Greek nu) wrongly into RTF.
                d.Page(0);
                d.Report("btnDocAbut", w =>
                {
                    var ertb = CUi.Field<RichTextBox>(w, "ertbDoc");
                    CUi.Answer(() => MMenu(w, "mniFileSaveAs"), CUi.File(sRtf));
                    // Save As must write RTF, not plain text.
                    Assert.StartsWith("{\\rtf", File.ReadAllText(sRtf));
                    ertb.AppendText("Checked\n");
                    // Save writes to the path chosen by Save As, without a dialog; reloading must
                    // give the edited text.
                    MMenu(w, "mniFileSave");
                    var oLoaded = new RichTextBox();
                    oLoaded.LoadFile(sRtf, RichTextBoxStreamType.RichText);
                    Assert.Contains("Checked", oLoaded.Text);
                    Assert.Equal(ertb.Text.TrimEnd(), oLoaded.Text.TrimEnd());
                    // The locked file makes Save fail, which must raise the error message instead
                    // of an exception.
                    using (new FileStream(sRtf, FileMode.Open, FileAccess.Read, FileShare.None))
                        CUi.Answer(() => MMenu(w, "mniFileSave"), CUi.Msg("Error saving file", "OK"));
                    MMenu(w, "mniFileExit");
                    Assert.False(w.Visible);
                });

                d.Page(1);
                d.Report("btnDocFoot", w =>
                {
                    var prd = CUi.Field<PrintDocument>(w, "prdPrintDocument");
                    // Picks landscape in the page setup dialog and presses OK, which must change
                    // the document's default page settings.
                    CUi.Answer(() => MMenu(w, "mniFilePageSetup"), CUi.On("DialogForm", f =>
                    {
                        object oDialog = CUi.Field<object>(f, "owner");
                        CUi.Field<RadioButton>(oDialog, "radio_landscape").Checked = true;
                        CUi.Field<Button>(oDialog, "button_ok").PerformClick();
                    }));
                    Assert.True(prd.DefaultPageSettings.Landscape);

                    int iPreviewPages = 0;
                    CUi.Answer(() => MMenu(w, "mniFilePreview"), CUi.On("PrintPreviewDialog", f =>
                    {
                        CUi.Pump();
                        // Counts the pages the preview laid out. Landscape makes the footing
                        // report run to at least two pages.
                        iPreviewPages = CUi.Field<PreviewPageInfo[]>(CUi.MFindAll<PrintPreviewControl>(f).Single(), "page_infos").Length;
                        f.Close();
                    }));
                    Assert.True(iPreviewPages >= 2);

                    int iJobs = MPrintJobs();
                    int iPrinted = 0;
                    // Counts PrintPage calls, so every page the preview showed must also be
                    // printed.
                    prd.PrintPage += (s, e) => iPrinted++;
                    CUi.Answer(() => MMenu(w, "mniFilePrint"), CUi.On("DialogForm", f =>
                        CUi.Field<Button>(CUi.Field<object>(f, "owner"), "accept_button").PerformClick()));
                    Assert.Equal(iPreviewPages, iPrinted);
                    // The job reaches the printer (the README's PDF printer), not the preview.
                    Assert.True(MWaitFor(() => MPrintJobs() > iJobs), "no print job");
                });
                Directory.Delete(sDir, true);
            });
        }
    }
}
