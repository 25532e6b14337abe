/*
 * Turns a catalog folder tree into a Schema of load cases and pole types, and collects every
 * validation problem as a text message in cErrors rather than stopping at the first one.
 * BuildSchema is the entry point: it resets the schema and errors, then sends each "LoadCase"
 * folder to ProcessLoadCase and each "Poles" folder to ProcessPoles. ProcessLoadCase builds one
 * LoadCase per environment and fills the first one from the "Spans", "Drops", "Equipment" and
 * "Guys" subfolders through the AddAvailable methods. Those methods, in turn, rely on the
 * validators, the symbol and working-store readers, and the Parse helpers. Callers read cSchema
 * and cErrors after BuildSchema returns.
 */
using System;
using System.Collections.Generic;
using PPL_Lib;
using LoadCalc;

namespace OCalcLE_Configuration
{
    /// <summary>
    /// One builder holds one configuration folder; each BuildSchema call replaces cSchema and
    /// clears cErrors, so results from an earlier call don't survive a rebuild.
    /// </summary>
    public class OCalcLE_SchemaBuilder
    {
        /// <summary>
        /// Used only to call PopulateWindIce on each environment before its load constants are
        /// read.
        /// </summary>
        PPLMain cPPLMain;
        PPLCatalogFolder cConfig;

        /// <summary>
        /// Result of the last BuildSchema call; it stays null until BuildSchema runs, and it is
        /// filled even when errors were recorded.
        /// </summary>
        public Schema cSchema;

        /// <summary>
        /// Every check in the builder appends here instead of throwing, so a single run reports all
        /// problems it can find; BuildSchema's return value is simply whether this list stayed
        /// empty.
        /// </summary>
        public List<string> cErrors = new List<string>();

        public OCalcLE_SchemaBuilder(PPLMain pPPLMain, PPLCatalogFolder pConfig)
        {
            cPPLMain = pPPLMain;
            cConfig = pConfig;
        }

        public bool BuildSchema()
        {
            // Clearing first matters because every helper only appends; without it, errors from a
            // previous build would make this one fail too.
            cErrors.Clear();

            cSchema = new Schema();
            cSchema.Name = cConfig.DisplayedName();
            cSchema.Date = new DateTime(0);
            cSchema.SchemaID = new Guid();

            // Only the direct children of the configuration are examined here; deeper levels are
            // handled by ProcessLoadCase and ProcessPoles. Notes are skipped silently, and several
            // "LoadCase" or "Poles" folders are each processed in turn.
            foreach(PPLElement pElem in cConfig.Children)
            {
                if (pElem is PPLCatalogFolder)
                {
                    PPLCatalogFolder rootFolder = pElem as PPLCatalogFolder;
                    string name = rootFolder.DisplayedName();
                    if (name == "LoadCase")
                    {
                        ProcessLoadCase(rootFolder);
                    }
                    else if (name == "Poles")
                    {
                        ProcessPoles(rootFolder);
                    }
                    else
                    {
                        // An unknown folder name is reported with its full dotted path from
                        // PathOf, and its contents are not visited.
                        cErrors.Add("Bad folder name at root level (expected \"LoadCase\" or \"Poles\") : " + PathOf(rootFolder));
                        continue;
                    }
                }
                else if (!(pElem is PPLNotes))
                {
                    cErrors.Add("Unexpected element at root level : " + PathOf(pElem));
                    continue;
                }
            }
                                    
            // True only when no check anywhere in the tree added a message.
            return cErrors.Count == 0;
        }

