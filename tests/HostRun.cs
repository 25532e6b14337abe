using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PPL_Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The stand-in host as the start makes it: main window with every plug-in in bin/ loaded.</summary>
    public sealed class HostRun
    {
        public static readonly string BinFolder = Path.GetDirectoryName(typeof(HostRun).Assembly.Location);
        public readonly PPLMain Main = new PPLMain();
        public readonly List<PPLPluginInterface> Plugins;

        public HostRun()
        {
            PPLMessageBox.Answer = DialogResult.OK;
            PPLMessageBox.Shown.Clear();
            PPLPopupMenu.Chooser = null;
            Plugins = Host.PluginLoader.LoadAll(Main, BinFolder);
            Host.ReportsMenu.Add(Main);
        }

        public PPLPluginInterface Plugin(string pName)
        {
            return Plugins.Single(p => p.Name == pName);
        }

        /// <summary>The menu item of that text anywhere under the tool strip.</summary>
        public ToolStripItem MenuItem(string pText)
        {
            return All(Main.cToolStrip.Items).First(i => i.Text == pText);
        }

        private static IEnumerable<ToolStripItem> All(ToolStripItemCollection pItems)
        {
            foreach (ToolStripItem lItem in pItems)
            {
                yield return lItem;
                ToolStripDropDownItem lDrop = lItem as ToolStripDropDownItem;
                if (lDrop != null)
                    foreach (ToolStripItem lSub in All(lDrop.DropDownItems)) yield return lSub;
            }
        }

        public static string TempFile(string pName)
        {
            string lDir = Path.Combine(Path.GetTempPath(), "ocalc-tests");
            Directory.CreateDirectory(lDir);
            return Path.Combine(lDir, pName);
        }
    }
}
