/*
 * Drives the watermark page on a temporary folder of its own. The constructor creates in and out
 * folders with two files and points the view's non-public tool path at the watermark tool beside
 * the program assembly, and Dispose deletes the folder. xUnit builds a new instance for every
 * test, so each test has its own folder and view. Apply fills the page, presses Apply through its
 * handler and returns the tool output once the page is enabled again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EvleLix.Tests
{
    /// <summary>
    /// The watermark page, running the watermark tool's stand-in found next to the program.
    /// </summary>
    public class WatermarkTests : IDisposable
    {
        /// <summary>
        /// Format N gives the GUID as 32 digits without hyphens, so each instance has its own
        /// folder name.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "watermark-" + Guid.NewGuid().ToString("N"));
        readonly MainFrameViewToolsWatermark view = new MainFrameViewToolsWatermark();

        public WatermarkTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "in"));
            Directory.CreateDirectory(Path.Combine(root, "out"));
            File.WriteAllText(Path.Combine(root, "in", "plan.txt"), "plan");
            File.WriteAllText(Path.Combine(root, "in", "budget.csv"), "1,2");
            // The tests run in a host of the test platform's: the tool stands next to EvleLix.exe.
            SetToolPath(Path.Combine(Path.GetDirectoryName(typeof(MainFrameViewToolsWatermark).Assembly.Location), "garleto-watermark-win.exe"));
        }

        void SetToolPath(string path)
        {
            // GetField returns null if the field is not found, so this line throws rather than
            // leaving the old path in place.
            typeof(MainFrameViewToolsWatermark).GetField("watermarkExeFullPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(view, path);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        T Field<T>(string name)
        {
            return Gui.Field<T>(view, name);
        }

        /// <summary>
        /// Fills the page, and says what Apply shows once the page is usable again.
        /// </summary>
        string Apply(bool directory, string input, string output)
        {
            Field<RadioButton>(directory ? "directoryRadioButton" : "fileRadioButton").Checked = true;
            Field<TextBox>("fileTextBox").Text = input;
            Field<ComboBox>("levelComboBox").Text = "Private";
            Field<TextBox>("identifierTextBox").Text = "ACME-42";
            Field<TextBox>("outputTextBox").Text = output;
            Gui.Call(view, "OnApplyWatermarkButtonClick", null, EventArgs.Empty);
            // The page is disabled while the tool runs; the panel and the button both being
            // enabled again marks the end of the run.
            Assert.True(Gui.PumpUntil(() => Field<Panel>("bkgPanel").Enabled && Field<Button>("applyWatermarkButton").Enabled));
            return Field<TextBox>("stdoutTextBox").Text;
        }

        [Fact]
        public void ADirectoryOfTwoFilesIsWatermarkedIntoTheOutputDirectory()
        {
            string output = Apply(true, Path.Combine(root, "in"), Path.Combine(root, "out"));
            Assert.Contains("2 file(s) watermarked, 0 failed.", output);
            // The tool appends one marker line carrying the identifier and level that Apply set,
            // and keeps the file name in the output folder.
            Assert.Equal("plan\n[GARLETO-DLP-WATERMARK identifier=\"ACME-42\" level=\"Private\"]\n", File.ReadAllText(Path.Combine(root, "out", "plan.txt")));
            Assert.True(File.Exists(Path.Combine(root, "out", "budget.csv")));
        }

        [Fact]
        public void EachCheckGivesItsMessageAndLeavesThePageEditable()
        {
            Field<TextBox>("fileTextBox").Text = "x";
            // One filled box is not enough to enable Apply.
            Assert.False(Field<Button>("applyWatermarkButton").Enabled);

            Assert.Contains("Selected file '" + Path.Combine(root, "none.txt") + "' not found.", Apply(false, Path.Combine(root, "none.txt"), root));
            Assert.Contains("Selected directory '" + Path.Combine(root, "none") + "' not found.", Apply(true, Path.Combine(root, "none"), root));
            Assert.Contains("Output directory '" + Path.Combine(root, "none") + "' not found.", Apply(true, root, Path.Combine(root, "none")));
            // The tool path now names a file that does not exist, so running it fails with exactly
            // this one line of output.
            SetToolPath(Path.Combine(root, "garleto-watermark-win.exe"));
            Assert.Equal("'garleto-watermark-win.exe' is not recognized as an internal or external command.", Apply(true, root, root));
        }
    }
}