        /// <summary>
        /// Walks the "Poles" subtree recursively: folders recurse into their children, notes are
        /// ignored, and each supported pole becomes one WoodPole or ManufacturedPole in cSchema.
        /// Unsupported elements add an error and are otherwise skipped, so the walk continues with
        /// their siblings.
        /// </summary>
        private void ProcessPoles(PPLElement pElem)
        {
            if (pElem is PPLNotes)
            {
                return;
            }
            if (pElem is PPLPole)
            {
                // These two kinds are tested before any other pole branch, so they are rejected
                // even if they would also match a later type test.
                if (pElem is PPLMultiPoleStructure || pElem is PPLLatticeStructure)
                {
                    cErrors.Add("MultiPoles and Lattice Structures are not permitted in OCalcLE");
                    return;
                }
                else if (pElem is PPLWoodPole)
                {
                    PPLWoodPole pWood = pElem as PPLWoodPole;
                    WoodPole wood = new WoodPole();
                    // The pole's Guid string is kept in Aux, so a schema entry can be traced back
                    // to its catalog element.
                    wood.Aux = pElem.Guid.ToString();
                    wood.Name = pElem.DisplayedName();
                    wood.Path = BuildPath(pWood);
                    wood.MOR = (int) Math.Round(Convert.ToDouble(pWood.GetValueAndConvertToString("Modulus of Rupture")));
                    wood.MOE = (int)Math.Round(Convert.ToDouble(pWood.GetValueAndConvertToString("Modulus of Elasticity")));
                    wood.Density = (int) Math.Round(Convert.ToDouble(pWood.GetValueAndConvertToString("Density")) * 1728);  // lb/inch^3 to lb/ft^3
                    wood.FSR = 0.5;
                    // TotalLength is in inches, so a 480-inch pole yields TotalLenFt = 40.
                    wood.TotalLenFt = pWood.TotalLength / 12.0;
                    cSchema.WoodPoles.Add(wood);
                    return;
                }
                else if (pElem is PPLSteelPole)
                {
                    PPLSteelPole pSteel = pElem as PPLSteelPole;
                    ManufacturedPole mfrg = new ManufacturedPole();
                    mfrg.Aux = pElem.Guid.ToString();
                    mfrg.Name = pElem.DisplayedName();
                    mfrg.Path = BuildPath(pSteel);
                    TableDataPairEdit.DataPairSet pairSet = new TableDataPairEdit.DataPairSet();
                    pairSet.ParseTokens(pSteel.GetValueAndConvertToString("MomentCapacityTable"));
                    // Only the table entry at position 0.0 inches is kept as the pole's single
                    // moment capacity; the rest of the table is not carried into the schema.
                    mfrg.MomentCap = pairSet.GetValueAtPositionInInches(0.0);
                    mfrg.TotalLenFt = pSteel.TotalLength / 12.0;
                    cSchema.ManufacturedPoles.Add(mfrg);
                    return;
                }
                else if (pElem is PPLSegmentedPole)
                {
                    // Handled the same way as a steel pole: one moment capacity from the table at
                    // position 0.0, and the length in feet.
                    PPLSegmentedPole pSegmented = pElem as PPLSegmentedPole;
                    ManufacturedPole mfrg = new ManufacturedPole();
                    mfrg.Aux = pElem.Guid.ToString();
                    mfrg.Name = pElem.DisplayedName();
                    mfrg.Path = BuildPath(pSegmented);
                    TableDataPairEdit.DataPairSet pairSet = new TableDataPairEdit.DataPairSet();
                    pairSet.ParseTokens(pSegmented.GetValueAndConvertToString("MomentCapacityTable"));
                    mfrg.MomentCap = pairSet.GetValueAtPositionInInches(0.0);
                    mfrg.TotalLenFt = pSegmented.TotalLength / 12.0;
                    cSchema.ManufacturedPoles.Add(mfrg);
                    return;
                }
                else
                {
                    cErrors.Add("Unexpected pole type " + pElem.GetSchemaKey());
                    return;
                }
            }
            else if(pElem is PPLCatalogFolder)
            {
                foreach(PPLElement pChild in pElem.Children)
                {
                    ProcessPoles(pChild);
                }
            }
            else
            {
                cErrors.Add("Unexpected type in \"Poles\" section : " + pElem.GetSchemaKey());
            }
        }

        /// <summary>
        /// Builds the pole's folder path, joined with backticks, from the folder chain above it.
        /// The walk stops at the first ancestor that is not a catalog folder. The topmost folder,
        /// the one whose own parent is null, is left out. For a pole under Root &gt; Poles &gt;
        /// Wood, this yields "Poles`Wood".
        /// </summary>
        private string BuildPath(PPLPole pPole)
        {
            string path = string.Empty;
            PPLElement currentElem = pPole;
            while (currentElem.Parent is PPLCatalogFolder)
            {
                if (currentElem.Parent.Parent != null)
                {
                    if (path != string.Empty)
                        path = "`" + path;
                    // Backticks inside folder names are changed to underscores, because a backtick
                    // is the separator here and would otherwise split one name into two levels.
                    path = currentElem.Parent.DisplayedName().Replace("`", "_") + path;
                }
                currentElem = currentElem.Parent;
            }
            return path;
        }

        /// <summary>
        /// Unlike BuildPath, this includes every ancestor up to the top, the element itself, and
        /// any element type, joined with dots; it is used only to locate elements in error
        /// messages, for example "Config.LoadCase.Foo".
        /// </summary>
        private string PathOf(PPLElement pElem)
        {
            string path = string.Empty;
            while (pElem != null)
            {
                if(path != string.Empty)
                {
                    path = "." + path;
                }
                path = pElem.DisplayedName() + path;
                pElem = pElem.Parent;
            }
            return path;
        }
        

