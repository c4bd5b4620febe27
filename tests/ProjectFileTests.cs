/*
 * Runs File > Save As, Save and Open through the window and checks that inputs and results survive
 * a round trip. The temporary files use a fresh GUID-named path, so runs do not collide. A save
 * that fails must leave the project open, and an unreadable file must not open one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IBridge.Tests
{
    /// <summary> File > Save As, Save and Open of .ibr projects </summary>
    public class ProjectFileTests
    {
        [Fact]
        public void SaveAsSaveThenOpenGivesBackInputsAndResults()
        {
            CUi.Run(() =>
            {
                // A GUID-named folder keeps parallel or repeated runs from touching each other's
                // files.
                string sDir = Path.Combine(Path.GetTempPath(), "ibridge-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(sDir);
                string sPath = Path.Combine(sDir, "bridge.ibr");
                var d = new CDriver();
                d.NewProject();
                d.Abut("A1", "2.5", "10", "5", ESoilType.Gravel, "100");
                d.Click("btnCalcAbut");
                string sKh2 = d.Get<TextBox>("tbxKh2").Text;
                d.Foot("F1");
                d.Click("btnCalcFoot");
                // The answered file dialog returns sPath, and the file must exist afterwards.
                CUi.Answer(() => d.Menu("mniFileSaveAs"), CUi.File(sPath));
                Assert.True(File.Exists(sPath));
                // A file that another program holds can't be written: a message, and the project stays open.
                using (new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.None))
                    CUi.Answer(() => d.Menu("mniFileClose"), CUi.Msg("Save Changes in", "Yes"), CUi.Msg("Error saving file", "OK"));
                Assert.True(d.Get<TabControl>("tcoMain").Visible);

                // Save writes to the same file again, without a dialog.
                d.Page(0);
                // A second abutment gives Save something new to write; reopening must show A2,
                // which proves the plain Save reached the file.
                d.NewAbut("A2");
                d.Menu("mniFileSave");
                // Answering No discards nothing that matters here, because Save has already
                // written A2.
                CUi.Answer(() => d.Menu("mniFileClose"), CUi.Msg("Save Changes in", "No"));
                Assert.False(d.Get<TabControl>("tcoMain").Visible);

                CUi.Answer(() => d.Menu("mniFileOpen"), CUi.File(sPath));
                Assert.Equal(new object[] { "A1", "A2" }, d.Get<ComboBox>("cbxAbutName").Items.Cast<object>());
                Assert.Equal("2.5", d.Get<TextBox>("tbxHa").Text);
                Assert.Equal(ESoilType.Gravel, d.Get<ComboBox>("cbxBackSoilType").SelectedItem);
                // The reopened Kh2 must equal the value computed before saving, so results are
                // stored rather than left blank.
                Assert.Equal(sKh2, d.Get<TextBox>("tbxKh2").Text);
                Assert.Equal("Combination", d.Get<TextBox>("tbxDisplMode").Text);
                d.Page(1);
                Assert.Equal("19", d.Get<TextBox>("txbLf").Text);
                Assert.Equal("10.152", d.Get<TextBox>("txbKz").Text);
                DataGridView grd = d.Get<DataGridView>("grdSubSoil");
                Assert.Equal(new object[] { "SP", "7.692", "8.000" }, new[] { grd[0, 1].Value, grd[3, 1].Value, grd[6, 1].Value });
                Directory.Delete(sDir, true);
            });
        }

        [Fact]
        public void OpeningAFileThatIsNotAProjectFailsWithMessage()
        {
            CUi.Run(() =>
            {
                string sPath = Path.Combine(Path.GetTempPath(), "ibridge-" + Guid.NewGuid().ToString("N") + ".ibr");
                File.WriteAllText(sPath, "not a project");
                var d = new CDriver();
                // Without NewProject no project is open. Text that is not a project must produce
                // the error, and the tabs must stay hidden.
                CUi.Answer(() => d.Menu("mniFileOpen"), CUi.File(sPath), CUi.Msg("Error opening file", "OK"));
                Assert.False(d.Get<TabControl>("tcoMain").Visible);
                File.Delete(sPath);
            });
        }
    }
}
