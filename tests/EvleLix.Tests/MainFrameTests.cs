/*
 * Opens the main window and checks its starting layout: title, menu items, the navigation panes
 * with the console pane hidden, the three tool buttons and the remembered devices view shown
 * first.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvleLix.Tests
{
    public class MainFrameTests
    {
        [Fact]
        public void StartBuildsTheMainWindowWithItsPanesMenuAndRememberedDevicesView()
        {
            using (MainFrameForm form = new MainFrameForm())
            {
                form.Show();
                // Lets the shown form handle its pending messages once before it is inspected.
                Application.DoEvents();

                Assert.Equal("EvlaNia - Garleto Device Easy Configuration Utility", form.Text);
                MenuStrip menu = Gui.Find<MainFrameMenuStrip>(form).Single();
                Assert.Equal(new[] { "&File", "&Tools", "&Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

                // GaldaviaGuard, Devices, Console (hidden until a console device comes) and Tools.
                Assert.Single(Gui.Find<MainFrameNavPaneGaldaviaGuard>(form));
                Assert.Single(Gui.Find<MainFrameNavPaneDevice>(form));
                Assert.False(Gui.Find<MainFrameNavPaneConsole>(form).Single().Visible);
                int[] toolIds = Gui.Find<MainFrameNavBar>(Gui.Find<MainFrameNavPaneTools>(form).Single()).Select(b => b.NavID).ToArray();
                // IDs are sorted before comparing, so the order the buttons sit in does not
                // matter.
                Assert.Equal(new[] { 4000, 4100, 4200 }, toolIds.OrderBy(id => id));

                Assert.True(Gui.Find<MainFrameViewDevice>(form).Single().Visible);
                form.Close();
            }
        }
    }
}
