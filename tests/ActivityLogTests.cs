/*
 * Tests that drive a HostRun host through creating, editing and saving a pole and then read the
 * plugin's log file in the temp folder to check which events were logged and in what order. They
 * also open the inventory context menu with the popup chooser replaced, so the offered items can
 * be captured and one of them picked without a user.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using PPL_Lib;
using Xunit;

namespace Tests
{
    public class ActivityLogTests
    {
        private static readonly string LogPath = Path.GetTempPath() + "PluginLog.txt";

        [Fact]
        public void CreatingEditingAndSavingAPoleIsLoggedInOrder()
        {
            // The log is deleted first so that the lines read back hold only the events of this
            // test.
            File.Delete(LogPath);
            HostRun lHost = new HostRun();
            Assert.Contains(lHost.Plugins, p => p.Name == "Activity Log Plugin Example");
            string lPath = HostRun.TempFile("logged.pplx");

            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            lHost.Main.EditAttribute(lHost.Main.GetPole(), "Owner", "ACME");
            Assert.True(lHost.Main.SavePoleAs(lPath));

            string[] lLines = File.ReadAllLines(LogPath);
            // Each action adds its own line. The save line carries the saved path, so the path
            // must match the one passed to SavePoleAs.
            Assert.Equal(new[] { "PoleCreated", "EditControlEDIT_VALUE", "EditCompletedOwner", "PoleSaved" + lPath }, lLines);
            Assert.Contains("ACME", File.ReadAllText(lPath));
        }

        [Fact]
        public void InventoryRightClickOffersThePluginItemAndChoosingItResetsTheIndex()
        {
            HostRun lHost = new HostRun();
            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            string[] lOffered = null;
            // The chooser records every offered entry as "key text" and answers with the plugin
            // item's key, as a click on that item would.
            PPLPopupMenu.Chooser = m => { lOffered = m.cItems.Select(i => i.Key + " " + i.Value).ToArray(); return 919293; };

            int lLeft = lHost.Main.cInventory.ShowContextMenu(lHost.Main.GetPole(), Point.Empty);

            Assert.Contains("919293 PLUGIN !!!", lOffered);
            Assert.Equal(0, lLeft);
            Assert.Contains("Plugn menu item selected !", PPLMessageBox.Shown);
        }
    }
}
