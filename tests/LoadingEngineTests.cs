/*
 * Builds a schema with one load case ("Heavy") and a collected 40 ft pole, runs the loading
 * engine's Calculator on them and checks the results: groundline utilization, the verbose detail
 * lines and the errors for bad keys. Each test builds new inputs through MakeSchema and
 * MakeAnalysis, changes one thing (span tension, guy capacity, wind pressure, vertical load factor
 * or the pole's rated moment) and compares utilizations between runs. RoundTrip saves an object to
 * an XML file in the tests' temp folder and restores it into an empty instance. LineRecorder
 * stores the lines Render3D would draw so that they can be counted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using LoadCalc;
using Xunit;
using Calculator = LoadCalcEngine.LoadCalcEngine.Calculator;
using LoadCaseDataExchange = LoadCalcEngine.LoadCalcEngine.LoadCaseDataExchange;

namespace Tests
{
    /// <summary>Pole loading engines (005, 011, 012): a collected pole analysed and saved.</summary>
    public class LoadingEngineTests
    {
        /// <summary>A schema with one load case: one span type of one size, one guy size.</summary>
        private static Schema MakeSchema(double pTensionLbs, double pGuyCapacityLbs)
        {
            // The wind and ice settings reach the schema's case only when SaveLoadCase writes them
            // into AnalysisEnvironment.
            OCalcLE_Engine.LoadCase lEngineCase = new OCalcLE_Engine.LoadCase();
            lEngineCase.WindPressurePSF = 9.0;
            lEngineCase.IceThicknessIn = 0.5;

            LoadCase lCase = new LoadCase();
            lCase.Name = "Heavy";
            LoadCaseDataExchange.SaveLoadCase(lEngineCase, lCase.AnalysisEnvironment);

            LoadCase.SpanTemplateCollection lPrimary = new LoadCase.SpanTemplateCollection();
            lPrimary.Name = "Primary";
            lPrimary.Symbol = new LoadCase.SymbolDef("255,0,0,P");
            lPrimary.AvailableOwners.Add("Utility");
            LoadCase.SpanTemplate l477 = new LoadCase.SpanTemplate();
            l477.SizeKey = "477 AAC";
            l477.CrossSectionIn = 0.8;
            // The tension table has a single entry, at length 0. The round-trip test still expects
            // 2500 at 150 ft.
            l477.TensionTable.Add(0.0, pTensionLbs);
            lPrimary.Add(l477);
            lCase.AvaliableSpans.Add(lPrimary);

            LoadCase.GuyTemplate lGuy = new LoadCase.GuyTemplate();
            lGuy.Key = "EHS 3/8";
            lGuy.Capacity = pGuyCapacityLbs;
            lCase.AvailableGuys.Add(lGuy);

            Schema rSchema = new Schema();
            rSchema.Name = "Test configuration";
            rSchema.LoadCases.Add(lCase);
            return rSchema;
        }

        /// <summary>A collected 40 ft class 4 pole: two primary spans turning 90° in one bay, one down guy opposite.</summary>
        private static Analysis MakeAnalysis()
        {
            Analysis rAnalysis = new Analysis();
            rAnalysis.EnvironmentKey = "Heavy";
            // The key is comma-separated. The refusal test replaces the class field 4 with 12 to
            // get a key that matches no pole.
            rAnalysis.PoleKey = "ANSI,40,4,SOUTHERN PINE";
            // 408 in is 34 ft above the ground line.
            rAnalysis.LengthAboveGroundlineIn = 408;
            rAnalysis.GroundlineCircumferenceIn = 34;
            // Each span below lists a distance and bearing for both bays. Two spans times two bays
            // gives the four span lines counted by the render test.
            rAnalysis.Bays.Add("North", new DistanceBearingPair("North", 150, 0));
            rAnalysis.Bays.Add("East", new DistanceBearingPair("East", 150, 90));
            foreach (double lHeightFt in new[] { 35.0, 32.0 })
            {
                CollectedSpan lSpan = new CollectedSpan();
                lSpan.SpanTypeKey = "Primary";
                lSpan.SpanSizeKey = "477 AAC";
                lSpan.Count = 1;
                lSpan.HeightSpecification.DistanceInFeet = lHeightFt;
                lSpan.DistancesAndBearings.Add(new DistanceBearingPair("North", 150, 0));
                lSpan.DistancesAndBearings.Add(new DistanceBearingPair("East", 150, 90));
                rAnalysis.Spans.Add(lSpan);
            }
            CollectedGuy lGuy = new CollectedGuy();
            lGuy.Key = "EHS 3/8";
            lGuy.HeightSpecification.DistanceInFeet = 33;
            // 25 ft out at bearing 225, the south-west, opposite the spans' pull to the north and
            // east.
            lGuy.DistanceAndBearing = new DistanceBearingPair(25, 225);
            rAnalysis.Guys.Add(lGuy);
            return rAnalysis;
        }

        /// <summary>
        /// Each call builds a new schema and analysis, so the runs share no state. A non-null
        /// pDetails turns on the verbose flag (Calculate's second argument) and collects the
        /// calculator's detail lines.
        /// </summary>
        private static double Utilization(double pTensionLbs, double pGuyCapacityLbs, List<string> pDetails = null)
        {
            Schema lSchema = MakeSchema(pTensionLbs, pGuyCapacityLbs);
            Analysis lAnalysis = MakeAnalysis();
            Calculator lCalculator = new Calculator(lAnalysis, lSchema.LoadCases.Get("Heavy"));
            lCalculator.Calculate(lSchema, pDetails != null);
            Assert.Equal("Guys present", lAnalysis.GuyStatus);
            if (pDetails != null)
            {
                pDetails.AddRange(lCalculator.cDetails);
                // Both spans pull north and east, so the worst wind blows from the south-west quarter toward the north-east.
                Assert.InRange(lAnalysis.WorstWindAngleDegrees, 0, 90);
            }
            return lAnalysis.GroundlineCapacityUtilization;
        }

        [Fact]
        public void CollectedPoleIsAnalysedAndUtilizationFollowsTensionAndGuy()
        {
            List<string> lDetails = new List<string>();
            // Three runs: 1000 and 3000 lb of tension against a 10 lb guy, then 3000 lb against a
            // 40000 lb guy. Only the middle run collects details.
            double lWeakGuyLowTension = Utilization(1000, 10);
            double lWeakGuyHighTension = Utilization(3000, 10, lDetails);
            double lStrongGuyHighTension = Utilization(3000, 40000);

            Assert.True(lWeakGuyLowTension > 0);
            Assert.True(lWeakGuyHighTension > lWeakGuyLowTension);
            Assert.True(lStrongGuyHighTension < lWeakGuyHighTension / 2);
            // verbose: the case, the pole and the moment
            Assert.Contains(lDetails, l => l.Contains("WindSpeedMPH"));
            // Detail lines have the form "Name :  value", with two spaces after the colon.
            Assert.Contains(lDetails, l => l.StartsWith("PoleClass :  4"));
            Assert.Contains(lDetails, l => l.StartsWith("Moment Applied :  "));
        }

        [Fact]
        public void MissingEnvironmentUnknownSpanAndUnknownPoleAreRefused()
        {
            Schema lSchema = MakeSchema(1000, 10);
            Analysis lAnalysis = MakeAnalysis();
            lAnalysis.EnvironmentKey = "Light";
            // The case passed in is Heavy, but the analysis asks for Light. The message names the
            // analysis's EnvironmentKey.
            Exception lNoCase = Assert.Throws<Exception>(() => new Calculator(lAnalysis, lSchema.LoadCases.Get("Heavy")).Calculate(lSchema));
            Assert.Contains("Environment Light not found", lNoCase.Message);

            // Each refusal starts from a new analysis, so only one input is wrong at a time.
            lAnalysis = MakeAnalysis();
            lAnalysis.PoleKey = "ANSI,40,12,SOUTHERN PINE";
            Exception lNoPole = Assert.Throws<Exception>(() => new Calculator(lAnalysis, lSchema.LoadCases.Get("Heavy")).Calculate(lSchema));
            Assert.Contains("not found in schema or standard poles", lNoPole.Message);

            lAnalysis = MakeAnalysis();
            // The Primary span type offers only "477 AAC". Here only that some exception is thrown
            // is checked, not its message.
            lAnalysis.Spans[1].SpanSizeKey = "4/0 ACSR";
            Assert.ThrowsAny<Exception>(() => new Calculator(lAnalysis, lSchema.LoadCases.Get("Heavy")).Calculate(lSchema));
        }

        [Fact]
        public void ACaseSameAsAnotherUsesItsSpansAndGuysUnderItsOwnWind()
        {
            Schema lSchema = MakeSchema(3000, 10);
            // Extreme offers no spans or guys of its own and names Heavy in SameAs. Its 18 psf
            // wind is twice Heavy's 9 psf, and it must give a higher utilization than Heavy at the
            // same 3000 lb and 10 lb guy.
            LoadCase lExtreme = new LoadCase() { Name = "Extreme", SameAs = "Heavy" };
            LoadCaseDataExchange.SaveLoadCase(new OCalcLE_Engine.LoadCase() { WindPressurePSF = 18.0, IceThicknessIn = 0.5 }, lExtreme.AnalysisEnvironment);
            lSchema.LoadCases.Add(lExtreme);
            Analysis lAnalysis = MakeAnalysis();
            lAnalysis.EnvironmentKey = "Extreme";

            new Calculator(lAnalysis, lExtreme).Calculate(lSchema);

            Assert.True(lAnalysis.GroundlineCapacityUtilization > Utilization(3000, 10));
        }

        [Fact]
        public void ManufacturedPoleUsesItsRatedMomentAndSchemaLengths()
        {
            Schema lSchema = MakeSchema(1000, 10);
            ManufacturedPole lSteel = new ManufacturedPole();
            lSteel.Name = "Steel 45";
            // The same analysis is calculated twice and its results are overwritten. Doubling
            // MomentCap from 100000 to 200000 must halve utilization to 6 decimals.
            lSteel.MomentCap = 100000;
            lSteel.TotalLenFt = 45;
            lSchema.ManufacturedPoles.Add(lSteel);
            Analysis lAnalysis = MakeAnalysis();
            lAnalysis.PoleKey = "Steel 45";

            new Calculator(lAnalysis, lSchema.LoadCases.Get("Heavy")).Calculate(lSchema);
            double lAt100k = lAnalysis.GroundlineCapacityUtilization;
            lSteel.MomentCap = 200000;
            new Calculator(lAnalysis, lSchema.LoadCases.Get("Heavy")).Calculate(lSchema);

            // Length check: 45 ft is 540 in, and the depth of 4.5 + 2 = 6.5 ft is 78 in, which
            // leaves 462 in above ground.
            Assert.Equal(lAt100k / 2, lAnalysis.GroundlineCapacityUtilization, 6);
            // 45 ft less the default depth of 10% plus 2 ft.
            Assert.Equal(45 * 12 - 78, LoadCalcEngine.LoadCalcEngine.WoodPoleKeyHelperAdvanced.GetDefaultLengthAglIn(lAnalysis, lSchema), 6);
        }

        /// <summary>A 25 kVA transformer (400 lb, 18 in off the pole) offered by the case and hung at 28 ft.</summary>
        private static CollectedEquipment AddTransformer(LoadCase pCase, Analysis pAnalysis)
        {
            // The template is registered in the case's AvailableEquipment, and the collected item
            // is made from that template. After a round trip its ToString reads "Transformer - 25
            // kVA".
            LoadCase.EquipmentTemplateCollection lTransformers = new LoadCase.EquipmentTemplateCollection();
            lTransformers.Name = "Transformer";
            LoadCase.EquipmentTemplate l25kVA = new LoadCase.EquipmentTemplate();
            l25kVA.SizeKey = "25 kVA";
            l25kVA.WeightPerUnitLbs = 400;
            l25kVA.OffestDistanceIn = 18;
            l25kVA.WindAreaIn2 = 600;
            lTransformers.Add(l25kVA);
            pCase.AvailableEquipment.Add(lTransformers);
            CollectedEquipment rEquipment = new CollectedEquipment(l25kVA);
            rEquipment.HeightSpecification.DistanceInFeet = 28;
            pAnalysis.Equipment.Add(rEquipment);
            return rEquipment;
        }

        [Fact]
        public void TransformerWeightBendsThePoleUnderTheVerticalLoadFactor()
        {
            // No wind and no spans: the transformer's weight at its offset is the only bending.
            Func<double, double, double> lUtilization = (pWindFactor, pVerticalFactor) =>
            {
                Schema lSchema = MakeSchema(1000, 10);
                LoadCase lCase = lSchema.LoadCases.Get("Heavy");
                // Overwrites Heavy's environment with zero wind pressure and the two factors under
                // test.
                LoadCaseDataExchange.SaveLoadCase(new OCalcLE_Engine.LoadCase() { WindPressurePSF = 0, PoleWindLoadFactor = pWindFactor, VerticalLoadFactor = pVerticalFactor }, lCase.AnalysisEnvironment);
                Analysis lAnalysis = MakeAnalysis();
                // Spans and guys are cleared so that the transformer is the only load.
                lAnalysis.Spans.Clear();
                lAnalysis.Guys.Clear();
                AddTransformer(lCase, lAnalysis);
                new Calculator(lAnalysis, lCase).Calculate(lSchema);
                return lAnalysis.GroundlineCapacityUtilization;
            };

            Assert.True(lUtilization(1, 1) > 0);
            // With zero wind pressure, a pole wind factor of 2.5 must change nothing. A vertical
            // factor of 1.5 must scale utilization by exactly 1.5, as the weight's moment does:
            // 400 lb × 18 in = 7200 in-lb becomes 10800 in-lb.
            Assert.Equal(lUtilization(1, 1), lUtilization(2.5, 1), 9);
            Assert.Equal(1.5 * lUtilization(1, 1), lUtilization(1, 1.5), 9);
        }

        [Fact]
        public void AnalysisAndSchemaRestoreEqualValuesFromXml()
        {
            Schema lSchema = MakeSchema(2500, 12000);
            // A new Guid and a date other than the default, so a restore that dropped either would
            // fail the checks below.
            lSchema.SchemaID = Guid.NewGuid();
            lSchema.Date = new DateTime(2020, 5, 6, 7, 8, 9);
            lSchema.cReferenceCatalog = "<catalog/>";
            WoodPole lWood = new WoodPole();
            lWood.Name = "Local fir 45";
            lWood.MOR = 7400;
            lWood.FSR = 0.5;
            lWood.TotalLenFt = 45;
            lSchema.WoodPoles.Add(lWood);
            Analysis lAnalysis = MakeAnalysis();
            // A sidewalk guy with a strut height, a midspan height and a transformer bearing of
            // 180 fill in fields that MakeAnalysis leaves unset, so their round trip is checked
            // too.
            lAnalysis.Guys[0].Type = CollectedGuy.GuyType.SIDEWALK;
            lAnalysis.Guys[0].StrutHeightSpecification.DistanceInFeet = 12;
            lAnalysis.Spans[0].DistancesAndBearings[0].MidspanHeight = new HeightSpecification() { DistanceInFeet = 22 };
            AddTransformer(lSchema.LoadCases.Get("Heavy"), lAnalysis).BearingDeg = 180;

            // Each object is restored into a new empty instance of the same type.
            Schema lSchema2 = RoundTrip(lSchema, new Schema());
            Analysis lAnalysis2 = RoundTrip(lAnalysis, new Analysis());

            Assert.Equal(lSchema.SchemaID, lSchema2.SchemaID);
            Assert.Equal(lSchema.Date, lSchema2.Date);
            Assert.Equal("<catalog/>", lSchema2.cReferenceCatalog);
            Assert.Equal(7400, lSchema2.WoodPoles.Get("Local fir 45").MOR);
            LoadCase lCase2 = lSchema2.LoadCases.Get("Heavy");
            Assert.Equal(lSchema.LoadCases.Get("Heavy").AnalysisEnvironment, lCase2.AnalysisEnvironment);
            LoadCase.SpanTemplate l4772 = lCase2.AvaliableSpans.Get("Primary").Get("477 AAC");
            // Restoring must link each span template back to the collection that holds it, not to
            // a copy.
            Assert.Same(lCase2.AvaliableSpans.Get("Primary"), l4772.Parent);
            Assert.Equal(2500, l4772.GetTensionValueAtLengthInFeet(150));
            Assert.Equal(255, lCase2.AvaliableSpans.Get("Primary").Symbol.Color.R);
            Assert.Equal(new[] { "Utility" }, lCase2.AvaliableSpans.Get("Primary").AvailableOwners);
            Assert.Equal(12000, lCase2.AvailableGuys.Get("EHS 3/8").Capacity);

            Assert.Equal("ANSI,40,4,SOUTHERN PINE", lAnalysis2.PoleKey);
            Assert.Equal(2, lAnalysis2.Bays.Count);
            Assert.Equal(2, lAnalysis2.Spans.Count);
            Assert.Equal(90, lAnalysis2.Spans[1].DistancesAndBearings[1].BearingDeg);
            Assert.Equal(22, lAnalysis2.Spans[0].DistancesAndBearings[0].MidspanHeight.DistanceInFeet);
            Assert.Equal(32, lAnalysis2.Spans[1].HeightSpecification.DistanceInFeet);
            Assert.Equal(CollectedGuy.GuyType.SIDEWALK, lAnalysis2.Guys[0].Type);
            Assert.Equal(12, lAnalysis2.Guys[0].StrutHeightSpecification.DistanceInFeet);
            Assert.Equal("Transformer - 25 kVA", lAnalysis2.Equipment[0].ToString());
            Assert.Equal(18, lCase2.AvailableEquipment.Get("Transformer").Get("25 kVA").OffestDistanceIn);

            // The restored pair analyses exactly as the original.
            new Calculator(lAnalysis, lSchema.LoadCases.Get("Heavy")).Calculate(lSchema);
            // The restored analysis is calculated against the restored case and schema, and its
            // utilization must match the original's to 9 decimals.
            new Calculator(lAnalysis2, lCase2).Calculate(lSchema2);
            Assert.Equal(lAnalysis.GroundlineCapacityUtilization, lAnalysis2.GroundlineCapacityUtilization, 9);
        }

        /// <summary>
        /// Stores each line in place of drawing it, so the test can count the lines and check their
        /// colours and coordinates.
        /// </summary>
        private class LineRecorder : LoadCalcEngine.Render3D
        {
            public List<PointPair> cLines = new List<PointPair>();
            public LineRecorder(Analysis pAnalysis, LoadCase pLoadCase) : base(pAnalysis, pLoadCase) { }
            public override void RenderLine(PointPair pLine) { cLines.Add(pLine); }
        }

        [Fact]
        public void CollectedPoleIsDrawnAsPoleSpansAndGuy()
        {
            Schema lSchema = MakeSchema(1000, 10);
            LineRecorder lView = new LineRecorder(MakeAnalysis(), lSchema.LoadCases.Get("Heavy"));

            // Every recorded line's start X must lie within 0 to 400, which matches the first
            // argument.
            lView.Render(400, 400, 20, 30, 100);

            // Pole, one line per span and bay (2 x 2), one down guy; spans are blue, the guy grey.
            Assert.Equal(6, lView.cLines.Count);
            // Blue lines (B 255, R 0) are the four span lines. The other two are the pole and the
            // guy.
            Assert.Equal(4, lView.cLines.FindAll(l => l.cColor.B == 255 && l.cColor.R == 0).Count);
            Assert.All(lView.cLines, l => Assert.InRange(l.p1.X, 0, 400));
        }

        /// <summary>
        /// The file is named after the type, with the .lcx extension, under the temp folder all
        /// tests share. Test parallelization is disabled for the assembly, so two runs never write
        /// the same file at once.
        /// </summary>
        private static T RoundTrip<T>(T pOriginal, T pEmpty) where T : Serializer
        {
            string lPath = HostRun.TempFile(typeof(T).Name + ".lcx");
            // Disposing the writer flushes and closes the file before it is read back.
            using (XmlTextWriter lWriter = new XmlTextWriter(lPath, Encoding.UTF8))
            {
                lWriter.Formatting = Formatting.Indented;
                pOriginal.Save(new SerializationWriterXml(lWriter));
            }
            using (XmlReader lReader = XmlReader.Create(lPath))
            {
                // Restore fills pEmpty in place, and that instance is returned.
                pEmpty.Restore(new SerializationReaderXml(lReader));
            }
            return pEmpty;
        }
    }
}
