/*
 * Drives the DXF Import menu item from end to end. WriteDxf writes a minimal ASCII DXF of LINE
 * entities into the temp folder. ClickAndDrive clicks the item while a timer hands each modal
 * window that opens to a callback, and Import fills in the importer form and presses its import
 * button. The first test checks the lattice pole built from four lines: node merging, beam order
 * and coordinates in inches. The second checks that the import is refused while lattice structures
 * are disallowed, and that a malformed file leaves the open pole in place with one error message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PPL_Lib;
using Xunit;

namespace Tests
{
    public class DxfImportTests
    {
        /// <summary>An ASCII DXF whose ENTITIES section holds one LINE per x1, y1, x2, y2 (metres, Z = 0).</summary>
        private static string WriteDxf(string pName, params double[][] pLines)
        {
            // Group codes and values alternate line by line: code 0 starts a section or entity,
            // and code 2 names the section.
            StringBuilder lText = new StringBuilder("0\nSECTION\n2\nENTITIES\n");
            foreach (double[] l in pLines)
                lText.Append(string.Format(CultureInfo.InvariantCulture, "0\nLINE\n8\n0\n10\n{0}\n20\n{1}\n30\n0.0\n11\n{2}\n21\n{3}\n31\n0.0\n", l[0], l[1], l[2], l[3]));
            lText.Append("0\nENDSEC\n0\nEOF\n");
            string lPath = HostRun.TempFile(pName);
            File.WriteAllText(lPath, lText.ToString());
            return lPath;
        }

        /// <summary>Clicks the menu item; each modal window it opens is handed to pDrive. Returns the windows' type names.</summary>
        private static List<string> ClickAndDrive(HostRun pHost, string pItem, Action<Form> pDrive)
        {
            List<string> lSeen = new List<string>();
            // The timer fires from the message loop that keeps running inside each modal window,
            // so it ticks while PerformClick below is still blocked.
            using (Timer lTimer = new Timer { Interval = 200 })
            {
                lTimer.Tick += (s, e) =>
                {
                    // Only a modal form that is already visible counts; one not yet shown is
                    // picked up on a later tick.
                    Form lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (lForm == null) return;
                    // Stopped while pDrive runs, and restarted afterwards so that a second window
                    // opened by the same click is also seen and driven.
                    lTimer.Stop();
                    lSeen.Add(lForm.GetType().Name);
                    pDrive(lForm);
                    lTimer.Start();
                };
                lTimer.Start();
                // ModalLimit closes any modal window still open after its default 30 seconds and
                // fails the test on Dispose, so a driver that never closes the importer ends the
                // test instead of hanging it.
                using (new HostRun.ModalLimit()) pHost.MenuItem(pItem).PerformClick();
            }
            return lSeen;
        }

        private static void Import(Form pForm, string pPath)
        {
            // Any other window, such as a message box, is closed unanswered so the click can
            // return.
            if (pForm.Name != "DxfImporter") { pForm.Close(); return; }
            // Index 1 of the units list is meters, so the drawing's numbers are read as metres and
            // turned into inches.
            pForm.Controls["inputPath"].Text = pPath;
            ((ComboBox)pForm.Controls["comboUnits"]).SelectedIndex = 1; // Meters
            ((Button)pForm.Controls["importButton"]).PerformClick();
        }

        /// <summary>
        /// The triangle shares its three corners, and the mast's foot at (0, 4.005) is 0.005 m,
        /// about 0.197 in, from the apex at (0, 4). That is within the merge distance, so the foot
        /// joins N0003 and only the mast top becomes a new node, N0004.
        /// </summary>
        [Fact]
        public void ImportBuildsALatticePoleWithMergedNodesOneBeamPerLineInInches()
        {
            // A triangle standing on y = 1 and a mast whose foot is 5 mm (0.2 in, under the 0.5 in threshold) off the apex.
            string lPath = WriteDxf("tower.dxf", new[] { -1.0, 1, 1, 1 }, new[] { 1.0, 1, 0, 4 }, new[] { 0.0, 4, -1, 1 }, new[] { 0.0, 4.005, 0, 6 });
            // A wood pole is opened first, so the import is seen replacing it with a lattice
            // structure.
            HostRun lHost = new HostRun();
            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);

            List<string> lSeen = ClickAndDrive(lHost, "DXF Import", f => Import(f, lPath));

            // Exactly one modal window, the importer itself, and no message afterwards.
            Assert.Equal(new[] { "DxfImporter" }, lSeen);
            Assert.Empty(PPLMessageBox.Shown);
            PPLLatticeStructure lPole = Assert.IsType<PPLLatticeStructure>(lHost.Main.GetPole());
            // the PIDS delivery plug-in (018) adds its summary note to every pole the host creates
            PPLElement lSection = Assert.Single(lPole.Children.Where(c => !(c is PPLNotes)));
            Assert.Equal("Main", lSection.GetValueString("Name"));
            Assert.Equal(new[] { "Nodes", "Beams", "Materials" }, lSection.Children.Select(c => c.GetValueString("Name")));
            // The section's children come as Nodes, Beams, Materials, as asserted above, so index
            // 0 holds the nodes and index 1 the beams.
            List<PPLNode> lNodes = lSection.Children[0].Children.Cast<PPLNode>().ToList();
            List<PPLBeam> lBeams = lSection.Children[1].Children.Cast<PPLBeam>().ToList();
            Assert.Equal(new[] { "N0001", "N0002", "N0003", "N0004" }, lNodes.Select(n => n.GetValueString("Name")));
            // Beams keep the file's line order and each names its end nodes after merging; the
            // mast line runs from apex N0003 to N0004.
            Assert.Equal(new[] { "N0001-N0002", "N0002-N0003", "N0003-N0001", "N0003-N0004" },
                lBeams.Select(b => b.GetValueString("Node1") + "-" + b.GetValueString("Node2")));
            Assert.All(lBeams, b => Assert.Equal("DfltMat", b.GetValueString("Material")));
            // Centred on X, the lowest point on the ground; drawing Y is the node's vertical Z.
            Assert.Equal(-1 / 0.0254, lNodes[0].CoordinateX, 6);
            // Drawing x spans -1 to 1, so centring shifts nothing and N0001 stays at -1 m = -39.37
            // in; its y of 1 is the lowest, so its height is 0.
            Assert.Equal(0, lNodes[0].CoordinateZ, 6);
            Assert.Equal(0, lNodes[3].CoordinateX, 6);
            // Every Z in the file is 0, and the mast top's node Y comes out 0.
            Assert.Equal(0, lNodes[3].CoordinateY, 6);
            // The mast top at y = 6 lies 6 - 1 = 5 m above the lowest point: 5 / 0.0254 = 196.85
            // in.
            Assert.Equal(5 / 0.0254, lNodes[3].CoordinateZ, 6);
        }

        /// <summary>
        /// The lattice flag is static, so finally restores it even when the click throws; otherwise
        /// later tests would run with it off.
        /// </summary>
        [Fact]
        public void ImportIsRefusedWhenLatticeStructuresAreNotAllowedAndAnUnreadableDxfLeavesTheOpenPole()
        {
            HostRun lHost = new HostRun();
            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            PPLMain.gAllowLatticeStructures = false;
            List<string> lSeen;
            try
            {
                // Every window is closed unanswered; the only one expected is the message giving
                // the reason.
                lSeen = ClickAndDrive(lHost, "DXF Import", f => f.Close());
            }
            finally
            {
                PPLMain.gAllowLatticeStructures = true;
            }

            Assert.DoesNotContain("DxfImporter", lSeen);
            Assert.Single(lSeen); // the message box telling why
            // The refusal leaves the open wood pole in place.
            PPLPole lPole = Assert.IsType<PPLWoodPole>(lHost.Main.GetPole());

            string lPath = HostRun.TempFile("broken.dxf");
            // Code 10 is followed by a non-number, so reading the LINE's start point fails.
            File.WriteAllText(lPath, "0\nSECTION\n2\nENTITIES\n0\nLINE\n10\nabc\n0\nENDSEC\n0\nEOF\n");

            ClickAndDrive(lHost, "DXF Import", f => Import(f, lPath));

            // The failed import keeps the very same pole object, and PPLMessageBox.Shown, cleared
            // by the HostRun constructor, holds exactly one error text.
            Assert.Same(lPole, lHost.Main.GetPole());
            Assert.StartsWith("Error processing DXF file:", Assert.Single(PPLMessageBox.Shown));
        }
    }
}
