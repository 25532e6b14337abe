using System;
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

        private static ModalLimit sNet;

        public HostRun()
        {
            // A safety net for the clicks a test does not bound itself: no modal window outlives a test by long.
            if (sNet != null) sNet.Stop();
            sNet = new ModalLimit(120);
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

        /// <summary>
        /// Bounds the modal windows a test drives: pSeconds after it starts, every modal window still open is
        /// closed (so that a test whose driver failed ends instead of hanging the run), and Dispose fails the test.
        /// </summary>
        public sealed class ModalLimit : IDisposable
        {
            private readonly Timer cTimer;
            private bool cExpired;

            public ModalLimit(int pSeconds = 30)
            {
                cTimer = new Timer { Interval = pSeconds * 1000 };
                cTimer.Tick += (s, e) =>
                {
                    cExpired = true;
                    cTimer.Interval = 200;
                    foreach (Form lForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) lForm.Close();
                };
                cTimer.Start();
            }

            public void Stop()
            {
                cTimer.Dispose();
            }

            public void Dispose()
            {
                Stop();
                Assert.False(cExpired, "a modal window was still open after the time limit (closed)");
            }
        }

        /// <summary>The text of a message box Mono's MessageBox.Show opened (its caption when the field is missing).</summary>
        public static string MessageBoxText(Form pBox)
        {
            System.Reflection.FieldInfo lText = pBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return lText == null ? pBox.Text : (string)lText.GetValue(pBox);
        }

        public static string TempFile(string pName)
        {
            string lDir = Path.Combine(Path.GetTempPath(), "ocalc-tests");
            Directory.CreateDirectory(lDir);
            return Path.Combine(lDir, pName);
        }

        /// <summary>An empty folder of that name under the tests' temp folder.</summary>
        public static string NewFolder(string pName)
        {
            string lFolder = TempFile(pName);
            if (Directory.Exists(lFolder)) Directory.Delete(lFolder, true);
            Directory.CreateDirectory(lFolder);
            return lFolder;
        }
    }
}