        /// <summary>
        /// Sorts the folder's children into environments and case folders, then turns each
        /// environment into a LoadCase. Only the first environment's LoadCase gets the span, drop,
        /// equipment and guy templates. Every later one just records the first one's name in
        /// SameAs, so all of them are tied to one shared set of templates.
        /// </summary>
        private void ProcessLoadCase(PPLCatalogFolder pLoadCase)
        {
            List<PPLEnvironment> environents = new List<PPLEnvironment>();
            List<PPLCatalogFolder> caseFolders = new List<PPLCatalogFolder>();

            foreach (PPLElement pChild in pLoadCase.Children)
            {
                if (pChild is PPLEnvironment)
                {
                    environents.Add(pChild as PPLEnvironment);
                }
                else if (pChild is PPLCatalogFolder)
                {
                    caseFolders.Add(pChild as PPLCatalogFolder);
                }
                else if (!(pChild is PPLNotes))
                {
                    cErrors.Add("Unexpected element in configuration " + PathOf(pChild));
                    continue;
                }
            }

            // With no environment, there is nothing to build a LoadCase from. The case folders
            // collected above are then left unprocessed.
            if (environents.Count < 1)
            {
                cErrors.Add("No Environemnt found in LoadCase " + PathOf(pLoadCase));
                return;
            }

            string sameAs = string.Empty;

            // The order of environments decides which one is the primary: the first in child order
            // sets sameAs, and every later one points to it.
            foreach (PPLEnvironment pEnv in environents)
            {
                // PopulateWindIce is called before LoadAnalysisConstants is created from the same
                // environment, so the constants are read after that call.
                cPPLMain.PopulateWindIce(pEnv);
                PPL_Lib.LoadAnalysisConstants pConstants = new PPL_Lib.LoadAnalysisConstants(pEnv);
                
                string strStandards = pEnv.GetValueString("Method");
                string strRule = pEnv.GetValueString("250 Rule");
                string strDistrict = pEnv.GetValueString("District");
                string strGrade = pEnv.GetValueString("Construction Grade");
                bool bApplyFSR = pEnv.GetValueBoolean("Apply FSR");
                bool bAtCrossing = pEnv.GetValueString("Crossing Conditions") == "At Crossing";
                
                // A NaN or negative pressure is reported, but the LoadCase is still built and
                // added using that value.
                if(double.IsNaN(pConstants.cWindPressure) || pConstants.cWindPressure < 0.0)
                {
                    cErrors.Add("Wind pressure illegal or unset for " + pEnv.DisplayedName());
                }

                LoadCase pLC = new LoadCase();
                OCalcLE_Engine.LoadCase pEngineLC = new OCalcLE_Engine.LoadCase();

                pLC.Name = pEnv.DisplayedName();
                pLC.Aux = pEnv.Guid.ToString();

                // Ice thickness and density are copied as given by the constants; IceDensityLbsIn3
                // is named per cubic inch, unlike the per-cubic-foot density used for wood poles.
                pEngineLC.WindPressurePSF = pConstants.cWindPressure;
                pEngineLC.IceThicknessIn = pConstants.cIceThickness;
                pEngineLC.IceDensityLbsIn3 = pConstants.cIceDensity;

                pEngineLC.StandardsBody = ParseStandards(strStandards);
                pEngineLC.WindDistrict = ParseDistrict(strDistrict);
                // The wind calculation is always set to NA here; only the wind rule parsed from
                // "250 Rule" varies by environment.
                pEngineLC.WindCalculation = OCalcLE_Engine.LoadCase.WIND_CALCULATION.NA;
                pEngineLC.PoleStrengthFactor = pConstants.StructureSF;
                pEngineLC.PoleWindLoadFactor = pConstants.cTransverseWindOLF;
                pEngineLC.VerticalLoadFactor = pConstants.cVerticalOLF;
                pEngineLC.WireUnguyedTangentLoadFactor = pConstants.cWireTensionGeneralOLF;
                pEngineLC.WireGuyedAngleOrJunctionTensionLF = pConstants.cWireTensionTransverseOLF;
                pEngineLC.WireGuyedDeadendLoadFactor = pConstants.cWireTensionDeadendOLF;
                pEngineLC.ConstructionGrade = ParseGrade(strGrade);
                pEngineLC.AtCrossing = bAtCrossing;
                pEngineLC.WindRuleToApply = ParseRule(strRule);

                pEngineLC.ApplyFSR_Per_ANSI = bApplyFSR;
                pEngineLC.PDelta = pConstants.PDeltaCycles;
                // The crossarm allowance stays zero unless the environment turns on its GO95
                // crossarm allowance flag, in which case the stored "CrossarmAllowance" value is
                // used.
                pEngineLC.CrossarmAllowance = 0.0;
                if (pEnv.ApplyGO95CrossarmAllowance)
                {
                    pEngineLC.CrossarmAllowance = pEnv.GetValueDouble("CrossarmAllowance");
                }

                // Hands the fully filled engine load case and pLC.AnalysisEnvironment to
                // SaveLoadCase, after all engine fields are set; fields assigned later would not
                // be part of that call.
                LoadCalcEngine.LoadCalcEngine.LoadCaseDataExchange.SaveLoadCase(pEngineLC, pLC.AnalysisEnvironment);

                // An empty sameAs means no LoadCase has been produced yet in this folder, so this
                // environment becomes the primary one.
                if (sameAs == string.Empty)
                {
                    sameAs = pLC.Name;

                    if (cSchema.LoadCases.ContainsKey(pLC.Name))
                    {
                        cErrors.Add("Duplicate LoadCase : \"" + pLC.Name + "\".  LoadCase names must be unique.");
                        // A duplicate name on the primary environment ends the whole folder: its
                        // templates are not read and any later environments in this folder are
                        // skipped.
                        return;
                    }
                    else
                    {
                        cSchema.LoadCases.Add(pLC);
                    }

                    foreach (PPLCatalogFolder pFolder in caseFolders)
                    {
                        string sKey = pFolder.DisplayedName();
                        // Subfolder names must match exactly and are case-sensitive; any other
                        // name adds an error, and the folder's contents are not read.
                        switch (sKey)
                        {
                            case "Spans":
                                AddAvailableSpansOrDrops(pLC, pFolder, false);
                                break;
                            case "Drops":
                                AddAvailableSpansOrDrops(pLC, pFolder, true);
                                break;
                            case "Equipment":
                                AddAvailableEquipment(pLC, pFolder);
                                break;
                            case "Guys":
                                AddAvailableGuys(pLC, pFolder);
                                break;
                            default:
                                cErrors.Add("Unexpected folder \"" + sKey + "\"");
                                break;
                        }
                    }

                    // When no "Guys" folder supplied any templates, nine default entries are
                    // added, for diameters from 1/8 to 9/8 in steps of 1/8. Eighths add exactly in
                    // binary floating point, so the loop includes 9/8.
                    if (pLC.AvailableGuys.Count == 0)
                    {
                        for (double d = 1.0/8.0; d <= 9.0/8.0; d += 1.0/8.0)
                        {
                            LoadCase.GuyTemplate template = new LoadCase.GuyTemplate();
                            template.Key = "EHS " + FractionString(d);
                            // Capacity is 145000 times the circle area for diameter d; for d = 0.5
                            // that is 145000 × π × 0.0625 ≈ 28470.8, with the key "EHS 1/2".
                            template.Capacity = 145000.0 * Math.PI * Math.Pow(d/2.0, 2);
                            pLC.AvailableGuys.Add(template);
                        }
                    }
                }
                else
                {
                    // A secondary LoadCase only records the primary's name. A duplicate name here
                    // is reported but does not stop the remaining environments.
                    pLC.SameAs = sameAs;
                    if (cSchema.LoadCases.ContainsKey(pLC.Name))
                    {
                        cErrors.Add("Duplicate LoadCase : \"" + pLC.Name + "\".  LoadCase names must be unique.");
                    }
                    else
                    {
                        cSchema.LoadCases.Add(pLC);
                    }
                }
            }
        }

