using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PPL_Lib;
using LoadCalc;

namespace OCalcLE_ModelGen
{
    /// <summary>
    /// Keeps the configurations (.lccfg) the user loaded, by their SchemaID, and builds a host pole
    /// model from a collected analysis (.lcanx XML, .lcanb Base64 of that XML) and its configuration.
    /// The list of loaded configuration paths is kept in the host registry between sessions.
    /// </summary>
    public class ModelGenerator
    {
        private const string cRegistrySection = "OCalcLE_Import";
        private const string cRegistryName = "Configurations";

        PPLMain cPPLMain;
        Dictionary<Guid, Schema> cSchemas = new Dictionary<Guid, Schema>();
        Dictionary<Guid, string> cSchemaPaths = new Dictionary<Guid, string>();

        /// <summary>
        /// The configuration of the last pole built; empty until a build has found one.
        /// </summary>
        public string cLastUsedSchemaPath = string.Empty;

        public ModelGenerator(PPLMain pPPLMain)
        {
            cPPLMain = pPPLMain;
        }

        public bool SchemasLoaded
        {
            get { return cSchemas.Count > 0; }
        }

        #region Configurations

        /// <summary>
        /// Reads a configuration and adds it to the loaded ones; a configuration with the same
        /// SchemaID replaces the one loaded before. Throws when the file is not a configuration.
        /// </summary>
        public void LoadSchema(string pPath)
        {
            Schema lSchema = new Schema();
            try
            {
                using (XmlReader lXmlReader = XmlReader.Create(pPath))
                {
                    SerializationReaderXml lReader = new SerializationReaderXml(lXmlReader);
                    lReader.Read();
                    lSchema.Restore(lReader);
                }
            }
            catch (Exception lException)
            {
                throw new Exception("Unable to load configuration " + pPath + " : " + lException.Message, lException);
            }
            cSchemas[lSchema.SchemaID] = lSchema;
            cSchemaPaths[lSchema.SchemaID] = pPath;
        }

        public void ClearSchemas()
        {
            cSchemas.Clear();
            cSchemaPaths.Clear();
        }

        /// <summary>
        /// Configuration name to path. Two configurations of the same name are told apart by their
        /// file name.
        /// </summary>
        public Dictionary<string, string> GetSchemaNameList()
        {
            Dictionary<string, string> lNames = new Dictionary<string, string>();
            foreach (KeyValuePair<Guid, Schema> lPair in cSchemas)
            {
                string lPath = cSchemaPaths[lPair.Key];
                string lName = lPair.Value.Name;
                if (lNames.ContainsKey(lName))
                    lName += " (" + Path.GetFileName(lPath) + ")";
                lNames[lName] = lPath;
            }
            return lNames;
        }

        /// <summary>
        /// The path of the loaded configuration of that SchemaID, or an empty string.
        /// </summary>
        public string GetSchemaPath(Guid pSchemaID)
        {
            string lPath;
            return cSchemaPaths.TryGetValue(pSchemaID, out lPath) ? lPath : string.Empty;
        }

        /// <summary>
        /// Stores the paths of the loaded configurations in the registry, one line each.
        /// </summary>
        public void SaveSchemasList()
        {
            PPLMain.PPLRegistry.SetValue(cRegistrySection, cRegistryName, string.Join("\n", cSchemaPaths.Values));
        }

