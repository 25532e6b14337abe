/*
 * Exercises the delivery plug-in through the host. MakePole writes a wood pole file holding the
 * fields a delivery needs, two load cases with their MCU percentages and an anchor. ChooseFolder
 * picks the delivery folder with a right-click, and a left click on the same menu item checks the
 * open pole, writes results into its working data store and zips a record, a report and the pole
 * file into that folder. The tests cover what opening a pole adds, a full delivery, and refusals
 * for latitude and wind speed.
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
    public class PidsDeliveryTests
    {
        private const string GO95Case = "GO 95 Heavy Loading Grade A";
        private const string WindCase = "TELSANIX Known Local Wind <=3000 Grade B";

        /// <summary>A saved wood pole with valid delivery fields and two load cases, each with its MCU.</summary>
        private static string MakePole(string pName, double pLatitude, double pWindSpeed)
        {
            PPLSchema lSchema = new PPLSchema();
            PPLGroundLine lGroundLine = new PPLGroundLine(lSchema);
            lGroundLine.SetValue("Latitude", pLatitude);
            lGroundLine.SetValue("Longitude", -117.0);
            lGroundLine.SetValue("Elevation", 100.0);
            PPLWoodPole lPole = new PPLWoodPole(lSchema);
            lPole.SetValue("Pole Number", "P1018");
            lPole.SetValue("Class", "3");
            // The 480 in length gives a bury depth of 480 × 0.1 + 24 = 72 in when the pole is
            // opened.
            lPole.SetValue("PoleMfgLength", 480.0);
            // The record later shows this value rewritten as month/day/year.
            lPole.SetValue("Aux Data 2", "2026-03-15");
            lPole.SetValue("Aux Data 6", "E");
            lPole.SetValue("Aux Data 7", "J. Inspector");
            lGroundLine.AddChild(lPole);
            PPLEnvironment lGO95 = new PPLEnvironment(lSchema);
            lGO95.SetValue("Name", GO95Case);
            lGO95.SetValue("PercentAtMCU", 45.5);
            lPole.AddChild(lGO95);
            PPLEnvironment lWind = new PPLEnvironment(lSchema);
            lWind.SetValue("Name", WindCase);
            lWind.SetValue("Wind Speed", pWindSpeed);
            // 45.5 passes; 101.25 is over 100 and fails, and the record rounds it to 101.3.
            lWind.SetValue("PercentAtMCU", 101.25);
            lPole.AddChild(lWind);
            PPLAnchor lAnchor = new PPLAnchor(lSchema);
            lAnchor.SetValue("HoldingStrength", 10000.0);
            lPole.AddChild(lAnchor);
            string lPath = HostRun.TempFile(pName + ".pplx");
            PoleFile.Write(lGroundLine, lPath);
            return lPath;
        }

        /// <summary>Right-clicks the menu item: the delivery folder is chosen (the dialog answers pFolder).</summary>
        private static void ChooseFolder(ToolStripItem pItem, string pFolder)
        {
            // The static answer makes the folder dialog return pFolder; finally sets it back to
            // null so later dialogs in the run aren't answered by this one.
            PPLFolderSelectDialog.Answer = pFolder;
            try
            {
                // The protected OnMouseDown is invoked with the right button, which chooses the
                // folder instead of delivering.
                typeof(ToolStripItem).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(pItem, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
            }
            finally { PPLFolderSelectDialog.Answer = null; }
        }

        [Fact]
        public void OpenedPoleGetsOneSummaryNoteBuryDepthAndLoader()
        {
            HostRun lHost = new HostRun();
            Assert.True(lHost.Main.LoadPoleFromFile(MakePole("pids-noted", 33.0, 85), false, true));

            PPLPole lPole = lHost.Main.GetPole();
            // Opening adds exactly one note with this description.
            Assert.Single(lPole.Children.OfType<PPLNotes>(), n => n.GetValueString("Description") == "ALMELOR Summary Note");
            Assert.Equal(480 * 0.1 + 24, lPole.GetValueDouble("BuryDepthInInches"));
            // Loader is set to the user name of whoever opened the pole.
            Assert.Equal(Environment.UserName, lPole.ReadWorkingDataStore("Loader"));

            // A pole that has its note and loader keeps them as they are.
            lPole.WriteWorkingDataStore("Loader", "someone");
            // After the loader is changed and the pole is saved and reopened, the note is not
            // added again and the loader is not overwritten.
            Assert.True(lHost.Main.SavePole());
            Assert.True(lHost.Main.LoadPoleFromFile(lHost.Main.LoadedPolePath, false, true));
            Assert.Single(lHost.Main.GetPole().Children.OfType<PPLNotes>());
            Assert.Equal("someone", lHost.Main.GetPole().ReadWorkingDataStore("Loader"));
        }

        [Fact]
        public void DeliveryZipsPoleRecordAndReportAndKeepsBothCasesResults()
        {
            HostRun lHost = new HostRun();
            string lFolder = HostRun.NewFolder("pids-delivery");
            ToolStripItem lItem = lHost.MenuItem("TELSANIX PIDS Delivery");
            ChooseFolder(lItem, lFolder);
            Assert.True(lHost.Main.LoadPoleFromFile(MakePole("pids-pole", 33.0, 85), false, true));
            // the summary note, kept as RTF, is written
            lHost.Main.GetPole().Children.OfType<PPLNotes>().Single().SetValue("Contents", new RichTextBox { Text = "Braces replaced" }.Rtf);

            // A left click delivers the open pole; an empty PPLMessageBox.Shown means every check
            // passed.
            lItem.PerformClick();

            Assert.Empty(PPLMessageBox.Shown);
            PPLPole lPole = lHost.Main.GetPole();
            Assert.Equal("45.5", lPole.ReadWorkingDataStore("GO 95 Heavy MCU"));
            Assert.Equal("Pass", lPole.ReadWorkingDataStore("GO 95 Heavy result"));
            // The wind case's key carries its wind speed, 85 becoming "85 MPH", and the value is
            // kept unrounded.
            Assert.Equal("101.25", lPole.ReadWorkingDataStore("TELSANIX Known Local Wind <=3000ft 85 MPH MCU"));
            Assert.Equal("Red", lPole.ReadWorkingDataStore("TELSANIX Known Local Wind <=3000ft 85 MPH color"));
            // The zip name ends in the pole number, P1018.
            string lZip = Path.Combine(lFolder, "GALROVIK.P1018.zip");
            using (ZipArchive lArchive = ZipFile.OpenRead(lZip))
            {
                // Sorted, because the order inside the archive isn't asserted; all three entries
                // share the pole file's base name.
                Assert.Equal(new[] { "pids-pole.csv", "pids-pole.pdf", "pids-pole.pplx" }, lArchive.Entries.Select(e => e.Name).OrderBy(n => n));
                string lCsv = new StreamReader(lArchive.GetEntry("pids-pole.csv").Open()).ReadToEnd();
                // Among the fields are the pole number, the Aux Data 6 value, the report and pole
                // file names, and Aux Data 2 rewritten as month/day/year.
                Assert.StartsWith("Galrovik,pids.contact@vendor.example,Single,P1018,E,P,pids-pole.pdf,pids-pole.pplx,0,03/15/2026,", lCsv);
                Assert.Contains(",Wind Low 85,101.3,", lCsv);
                // The 480 in length appears as 40 (480 / 12), followed by class 3 and the material
                // Wood.
                Assert.Contains(",40,3,,Wood,", lCsv);
                string lPdf = HostRun.TempFile("pids-pole.pdf");
                lArchive.GetEntry("pids-pole.pdf").ExtractToFile(lPdf, true);
                string lText = ReportTests.PdfText(lPdf);
                Assert.Contains("TELSANIX Known Local Wind <=3000ft 85 MPH 101.25 Fail", lText);
                Assert.Contains("GO 95 Heavy 45.5 Pass", lText);
                Assert.Contains("ADE Review Report SAP Asset ID P1018", lText);
                Assert.Contains("Summary Note Braces replaced", lText);
                // Only the note's plain text reaches the report; its RTF markup must not appear.
                Assert.DoesNotContain("rtf", lText);
            }
        }

        [Fact]
        public void PoleOutsideTheLocationBoxOrWithAnOddWindSpeedIsRefused()
        {
            HostRun lHost = new HostRun();
            string lFolder = HostRun.NewFolder("pids-refused");
            ChooseFolder(lHost.MenuItem("TELSANIX PIDS Delivery"), lFolder);
            Assert.True(lHost.Main.LoadPoleFromFile(MakePole("pids-north", 35.0, 85), false, true));

            lHost.MenuItem("TELSANIX PIDS Delivery").PerformClick();

            // Latitude 35 lies outside the allowed 32.5 to 34 range, so delivery stops with this
            // message and writes no delivery date.
            Assert.Equal("Latitude out of allowable range between 32.5 and 34 degrees.", PPLMessageBox.Shown.Single().Trim());
            Assert.Null(lHost.Main.GetPole().ReadWorkingDataStore("deliverDate"));

            // the wind speed is checked later, when the record is written: still nothing is zipped
            PPLMessageBox.Shown.Clear();
            // Latitude 33 passes, but the wind speed 65.5 is refused when the record is written,
            // so the folder stays empty.
            Assert.True(lHost.Main.LoadPoleFromFile(MakePole("pids-wind", 33.0, 65.5), false, true));
            lHost.MenuItem("TELSANIX PIDS Delivery").PerformClick();

            Assert.Contains(PPLMessageBox.Shown, m => m.StartsWith("An invalid wind speed of 65.5 was entered"));
            Assert.Empty(Directory.GetFiles(lFolder));
        }
    }
}