        /// <summary>
        /// Formats a number in eighths as a whole part and a reduced fraction: 1.125 becomes "1
        /// 1/8", 0.25 becomes "1/4", and 1.0 becomes "1". Any value that is not a multiple of 0.125
        /// after rounding falls back to its plain ToString form.
        /// </summary>
        private string FractionString(double dval)
        {
            string val = string.Empty;
            // Rounding to three places first keeps small floating-point drift from pushing a true
            // eighth into the plain-number branch.
            dval = Math.Round(dval, 3);
            if (dval % 0.125 == 0.0)
            {
                int intVal = (int)dval;
                // The fractional part times 8 gives the count of eighths; for 1.375, intVal is 1
                // and frac is 3, which gives "1 3/8".
                int frac = (int)((dval - (double)intVal) * 8.0);
                if(intVal > 0)
                    val = intVal.ToString();
                if (frac > 0)
                {
                    if (intVal > 0)
                        val += " ";
                    switch (frac)
                    {
                        case 1:
                            val += "1/8";
                            break;
                        case 2:
                            val += "1/4";
                            break;
                        case 3:
                            val += "3/8";
                            break;
                        case 4:
                            val += "1/2";
                            break;
                        case 5:
                            val += "5/8";
                            break;
                        case 6:
                            val += "3/4";
                            break;
                        case 7:
                            val += "7/8";
                            break;
                    }
                }
            }
            else
            {
                val = dval.ToString();
            }
            return val;
        }

        /// <summary>
        /// Reads one value from the element's working data store. When the value is absent (null),
        /// an error naming the label and element is added and pDefault is returned instead, so
        /// callers always get a string but the build still fails.
        /// </summary>
        private string ReadFromWS(PPLElement pElem, string pLabel, string pDefault)
        {
            string strReturn = pElem.ReadWorkingDataStore(pLabel);
            if(strReturn == null)
            {
                cErrors.Add("Value of " + pLabel + " not found in " + pElem.DisplayedName());
                strReturn = pDefault;
            }
            return strReturn;
        }

        /// <summary>
        /// Produces a symbol token in the form "R,G,B,text" from a color name and symbol text; for
        /// example "Red" with " S " gives "255,0,0,S". A color ColorConverter cannot parse adds an
        /// error and falls back to Blue, so the Silver starting value never reaches the output.
        /// </summary>
        private string MakeSymbolToken(string pColor, string pSymbol)
        {
            System.Drawing.Color pColorVal = System.Drawing.Color.Silver;
            System.Drawing.ColorConverter cvtr = new System.Drawing.ColorConverter();
            try
            {
                pColorVal = (System.Drawing.Color)cvtr.ConvertFromString(pColor);
            }
            catch
            {
                cErrors.Add("Unable to parse color " + pColor );
                pColorVal = System.Drawing.Color.Blue;
            }

            return pColorVal.R.ToString() + "," + pColorVal.G.ToString() + "," + pColorVal.B.ToString() + "," + pSymbol.Trim();
        }

