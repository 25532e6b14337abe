/*
 * Exercises the File menu's SAP delivery of the open, saved pole. SavedPole creates and saves a
 * wood pole with given Aux Data 1 to 3. Deliver clicks the menu item while the static
 * PPLFolderSelectDialog.Answer supplies the folder, and resets that shared field afterwards. One
 * test checks the ZIP's name, its single stamped .pplx entry and the stamp written back to disk.
 * The other checks that an Aux Data 1 value that is too long, or a report folder that fails,
 * leaves no ZIP and no stamp.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PPL_Lib;
using Xunit;

namespace Tests
{
    /// <summary>File ▸ "Upload to SAP DMS" (010): the delivery ZIP of the open, saved pole.</summary>
    public class SapUploadTests
    {
        private static string SavedPole(HostRun pHost, string pAux1)
        {
            pHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            PPLPole lPole = pHost.Main.GetPole();
            lPole.SetValue("Aux Data 1", pAux1);
            lPole.SetValue("Aux Data 2", "ab");
            lPole.SetValue("Aux Data 3", "W1");
            // The file name carries the Aux Data 1 length (sap-18.pplx, sap-19.pplx), so the two
            // tests save to different files.
            string lPath = HostRun.TempFile("sap-" + pAux1.Length + ".pplx");
            Assert.True(pHost.Main.SavePoleAs(lPath));
            return lPath;
        }

        [Fact]
        public void RightClickSetsTheFolderAndClickDeliversTheStampedPoleAsZip()
        {
            HostRun lHost = new HostRun();
            string lPolePath = SavedPole(lHost, "123456789012345678");
            string lFolder = HostRun.NewFolder("sap-delivery");
            ToolStripItem lItem = lHost.MenuItem("Upload to SAP DMS");
            try
            {
                PPLFolderSelectDialog.Answer = lFolder;
                // ToolStripItem has no public way to simulate a right-click, so the protected
                // OnMouseDown is invoked with the right button; this is what lets the folder be
                // chosen.
                typeof(ToolStripItem).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(lItem, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
                // Answer is cleared before the normal click, so that delivery must use the folder
                // remembered from the right-click rather than asking again.
                PPLFolderSelectDialog.Answer = null;

                lItem.PerformClick();
            }
            finally
            {
                // Answer is static state shared by all tests, so it is reset even if a click
                // throws.
                PPLFolderSelectDialog.Answer = null;
            }

            // Aux Data 1 appears as given, Aux Data 2 "ab" appears upper-cased, and Aux Data 3
            // "W1" ends the name.
            string lName = "O~123456789012345678~AB~A47~OCalc~ZWOF_ATTR_LOCNUM~W1";
            Assert.Contains("Delivered to " + lName + ".zip", PPLMessageBox.Shown);
            using (ZipArchive lZip = ZipFile.OpenRead(Path.Combine(lFolder, lName + ".zip")))
            {
                ZipArchiveEntry lEntry = Assert.Single(lZip.Entries);
                Assert.Equal(lName + ".pplx", lEntry.FullName);
                using (Stream lStream = lEntry.Open())
                {
                    PPLElement lDelivered = PoleFile.Read(lStream, lHost.Main.cSchema);
                    // The delivered copy must carry an Aux Data 8 stamp that parses as a date and
                    // time.
                    string lStamp = lDelivered.Descendants().OfType<PPLPole>().Single().GetValueString("Aux Data 8");
                    DateTime lWhen;
                    Assert.True(DateTime.TryParse(lStamp, out lWhen), lStamp);
                }
            }
            // The same stamp is also saved into the pole file on disk.
            Assert.Contains(lHost.Main.GetPole().GetValueString("Aux Data 8"), File.ReadAllText(lPolePath));
            // No .pplx copy is left behind in the temp folder.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), lName + ".pplx")));
        }

        /// <summary>Clicks "Upload to SAP DMS" with pFolder chosen should the delivery folder be asked for.</summary>
        private static void Deliver(HostRun pHost, string pFolder)
        {
            try
            {
                PPLFolderSelectDialog.Answer = pFolder;
                pHost.MenuItem("Upload to SAP DMS").PerformClick();
            }
            finally
            {
                PPLFolderSelectDialog.Answer = null;
            }
        }

        [Fact]
        public void NineteenDigitsInAuxData1OrAFailedReportDeliverNothing()
        {
            HostRun lHost = new HostRun();
            string lPolePath = SavedPole(lHost, "1234567890123456789");
            string lBefore = File.ReadAllText(lPolePath);
            string lFolder = HostRun.NewFolder("sap-refused");
            Deliver(lHost, lFolder);

            // Carriage returns are stripped so the check works whether the message uses \r\n or \n
            // line endings.
            Assert.Contains("Value of Aux Data 1 must be numeric and 1 to 18 digits.\n", PPLMessageBox.Shown.Select(s => s.Replace("\r", "")));
            Assert.Empty(Directory.GetFiles(lFolder));
            Assert.Equal(lBefore, File.ReadAllText(lPolePath));
            // A refused delivery leaves the pole unstamped, both on disk (checked above) and in
            // memory.
            Assert.Equal("", lHost.Main.GetPole().GetValueString("Aux Data 8"));

            // A report list that cannot be built stops the delivery: no ZIP, and no success shown.
            lHost.Main.GetPole().SetValue("Aux Data 1", "123");
            // The report folder points at a temp path the test never fills, so building the report
            // list fails after Aux Data 1, now "123", has passed validation.
            lHost.Main.cReports.cFolder = HostRun.TempFile("no-reports-here");
            Deliver(lHost, lFolder);
            Assert.Contains(PPLMessageBox.Shown, s => s.StartsWith("Upload to SAP DMS did not complete: "));
            Assert.DoesNotContain(PPLMessageBox.Shown, s => s.StartsWith("Delivered to "));
            Assert.Empty(Directory.GetFiles(lFolder));
        }
    }
}
