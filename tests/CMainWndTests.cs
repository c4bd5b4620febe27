/*
 * Drives the main window through a CDriver inside CUi.Run and checks what a user would see after
 * each menu, button or tree command. CUi.Answer is given the command and the answers to the
 * dialogs it should raise, listed in the order the test expects them: a message box matched by
 * text and button, an input dialog given a name, or a handler for a named form. Each test builds a
 * fresh driver and, when it needs one, first creates a new project.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IBridge.Tests
{
    /// <summary> Start, the File menu's New, Close and Exit, Help, and the abutment and footing lists </summary>
    public class CMainWndTests
    {
        [Fact]
        public void StartShowsSplashForTwoSecondsThenMainWindowWithIcon()
        {
            CUi.Run(() =>
            {
                // The timer starts before the driver is built, so the assertion checks that
                // constructing CDriver takes at least 2000 ms.
                var oWatch = Stopwatch.StartNew();
                var d = new CDriver();
                Assert.True(oWatch.ElapsedMilliseconds >= 2000);
                // Only a visible CStartWnd fails this check, so the splash form may still exist
                // hidden or disposed.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CStartWnd && f.Visible);
                Assert.NotNull(d.Wnd.Icon);
                Assert.Equal("IBridge 1.0", d.Wnd.Text);
                // With no project open, the tab area stays hidden.
                Assert.False(d.Get<TabControl>("tcoMain").Visible);
            });
        }

        [Fact]
        public void NewShowsTabsAndTreeAndCloseAsksToSave()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                Assert.True(d.Get<TabControl>("tcoMain").Visible);
                TreeView trv = d.Get<TreeView>("trvTree");
                Assert.Equal(new[] { "Project1", "Abutments", "Footings" }, CDriver.MNodes(trv.Nodes).Select(n => n.Text));

                // Cancel keeps the project open, No closes it without saving.
                CUi.Answer(() => d.Menu("mniFileClose"), CUi.Msg("Save Changes in Project1 ?", "Cancel"));
                Assert.True(d.Get<TabControl>("tcoMain").Visible);
                CUi.Answer(() => d.Menu("mniFileClose"), CUi.Msg("Save Changes in Project1 ?", "No"));
                Assert.False(d.Get<TabControl>("tcoMain").Visible);
                // trv was fetched before closing, so its empty Nodes shows that the same tree was
                // cleared rather than replaced.
                Assert.Empty(trv.Nodes);
            });
        }

        [Fact]
        public void ExitAndClosingTheWindowAskToSave()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                CUi.Answer(() => d.Menu("mniFileExit"), CUi.Msg("Save Changes", "Cancel"));
                Assert.True(d.Wnd.Visible);
                // Closing the window asks the same save question as the Exit menu, and Cancel
                // keeps the window open.
                CUi.Answer(() => d.Wnd.Close(), CUi.Msg("Save Changes", "Cancel"));
                Assert.True(d.Wnd.Visible);
                CUi.Answer(() => d.Wnd.Close(), CUi.Msg("Save Changes", "No"));
                // Either outcome of a completed close is accepted: the form is disposed or merely
                // hidden.
                Assert.True(d.Wnd.IsDisposed || !d.Wnd.Visible);
            });
        }

        [Fact]
        public void HelpShowsAboutAndReportsMissingManuals()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                string sTitle = null;
                CUi.Answer(() => d.Menu("mniHelpAboutIBridge"), CUi.On("CAboutWnd", f =>
                {
                    // All label texts are joined so that the version may sit in any label of the
                    // About box.
                    sTitle = string.Join(" ", CUi.MFindAll<Label>(f).Select(l => l.Text));
                    CUi.Click("OK")(f);
                }));
                Assert.Contains("IBridge 1.0", sTitle);
                // The message is matched on the manual's file name alone, so the folder that was
                // searched does not matter to the test.
                CUi.Answer(() => d.Menu("mniHelpIBridgeHelp"), CUi.Msg("manual_ibridge_en.pdf", "OK"));
                CUi.Answer(() => d.Menu("mniHelpHandbook"), CUi.Msg("integral_bridges_soil-structure_interaction.pdf", "OK"));
            });
        }

        [Fact]
        public void NewAbutmentRefusesEmptyAndUsedNamesThenRenameAndDelete()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                d.Abut("A1", "5", "10", "10", ESoilType.Gravel, "50");
                // One click meets five dialogs in turn. The empty name and the existing A1 are
                // each refused with a message and the prompt returns, then A2 is accepted.
                CUi.Answer(() => d.Click("btnNewAbut"),
                    CUi.Input(""), CUi.Msg("Invalid Name of Abutment", "OK"),
                    CUi.Input("A1"), CUi.Msg("Allready Exists", "OK"),
                    CUi.Input("A2"));
                ComboBox cbx = d.Get<ComboBox>("cbxAbutName");
                Assert.Equal(new object[] { "A1", "A2" }, cbx.Items.Cast<object>());
                // The new abutment A2 starts with 0 in tbxHa, not A1's 5.
                Assert.Equal("0", d.Get<TextBox>("tbxHa").Text);

                // Choosing in the combo box and in the tree brings back the abutment's data.
                cbx.SelectedItem = "A1";
                // The fields are read only after CUi.Pump, so that the selection change has been
                // handled first.
                CUi.Pump();
                Assert.Equal("5", d.Get<TextBox>("tbxHa").Text);
                // Renaming A1 to its own name is also refused as a duplicate.
                CUi.Answer(() => d.TreeMenu("A1", "mniRename"), CUi.Input("A1"), CUi.Msg("Allready Exists", "OK"), CUi.Input("North"));
                Assert.Equal(new object[] { "North", "A2" }, cbx.Items.Cast<object>());
                Assert.Equal("5", d.Get<TextBox>("tbxHa").Text);
                Assert.Equal(ESoilType.Gravel, d.Get<ComboBox>("cbxBackSoilType").SelectedItem);

                d.TreeMenu("A2", "mniDelete");
                Assert.Equal(new object[] { "North" }, cbx.Items.Cast<object>());
                d.TreeMenu("Abutments", "mniDeleteAllAbutments");
                Assert.Empty(cbx.Items);
                // With no abutment left, the abutment's input fields are disabled.
                Assert.False(d.Get<TextBox>("tbxHa").Enabled);
            });
        }

        [Fact]
        public void FootingsNewRenameChooseDeleteAndDeleteAll()
        {
            CUi.Run(() =>
            {
                var d = new CDriver();
                d.NewProject();
                d.NewFoot("F1");
                // F1 gets 6 so that later reads show whose data is loaded.
                d.Type("txbBf", "6");
                CUi.Answer(() => d.TreeMenu("Footings", "mniNewFooting"), CUi.Input("F1"), CUi.Msg("Allready Exists", "OK"), CUi.Input("F2"));
                ComboBox cmb = d.Get<ComboBox>("cmbFootName");
                Assert.Equal(new object[] { "F1", "F2" }, cmb.Items.Cast<object>());
                Assert.Equal("0", d.Get<TextBox>("txbBf").Text);

                cmb.SelectedItem = "F1";
                CUi.Pump();
                Assert.Equal("6", d.Get<TextBox>("txbBf").Text);
                CUi.Answer(() => d.TreeMenu("F1", "mniRename"), CUi.Input("West"));
                Assert.Equal(new object[] { "West", "F2" }, cmb.Items.Cast<object>());
                Assert.Equal("6", d.Get<TextBox>("txbBf").Text);

                // This deletes the footing currently shown, West, and leaves F2.
                d.Click("btnDelFoot");
                Assert.Equal(new object[] { "F2" }, cmb.Items.Cast<object>());
                // The scheme box shows the change: it is repainted.
                int iPaints = 0;
                // The counter is attached only now, so paints from earlier steps do not count.
                d.Get<PictureBox>("pcbFooting").Paint += (s, e) => iPaints++;
                d.TreeMenu("Footings", "mniDeleteAllFootings");
                Assert.Empty(cmb.Items);
                Assert.True(iPaints > 0);
            });
        }
    }
}