        /// <summary>
        /// Each child folder of a "Spans" or "Drops" folder becomes one SpanTemplateCollection,
        /// named after the folder and holding its symbol, default height and measuring direction.
        /// It is then filled from the folder's spans, owner notes, insulator sets and crossarm. The
        /// same routine serves both kinds; pDrops only chooses which collection of the LoadCase
        /// receives the result.
        /// </summary>
        private void AddAvailableSpansOrDrops(LoadCase pLoadCase, PPLCatalogFolder pFolder, bool pDrops)
        {
            foreach (PPLElement pChild in pFolder.Children)
            {
                if (!(pChild is PPLCatalogFolder))
                {
                    cErrors.Add("Unexpected child of folder \"" + pFolder.DisplayedName() + "\" of type \"" + pChild.GetSchemaKey() + "\" named \"" + pChild.DisplayedName() + "\"");
                    continue;
                }

                LoadCase.SpanTemplateCollection template = new LoadCase.SpanTemplateCollection();
                template.Name = pChild.DisplayedName();
                // Both reads go through ReadFromWS, so a missing color or text is reported and
                // replaced by "Blue" or "S".
                string symbol = MakeSymbolToken(ReadFromWS(pChild, "Symbol Color", "Blue"), ReadFromWS(pChild, "Symbol Text", "S"));
                template.Symbol = new LoadCase.SymbolDef(symbol);
                // The height is read once per type folder and becomes the default height of every
                // span inside it.
                double height = Convert.ToDouble(ReadFromWS(pChild, "Height", "12"));
                HeightSpecification.MeasurementType measureFrom = HeightSpecification.MeasurementType.GROUNDLINE_UP;
                // Any stored text containing "Tip", and a missing value (defaulted to "Tip"), both
                // select TIP_DOWN; every other value measures up from groundline.
                if (ReadFromWS(pChild, "Measure From", "Tip").Contains("Tip"))
                {
                    measureFrom = HeightSpecification.MeasurementType.TIP_DOWN;
                }

                LoadCase.SpanTemplateCollection dummy;
                // Span and drop names share one namespace, so each name is checked against both
                // collections. A duplicate is reported, but the template is still added below.
                if (pLoadCase.AvaliableSpans.TryGet(template.Name, out dummy) || pLoadCase.AvaliableDrops.TryGet(template.Name, out dummy))
                {
                    cErrors.Add("Duplicate Span or Drop Type Key,  All Span and Drop keys must be mutually exclusive. " + template.Name);
                }

                if (pDrops)
                {
                    pLoadCase.AvaliableDrops.Add(template);
                }
                else
                {
                    pLoadCase.AvaliableSpans.Add(template);
                }

                int nCrossarmCount = 0;
                int nInsulatorSetCount = 0;

                foreach (PPLElement pChild2 in pChild.Children)
                {
                    if (pChild2 is PPLNotes)
                    {
                        PPLNotes pNotes = pChild2 as PPLNotes;
                        // Any note whose name contains "OWNERS", in any case, is treated as an
                        // owner list. Its RTF contents are turned into plain text through a
                        // RichTextBox, and each non-blank trimmed line becomes one owner.
                        if (pNotes.DisplayedName().ToUpper().Contains("OWNERS"))
                        {
                            using (System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox())
                            {
                                rtb.Rtf = pNotes.GetValueString("Contents");

                                using (System.IO.StringReader sr = new System.IO.StringReader(rtb.Text))
                                {
                                    string strLine = sr.ReadLine();
                                    while (strLine != null)
                                    {
                                        if (strLine.Trim() != string.Empty)
                                        {
                                            template.AvailableOwners.Add(strLine.Trim());
                                        }
                                        strLine = sr.ReadLine();
                                    }

                                }
                            }

                        }
                    }
                    else if (pChild2 is PPLSpan)
                    {
                        LoadCase.SpanTemplate spanTemplate = new LoadCase.SpanTemplate();
                        string fullName = pChild2.DisplayedName();
                        // A name such as "4/0 - Primary" splits at the first " - " into SizeKey
                        // "4/0" and Description "Primary". With no separator, or one at position
                        // 0, the whole name is used for both.
                        int sepIndex = fullName.IndexOf(" - ");
                        if (sepIndex > 0)
                        {
                            spanTemplate.SizeKey = fullName.Substring(0, sepIndex);
                            spanTemplate.Description = fullName.Substring(sepIndex + 3);
                        }
                        else
                        {
                            spanTemplate.SizeKey = fullName;
                            spanTemplate.Description = fullName;
                        }

                        spanTemplate.WindDragCoefficient = pChild2.WindDragCoefficient;
                        spanTemplate.DefaultHeight.DistanceInInches = height;
                        spanTemplate.DefaultHeight.Type = measureFrom;
                        spanTemplate.Aux = pChild2.Guid.ToString();
                        spanTemplate.CrossSectionIn = pChild2.GetValueDouble("ConductorDiameter");
                        // Only one tension entry is stored, at key 0.0, taken from the span's
                        // "Tension" value.
                        spanTemplate.TensionTable.Add(0.0, pChild2.GetValueDouble("Tension"));
                        spanTemplate.WeightPerLinearInchLbs = pChild2.GetValueDouble("PoundsPerInch");
                        LoadCase.SpanTemplate dummySpan;
                        // A size key repeated within one type is reported but still added, so the
                        // error list is what flags it.
                        if (template.TryGet(spanTemplate.SizeKey, out dummySpan))
                        {
                            cErrors.Add("Duplicate Span Size key " + spanTemplate.SizeKey + " in Span or Drop Type " + template.Name);
                        }
                        template.Add(spanTemplate);
                    }
                    else if (pChild2 is PPLCatalogFolder)
                    {
                        List<PPLInsulator> insulators = new List<PPLInsulator>();
                        // A nested folder is accepted only as an insulator reference set; each
                        // valid set counts toward the limit of one per type folder checked after
                        // the loop.
                        if (IsLegalInsulatorFolder(pChild2 as PPLCatalogFolder, ref insulators))
                        {
                            nInsulatorSetCount++;
                            foreach (PPLInsulator pIns in insulators)
                            {
                                string insFullName = pIns.DisplayedName();
                                string model;
                                int sep = insFullName.IndexOf(" - ");
                                if (sep > 0)
                                {
                                    // The insulator model is the text before the first " - ",
                                    // trimmed and with double quotes removed. Blank models are
                                    // skipped, and repeated models are added only once.
                                    model = insFullName.Substring(0, sep).Trim();
                                }
                                else
                                {
                                    model = insFullName.Trim();
                                }
                                model = model.Replace("\"",String.Empty);
                                if (model.Trim() != string.Empty)
                                {
                                    if (!template.AvailableInsulators.Contains(model))
                                    {
                                        template.AvailableInsulators.Add(model);
                                    }
                                }
                            }
                        }
                        else
                        {
                            cErrors.Add("Unexpected folder found in spans folder \"" + pChild.DisplayedName() + "\" of type \"" + pChild2.GetSchemaKey() + "\" named \"" + pChild2.DisplayedName() + "\"");
                            cErrors.Add("Did you mean to make an insulator reference set?  If so it must only contain insulators.");
                        }
                    }
                    else if (pChild2 is PPLCrossArm)
                    {
                        nCrossarmCount++;
                        // The crossarm is counted here and its own children are checked
                        // separately; the crossarm adds nothing to the template itself.
                        TestCrossarmLegal(pChild2 as PPLCrossArm);
                        
                    }
                    else
                    {
                        cErrors.Add("Non-span found in spans folder \"" + pChild.DisplayedName() + "\" of type \"" + pChild2.GetSchemaKey() + "\" named \"" + pChild2.DisplayedName() + "\"");
                    }
                }

                // At most one crossarm and one insulator set may sit directly in a span type
                // folder; the limits are checked only after all children have been seen, so the
                // error reports the full count.
                if (nCrossarmCount > 1)
                {
                    cErrors.Add("Too many crossarm templates found (total of " + nCrossarmCount.ToString() + ") in spans folder \"" + pChild.DisplayedName() + "\"");
                }

                if (nInsulatorSetCount > 1)
                {
                    cErrors.Add("Too many insulator sets found (total of " + nInsulatorSetCount.ToString() + ") in spans folder \"" + pChild.DisplayedName() + "\"");
                }
            }
        }

