/*
 * Tests for the collected-pole analysis editor. MakeSchema and MakeAnalysis build a configuration
 * and an analysis that refers to it by SchemaID, and WriteXml serializes them to temp files. Open
 * hands those paths to an OCalcLE_Form, whose Load reads the files. CalculatorUtilization runs the
 * engine's Calculator directly on a fresh analysis, so the result the editor shows can be compared
 * with it. The tests then drive the editor's controls and menus, save, and check the saved file
 * through OCalcLE_Control.ReadAnalysis or by reopening the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LoadCalc;
using OCalcLE_Test;
using PPL_Lib;
using Xunit;
using Calculator = LoadCalcEngine.LoadCalcEngine.Calculator;
using LoadCaseDataExchange = LoadCalcEngine.LoadCalcEngine.LoadCaseDataExchange;

namespace Tests
{
    /// <summary>Collected-pole analysis editor (016): the form 014 and 015 open on a configuration and an analysis.</summary>
    public class AnalysisEditorTests
    {
        /// <summary>A configuration with one load case (one span size, two guy sizes) and a 40 ft wood pole in folder Poles`Wood.</summary>
        public static Schema MakeSchema()
        {
            LoadCase lCase = new LoadCase();
            lCase.Name = "Heavy";
            // The engine-side load case (9 psf wind, 0.5 in ice) is written into this load case's
            // AnalysisEnvironment through LoadCaseDataExchange.
            LoadCaseDataExchange.SaveLoadCase(new OCalcLE_Engine.LoadCase() { WindPressurePSF = 9.0, IceThicknessIn = 0.5 }, lCase.AnalysisEnvironment);
            LoadCase.SpanTemplateCollection lPrimary = new LoadCase.SpanTemplateCollection();
            lPrimary.Name = "Primary";
            LoadCase.SpanTemplate l477 = new LoadCase.SpanTemplate();
            l477.SizeKey = "477 AAC";
            l477.CrossSectionIn = 0.8;
            l477.TensionTable.Add(0.0, 3000);
            lPrimary.Add(l477);
            lCase.AvaliableSpans.Add(lPrimary);
            // The weak guy (capacity 10) is the one MakeAnalysis uses. The strong one (40000) is
            // what the first test switches to, so the change in capacity alone moves the
            // utilization.
            lCase.AvailableGuys.Add(new LoadCase.GuyTemplate() { Key = "EHS 3/8", Capacity = 10 });
            lCase.AvailableGuys.Add(new LoadCase.GuyTemplate() { Key = "EHS 1/2", Capacity = 40000 });

            Schema rSchema = new Schema();
            rSchema.Name = "Test configuration";
            rSchema.SchemaID = Guid.NewGuid();
            rSchema.LoadCases.Add(lCase);
            // Its folder path is what the pole button's menu is built from, which the last test
            // relies on.
            rSchema.WoodPoles.Add(new WoodPole() { Name = "SP 40", Path = "Poles`Wood", MOR = 8000, MOE = 1800000, Density = 35, FSR = 0.5, TotalLenFt = 40 });
            return rSchema;
        }

        /// <summary>
        /// Builds an analysis tied to the schema by pSchemaID and to the "Heavy" load case by
        /// EnvironmentKey. It has one 477 AAC primary span at 33 ft run two ways (150 ft at
        /// bearings 0 and 90) and one EHS 3/8 guy at 32 ft with a 25 ft lead at bearing 225.
        /// Calculate writes its result into the analysis, so callers build a fresh one each time
        /// they need an untouched copy.
        /// </summary>
        private static Analysis MakeAnalysis(Guid pSchemaID)
        {
            Analysis rAnalysis = new Analysis();
            rAnalysis.SchemaID = pSchemaID;
            rAnalysis.EnvironmentKey = "Heavy";
            rAnalysis.PoleKey = "ANSI,40,4,SOUTHERN PINE";
            // 408 in is 34 ft above groundline.
            rAnalysis.LengthAboveGroundlineIn = 408;
            rAnalysis.GroundlineCircumferenceIn = 34;
            CollectedSpan lSpan = new CollectedSpan();
            lSpan.SpanTypeKey = "Primary";
            lSpan.SpanSizeKey = "477 AAC";
            lSpan.Count = 1;
            lSpan.HeightSpecification.DistanceInFeet = 33;
            lSpan.DistancesAndBearings.Add(new DistanceBearingPair(150, 0));
            lSpan.DistancesAndBearings.Add(new DistanceBearingPair(150, 90));
            rAnalysis.Spans.Add(lSpan);
            CollectedGuy lGuy = new CollectedGuy();
            lGuy.Key = "EHS 3/8";
            lGuy.HeightSpecification.DistanceInFeet = 32;
            lGuy.DistanceAndBearing = new DistanceBearingPair(25, 225);
            rAnalysis.Guys.Add(lGuy);
            return rAnalysis;
        }

        /// <summary>
        /// Writes any Serializer to pPath as UTF-8 XML. The using block disposes the writer, so the
        /// file is complete before the form reads it.
        /// </summary>
        public static void WriteXml(Serializer pItem, string pPath)
        {
            using (XmlTextWriter lWriter = new XmlTextWriter(pPath, System.Text.Encoding.UTF8))
            {
                pItem.Save(new SerializationWriterXml(lWriter));
            }
        }

        /// <summary>The form as 014 and 015 open it (by paths), shown so that its Load runs.</summary>
        private static OCalcLE_Form Open(string pSchemaPath, string pAnalysisPath)
        {
            OCalcLE_Form rForm = new OCalcLE_Form(false);
            rForm.InitialSchemaPath = pSchemaPath;
            rForm.InitialAnalysisPath = pAnalysisPath;
            rForm.Show();
            // DoEvents pumps the queued messages so that Load finishes before the caller inspects
            // the editor.
            Application.DoEvents();
            return rForm;
        }

        private static OCalcLE_Control Editor(Form pForm)
        {
            // Single throws unless the form holds exactly one OCalcLE_Control among its direct
            // children.
            return pForm.Controls.OfType<OCalcLE_Control>().Single();
        }

        private static double CalculatorUtilization(Schema pSchema, Analysis pAnalysis)
        {
            // Picks the schema's load case by the analysis's EnvironmentKey, calculates, and
            // returns the utilization that Calculate left in pAnalysis. pAnalysis is changed in
            // place.
            new Calculator(pAnalysis, pSchema.LoadCases.Get(pAnalysis.EnvironmentKey)).Calculate(pSchema);
            return pAnalysis.GroundlineCapacityUtilization;
        }

        [Fact]
        public void AnalysisIsShownWithTheEnginesResultAndAGuyEditIsAnalysedAndSavedToTheLcanx()
        {
            new HostRun();
            Schema lSchema = MakeSchema();
            string lSchemaPath = HostRun.TempFile("editor.lccfg");
            string lAnalysisPath = HostRun.TempFile("editor.lcanx");
            WriteXml(lSchema, lSchemaPath);
            WriteXml(MakeAnalysis(lSchema.SchemaID), lAnalysisPath);

            using (OCalcLE_Form lForm = Open(lSchemaPath, lAnalysisPath))
            {
                OCalcLE_Control lEditor = Editor(lForm);
                Assert.Contains(lSchemaPath, lForm.Text);
                // The expected value comes from a second, independent analysis, so the editor's
                // own copy is not touched.
                double lExpected = CalculatorUtilization(lSchema, MakeAnalysis(lSchema.SchemaID));
                Assert.True(lExpected > 0);
                Assert.Equal(lExpected, lEditor.cAnalysis.GroundlineCapacityUtilization, 9);
                // The result label shows the utilization as a percentage rounded to one decimal,
                // e.g. 0.8763 gives 87.6 %.
                Assert.Contains(Math.Round(lExpected * 100, 1) + " %", lEditor.Controls.Find("result", true).Single().Text);

                // The guy editor is the only GuyControl inside the control named "items", matching
                // the single guy in the analysis.
                GuyControl lGuyControl = lEditor.Controls.Find("items", true).Single().Controls.OfType<GuyControl>().Single();
                ((ComboBox)lGuyControl.Controls.Find("guyKey", true).Single()).SelectedItem = "EHS 1/2";
                // Analyze is clicked so that the new guy size is recalculated before the check
                // below.
                lEditor.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Analyze").PerformClick();
                // The picked size's capacity is in the result: the strong guy more than halves the utilization.
                Assert.True(lEditor.cAnalysis.GroundlineCapacityUtilization < lExpected / 2);
                ((NumericUpDown)lGuyControl.Controls.Find("leadLengthFt", true).Single()).Value = 40;
                ((ComboBox)lGuyControl.Controls.Find("guyType", true).Single()).SelectedIndex = 1;
                // Lead and type are changed after the analysis and then saved through File > Save
                // Analysis to the .lcanx path the form opened.
                lForm.Controls.OfType<OCalcLE_Control>().Single().Controls.OfType<MenuStrip>().Single()
                    .Items.OfType<ToolStripMenuItem>().First(i => i.Text == "File")
                    .DropDownItems.OfType<ToolStripItem>().First(i => i.Text == "Save Analysis").PerformClick();
            }

            // The read-back shows that the edited lead (40), size and type were kept, while the
            // untouched bearing (225) and pole key are unchanged.
            Analysis lSaved = OCalcLE_Control.ReadAnalysis(lAnalysisPath);
            Assert.Equal(40, lSaved.Guys.Single().DistanceAndBearing.DistanceFt);
            Assert.Equal("EHS 1/2", lSaved.Guys.Single().Key);
            Assert.Equal(CollectedGuy.GuyType.SIDEWALK, lSaved.Guys.Single().Type);
            Assert.Equal(225, lSaved.Guys.Single().DistanceAndBearing.BearingDeg);
            Assert.Equal("ANSI,40,4,SOUTHERN PINE", lSaved.PoleKey);
        }

        [Fact]
        public void Base64AnalysisReadsBackTheSameAnalysis()
        {
            new HostRun();
            Schema lSchema = MakeSchema();
            string lSchemaPath = HostRun.TempFile("base64.lccfg");
            string lXmlPath = HostRun.TempFile("base64.lcanx");
            // The analysis is saved under a .lcanb name. The assertion below requires the saved
            // text to contain no "<", so it is not the XML form.
            string lBase64Path = HostRun.TempFile("base64.lcanb");
            WriteXml(lSchema, lSchemaPath);
            WriteXml(MakeAnalysis(lSchema.SchemaID), lXmlPath);
            using (OCalcLE_Form lForm = Open(lSchemaPath, lXmlPath))
                Editor(lForm).SaveAnalysis(lBase64Path);
            Assert.DoesNotContain("<", File.ReadAllText(lBase64Path));

            // Reopening from that file must give back the schema link, both span legs, the guy
            // height and the same utilization that the engine computes directly.
            using (OCalcLE_Form lForm = Open(lSchemaPath, lBase64Path))
            {
                Analysis lRead = Editor(lForm).cAnalysis;
                Assert.Equal(lSchema.SchemaID, lRead.SchemaID);
                Assert.Equal(2, lRead.Spans.Single().DistancesAndBearings.Count);
                Assert.Equal(32, lRead.Guys.Single().HeightSpecification.DistanceInFeet, 9);
                Assert.Equal(CalculatorUtilization(lSchema, MakeAnalysis(lSchema.SchemaID)), lRead.GroundlineCapacityUtilization, 9);
            }
        }

        [Fact]
        public void ConfigurationAloneStartsAnAnalysisOfItsPoleChosenThroughTheFolderMenus()
        {
            new HostRun();
            Schema lSchema = MakeSchema();
            // A second pole in the same folder gives the pole menu two entries.
            lSchema.WoodPoles.Add(new WoodPole() { Name = "SP 45", Path = "Poles`Wood", MOR = 8000, MOE = 1800000, FSR = 0.5, TotalLenFt = 45 });
            string lSchemaPath = HostRun.TempFile("poles.lccfg");
            WriteXml(lSchema, lSchemaPath);
            // With an empty analysis path, the editor starts a new analysis from the
            // configuration: its first pole (SP 40), its only load case and its schema ID.
            using (OCalcLE_Form lForm = Open(lSchemaPath, string.Empty))
            {
                OCalcLE_Control lEditor = Editor(lForm);
                Assert.Equal("SP 40", lEditor.cAnalysis.PoleKey);
                Assert.Equal("Heavy", lEditor.cAnalysis.EnvironmentKey);
                Assert.Equal(lSchema.SchemaID, lEditor.cAnalysis.SchemaID);

                string[] lOffered = null;
                // The chooser captures the menu entries and picks key 2. It is reset afterwards so
                // that later code does not reuse this one.
                PPLPopupMenu.Chooser = m => { lOffered = m.cItems.Select(i => i.Key + " " + i.Value).ToArray(); return 2; };
                ((Button)lEditor.Controls.Find("pole", true).Single()).PerformClick();
                PPLPopupMenu.Chooser = null;

                // Only the first two entries are checked. Keys start at 1 and follow the order in
                // which the poles were added.
                Assert.Equal(new[] { "1 SP 40", "2 SP 45" }, lOffered.Take(2));
                Assert.Equal("SP 45", lEditor.cAnalysis.PoleKey);
                // The engine sets configuration poles 60 in deep.
                Assert.Equal(45 * 12 - 60, lEditor.cAnalysis.LengthAboveGroundlineIn);
            }
        }
    }
}
