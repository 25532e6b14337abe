/*
 * Drives three pole-screening tools end to end. Each test writes an input file, stores the tool's
 * paths in the current user's registry, creates the host and clicks the tool's menu item. A timer
 * then finds the tool's form, optionally acts on it, presses Process and closes it. Results are
 * read from the host's open pole, from pole files written to disk or from the PPLMessageBox.Shown
 * list. The Canvas XML, Ike XML and Belvavio JSON inputs are built by string concatenation, and
 * MappingWithout removes mapping keys to force a lookup to fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PPL_Lib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pole screening tools (003 Canvas, 008 Ike, 013 Belvavio) run from the Tools menu of the host as
    /// the start makes it, on inputs made here, the sample mapping and the sample catalog in bin/.
    /// </summary>
    public class ScreeningTests
    {
        /// <summary>
        /// Each test gets its own subfolder under this temp root, so different tests never share
        /// input or output files.
        /// </summary>
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "ocalc-tests", "screening");
        private static readonly string SampleMapping = Path.Combine(HostRun.BinFolder, "ScreeningMapping.txt");

        /// <summary>
        /// Deletes any folder left by an earlier run before recreating it; this matters for
        /// Belvavio, whose second run skips poles whose files already exist in the output folder.
        /// </summary>
        private static string Fresh(string pName)
        {
            string lDir = Path.Combine(Dir, pName);
            if (Directory.Exists(lDir)) Directory.Delete(lDir, true);
            Directory.CreateDirectory(lDir);
            return lDir;
        }

        /// <summary>
        /// Writes the four values under HKEY_CURRENT_USER, creating the key if needed; EmbedImages
        /// is stored as the text "True" or "False" from bool.ToString. The values outlive the test,
        /// so every test that runs a tool calls this first with its own paths.
        /// </summary>
        private static void Settings(string pRegBase, string pInput, string pPhotos, string pMapping, bool pEmbed = false)
        {
            using (Microsoft.Win32.RegistryKey lKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(pRegBase))
            {
                lKey.SetValue("InputPath", pInput);
                lKey.SetValue("PhotoPath", pPhotos);
                lKey.SetValue("ConfigPath", pMapping);
                lKey.SetValue("EmbedImages", pEmbed.ToString());
            }
        }

        /// <summary>The sample mapping without the lines of those keys.</summary>
        private static string MappingWithout(string pDir, params string[] pKeys)
        {
            string lPath = Path.Combine(pDir, "mapping.txt");
            // A line is dropped only when it starts with the key followed by " =", so "Anchor"
            // removes the "Anchor = ..." line but keeps a line for a longer key that merely begins
            // with "Anchor". The result overwrites mapping.txt in the test's folder.
            File.WriteAllLines(lPath, File.ReadAllLines(SampleMapping).Where(l => !pKeys.Any(k => l.StartsWith(k + " ="))));
            return lPath;
        }

        /// <summary>Clicks the menu item; when the tool's form shows, runs the action on it, presses Process, closes it.</summary>
        private static void RunTool(HostRun pHost, string pMenu, string pFormType, Action<Form> pBeforeProcess = null)
        {
            bool lShown = false;
            // A Windows Forms timer ticks through the message loop, including the one a modal form
            // runs, so this handler fires while PerformClick below is still waiting on the tool's
            // form.
            Timer lTimer = new Timer { Interval = 50 };
            lTimer.Tick += (s, e) =>
            {
                Form lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == pFormType && f.Visible);
                if (lForm == null) return;
                // Stopped before any work so that message boxes shown during Process, which pump
                // messages too, cannot make the handler run again on the same still-visible form.
                lTimer.Stop();
                lShown = true;
                try
                {
                    if (pBeforeProcess != null) pBeforeProcess(lForm);
                    ((Button)lForm.Controls.Find("processButton", true)[0]).PerformClick();
                }
                finally
                {
                    // Process may already have closed or disposed the form, so it is closed only
                    // if still open; the finally lets the menu click return even when the action
                    // or the button lookup throws.
                    if (!lForm.IsDisposed && lForm.Visible) lForm.Close();
                }
            };
            lTimer.Start();
            using (new HostRun.ModalLimit()) pHost.MenuItem(pMenu).PerformClick();
            lTimer.Dispose();
            // Fails when the form never appeared; without it the later asserts would run against
            // whatever pole was already open.
            Assert.True(lShown);
        }

        private static List<T> All<T>(PPLElement pRoot) where T : PPLElement
        {
            // The sequence asserts below compare in this descendant order, so spans and insulators
            // are listed in tree order.
            return pRoot.Descendants().OfType<T>().ToList();
        }

        /// <summary>The element's angle around the pole as the host's reader reads it, in degrees.</summary>
        private static double Degrees(PPLElement pElement)
        {
            // Rounded to six places so an angle stored in radians compares equal to a whole number
            // of degrees: 10° goes in and exactly 10 comes back.
            return Math.Round(pElement.GetRealWorldCoordinateA() * 180 / Math.PI, 6);
        }

        #region Canvas (003)

        /// <summary>
        /// Nothing is escaped, so labels and values given here must not contain XML special
        /// characters.
        /// </summary>
        private static string Response(string pLabel, string pValue, string pType = "Text")
        {
            return "<Response><Label>" + pLabel + "</Label><Value>" + pValue + "</Value><Type>" + pType + "</Type></Response>";
        }

        /// <summary>
        /// Each string array becomes one ResponseGroup, so the Span section below, given two
        /// arrays, describes two separate wires.
        /// </summary>
        private static string Section(string pName, params string[][] pGroups)
        {
            return "<Section><Name>" + pName + "</Name><ResponseGroups>"
                + string.Concat(pGroups.Select(g => "<ResponseGroup>" + string.Concat(g) + "</ResponseGroup>")) + "</ResponseGroups></Section>";
        }

        /// <summary>A pole (45 ft class 3), two spans (primary both ways, neutral ahead), a transformer and a down guy.</summary>
        private static string CanvasSubmission(string pDir)
        {
            // Span lengths are read as yards: Fore Length 40 becomes 40 × 36 = 1440 in. The photo
            // response "7" in submission 123 is expected back as Submission_123_Image_7.jpg.
            string lXml = "<Submission Id=\"123\"><UserName>jdoe</UserName><FirstName>J</FirstName><LastName>Doe</LastName>"
                + "<ResponseID>R-1</ResponseID><Date>2024-05-01</Date><Sections>"
                + Section("Pole", new[] { Response("Pole ID", "P-77"), Response("Length", "45"), Response("Class", "3"),
                    Response("Species", "Southern Pine"), Response("Circumference", "38"), Response("Framing", "Tangent"),
                    Response("Location", "Lat:45.5,Lon:-122.6", "GPS"), Response("Pole Photo", "7", "Image Capture") })
                + Section("Span",
                    new[] { Response("Level", "1"), Response("Type", "Primary"), Response("Size", "1/0 ACSR"), Response("Quantity", "1"),
                        Response("Construction", "Span"), Response("Insulator Type", "Pin"), Response("Fore Length", "40"),
                        Response("Fore Angle", "10"), Response("Fore Tension", "Normal"), Response("Back Length", "30"),
                        Response("Back Angle", "190"), Response("Back Tension", "Slack") },
                    new[] { Response("Level", "2"), Response("Type", "Neutral"), Response("Size", "1/0 ACSR"), Response("Quantity", "1"),
                        Response("Insulator Type", "Neutral"), Response("Fore Length", "20"), Response("Fore Angle", "10") })
                + Section("Equipment", new[] { Response("Level", "2"), Response("Type", "Transformer"), Response("Size", "25 kVA"),
                    Response("Quantity", "1"), Response("Angle", "100") })
                + Section("Guys", new[] { Response("Level", "1"), Response("Type", "Primary"), Response("Lead Length", "25"),
                    Response("Quantity", "1"), Response("Angle", "190") })
                + "</Sections></Submission>";
            string lPath = Path.Combine(pDir, "submission.xml");
            File.WriteAllText(lPath, lXml);
            return lPath;
        }

        [Fact]
        public void CanvasSubmissionReplacesTheOpenPoleWithTheBuiltModel()
        {
            string lDir = Fresh("canvas");
            // The submission is the InputPath, the test folder the PhotoPath; the sample mapping
            // from bin is used unchanged.
            Settings(@"Software\CANVAS2OCP", CanvasSubmission(lDir), lDir, SampleMapping);
            HostRun lHost = new HostRun();
            // A wood pole is opened first so the asserts show the tool replaced it rather than
            // filling an empty host.
            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);

            RunTool(lHost, "Canvas Pole Screening", "CanvasPoleScreeningForm");

            PPLPole lPole = lHost.Main.GetPole();
            // 45 ft × 12 = 540 in; the latitude comes from the GPS response "Lat:45.5,Lon:-122.6"
            // and is stored on the ground line, not on the pole.
            Assert.Equal(45 * 12, lPole.GetValueDouble("LengthInInches"));
            Assert.Equal("3", lPole.GetValueString("Class"));
            Assert.Equal("P-77", lPole.GetValueString("Pole Number"));
            Assert.Equal(45.5, lHost.Main.cCurrentGroundlineElement.GetValueDouble("Latitude"));
            // yards to feet to inches; each span under its insulator with its angle
            Assert.Equal(new[] { "Primary 1/0 ACSR 1440 10 NORMAL", "Primary 1/0 ACSR 1080 190 SLACK", "Neutral 1/0 ACSR 720 10 NORMAL" },
                All<PPLSpan>(lPole).Select(s => s.GetValueString("Description") + " " + s.GetValueDouble("SpanDistanceInInches") + " "
                    + Degrees(s) + " " + s.GetValueString("Tension Type")));
            Assert.Equal(new[] { "Pin Insulator", "Neutral Spool" }, All<PPLInsulator>(lPole).Select(i => i.GetValueString("Description")));
            PPLTransformer lTransformer = All<PPLTransformer>(lPole).Single();
            Assert.Equal(100, Degrees(lTransformer));
            // The transformer, given level 2, is expected at the height of the second insulator,
            // the neutral spool that also sits at level 2.
            Assert.Equal(All<PPLInsulator>(lPole)[1].GetValueDouble("CoordinateZ"), lTransformer.GetValueDouble("CoordinateZ"));
            PPLGuyBrace lGuy = All<PPLGuyBrace>(lPole).Single();
            Assert.IsType<PPLAnchor>(lGuy.Parent);
            // Lead Length 25 is read in feet, 25 × 12 = 300 in, and the guy hangs under an anchor
            // rather than under the pole.
            Assert.Equal(300, lGuy.GetValueDouble("LeadLengthInInches"));
            Assert.Equal("Submission_123_Image_7.jpg", All<PPLLinkedURI>(lPole).Single().GetValueString("Description"));
        }

        [Fact]
        public void CanvasArmPoleReadsItsAnglesHeightsBuryAndCircumferenceInTheReviewReport()
        {
            string lDir = Fresh("canvas-arm");
            string lXml = "<Submission Id=\"5\"><UserName>u</UserName><FirstName>f</FirstName><LastName>l</LastName><ResponseID>r</ResponseID>"
                + "<Date>2024-05-01</Date><Sections>" + Section("Pole", new[] { Response("Length", "50"), Response("Circumference", "40"), Response("Framing", "Tangent") })
                + Section("Span", new[] { Response("Level", "1"), Response("Type", "Primary"), Response("Size", "1/0 ACSR"), Response("Quantity", "1"),
                    Response("Construction", "Crossarm"), Response("Fore Length", "40"), Response("Fore Angle", "0"), Response("Back Length", "30"),
                    Response("Back Angle", "180") }) + "</Sections></Submission>";
            File.WriteAllText(Path.Combine(lDir, "arm.xml"), lXml);
            Settings(@"Software\CANVAS2OCP", Path.Combine(lDir, "arm.xml"), lDir, SampleMapping);
            HostRun lHost = new HostRun();
            RunTool(lHost, "Canvas Pole Screening", "CanvasPoleScreeningForm");
            // Clears the screening run's messages so Single below sees only the report's message,
            // whose text after the prefix is the PDF path.
            PPLMessageBox.Shown.Clear();

            lHost.MenuItem("ADE Review Report").PerformClick();

            // 6 in below the top of the 50 ft pole set 84 in deep (10 % + 2 ft, as 018 sets it too); the arm's insulators on the arm
            string lText = ReportTests.PdfText(PPLMessageBox.Shown.Single().Substring("Report written to ".Length));
            Assert.Contains("G/L Circumference 40 ", lText);
            Assert.Contains("Setting Depth 7.00 ", lText);
            // Worked numbers: 50 × 10 % + 2 = 7 ft deep leaves 43 ft above ground, and 42.5 ft is
            // 510 in for every insulator; Fore Length 40 and Back Length 30 appear as 120 and 90
            // in the report row.
            Assert.Contains("42.5' Crossarm 0 0° 8' N/A N/A 0 42.5' Primary 1/0 ACSR 0 0° 120 0\" 0 0 42.5' Primary 1/0 ACSR 0 180° 90 ", lText);
            Assert.All(All<PPLInsulator>(lHost.Main.GetPole()), i => Assert.Equal(42.5 * 12, i.GetRealWorldHeightFromGL()));
        }

        [Fact]
        public void CanvasUnmappedInterstitialKeyLeavesTheOpenPole()
        {
            string lDir = Fresh("canvas-unmapped");
            // Without the Anchor line the guy's lookup fails, so building stops with an error.
            Settings(@"Software\CANVAS2OCP", CanvasSubmission(lDir), lDir, MappingWithout(lDir, "Anchor"));
            HostRun lHost = new HostRun();
            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            PPLGroundLine lBefore = lHost.Main.cCurrentGroundlineElement;
            string lShown = null;
            // A second timer reads and closes the error message box, which opens while the tool's
            // form is modal and would otherwise block RunTool's Process click from returning.
            Timer lAnswer = new Timer { Interval = 50 };
            lAnswer.Tick += (s, e) =>
            {
                Form lBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (lBox == null) return;
                lShown = HostRun.MessageBoxText(lBox);
                lBox.Close();
            };
            lAnswer.Start();

            RunTool(lHost, "Canvas Pole Screening", "CanvasPoleScreeningForm");
            lAnswer.Dispose();

            Assert.StartsWith("Error creating pole:No interstital key for: ", lShown);
            // The same ground-line object, still holding only its pole and no spans, shows the
            // failed build left the earlier pole untouched.
            Assert.Same(lBefore, lHost.Main.cCurrentGroundlineElement);
            Assert.Single(lBefore.Descendants().OfType<PPLPole>());
            Assert.Empty(lBefore.Descendants().OfType<PPLSpan>());
        }

        #endregion

        #region Ike (008)

        /// <summary>
        /// Like the Canvas helpers, names and values are concatenated without escaping.
        /// </summary>
        private static string Field(string pName, string pValue)
        {
            return "<Field name=\"" + pName + "\">" + pValue + "</Field>";
        }

        private static string Tool(string pName, string pUnit, string pLength, string pAzimuth)
        {
            return "<Tool name=\"" + pName + "\" unit=\"" + pUnit + "\"><Measurements><HorizontalLength>" + pLength
                + "</HorizontalLength><Azimuth>" + pAzimuth + "</Azimuth></Measurements></Tool>";
        }

        /// <summary>
        /// Builds the five fields of span row pRow in bay pBay, named like "B1 Span1 Type", with
        /// Quantity fixed at 1 and Constr empty; as the expected spans show, Config "Both" yields
        /// the bay's fore and back spans and "Fore" only the fore one.
        /// </summary>
        private static string Span(int pBay, int pRow, string pType, string pSize, string pConfig)
        {
            string lPrefix = "B" + pBay + " Span" + pRow + " ";
            return Field(lPrefix + "Type", pType) + Field(lPrefix + "Size", pSize) + Field(lPrefix + "Quantity", "1")
                + Field(lPrefix + "Constr", "") + Field(lPrefix + "Config", pConfig);
        }

        /// <summary>A 40 ft pole, bay 1 both ways (primary), bay 2 ahead in metres (triplex), a transformer, a down guy, a photo.</summary>
        private static string IkeFile(string pDir)
        {
            // Bay 2's fore span is in metres: 30.48 m is 100 ft, which is 1200 in. The photo list
            // names pole.jpg, written below, and missing.jpg, which is not, so a single linked
            // photo is expected. Altitude 5280 ft comes back as 1609.344 m of elevation.
            string lXml = "<Feature job=\"J-9\" formName=\"Pole\" formHash=\"h\" serialNumber=\"S1\" date=\"2024-05-01\" time=\"10:00\">"
                + Field("Framing Type", "3") + Field("Pole ID", "IKE-1") + Field("Pole Length", "40") + Field("Pole Class", "4") + Field("Species", "Douglas Fir")
                + "<Tool type=\"TargetPosition\" unit=\"ft\"><Measurements><Point><Location><Latitude>40.1</Latitude><Longitude>-105.2</Longitude>"
                + "<Altitude>5280</Altitude></Location></Point></Measurements><ImageFilename>pole.jpg</ImageFilename><ImageFilename>missing.jpg</ImageFilename></Tool>"
                + Tool("B1 Fore Span", "ft", "150", "45") + Tool("B1 Back Span", "ft", "120", "225") + Tool("B2 Fore Span", "m", "30.48", "90")
                + Span(1, 1, "Primary", "1/0 ACSR", "Both") + Span(2, 2, "Triplex", "1/0 AL", "Fore")
                + Field("Equip1 Type", "Transformer") + Field("Equip1 Size", "25 KVA") + Field("Equip1 Quantity", "1") + Field("Equip1 Orient", "90")
                + Field("Equip1 Notes", "pad") + Field("Guy1 Location", "Primary") + Field("Guy1 Size", "1/4") + Field("Guy1 Type", "Down")
                + Field("Guy1 Anchor", "") + Tool("Guy1 Lead Length", "ft", "25", "180")
                + "</Feature>";
            string lPath = Path.Combine(pDir, "pole.ike");
            File.WriteAllText(lPath, lXml);
            File.WriteAllText(Path.Combine(pDir, "pole.jpg"), "jpg");
            return lPath;
        }

        private static void Normalize(bool pOn)
        {
            // Written under the Control subkey, apart from Settings; the second Ike test reads it
            // back to show the checkbox state is saved.
            using (Microsoft.Win32.RegistryKey lKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\IKE2OCP\Control"))
                lKey.SetValue("NormalizeSizeCodes", pOn.ToString());
        }

        [Fact]
        public void IkeFileBuildsThePoleWithSpansEquipmentGuyAndLocation()
        {
            string lDir = Fresh("ike");
            Settings(@"Software\IKE2OCP", IkeFile(lDir), lDir, SampleMapping);
            Normalize(false);
            HostRun lHost = new HostRun();

            RunTool(lHost, "Ike Pole Screening", "IkePoleScreeningForm");

            PPLPole lPole = lHost.Main.GetPole();
            Assert.Equal(40 * 12, lPole.GetValueDouble("LengthInInches"));
            Assert.Equal("Douglas Fir", lPole.GetValueString("Species"));
            // 150 ft and 120 ft become 1800 and 1440 in, and the azimuths 45 and 225 become the
            // span angles.
            Assert.Equal(new[] { "Primary 1/0 ACSR 1800 45", "Primary 1/0 ACSR 1440 225", "Triplex 1/0 AL 1200 90" },
                All<PPLSpan>(lPole).Select(s => s.GetValueString("Description") + " " + s.GetValueDouble("SpanDistanceInInches") + " " + Degrees(s)));
            Assert.Equal(new[] { "Neutral Spool", "Standoff Bracket" }, All<PPLInsulator>(lPole).Select(i => i.GetValueString("Description")));
            Assert.Equal(135, Degrees(All<PPLTransformer>(lPole).Single()));
            PPLGuyBrace lGuy = All<PPLGuyBrace>(lPole).Single();
            Assert.Equal(new[] { 300, 180, 0.25 }, new[] { lGuy.GetValueDouble("LeadLengthInInches"), Degrees(lGuy), lGuy.GetValueDouble("Diameter") });
            LandbaseCoordinate lLocation = lHost.Main.cCurrentGroundlineElement.cPoleLocation;
            // Elevation is rounded to three places before comparing: 5280 × 0.3048 = 1609.344.
            Assert.Equal(new[] { 40.1, -105.2, 1609.344 }, new[] { lLocation.Latitude, lLocation.Longitude, Math.Round(lLocation.Elevation, 3) });
            Assert.Equal("pole.jpg", All<PPLLinkedURI>(lPole).Single().GetValueString("Description"));
            // The new ground line must appear as a node of the inventory tree, matched through the
            // node's Tag.
            Assert.Contains(lHost.Main.cInventory.pplTreeBase1.Nodes.Cast<TreeNode>(), n => n.Tag == lHost.Main.cCurrentGroundlineElement);
        }

        [Fact]
        public void IkeNormalizeSizeCodesKeepsTheSizeAsTypedAndIsRemembered()
        {
            string lDir = Fresh("ike-normalize");
            // off: Primary_ACSR and Triplex_AL are looked up, on: Primary_1/0 ACSR and Triplex_1/0 AL
            Settings(@"Software\IKE2OCP", IkeFile(lDir), lDir, MappingWithout(lDir, "Primary_ACSR", "Triplex_1/0 AL"));
            Normalize(false);
            HostRun lHost = new HostRun();

            RunTool(lHost, "Ike Pole Screening", "IkePoleScreeningForm");
            // With normalizing off only the triplex span finds its key, and with it on only the
            // two primary spans do, so each run's span list shows which mode was used.
            Assert.Equal(new[] { "Triplex 1/0 AL" }, All<PPLSpan>(lHost.Main.GetPole()).Select(s => s.GetValueString("Description")));

            // The same host runs the tool again with the checkbox ticked before Process, and its
            // pole now holds the normalized build.
            RunTool(lHost, "Ike Pole Screening", "IkePoleScreeningForm",
                f => f.Controls.OfType<CheckBox>().Single(c => c.Text == "Normalize Size Codes").Checked = true);
            Assert.Equal(new[] { "Primary 1/0 ACSR", "Primary 1/0 ACSR" }, All<PPLSpan>(lHost.Main.GetPole()).Select(s => s.GetValueString("Description")));
            // The checkbox state is expected back as "True" under the same Control key that
            // Normalize set to "False".
            using (Microsoft.Win32.RegistryKey lKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\IKE2OCP\Control"))
                Assert.Equal("True", Convert.ToString(lKey.GetValue("NormalizeSizeCodes")));
        }

        #endregion

        #region Belvavio (013)

        private static string Props(params string[] pPairs)
        {
            List<string> lItems = new List<string>();
            // Items are read two at a time as key and value, so pPairs needs an even length; an
            // odd count reads past the end and throws. Nothing is escaped for JSON.
            for (int i = 0; i < pPairs.Length; i += 2) lItems.Add("{\"key\":\"" + pPairs[i] + "\",\"value\":\"" + pPairs[i + 1] + "\"}");
            return "[" + string.Join(",", lItems) + "]";
        }

        /// <summary>
        /// Pole 101 (12 m radiata pine, two bays of three HV conductors and a data cable in bay 2, a photo at a file:// URL)
        /// and Pole 102 (10 m larch, one bay of one LV conductor).
        /// </summary>
        private static string BelvavioFile(string pDir)
        {
            // The photo is a short text file, so the copied and embedded bytes can be compared as
            // the text "jpeg bytes".
            string lPhoto = Path.Combine(pDir, "front.jpg");
            File.WriteAllText(lPhoto, "jpeg bytes");
            // Lengths are metres: 12 m is 472.4 in, and bays of 40, 35 and 30 m are about 1575,
            // 1378 and 1181 in. Jobs point at assets through assetId, and the responses array
            // holds two entries, the second empty.
            string lJson = "{\"assets\":["
                + "{\"id\":1,\"name\":\"Pole 101\",\"latitude\":51.5,\"longitude\":-0.12,\"assetProperties\":" + Props("C - Pole Length (m)", "12",
                    "B - Wood Species", "Radiata Pine", "Bay 1 Length (M)", "40", "Bay 1 HV Conductor No.", "3", "Bay 1 HV Conductor Type", "1/0 ACSR",
                    "Bay 2 Length (M)", "35", "Bay 2 Angle", "170", "Bay 2 HV Conductor No.", "3", "Bay 2 HV Conductor Type", "1/0 ACSR",
                    "Bay 2 Data Cable Type", "CATV") + "},"
                + "{\"id\":2,\"name\":\"Pole 102\",\"latitude\":51.6,\"longitude\":-0.13,\"assetProperties\":" + Props("C - Pole Length (m)", "10",
                    "B - Wood Species", "Larch", "Bay 1 Length (M)", "30", "Bay 1 LV Conductor No.", "1", "Bay 1 LV Conductor Type", "1/0 AL Triplex") + "}],"
                + "\"jobs\":[{\"id\":11,\"assetId\":1,\"inspectorName\":\"A. Inspector\"},{\"id\":12,\"assetId\":2}],"
                + "\"responses\":[[{\"sectionName\":\"Photos\",\"answers\":[{\"qType\":\"photo\",\"label\":\"Front\",\"values\":[{\"skipped\":\"false\",\"value\":\""
                + new Uri(lPhoto).AbsoluteUri + "\"}]}]}],[]]}";
            string lPath = Path.Combine(pDir, "export.json");
            File.WriteAllText(lPath, lJson);
            return lPath;
        }

        [Fact]
        public void BelvavioJsonSavesOnePoleFilePerAssetAndSkipsThemOnTheNextRun()
        {
            string lDir = Fresh("belvavio");
            string lOut = Path.Combine(lDir, "out");
            Directory.CreateDirectory(lOut);
            // EmbedImages is switched on, and the linked photo below is expected to carry the
            // file's bytes base64-encoded; the output folder is passed as PhotoPath.
            Settings(@"Software\BELVAVIO2OCP", BelvavioFile(lDir), lOut, SampleMapping, true);
            HostRun lHost = new HostRun();

            // The check runs inside the form before Process: the label level with the photoPath
            // control must read "Output:".
            RunTool(lHost, "Belvavio Pole Screening", "BelvavioPoleScreeningForm",
                f => Assert.Equal("Output:", f.Controls.OfType<Label>().Single(l => l.Text.EndsWith(":") && l.Top == f.Controls["photoPath"].Top).Text));

            Assert.Equal(new[] { "JSON file completed" }, PPLMessageBox.Shown); // a pole written is not asked to be saved
            Assert.Equal("jpeg bytes", File.ReadAllText(Path.Combine(lOut, "101_01.jpg")));
            // The files are named 101.pplx and 102.pplx, matching the asset names Pole 101 and
            // Pole 102, and are read back from disk with the default schema rather than from the
            // host.
            PPLElement lPole1 = PoleFile.Read(Path.Combine(lOut, "101.pplx"), PPLSchema.Default).Descendants().OfType<PPLPole>().Single();
            PPLElement lPole2 = PoleFile.Read(Path.Combine(lOut, "102.pplx"), PPLSchema.Default).Descendants().OfType<PPLPole>().Single();
            Assert.Equal(new[] { "101 Radiata Pine 472.4", "102 Larch 393.7" }, new[] { lPole1, lPole2 }.Select(p => p.GetValueString("Pole Number") + " "
                + p.GetValueString("Species") + " " + Math.Round(p.GetValueDouble("LengthInInches"), 1)));
            // bays 1 and 2 make one full HV span on an arm (three conductors), the data cable of bay 2 a half span
            Assert.Single(All<PPLCrossArm>(lPole1));
            // Each of the three HV conductors gets a 40 m span at 0°, bay 1 having no angle
            // property, and a 35 m span at bay 2's 170°.
            Assert.Equal(new[] { "1/0 ACSR 1575 0", "1/0 ACSR 1378 170", "1/0 ACSR 1575 0", "1/0 ACSR 1378 170", "1/0 ACSR 1575 0", "1/0 ACSR 1378 170", "CATV 1378 170" },
                All<PPLSpan>(lPole1).Select(s => s.GetValueString("Type") + " " + Math.Round(s.GetValueDouble("SpanDistanceInInches")) + " " + Degrees(s)));
            Assert.Equal(new[] { "1/0 AL Triplex 1181" }, All<PPLSpan>(lPole2).Select(s => s.GetValueString("Type") + " " + Math.Round(s.GetValueDouble("SpanDistanceInInches"))));
            // the PIDS delivery plug-in (018) adds its summary note to every pole the host creates
            List<PPLNotes> lNotes = All<PPLNotes>(lPole1).Where(n => n.GetValueString("Description") != "ALMELOR Summary Note").ToList();
            // Filtering by description keeps this check the same whether or not that extra note is
            // present.
            Assert.Equal(new[] { "Job Data", "Asset Data", "Bay Data", "Response Data" }, lNotes.Select(n => n.GetValueString("Description")));
            Assert.Contains("A. Inspector", lNotes[0].GetValueString("Contents"));
            PPLLinkedURI lPhoto = All<PPLLinkedURI>(lPole1).Single();
            Assert.Equal("101_01.jpg", lPhoto.GetValueString("Description"));
            // The image is stored as base64 text, and decoding gives back the file's bytes.
            Assert.Equal("jpeg bytes", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(lPhoto.ReadWorkingDataStore("EmbeddedImage"))));

            // The second run shows skipping: the same ground line stays open, only the completion
            // message is recorded, and 101.pplx keeps its write time.
            DateTime lSaved = File.GetLastWriteTimeUtc(Path.Combine(lOut, "101.pplx"));
            PPLGroundLine lOpen = lHost.Main.cCurrentGroundlineElement;
            PPLMessageBox.Shown.Clear();
            RunTool(lHost, "Belvavio Pole Screening", "BelvavioPoleScreeningForm");
            Assert.Equal(new[] { "JSON file completed" }, PPLMessageBox.Shown);
            Assert.Same(lOpen, lHost.Main.cCurrentGroundlineElement);
            Assert.Equal(lSaved, File.GetLastWriteTimeUtc(Path.Combine(lOut, "101.pplx")));
        }

        [Fact]
        public void BelvavioUnmappedInterstitialKeySavesNoPoleFile()
        {
            string lDir = Fresh("belvavio-unmapped");
            string lOut = Path.Combine(lDir, "out");
            Directory.CreateDirectory(lOut);
            // Without the Anchor line a lookup fails; the failure shows up in the completion
            // message and no pole file is written.
            Settings(@"Software\BELVAVIO2OCP", BelvavioFile(lDir), lOut, MappingWithout(lDir, "Anchor"), true);
            HostRun lHost = new HostRun();
            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);

            RunTool(lHost, "Belvavio Pole Screening", "BelvavioPoleScreeningForm");

            Assert.Equal(new[] { "JSON file completed with errors.  See Errors?" }, PPLMessageBox.Shown);
            Assert.Empty(Directory.GetFiles(lOut, "*.pplx"));
        }

        #endregion
    }
}
