/*
 * Drives the host's Import Collected Pole menu the way a user would and checks the poles and
 * editors it produces. Each test clears the remembered configurations and writes a configuration
 * file. It then selects that file through the menu's file dialog, which ClickAndDrive answers
 * while the blocking menu click runs. The selection outlives the HostRun instance, as the first
 * test shows, so ClearConfigurations has to come first. WriteConfiguration and MakeAnalysis use
 * the same keys ("Heavy", "Primary", "477 AAC", "EHS 3/8") and link through the SchemaID, so every
 * built analysis matches the written configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LoadCalc;
using OCalcLE_Test;
using PPL_Lib;
using Xunit;

namespace Tests
{
    /// <summary>Import Collected Pole (015): configurations and analyses made into host poles by OCalcLE_ModelGen.</summary>
    public class CollectedPoleImportTests
    {
        /// <summary>The configuration of the editor's tests (load case "Heavy", span "Primary"/"477 AAC", guy "EHS 3/8", wood pole "SP 40"), written to a file.</summary>
        private static Schema WriteConfiguration(string pName)
        {
            // pName sets both the schema's Name and its file name, so callers find the file again
            // at HostRun.TempFile(pName + ".lccfg").
            Schema rSchema = AnalysisEditorTests.MakeSchema();
            rSchema.Name = pName;
            // Gives the "Heavy" load case a "Transformer" group with a "25 kVA" size, so a
            // collected transformer with those keys can be placed on the imported pole.
            LoadCase.EquipmentTemplateCollection lTransformers = new LoadCase.EquipmentTemplateCollection { Name = "Transformer" };
            lTransformers.Add(new LoadCase.EquipmentTemplate { SizeKey = "25 kVA" });
            rSchema.LoadCases.Get("Heavy").AvailableEquipment.Add(lTransformers);
            // The file is written after the transformer group is added, so the saved configuration
            // contains it; the returned schema gives callers the SchemaID for MakeAnalysis.
            AnalysisEditorTests.WriteXml(rSchema, HostRun.TempFile(pName + ".lccfg"));
            return rSchema;
        }

        /// <summary>A 35 ft above groundline pole with one primary span per bearing and a down guy.</summary>
        private static Analysis MakeAnalysis(Guid pSchemaID, string pPoleKey, params double[] pBearings)
        {
            // The SchemaID ties the analysis to a selected configuration; the edit test expects
            // the configuration to be chosen by this id when several are loaded.
            Analysis rAnalysis = new Analysis();
            rAnalysis.SchemaID = pSchemaID;
            rAnalysis.EnvironmentKey = "Heavy";
            rAnalysis.PoleKey = pPoleKey;
            rAnalysis.PoleID = "P-17";
            // 420 in is 35 ft above groundline; with the 60 in bury the import test expects, the
            // pole totals 480 in, which matches "SP 40".
            rAnalysis.LengthAboveGroundlineIn = 420;
            // The import test expects a groundline radius of 36 / (2π) ≈ 5.7296 in from this
            // circumference.
            rAnalysis.GroundlineCircumferenceIn = 36;
            rAnalysis.Latitude = 45.5;
            rAnalysis.Longitude = -122.25;
            rAnalysis.Elevation = 61;
            // One span per bearing: (10, 190) gives two spans, a single 0 gives one, and no
            // bearings give a pole with only the guy.
            foreach (double lBearing in pBearings)
            {
                CollectedSpan lSpan = new CollectedSpan();
                lSpan.SpanTypeKey = "Primary";
                lSpan.SpanSizeKey = "477 AAC";
                lSpan.Count = 1;
                // Measured down from the tip: 420 - 2 × 12 = 396 in above groundline, the
                // insulator height the import test asserts.
                lSpan.HeightSpecification.Type = HeightSpecification.MeasurementType.TIP_DOWN;
                lSpan.HeightSpecification.DistanceInFeet = 2;
                // 150 ft becomes the 1800 in SpanDistanceInInches checked on every imported span.
                lSpan.DistancesAndBearings.Add(new DistanceBearingPair(150, lBearing));
                rAnalysis.Spans.Add(lSpan);
            }
            // The guy keeps its default type and is expected to import as a down guy on an anchor:
            // 32 ft gives 384 in of height, and its anchor lies 25 ft out (CoordinateX 300 in)
            // toward 225°.
            CollectedGuy lGuy = new CollectedGuy();
            lGuy.Key = "EHS 3/8";
            lGuy.HeightSpecification.DistanceInFeet = 32;
            lGuy.DistanceAndBearing = new DistanceBearingPair(25, 225);
            rAnalysis.Guys.Add(lGuy);
            return rAnalysis;
        }

        /// <summary>The element's angle around the pole as the host's reader reads it, in degrees.</summary>
        private static double Degrees(PPLElement pElement)
        {
            // GetRealWorldCoordinateA is treated as radians; rounding to 6 places lets exact
            // comparisons such as 190.0 pass despite floating-point error in the conversion.
            return Math.Round(pElement.GetRealWorldCoordinateA() * 180 / Math.PI, 6);
        }

        /// <summary>
        /// Serialises the analysis to a fixed temp XML file and writes that text, UTF-8 encoded, as
        /// one base64 string to pPath; every call overwrites the same intermediate file.
        /// </summary>
        private static string WriteBase64(Analysis pAnalysis, string pPath)
        {
            string lXml = HostRun.TempFile("base64-source.xml");
            AnalysisEditorTests.WriteXml(pAnalysis, lXml);
            File.WriteAllText(pPath, Convert.ToBase64String(Encoding.UTF8.GetBytes(File.ReadAllText(lXml))));
            return pPath;
        }

        /// <summary>
        /// Looks in the import submenu's items and one level of their subitems, each parent before
        /// its children, and returns the first item with exactly pText; First throws if none
        /// matches.
        /// </summary>
        internal static ToolStripMenuItem Item(HostRun pHost, string pText)
        {
            ToolStripMenuItem lImport = (ToolStripMenuItem)pHost.MenuItem("Import Collected Pole");
            return lImport.DropDownItems.OfType<ToolStripMenuItem>()
                .SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()))
                .First(i => i.Text == pText);
        }

        /// <summary>Opens the import menu as the user does, so that its items are enabled or not.</summary>
        private static void OpenMenu(HostRun pHost)
        {
            // The nested drop-down only opens under an open parent, so Tools is shown first and
            // hidden again afterward to leave the menu closed for the next step.
            pHost.Main.cToolsMenu.ShowDropDown();
            ((ToolStripMenuItem)pHost.MenuItem("Import Collected Pole")).ShowDropDown();
            pHost.Main.cToolsMenu.HideDropDown();
        }

        /// <summary>
        /// Yields every descendant depth-first, each parent before its children; pParent itself is
        /// not yielded.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control pParent)
        {
            foreach (Control lChild in pParent.Controls)
            {
                yield return lChild;
                foreach (Control lSub in AllControls(lChild)) yield return lSub;
            }
        }

        /// <summary>Answers a file dialog: the paths typed in its file name box, then Open.</summary>
        internal static Action<Form> FileAnswer(params string[] pPaths)
        {
            return f =>
            {
                // The exact-type check skips controls derived from ComboBox, and the DropDown
                // style picks the editable file name box over drop-down-list combos such as the
                // file type filter.
                ComboBox lName = AllControls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                // One path is typed as is; several are quoted and space-separated, e.g. a and b
                // become "a" "b", which is how the dialog reads a multiple selection.
                lName.Text = pPaths.Length == 1 ? pPaths[0] : string.Join(" ", pPaths.Select(p => "\"" + p + "\""));
                // Ampersands are removed so a button labelled with a mnemonic such as "&Open"
                // still matches.
                AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            };
        }

        /// <summary>Clicks the item; the modal windows it opens are handed, in turn, to pDrivers. Returns their type names.</summary>
        internal static List<string> ClickAndDrive(ToolStripItem pItem, params Action<Form>[] pDrivers)
        {
            List<string> lSeen = new List<string>();
            Queue<Action<Form>> lDrivers = new Queue<Action<Form>>(pDrivers);
            // Remembers the form handed out last, so a form that is still visible while closing is
            // not handled a second time.
            Form lLast = null;
            using (Timer lTimer = new Timer { Interval = 200 })
            {
                lTimer.Tick += (s, e) =>
                {
                    // Polls every 200 ms for the last-opened visible modal form; while none is
                    // open, the tick just returns.
                    Form lForm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != lLast);
                    if (lForm == null) return;
                    // The timer is stopped while a driver runs, so a modal loop the driver starts
                    // cannot fire this tick again before the driver returns.
                    lTimer.Stop();
                    lLast = lForm;
                    lSeen.Add(lForm.GetType().Name);
                    // Once the drivers run out, further modal forms are closed unanswered, but
                    // their names are still recorded.
                    if (lDrivers.Count > 0) lDrivers.Dequeue()(lForm); else lForm.Close();
                    lTimer.Start();
                };
                lTimer.Start();
                // PerformClick blocks while the modal forms run their own message loops, and the
                // timer's ticks are delivered inside those loops.
                using (new HostRun.ModalLimit()) pItem.PerformClick();
            }
            // Type names in the order the forms appeared, including forms that were closed without
            // a driver.
            return lSeen;
        }

        internal static void ClearConfigurations(HostRun pHost)
        {
            Item(pHost, "Clear Configuration").PerformClick();
        }

        /// <summary>
        /// A bad file and a good file are selected together: the bad one is reported by name, and
        /// the good one is still remembered by later hosts.
        /// </summary>
        [Fact]
        public void SelectedConfigurationsAreRememberedAcrossStartsUntilCleared()
        {
            HostRun lHost = new HostRun();
            ClearConfigurations(lHost);
            WriteConfiguration("Remembered");
            string lBad = HostRun.TempFile("bad.lccfg");
            File.WriteAllText(lBad, "<NotAConfiguration/>");

            ClickAndDrive(Item(lHost, "Select Configurations"), FileAnswer(lBad, HostRun.TempFile("Remembered.lccfg")));

            Assert.Contains(PPLMessageBox.Shown, s => s.Contains("bad.lccfg"));
            // A new HostRun stands for the next start of the program, so only remembered state
            // carries over.
            HostRun lNextStart = new HostRun();
            OpenMenu(lNextStart);
            Assert.True(Item(lNextStart, "Import Analysis").Enabled);
            // Nothing has been imported in this start, so the current analysis item is disabled
            // although a configuration is loaded.
            Assert.False(Item(lNextStart, "Current Analysis").Enabled);

            // Clearing in the second start must also carry over: the third start has no
            // configuration and disables the import.
            ClearConfigurations(lNextStart);
            HostRun lThirdStart = new HostRun();
            OpenMenu(lThirdStart);
            Assert.False(Item(lThirdStart, "Import Analysis").Enabled);
        }

        [Fact]
        public void ImportAnalysisOpensThePoleBuiltFromItsConfiguration()
        {
            HostRun lHost = new HostRun();
            ClearConfigurations(lHost);
            Schema lSchema = WriteConfiguration("Import");
            ClickAndDrive(Item(lHost, "Select Configurations"), FileAnswer(HostRun.TempFile("Import.lccfg")));
            string lAnalysisPath = HostRun.TempFile("P-17.lcanx");
            // Bearings 10 and 190 give two single spans measured 2 ft from the tip.
            Analysis lAnalysis = MakeAnalysis(lSchema.SchemaID, "SP 40", 10, 190);
            // two wires on an arm at 30 ft, one bay shared by the analysis (30°, not its pair's 0°), one its own (90°);
            // a transformer at 28 ft toward 100°, a span guy at 32 ft toward 300°
            lAnalysis.Bays.Add("B1", new DistanceBearingPair("B1", 150, 30));
            // Two crossarm wires, each with the bay pair (bearing 30 from the bay, not its own 0)
            // and a 90° pair, give four more spans: 30, 90, 30, 90.
            CollectedSpan lArmSpan = new CollectedSpan { SpanTypeKey = "Primary", SpanSizeKey = "477 AAC", Count = 2,
                Construction = CollectedSpan.ConstructionCode.CROSSARM_X1, HeightSpecification = { DistanceInFeet = 30 } };
            lArmSpan.DistancesAndBearings.AddRange(new[] { new DistanceBearingPair("B1", 150, 0), new DistanceBearingPair(150, 90) });
            lAnalysis.Spans.Add(lArmSpan);
            lAnalysis.Equipment.Add(new CollectedEquipment { EquipmentTypeKey = "Transformer", EquipmentSizeKey = "25 kVA", Count = 1, BearingDeg = 100,
                HeightSpecification = { DistanceInFeet = 28 } });
            lAnalysis.Guys.Add(new CollectedGuy { Key = "EHS 3/8", Type = CollectedGuy.GuyType.SPAN_HEAD, HeightSpecification = { DistanceInFeet = 32 },
                DistanceAndBearing = new DistanceBearingPair(120, 300) });
            AnalysisEditorTests.WriteXml(lAnalysis, lAnalysisPath);
            bool lCreated = false;
            // Records whether the import raised PoleCreated.
            lHost.Main.PoleCreated += () => lCreated = true;
            // the PIDS delivery plug-in (018) would set the new pole's bury depth by its own rule: not here
            lHost.Main.PoleCreated -= (PPLMain.Pole_Created)Delegate.CreateDelegate(typeof(PPLMain.Pole_Created),
                lHost.Plugin("TELSANIX PIDS Delivery"), "plugin_PoleCreatedEvent");

            ClickAndDrive(Item(lHost, "Import Analysis"), FileAnswer(lAnalysisPath));

            Assert.True(lCreated);
            PPLWoodPole lPole = Assert.IsType<PPLWoodPole>(lHost.Main.GetPole());
            Assert.Equal("P-17", lPole.GetValueString("Pole Number"));
            // 35 ft above groundline + 5 ft bury = 40 ft = 480 in, the "SP 40" length.
            Assert.Equal(480, lPole.GetValueDouble("LengthInInches"));
            Assert.Equal(60, lPole.GetValueDouble("BuryDepthInInches"));
            Assert.Equal(8000, lPole.GetValueDouble("Modulus of Rupture"));
            // The radius is the circumference / 2π = 36 / 6.2832 ≈ 5.7296 in, compared to 9
            // decimal places.
            Assert.Equal(36 / (2 * Math.PI), lPole.GetValueDouble("MeasuredRadiusGL"), 9);
            // The location lands on the host's current groundline element, not on the pole.
            Assert.Equal(new[] { 45.5, -122.25, 61 }, new[] { "Latitude", "Longitude", "Elevation" }.Select(n => lHost.Main.cCurrentGroundlineElement.GetValueDouble(n)));
            List<PPLSpan> lSpans = lPole.Descendants().OfType<PPLSpan>().ToList();
            // Spans come in the analysis's order: the two single spans, then each arm wire's two
            // pairs.
            Assert.Equal(new[] { 10.0, 190.0, 30, 90, 30, 90 }, lSpans.Select(Degrees));
            Assert.All(lSpans, s => Assert.Equal(1800, s.GetValueDouble("SpanDistanceInInches")));
            Assert.All(lSpans, s => Assert.Equal(3000, s.GetValueDouble("Tension")));
            // Measured 2 ft down from the tip, which stands 35 ft above groundline; the arm across the mean of its bays.
            Assert.Equal(new[] { 396.0, 396, 360, 360 }, lPole.Descendants().OfType<PPLInsulator>().Select(i => i.GetRealWorldHeightFromGL()));
            PPLCrossArm lArm = lPole.Children.OfType<PPLCrossArm>().Single();
            // The mean of the arm's bays (30 and 90) is 60°; the arm is expected at 360 in, turned
            // to 150° (60 + 90), and its two insulators face 60°.
            Assert.Equal(new[] { 360, 150.0, 60, 60 }, new[] { lArm.GetRealWorldHeightFromGL(), Degrees(lArm) }.Concat(lArm.Children.Select(Degrees)));
            PPLGenericEquipment lTransformer = lPole.Children.OfType<PPLGenericEquipment>().Single();
            // 28 ft = 336 in, at the transformer's own bearing of 100°.
            Assert.Equal(new[] { 336, 100.0 }, new[] { lTransformer.GetRealWorldHeightFromGL(), Degrees(lTransformer) });
            PPLAnchor lAnchor = lPole.Children.OfType<PPLAnchor>().Single();
            // The anchor's CoordinateX is the down guy's lead: 25 ft = 300 in.
            Assert.Equal(300, lAnchor.GetValueDouble("CoordinateX"));
            PPLGuyBrace lDownGuy = lAnchor.Children.OfType<PPLGuyBrace>().Single();
            // 32 ft gives 384 in, toward the 225° bearing of its DistanceBearingPair.
            Assert.Equal(new[] { 10, 384, 225.0 }, new[] { lDownGuy.GetValueDouble("RTS Strength"), lDownGuy.GetRealWorldHeightFromGL(), Degrees(lDownGuy) });
            // A SPAN_HEAD guy is attached to the pole itself rather than to an anchor, so Single
            // on the pole's direct children finds only it.
            PPLGuyBrace lSpanGuy = lPole.Children.OfType<PPLGuyBrace>().Single();
            Assert.Equal(new[] { 384, 300.0 }, new[] { lSpanGuy.GetRealWorldHeightFromGL(), Degrees(lSpanGuy) });
        }

        [Fact]
        public void Base64AnalysisOfAStandardWoodPoleKeyIsImported()
        {
            HostRun lHost = new HostRun();
            ClearConfigurations(lHost);
            Schema lSchema = WriteConfiguration("Keyed");
            ClickAndDrive(Item(lHost, "Select Configurations"), FileAnswer(HostRun.TempFile("Keyed.lccfg")));
            // The pole key names a standard ANSI Douglas fir 45 ft class 3 pole, and the analysis
            // is written in base64 form to a .lcanb file.
            string lPath = WriteBase64(MakeAnalysis(lSchema.SchemaID, "ANSI,45,3,DOUGLAS FIR", 270), HostRun.TempFile("keyed.lcanb"));

            ClickAndDrive(Item(lHost, "Import Analysis"), FileAnswer(lPath));

            PPLWoodPole lPole = Assert.IsType<PPLWoodPole>(lHost.Main.GetPole());
            // 45 ft × 12 = 540 in.
            Assert.Equal(540, lPole.GetValueDouble("LengthInInches"));
            Assert.Equal("3", lPole.GetValueString("Class"));
            Assert.Equal(1920000, lPole.GetValueDouble("Modulus of Elasticity"));
            // The tip radius is a 23 in tip circumference divided by 2π.
            Assert.Equal(23 / (2 * Math.PI), lPole.GetValueDouble("RadiusAtTipInInches"), 9);
            Assert.Equal(270, Degrees(lPole.Descendants().OfType<PPLSpan>().Single()));
        }

        [Fact]
        public void BatchImportWritesOnePoleFilePerAnalysisThatLoadsBack()
        {
            // The flag is read when the host starts, so it is set before HostRun is created and
            // reset in finally so later hosts start without the batch tool.
            PPLMain.PPLRegistry.SetValue("OCalcLE_Import", "ImportBatchToolEnabled", true);
            HostRun lHost;
            try
            {
                lHost = new HostRun();
            }
            finally
            {
                PPLMain.PPLRegistry.SetValue("OCalcLE_Import", "ImportBatchToolEnabled", false);
            }
            ClearConfigurations(lHost);
            Schema lSchema = WriteConfiguration("Batch");
            ClickAndDrive(Item(lHost, "Select Configurations"), FileAnswer(HostRun.TempFile("Batch.lccfg")));
            string lFolder = HostRun.NewFolder("batch");
            // A1 has one span and A2 three (0, 120, 240), so the reloaded A2 file can be told
            // apart by its span count.
            AnalysisEditorTests.WriteXml(MakeAnalysis(lSchema.SchemaID, "SP 40", 0), Path.Combine(lFolder, "A1.lcanx"));
            AnalysisEditorTests.WriteXml(MakeAnalysis(lSchema.SchemaID, "SP 40", 0, 120, 240), Path.Combine(lFolder, "A2.lcanx"));
            // The folder dialog is answered through this static value, which finally clears so
            // later dialogs are not answered with it.
            PPLFolderSelectDialog.Answer = lFolder;
            try
            {
                // an edited pole is open: cancelling the save prompt stops the batch and keeps the pole
                lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
                lHost.Main.EditAttribute(lHost.Main.GetPole(), "Pole Number", "P-9");
                // Cancel at the unsaved-changes prompt must stop the batch before any file is
                // written, leaving the edited pole open.
                PPLMessageBox.Answer = DialogResult.Cancel;
                Item(lHost, "Batch Import Analysis").PerformClick();
                Assert.Equal("P-9", lHost.Main.GetPole().GetValueString("Pole Number"));
                Assert.Empty(Directory.GetFiles(lFolder, "*.pplx"));
                // Answering No discards the edited pole, and the batch then writes its files.
                PPLMessageBox.Answer = DialogResult.No;
                Item(lHost, "Batch Import Analysis").PerformClick();
            }
            finally
            {
                PPLFolderSelectDialog.Answer = null;
            }

            // One .pplx file per analysis, named after the analysis file.
            Assert.Equal(new[] { "A1.pplx", "A2.pplx" }, Directory.GetFiles(lFolder, "*.pplx").Select(Path.GetFileName).OrderBy(n => n));
            // The batch leaves no pole open once it finishes.
            Assert.Null(lHost.Main.GetPole());
            // Reloading A2 checks that the written file keeps both the spans and the groundline
            // location.
            Assert.True(lHost.Main.LoadPoleFromFile(Path.Combine(lFolder, "A2.pplx"), false, false));
            Assert.Equal(3, lHost.Main.GetPole().Descendants().OfType<PPLSpan>().Count());
            Assert.Equal(45.5, lHost.Main.cCurrentGroundlineElement.GetValueDouble("Latitude"));
        }

        [Fact]
        public void EditCurrentAnalysisOpensTheEditorOnTheImportedAnalysisAndItsConfiguration()
        {
            HostRun lHost = new HostRun();
            ClearConfigurations(lHost);
            Schema lSchema = WriteConfiguration("Edit");
            ClickAndDrive(Item(lHost, "Select Configurations"), FileAnswer(HostRun.TempFile("Edit.lccfg")));
            string lAnalysisPath = HostRun.TempFile("edit.lcanx");
            AnalysisEditorTests.WriteXml(MakeAnalysis(lSchema.SchemaID, "SP 40", 45), lAnalysisPath);
            ClickAndDrive(Item(lHost, "Import Analysis"), FileAnswer(lAnalysisPath));
            OpenMenu(lHost);
            Assert.True(Item(lHost, "Current Analysis").Enabled);
            OCalcLE_Control lEditor = null;

            // The only modal form expected is the editor; the driver captures its control and
            // closes it so the click returns.
            List<string> lSeen = ClickAndDrive(Item(lHost, "Current Analysis"), f => { lEditor = f.Controls.OfType<OCalcLE_Control>().Single(); f.Close(); });

            // No file dialog appears: the editor reuses the path of the last import.
            Assert.Equal(new[] { "OCalcLE_Form" }, lSeen);
            // The editor gets the configuration that was used for the import, by path.
            Assert.Equal(HostRun.TempFile("Edit.lccfg"), lEditor.cSchemaPath);
            Assert.Equal(lAnalysisPath, lEditor.cAnalysisPath);
            Assert.Equal("P-17", lEditor.cAnalysis.PoleID);
        }

        [Fact]
        public void EditOtherExistingAnalysisOpensTheEditorWithTheConfigurationOfItsSchemaID()
        {
            HostRun lHost = new HostRun();
            ClearConfigurations(lHost);
            WriteConfiguration("Unrelated");
            Schema lSchema = WriteConfiguration("Other");
            // Two configurations are loaded, and the analysis belongs to the second one, so
            // picking the first would fail the check.
            ClickAndDrive(Item(lHost, "Select Configurations"), FileAnswer(HostRun.TempFile("Unrelated.lccfg"), HostRun.TempFile("Other.lccfg")));
            string lPath = WriteBase64(MakeAnalysis(lSchema.SchemaID, "SP 40", 45), HostRun.TempFile("other.lcanb"));
            OCalcLE_Control lEditor = null;

            // The first modal form is the file dialog, answered with the base64 file; the second
            // is the editor.
            List<string> lSeen = ClickAndDrive(Item(lHost, "Other Existing Analysis"), FileAnswer(lPath), f => { lEditor = f.Controls.OfType<OCalcLE_Control>().Single(); f.Close(); });

            // Last is used because the file dialog's form is recorded first.
            Assert.Equal("OCalcLE_Form", lSeen.Last());
            Assert.Equal(HostRun.TempFile("Other.lccfg"), lEditor.cSchemaPath);
            Assert.Equal(lSchema.SchemaID, lEditor.cAnalysis.SchemaID);
        }

        [Fact]
        public void EditConfigurationOnlyOffersTheLoadedConfigurationsAndOpensTheChosenOne()
        {
            HostRun lHost = new HostRun();
            ClearConfigurations(lHost);
            WriteConfiguration("First");
            WriteConfiguration("Second");
            ClickAndDrive(Item(lHost, "Select Configurations"), FileAnswer(HostRun.TempFile("First.lccfg"), HostRun.TempFile("Second.lccfg")));
            string[] lOffered = null;
            // The popup menu is stubbed: it records each offered id and text, then returns the id
            // of the "Second" entry.
            PPLPopupMenu.Chooser = m => { lOffered = m.cItems.Select(i => i.Key + " " + i.Value).ToArray(); return m.cItems.Single(i => i.Value == "Second").Key; };
            OCalcLE_Control lEditor = null;

            List<string> lSeen = ClickAndDrive(Item(lHost, "Configuration Only (No Analysis)"), f => { lEditor = f.Controls.OfType<OCalcLE_Control>().Single(); f.Close(); });

            // The loaded configurations are offered with ids from 200 in the order they were
            // selected, followed by a cancel entry with id 0.
            Assert.Equal(new[] { "200 First", "201 Second", "0 &Cancel" }, lOffered);
            Assert.Equal(new[] { "OCalcLE_Form" }, lSeen);
            Assert.Equal(HostRun.TempFile("Second.lccfg"), lEditor.cSchemaPath);
        }

        [Fact]
        public void HelpExplainsTheImport()
        {
            HostRun lHost = new HostRun();
            Item(lHost, "Help").PerformClick();
            // Only the message text is checked: its product heading and that it mentions the
            // configuration file extension.
            Assert.Contains(PPLMessageBox.Shown, s => s.StartsWith("O-Calc LE Import") && s.Contains(".lccfg"));
        }
    }
}