        /// <summary>
        /// Checks that a crossarm's children are all insulator reference sets and that there is at
        /// most one. Every other child adds an error. The insulators found are discarded, since
        /// this only validates.
        /// </summary>
        private void TestCrossarmLegal(PPLCrossArm pCrossArm)
        {
            int nInsulatorSetCount = 0;
            foreach (PPLElement pChild in pCrossArm.Children)
            {
                if (pChild is PPLCatalogFolder)
                {
                    List<PPLInsulator> insulators = new List<PPLInsulator>();
                    if (IsLegalInsulatorFolder(pChild as PPLCatalogFolder, ref insulators))
                    {
                        nInsulatorSetCount++;
                    }
                    else
                    {
                        cErrors.Add("Unexpected folder found on crossarm \"" + pCrossArm.DisplayedName() + "\" of type \"" + pChild.GetSchemaKey() + "\" named \"" + pChild.DisplayedName() + "\"");
                        cErrors.Add("Did you mean to make an insulator reference set?  If so it must only contain insulators.");
                    }
                }
                else
                {
                    cErrors.Add("Unexpected child of crossarm \"" + pCrossArm.DisplayedName() + "\" of type \"" + pChild.GetSchemaKey() + "\" named \"" + pChild.DisplayedName() + "\"");
                    continue;
                }
            }
            if (nInsulatorSetCount > 1)
            {
                cErrors.Add("Too many insulator sets found (total of " + nInsulatorSetCount.ToString() + ") on crossarm template \"" + pCrossArm.DisplayedName() + "\"");
            }
        }