        /// <summary>
        /// Loads again the configurations listed in the registry. A file that is gone or no longer
        /// reads is left out.
        /// </summary>
        public void RestoreSchemasList()
        {
            string lList = PPLMain.PPLRegistry.GetValueString(cRegistrySection, cRegistryName, string.Empty);
            foreach (string lPath in lList.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!File.Exists(lPath))
                    continue;
                try
                {
                    LoadSchema(lPath);
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Pole model

        /// <summary>
        /// Reads the analysis, finds its configuration among the loaded ones by SchemaID, builds the
        /// pole in the host and makes it the open structure.
        /// </summary>
        public void BuildPoleModel(string pAnalysisPath)
        {
            Analysis lAnalysis = ReadAnalysis(pAnalysisPath);
            Schema lSchema;
            if (!cSchemas.TryGetValue(lAnalysis.SchemaID, out lSchema))
                throw new Exception("The configuration of this analysis (" + lAnalysis.SchemaID.ToString() + ") is not loaded.");
            cLastUsedSchemaPath = cSchemaPaths[lAnalysis.SchemaID];
            LoadCase lLoadCase = GetLoadCase(lSchema, lAnalysis);

            PPLGroundLine lGroundLine = new PPLGroundLine(cPPLMain.cSchema);
            lGroundLine.SetValue("Latitude", lAnalysis.Latitude);
            lGroundLine.SetValue("Longitude", lAnalysis.Longitude);
            lGroundLine.SetValue("Elevation", lAnalysis.Elevation);

            PPLPole lPole = BuildPole(lSchema, lAnalysis);
            lGroundLine.AddChild(lPole);

            foreach (CollectedSpan lSpan in lAnalysis.Spans)
                AddSpan(lPole, lLoadCase, lAnalysis, lSpan);
            foreach (CollectedEquipment lEquipment in lAnalysis.Equipment)
                AddEquipment(lPole, lLoadCase, lAnalysis, lEquipment);
            foreach (CollectedGuy lGuy in lAnalysis.Guys)
                AddGuy(lPole, lLoadCase, lAnalysis, lGuy);

            cPPLMain.cCurrentGroundlineElement = lGroundLine;
            cPPLMain.LoadedPolePath = string.Empty;
        }

        /// <summary>
        /// The analysis in the editor's file forms (.lcanx XML, .lcanb Base64 of it), read as the editor reads it.
        /// </summary>
        private Analysis ReadAnalysis(string pPath)
        {
            try
            {
                return OCalcLE_Test.OCalcLE_Control.ReadAnalysis(pPath);
            }
            catch (Exception lException)
            {
                throw new Exception("Unable to read analysis " + pPath + " : " + lException.Message, lException);
            }
        }

        /// <summary>
        /// The load case the analysis names, or the configuration's first; a case made SameAs
        /// another takes its templates from that one.
        /// </summary>
        private LoadCase GetLoadCase(Schema pSchema, Analysis pAnalysis)
        {
            LoadCase lLoadCase = null;
            if (!pSchema.LoadCases.TryGet(pAnalysis.EnvironmentKey, out lLoadCase))
            {
                foreach (LoadCase lFirst in pSchema.LoadCases)
                {
                    lLoadCase = lFirst;
                    break;
                }
            }
            if (lLoadCase == null)
                throw new Exception("The configuration " + pSchema.Name + " has no load case.");
            if (lLoadCase.SameAs != string.Empty)
                lLoadCase = pSchema.LoadCases.Get(lLoadCase.SameAs);
            return lLoadCase;
        }

        /// <summary>
        /// The pole the analysis names: a wood or manufactured pole of the configuration, else a
        /// wood pole key "body,length,class,species". It is set so that the analysis's length stands
        /// above groundline.
        /// </summary>
        private PPLPole BuildPole(Schema pSchema, Analysis pAnalysis)
        {
            PPLPole lPole;
            WoodPole lWood;
            ManufacturedPole lManufactured;
            if (pSchema.WoodPoles.TryGet(pAnalysis.PoleKey, out lWood))
            {
                lPole = new PPLWoodPole(cPPLMain.cSchema);
                lPole.SetValue("Description", lWood.Name);
                lPole.SetValue("LengthInInches", lWood.TotalLenFt * 12.0);
                lPole.SetValue("Modulus of Rupture", (double)lWood.MOR);
                lPole.SetValue("Modulus of Elasticity", (double)lWood.MOE);
                // lb/ft^3 in the configuration, lb/in^3 in the host
                lPole.SetValue("Density", lWood.Density / 1728.0);
            }
            else if (pSchema.ManufacturedPoles.TryGet(pAnalysis.PoleKey, out lManufactured))
            {
                lPole = new PPLSteelPole(cPPLMain.cSchema);
                lPole.SetValue("Description", lManufactured.Name);
                lPole.SetValue("LengthInInches", lManufactured.TotalLenFt * 12.0);
            }
            else
            {
                Analysis.WoodPoleKeyHelper lKey = new Analysis.WoodPoleKeyHelper();
                if (!lKey.TryParseWoodPoleKey(pAnalysis.PoleKey))
                    throw new Exception("Pole \"" + pAnalysis.PoleKey + "\" not found in configuration " + pSchema.Name);
                lPole = BuildKeyedWoodPole(lKey);
            }

            lPole.SetValue("Pole Number", pAnalysis.PoleID);
            if (lPole is PPLWoodPole)
                lPole.SetValue("PoleMfgLength", lPole.GetValueDouble("LengthInInches"));
            if (pAnalysis.LengthAboveGroundlineIn > 0.0)
                lPole.SetValue("BuryDepthInInches", lPole.GetValueDouble("LengthInInches") - pAnalysis.LengthAboveGroundlineIn);
            if (lPole is PPLWoodPole && pAnalysis.GroundlineCircumferenceIn > 0.0)
            {
                lPole.SetValue("GLCircumMethod", "Measured");
                lPole.SetValue("MeasuredRadiusGL", pAnalysis.GroundlineCircumferenceIn / (2.0 * Math.PI));
            }
            return lPole;
        }

        /// <summary>
        /// A standard wood pole: strength of its species and the tip and 6 ft circumferences of its
        /// length and class in the species' table.
        /// </summary>
        private PPLWoodPole BuildKeyedWoodPole(Analysis.WoodPoleKeyHelper pKey)
        {
            PPLWoodPole lPole = new PPLWoodPole(cPPLMain.cSchema);
            double lLengthFt = Convert.ToDouble(pKey.Length, System.Globalization.CultureInfo.InvariantCulture);
            lPole.SetValue("Description", pKey.Length + "-" + pKey.Class + " " + pKey.Species);
            lPole.SetValue("LengthInInches", lLengthFt * 12.0);
            lPole.SetValue("Class", pKey.Class);
            lPole.SetValue("Species", pKey.Species);

            List<PredefinedWoodPoles.WoodPole> lSpecies = pKey.StandardsBody == Analysis.WoodPoleKeyHelper.STANDARDS_BODY.CSA ? PredefinedWoodPoles.CSA : PredefinedWoodPoles.ANSI;
            foreach (PredefinedWoodPoles.WoodPole lWood in lSpecies)
            {
                if (lWood.Name != pKey.Species)
                    continue;
                lPole.SetValue("Species Code", lWood.Code);
                lPole.SetValue("Modulus of Rupture", (double)lWood.MOR);
                lPole.SetValue("Modulus of Elasticity", (double)lWood.MOE);
                lPole.SetValue("Table No", lWood.Table);
                foreach (LengthClass.PoleDef lDef in LengthClass.cPoleLengthClass[lWood.Table])
                {
                    if (lDef.cLengthFt == (int)lLengthFt && lDef.cClass == pKey.Class)
                    {
                        lPole.SetValue("RadiusAtTipInInches", lDef.cCircumAtTipIn / (2.0 * Math.PI));
                        lPole.SetValue("Circum6ft", lDef.cCircumAt6FtMarkIn);
                    }
                }
            }
            return lPole;
        }

        /// <summary>
        /// One insulator per wire of the collected span at its height, on the pole or on a crossarm
        /// for arm constructions, and under each insulator one span per bay (a shared bay of the
        /// analysis where the pair names one): its bearing, length and the template's wire with the
        /// tension of that length. Heights (inches) and angles (radians) are relative to the parent,
        /// on the pole from its butt.
        /// </summary>
        private void AddSpan(PPLPole pPole, LoadCase pLoadCase, Analysis pAnalysis, CollectedSpan pSpan)
        {
            LoadCase.SpanTemplate lTemplate = pLoadCase.GetSpanOrDropTemplate(pSpan);
            double lHeightIn = pSpan.HeightSpecification.AbsHeightInches(pAnalysis) + pPole.GetValueDouble("BuryDepthInInches");

            List<DistanceBearingPair> lBays = new List<DistanceBearingPair>();
            double lSin = 0.0, lCos = 0.0;
            foreach (DistanceBearingPair lPair in pSpan.DistancesAndBearings)
            {
                DistanceBearingPair lBay;
                if (lPair.BayKey == string.Empty || !pAnalysis.Bays.TryGetValue(lPair.BayKey, out lBay))
                    lBay = lPair;
                lBays.Add(lBay);
                lSin += Math.Sin(lBay.BearingRadians());
                lCos += Math.Cos(lBay.BearingRadians());
            }
            // the circular mean of the bays' bearings, so 350 and 10 give 0
            double lMeanDeg = Math.Atan2(lSin, lCos) * 180.0 / Math.PI;

            PPLElement lHolder = pPole;
            if (pSpan.Construction != CollectedSpan.ConstructionCode.ON_POLE)
            {
                PPLCrossArm lArm = new PPLCrossArm(cPPLMain.cSchema);
                lArm.SetValue("Type", pSpan.Construction.ToString());
                lArm.SetValue("Count", pSpan.Construction.ToString().EndsWith("X2") ? 2 : 1);
                lArm.SetValue("Owner", pSpan.Owner);
                lArm.SetValue("CoordinateZ", lHeightIn);
                // The arm stands across the line.
                if (lBays.Count > 0)
                    lArm.SetValue("CoordinateA", Radians(lMeanDeg + 90.0));
                pPole.AddChild(lArm);
                lHolder = lArm;
                lHeightIn = 0.0;
            }

            for (int i = 0; i < pSpan.Count; i++)
            {
                PPLInsulator lInsulator = new PPLInsulator(cPPLMain.cSchema);
                if (pSpan.Insulator != "Unset")
                    lInsulator.SetValue("Type", pSpan.Insulator);
                lInsulator.SetValue("Owner", pSpan.Owner);
                lInsulator.SetValue("CoordinateZ", lHeightIn);
                if (lBays.Count > 0)
                    lInsulator.SetValue("CoordinateA", Radians(lMeanDeg) - lHolder.GetRealWorldCoordinateA());
                lHolder.AddChild(lInsulator);

                foreach (DistanceBearingPair lBay in lBays)
                {
                    PPLSpan lElement = new PPLSpan(cPPLMain.cSchema);
                    lElement.SetValue("Description", lTemplate.SizeKey + " - " + lTemplate.Description);
                    lElement.SetValue("SpanType", pSpan.SpanTypeKey);
                    lElement.SetValue("Type", lTemplate.SizeKey);
                    lElement.SetValue("Owner", pSpan.Owner);
                    lElement.SetValue("CoordinateA", Radians(lBay.BearingDeg) - lInsulator.GetRealWorldCoordinateA());
                    lElement.SetValue("SpanDistanceInInches", lBay.DistanceInches());
                    lElement.SetValue("Tension", lTemplate.GetTensionValueAtLengthInFeet(lBay.DistanceFt));
                    lElement.SetValue("ConductorDiameter", lTemplate.CrossSectionIn);
                    lElement.SetValue("PoundsPerInch", lTemplate.WeightPerLinearInchLbs);
                    lElement.SetValue("WindDragCoef", lTemplate.WindDragCoefficient);
                    lInsulator.AddChild(lElement);
                }
            }
        }

        /// <summary>
        /// One generic equipment per unit, at its height and bearing, with the template's weight,
        /// offset from the pole and a square wind face of the template's area.
        /// </summary>
        private void AddEquipment(PPLPole pPole, LoadCase pLoadCase, Analysis pAnalysis, CollectedEquipment pEquipment)
        {
            LoadCase.EquipmentTemplate lTemplate = pLoadCase.AvailableEquipment.Get(pEquipment.EquipmentTypeKey).Get(pEquipment.EquipmentSizeKey);
            double lSideIn = Math.Sqrt(Math.Max(0.0, lTemplate.WindAreaIn2));
            for (int i = 0; i < pEquipment.Count; i++)
            {
                PPLGenericEquipment lElement = new PPLGenericEquipment(cPPLMain.cSchema);
                lElement.SetValue("Description", pEquipment.EquipmentTypeKey + " - " + lTemplate.SizeKey);
                lElement.SetValue("Owner", pEquipment.Owner);
                lElement.SetValue("CoordinateZ", pEquipment.HeightSpecification.AbsHeightInches(pAnalysis) + pPole.GetValueDouble("BuryDepthInInches"));
                lElement.SetValue("CoordinateA", Radians(pEquipment.BearingDeg));
                lElement.SetValue("Parent Gap", lTemplate.OffestDistanceIn);
                lElement.SetValue("Weight", lTemplate.WeightPerUnitLbs);
                lElement.SetValue("WindDragCoef", lTemplate.WindDragCoefficient);
                lElement.SetValue("DiameterOrWidthInInches", lSideIn);
                lElement.SetValue("HeightInInches", lSideIn);
                pPole.AddChild(lElement);
            }
        }

        /// <summary>
        /// An anchor at the guy's lead and bearing on the ground line, holding the guy attached at
        /// its height with the rated strength of its template. A span/head guy runs to the next pole:
        /// it is on the pole itself, at its height from the butt and its bearing, with no anchor.
        /// </summary>
        private void AddGuy(PPLPole pPole, LoadCase pLoadCase, Analysis pAnalysis, CollectedGuy pGuy)
        {
            PPLGuyBrace lElement = new PPLGuyBrace(cPPLMain.cSchema);
            lElement.SetValue("Description", pGuy.Key);
            lElement.SetValue("Type", pGuy.Type.ToString());
            lElement.SetValue("Owner", pGuy.Owner);
            lElement.SetValue("CoordinateZ", pGuy.HeightSpecification.AbsHeightInches(pAnalysis));
            if (pGuy.Type == CollectedGuy.GuyType.SIDEWALK)
                lElement.SetValue("StrutHeightInInches", pGuy.StrutHeightSpecification.AbsHeightInches(pAnalysis));
            LoadCase.GuyTemplate lTemplate;
            if (pLoadCase.AvailableGuys.TryGet(pGuy.Key, out lTemplate))
                lElement.SetValue("RTS Strength", lTemplate.Capacity);
            if (pGuy.Type == CollectedGuy.GuyType.SPAN_HEAD)
            {
                lElement.SetValue("CoordinateZ", lElement.GetValueDouble("CoordinateZ") + pPole.GetValueDouble("BuryDepthInInches"));
                lElement.SetValue("CoordinateA", Radians(pGuy.DistanceAndBearing.BearingDeg));
                lElement.SetValue("LeadLengthInInches", pGuy.DistanceAndBearing.DistanceInches());
                lElement.SetValue("SpanGuy", true);
                pPole.AddChild(lElement);
                return;
            }

            PPLAnchor lAnchor = new PPLAnchor(cPPLMain.cSchema);
            lAnchor.SetValue("Owner", pGuy.Owner);
            lAnchor.SetValue("CoordinateX", pGuy.DistanceAndBearing.DistanceInches());
            lAnchor.SetValue("CoordinateZ", pPole.GetValueDouble("BuryDepthInInches"));
            lAnchor.SetValue("CoordinateA", Radians(pGuy.DistanceAndBearing.BearingDeg));
            pPole.AddChild(lAnchor);
            lAnchor.AddChild(lElement);
        }

        private static double Radians(double pDegrees)
        {
            return PPL_Lib.PPLGridModel.Attribute.DegreesToRadians(pDegrees);
        }

        #endregion
    }
}
