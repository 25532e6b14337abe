/*
 * Builds a saved wood pole and checks the PDF text of two reports launched from the host's menus.
 * MakePole sets up the pole through PPLMain and saves it to a temp file. ReportPath predicts where
 * each report's PDF lands beside that pole file, and PdfText flattens the PDF into one string of
 * words so assertions can match phrases. Each test clicks the menu item, then reads the PDF that
 * the click produced. The header test also switches the load case and edits values in memory
 * before printing again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PPL_Lib;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    /// <summary>The pole reports 017 (ADE Review Report) and 020 (TELSANIX Header Page) run from the host's Reports menu.</summary>
    public class ReportTests
    {
        /// <summary>A saved wood pole: crossarm with spans, transformer, anchor with a guy, two load cases, a summary note.</summary>
        internal static PPLWoodPole MakePole(HostRun pHost, string pFile)
        {
            PPLMain lMain = pHost.Main;
            lMain.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            // Location is set on the groundline element of the new pole, before the pole object
            // itself is fetched and filled in.
            lMain.cCurrentGroundlineElement.SetValue("Latitude", 38.5);
            lMain.cCurrentGroundlineElement.SetValue("Longitude", -121.25);
            PPLWoodPole lPole = (PPLWoodPole)lMain.GetPole();
            lPole.SetValue("Pole Number", "P-4711");
            lPole.SetValue("Class", "2");
            lPole.SetValue("BuryDepthInInches", 72.0);
            lPole.SetValue("Aux Data 1", "123456");
            lPole.SetValue("Aux Data 2", "ab");
            lPole.SetValue("Aux Data 3", "W1");
            // This 45.5 is the MCU figure the reports show for the load case that is current when
            // the pole is made.
            lPole.SetValue("PercentAtMCU", 45.5);
            lPole.SetValue("AllowableMomentGL", 120000.0);

            PPLCrossArm lArm = new PPLCrossArm(lMain.cSchema);
            lArm.SetValue("CoordinateZ", 420.0);
            lArm.SetValue("Type", "8ft Arm");
            lArm.SetValue("LengthInInches", 96.0);
            lPole.AddChild(lArm);
            // One insulator and primary span per angle, 0 and π radians, so the two spans leave
            // the arm in opposite directions.
            foreach (double lAngle in new[] { 0.0, System.Math.PI })
            {
                PPLInsulator lInsulator = new PPLInsulator(lMain.cSchema);
                lArm.AddChild(lInsulator);
                PPLSpan lSpan = new PPLSpan(lMain.cSchema);
                lSpan.SetValue("SpanType", "Primary");
                lSpan.SetValue("Type", "336 ACSR");
                lSpan.SetValue("CoordinateA", lAngle);
                lSpan.SetValue("SpanDistanceInInches", 1800.0);
                lSpan.SetValue("PoundsPerInch", 0.039);
                lSpan.SetValue("Tension", 1250.0);
                lInsulator.AddChild(lSpan);
            }
            PPLTransformer lTransformer = new PPLTransformer(lMain.cSchema);
            lTransformer.SetValue("CoordinateZ", 360.0);
            lTransformer.SetValue("Type", "25 kVA");
            lTransformer.SetValue("Weight", 410.0);
            lPole.AddChild(lTransformer);

            PPLAnchor lAnchor = new PPLAnchor(lMain.cSchema);
            lAnchor.SetValue("Description", "Anchor North");
            // 240 inches out from the pole; the review report prints this as the anchor lead
            // "L:20'".
            lAnchor.SetValue("CoordinateX", 240.0);
            lAnchor.SetValue("HoldingStrength", 9000.0);
            lPole.AddChild(lAnchor);
            PPLGuyBrace lGuy = new PPLGuyBrace(lMain.cSchema);
            lGuy.SetValue("Description", "Down Guy");
            lGuy.SetValue("Type", "3/8 EHS");
            // 408 inches up the pole, which the review report prints as the guy height "H:34.0'".
            lGuy.SetValue("CoordinateZ", 408.0);
            lGuy.SetValue("Tension", 4500.0);
            lGuy.SetValue("RTS Strength", 11200.0);
            lAnchor.AddChild(lGuy);

            // Two environments give the pole two load cases; the order they are added matches the
            // order the View ▸ Load Case menu is expected to list them in.
            PPLEnvironment lHeavy = new PPLEnvironment(lMain.cSchema);
            lHeavy.SetValue("Name", "GO 95 Heavy Loading");
            lPole.AddChild(lHeavy);
            PPLEnvironment lWind = new PPLEnvironment(lMain.cSchema);
            lWind.SetValue("Name", "TELSANIX Known Local Wind <=3000 Grade B");
            lWind.SetValue("Wind Speed", 85.0);
            lPole.AddChild(lWind);

            PPLNotes lNote = new PPLNotes(lMain.cSchema);
            lNote.SetValue("Description", "Summary");
            lNote.SetValue("Contents", "Replace crossarm braces");
            lPole.AddChild(lNote);
            // The temp file name chosen here is what ReportPath later turns into the PDF path.
            Assert.True(lMain.SavePoleAs(HostRun.TempFile(pFile)));
            return lPole;
        }

        internal static string PdfText(string pPath)
        {
            // Words from every page are joined with single spaces, so an expected phrase matches
            // even when the PDF splits it across lines or columns.
            using (PdfDocument lPdf = PdfDocument.Open(pPath))
                return string.Join(" ", lPdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
        }

        private static string ReportPath(string pPoleFile, string pReport)
        {
            // For example, "review.pplx" with "ADE Review Report" gives "review - ADE Review
            // Report.pdf" in the temp folder.
            return HostRun.TempFile(Path.GetFileNameWithoutExtension(pPoleFile) + " - " + pReport + ".pdf");
        }

        [Fact]
        public void ReviewReportFromTheReportsMenuListsTheGuyAndAnchorAgainstTheirCapacities()
        {
            HostRun lHost = new HostRun();
            PPLWoodPole lPole = MakePole(lHost, "review.pplx");
            // The radii are chosen so the ground-line circumferences come out as whole numbers: 40
            // measured and 36 effective, which gives the "G/L Reduction 4" and "G/L Circumference
            // 36" checked below.
            lPole.SetValue("MeasuredRadiusGL", 40 / (2 * System.Math.PI));
            lPole.SetValue("EffectiveRadiusGL", 36 / (2 * System.Math.PI));
            lPole.SetValue("ApplyEffectiveRadiusGL", true);
            string lPdf = ReportPath("review.pplx", "ADE Review Report");
            // An old PDF is deleted first, so the text read afterwards can only come from this
            // click.
            File.Delete(lPdf);

            lHost.MenuItem("ADE Review Report").PerformClick();

            Assert.Contains("Report written to " + lPdf, PPLMessageBox.Shown);
            string lText = PdfText(lPdf);
            Assert.Contains("SAP Asset ID P-4711", lText);
            Assert.Contains("G/L Reduction 4 ", lText);
            Assert.Contains("G/L Circumference 36 ", lText);
            Assert.Contains("45.5 Maximum", lText);
            // The anchor carries the guy's 4500 lb against its 9000 lb holding strength, which is
            // 50%.
            Assert.Contains("50% 50% ▶ Anchor North L:20' A:0° 4500/9000 4500/9000", lText);
            // 4500 / 11200 = 0.4018, shown rounded as 40.2%.
            Assert.Contains("40.2% 40.2% ● Down Guy (3/8 H:34.0' 4500/11200 4500/11200", lText);
        }

        [Fact]
        public void HeaderPageFromTheReportsMenuShowsTheMcuOfEachLoadCaseRun()
        {
            HostRun lHost = new HostRun();
            PPLWoodPole lPole = MakePole(lHost, "header.pplx");
            string lPdf = ReportPath("header.pplx", "TELSANIX Header Page");
            // The pole number is changed after the save and before printing, so the Structure ID
            // checked below shows the header reads the in-memory pole.
            lPole.SetValue("Pole Number", "1234567890");

            lHost.MenuItem("TELSANIX Header Page").PerformClick();
            lHost.Main.cViewMenu.ShowDropDown(); // View ▸ Load Case lists the pole's cases, the current one checked
            // The first case, GO 95 Heavy, is current and checked; the wind case is not.
            Assert.Equal(new[] { true, false }, ((ToolStripMenuItem)lHost.MenuItem("Load Case")).DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Checked));
            // Selecting the wind case makes it current, so the 104.2 set next belongs to it, while
            // the heavy case keeps 45.5.
            lHost.MenuItem("TELSANIX Known Local Wind <=3000 Grade B").PerformClick();
            lHost.Main.cViewMenu.HideDropDown();
            lPole.SetValue("PercentAtMCU", 104.2);
            // The PDF from the first click is removed, so the text read next comes from the second
            // run, which has both cases evaluated.
            File.Delete(lPdf);
            lHost.MenuItem("TELSANIX Header Page").PerformClick();

            string lText = PdfText(lPdf);
            Assert.Contains("TELSANIX Known Local Wind <=3000ft 85 MPH 104.2 Fail", lText);
            Assert.Contains("GO 95 Heavy 45.5 Pass", lText);
            Assert.Contains("Replace crossarm braces", lText);
            Assert.Contains("123456", lText);
            Assert.Contains("Structure ID: 1234567890", lText);
        }
    }
}