        /// <summary>
        /// Returns true only when every child is an insulator or a nested folder that passes the
        /// same test, and at least one such child exists, so an empty folder fails. Insulators from
        /// all levels are appended to pInsulators as they are met. On a false result the list may
        /// hold a partial set, which the callers in this class do not use.
        /// </summary>
        private bool IsLegalInsulatorFolder(PPLCatalogFolder pFolder, ref List<PPLInsulator> pInsulators)
        {
            int nInsulators = 0;
            foreach (PPLElement pChild in pFolder.Children)
            {
                if (pChild is PPLInsulator)
                {
                    nInsulators++;
                    pInsulators.Add(pChild as PPLInsulator);
                }
                else if (pChild is PPLCatalogFolder)
                {
                    if (IsLegalInsulatorFolder(pChild as PPLCatalogFolder, ref pInsulators))
                    {
                        // A valid nested folder counts as one item toward the non-empty rule, even
                        // though its own insulators were already added to the list.
                        nInsulators++;
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return nInsulators > 0;
        }


        /// <summary>
        /// Like the span routine, each child folder becomes one EquipmentTemplateCollection with a
        /// symbol, default height and measuring direction. Each transformer, streetlight, riser or
        /// generic equipment inside becomes an EquipmentTemplate. Size and wind values are worked
        /// out per kind, and duplicates are reported but still added.
        /// </summary>
        private void AddAvailableEquipment(LoadCase pLoadCase, PPLCatalogFolder pFolder)
        {
            foreach (PPLElement pChild in pFolder.Children)
            {
                if (!(pChild is PPLCatalogFolder))
                {
                    cErrors.Add("Unexpected child of folder \"" + pFolder.DisplayedName() + "\" of type \"" + pChild.GetSchemaKey() + "\" named \"" + pChild.DisplayedName() + "\"");
                    continue;
                }

                LoadCase.EquipmentTemplateCollection template = new LoadCase.EquipmentTemplateCollection();
                string symbol = MakeSymbolToken(ReadFromWS(pChild, "Symbol Color", "Blue"), ReadFromWS(pChild, "Symbol Text", "S"));
                template.Symbol = new LoadCase.SymbolDef(symbol);

                double height = Convert.ToDouble(ReadFromWS(pChild, "Height", "12"));
                HeightSpecification.MeasurementType measureFrom = HeightSpecification.MeasurementType.GROUNDLINE_UP;
                // Any stored text containing "Tip", or a missing value that defaults to "Tip",
                // selects TIP_DOWN; every other value measures up from groundline.
                if (ReadFromWS(pChild, "Measure From", "Tip").Contains("Tip"))
                {
                    measureFrom = HeightSpecification.MeasurementType.TIP_DOWN;
                }
                template.Name = pChild.DisplayedName();
                LoadCase.EquipmentTemplateCollection dummy;
                if (pLoadCase.AvailableEquipment.TryGet(template.Name, out dummy))
                {
                    cErrors.Add("Duplicate Equipment Type key " + template.Name);
                }
                pLoadCase.AvailableEquipment.Add(template);

                foreach (PPLElement pChild2 in pChild.Children)
                {
                    if (pChild2 is PPLNotes)
                    {
                        PPLNotes pNotes = pChild2 as PPLNotes;
                        if (pNotes.DisplayedName().ToUpper().Contains("OWNERS"))
                        {
                            using (System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox())
                            {
                                rtb.Rtf = pNotes.GetValueString("Contents");

                                using (System.IO.StringReader sr = new System.IO.StringReader(rtb.Text))
                                {
                                    string strLine = sr.ReadLine();
                                    while (strLine != null)
                                    {
                                        if (strLine.Trim() != string.Empty)
                                        {
                                            // Equipment owner names also have double quotes
                                            // stripped, in addition to trimming.
                                            template.AvailableOwners.Add(strLine.Trim().Replace("\"", string.Empty));
                                        }
                                        strLine = sr.ReadLine();
                                    }

                                }
                            }
                        }
                    }
                    else if (pChild2 is PPLTransformer || pChild2 is PPLStreetlight || pChild2 is PPLRiser || pChild2 is PPLGenericEquipment)
                    {
                        LoadCase.EquipmentTemplate equipTemplate = new LoadCase.EquipmentTemplate();
                        string fullName = pChild2.DisplayedName();
                        int sepIndex = fullName.IndexOf(" - ");
                        if (sepIndex > 0)
                        {
                            equipTemplate.SizeKey = fullName.Substring(0, sepIndex);
                            equipTemplate.Description = fullName.Substring(sepIndex + 3);
                        }
                        else
                        {
                            equipTemplate.SizeKey = fullName;
                            equipTemplate.Description = fullName;
                        }
                        equipTemplate.Aux = pChild2.Guid.ToString();
                        equipTemplate.DefaultHeight.DistanceInInches = height;
                        equipTemplate.DefaultHeight.Type = measureFrom;
                        // Riser templates match none of the branches below, so only the name, Aux
                        // and default height are set for them.
                        if (pChild2 is PPLTransformer)
                        {
                            equipTemplate.WeightPerUnitLbs = pChild2.GetValueDouble("Weight");
                            double xfGap = pChild2.GetValueDouble("Pole Gap");
                            double xfDiameter = pChild2.GetValueDouble("DiameterInInches");
                            // The offset is the pole gap plus half the diameter plus 5 inches; a
                            // 4-inch gap and a 20-inch diameter give 19 inches.
                            equipTemplate.OffestDistanceIn = xfGap + (xfDiameter / 2.0) + 5.0;
                            equipTemplate.WindDragCoefficient = pChild2.WindDragCoefficient;
                            // The wind area is the diameter times the transformer height, a
                            // rectangular profile; 20 × 40 inches gives 800 square inches.
                            equipTemplate.WindAreaIn2 = xfDiameter * pChild2.HeightInInches;
                        }
                        else if(pChild2 is PPLGenericEquipment)
                        {
                            // Weight and wind area include nested generic equipment through the
                            // recursive helpers, while the offset is fixed at 36 inches.
                            equipTemplate.WeightPerUnitLbs = GetWeight(pChild2 as PPLGenericEquipment);
                            equipTemplate.OffestDistanceIn = 36.0;
                            equipTemplate.WindDragCoefficient = pChild2.WindDragCoefficient;
                            equipTemplate.WindAreaIn2 = this.GetWindArea(pChild2 as PPLGenericEquipment);
                        }
                        else if (pChild2 is PPLStreetlight)
                        {
                            equipTemplate.WeightPerUnitLbs = pChild2.GetValueDouble("Weight");
                            double lenInches = pChild2.GetValueDouble("LengthInInches");
                            double canDiam = pChild2.GetValueDouble("CanDiameterInInches");
                            // The offset is the arm length plus half the can diameter plus 5
                            // inches; for example 72 + 8 + 5 = 85 for a 16-inch can. The wind area
                            // is the can diameter squared, 256 square inches here.
                            equipTemplate.OffestDistanceIn = lenInches + (canDiam / 2.0) + 5.0;
                            equipTemplate.WindDragCoefficient = pChild2.WindDragCoefficient;
                            equipTemplate.WindAreaIn2 = canDiam * canDiam;
                        }
                        LoadCase.EquipmentTemplate dup;
                        if (template.TryGet(equipTemplate.SizeKey, out dup))
                        {
                            cErrors.Add("Duplicate Equipment Size key " + equipTemplate.SizeKey + " in Equipment " + template.Name);
                        }
                        template.Add(equipTemplate);
                    }
                    else
                    {
                        cErrors.Add("Non-equipment found in equipment folder \"" + pChild.DisplayedName() + "\" of type \"" + pChild2.GetSchemaKey() + "\" named \"" + pChild2.DisplayedName() + "\"");
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// The area is the height times the larger of width and depth, plus the same measure for
        /// every nested generic equipment at any depth. For example, a 30-inch tall item that is 10
        /// inches wide and 12 inches deep gives 360, plus its children's areas.
        /// </summary>
        private double GetWindArea(PPLGenericEquipment pEquipment)
        {
            double dArea = 0;
            double dDia = pEquipment.GetValueDouble("DiameterOrWidthInInches");
            double dDepth = pEquipment.DepthInInches;
            double dHeight = pEquipment.HeightInInches;
            dArea = dHeight * Math.Max(dDia, dDepth);
            foreach (PPLElement pChild in pEquipment.Children)
            {
                if (pChild is PPLGenericEquipment)
                {
                    dArea += GetWindArea(pChild as PPLGenericEquipment);
                }
            }
            return dArea;
        }

        /// <summary>
        /// Adds this item's "Weight" to the weights of all nested generic equipment, recursively;
        /// other child types add nothing.
        /// </summary>
        private double GetWeight(PPLGenericEquipment pEquipment)
        {
            double weight = pEquipment.GetValueDouble("Weight");
            foreach (PPLElement pChild in pEquipment.Children)
            {
                if (pChild is PPLGenericEquipment)
                {
                    weight += GetWeight(pChild as PPLGenericEquipment);
                }
            }
            return weight;
        }


        /// <summary>
        /// Each non-note child must be an anchor with exactly one child, a guy brace. That guy
        /// becomes a GuyTemplate with its name as the key and "RTS Strength" as the capacity. Names
        /// are not checked for duplicates here, and any other shape adds an error and is skipped.
        /// </summary>
        private void AddAvailableGuys(LoadCase pLoadCase, PPLCatalogFolder pFolder)
        {
            foreach (PPLElement pChild in pFolder.Children)
            {
                bool bLegal = false;

                if (pChild is PPLNotes)
                    continue;
                
                // The child-count check is what makes Children[0] safe to read in the else branch.
                if (pChild is PPLAnchor && pChild.Children.Count == 1 && pChild.Children[0] is PPLGuyBrace)
                    bLegal = true;
                
                if (!bLegal)
                {
                    cErrors.Add("Guys section must contain only guy assemblies (one anchor with one guy).");
                    continue;
                }
                else
                {
                        LoadCase.GuyTemplate gt = new LoadCase.GuyTemplate();
                        PPLGuyBrace pGuy = pChild.Children[0] as PPLGuyBrace;
                        gt.Key = pGuy.DisplayedName();
                        gt.Capacity = pGuy.GetValueDouble("RTS Strength");
                        gt.Aux = pGuy.Guid.ToString();
                        pLoadCase.AvailableGuys.Add( gt );
                }
            }
        }

        /// <summary>
        /// Matching is by substring on the trimmed upper-case text, tested in the order shown, so
        /// the first match wins; "GO 95" gives GO_95, and text matching nothing gives Other.
        /// </summary>
        private OCalcLE_Engine.LoadCase.STANDARDS_BODY ParseStandards(string pValue)
        {
            string test = pValue.ToUpper().Trim();
            if (test.Contains("NESC"))
                return OCalcLE_Engine.LoadCase.STANDARDS_BODY.NESC;
            else if (test.Contains("95"))
                return OCalcLE_Engine.LoadCase.STANDARDS_BODY.GO_95;
            else if (test.Contains("7000"))
                return OCalcLE_Engine.LoadCase.STANDARDS_BODY.ASNZS_7000;
            else if (test.Contains("CSA"))
                return OCalcLE_Engine.LoadCase.STANDARDS_BODY.CSA;
            else if (test.Contains("ASCE"))
                return OCalcLE_Engine.LoadCase.STANDARDS_BODY.ASCE;
            else
                return OCalcLE_Engine.LoadCase.STANDARDS_BODY.Other;
        }

        /// <summary>
        /// Matching uses upper-case prefixes such as "HEAV" or "LIG", so either "Heavy" or "Light"
        /// matches anywhere in the text; text matching nothing gives Unset.
        /// </summary>
        private OCalcLE_Engine.LoadCase.DISTRICT ParseDistrict(string pValue)
        {
            string test = pValue.ToUpper().Trim();
            if (test.Contains("HEAV"))
                return OCalcLE_Engine.LoadCase.DISTRICT.Heavy;
            else if (test.Contains("MED"))
                return OCalcLE_Engine.LoadCase.DISTRICT.Medium;
            else if (test.Contains("LIG"))
                return OCalcLE_Engine.LoadCase.DISTRICT.Light;
            else if (test.Contains("WARM"))
                return OCalcLE_Engine.LoadCase.DISTRICT.Warm_Island;
            else
                return OCalcLE_Engine.LoadCase.DISTRICT.Unset;
        }

        /// <summary>
        /// Text containing "CSA" picks a CSA grade by looking for "3", then "2", and otherwise
        /// gives CSA_1. Without "CSA", the single letters A, B, C and F are searched in that order
        /// anywhere in the text, and the first one found decides; "C" alone gives C.
        /// </summary>
        private OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE ParseGrade(string pValue)
        {
            string test = pValue.ToUpper().Trim();
            if (test.Contains("CSA"))
            {
                if (test.Contains("3"))
                    return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.CSA_3;
                else if (test.Contains("2"))
                    return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.CSA_2;
                else
                    return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.CSA_1;
            }
            else if (test.Contains("A"))
                return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.A;
            else if (test.Contains("B"))
                return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.B;
            else if (test.Contains("C"))
                return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.C;
            else if (test.Contains("F"))
                return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.F;
            else
                return OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE.NA;
        }

        /// <summary>
        /// Only text containing "250" maps to a rule. "ALT" is tested before "B" so that alternate
        /// text containing B still gives Rule_250B_Alternate; "250C" gives Rule_250C. Any other
        /// text, including text with "250" but no known letter, reaches the NA return.
        /// </summary>
        private OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY ParseRule(string pValue)
        {
            string test = pValue.ToUpper().Trim();
            if (test.Contains("250"))
            {
                if (test.Contains("ALT"))
                    return OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY.Rule_250B_Alternate;
                else if (test.Contains("B"))
                    return OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY.Rule_250B;
                else if (test.Contains("C"))
                    return OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY.Rule_250C;
                else if (test.Contains("D"))
                    return OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY.Rule_250D;
            }
            return OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY.NA;
        }

    }
}
