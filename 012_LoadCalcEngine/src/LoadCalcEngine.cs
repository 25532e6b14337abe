/*
 * Converts a load-calculation analysis and its schema into OCalcLE_Engine objects, runs a
 * groundline capacity calculation, and writes the results back onto the analysis.
 * LoadCaseDataExchange moves load case settings between an engine LoadCase and a string
 * dictionary. WoodPoleKeyHelperAdvanced splits comma-separated pole keys, matches them against the
 * predefined species and length/class tables, and derives default pole length and setting depth.
 * Calculator.Calculate builds the engine environment, pole, structure type, guy groups and load
 * sources in that order. It then stores utilization, worst wind angle and guy status on the
 * analysis, and writes a text trace into cDetails when that list exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using OCalcLE_Engine;
using LoadCalc;

namespace LoadCalcEngine
{
	/// <summary>
	/// Only a container for the nested helper types; it holds no state of its own.
	/// </summary>
	public class LoadCalcEngine
	{
		#region LoadCaseDataExchange
		/// <summary>
		/// Stateless converter between the engine's LoadCase properties and the string dictionary
		/// kept as a schema load case's AnalysisEnvironment.
		/// </summary>
		public static class LoadCaseDataExchange
		{
			/// <summary>
			/// Empties the target dictionary first, so the result holds exactly these keys and
			/// nothing left from earlier contents. Every value is written with ToString, which is
			/// the text form RestoreLoadCase parses back.
			/// </summary>
			public static void SaveLoadCase(OCalcLE_Engine.LoadCase AnalysisEnvironment, Dictionary<string, string> pWriter)
			{
				pWriter.Clear();

				pWriter.Add("WindSpeedMPH", AnalysisEnvironment.WindSpeedMPH.ToString());
				pWriter.Add("IceThicknessIn", AnalysisEnvironment.IceThicknessIn.ToString());
				pWriter.Add("IceDensityLbsIn3", AnalysisEnvironment.IceDensityLbsIn3.ToString());
				pWriter.Add("StandardsBody", AnalysisEnvironment.StandardsBody.ToString());
				pWriter.Add("WindDistrict", AnalysisEnvironment.WindDistrict.ToString());
				pWriter.Add("WindCalculation", AnalysisEnvironment.WindCalculation.ToString());
				pWriter.Add("PoleStrengthFactor", AnalysisEnvironment.PoleStrengthFactor.ToString());
				pWriter.Add("PoleWindLoadFactor", AnalysisEnvironment.PoleWindLoadFactor.ToString());
				pWriter.Add("VerticalLoadFactor", AnalysisEnvironment.VerticalLoadFactor.ToString());
				pWriter.Add("WireUnguyedTangentLoadFactor", AnalysisEnvironment.WireUnguyedTangentLoadFactor.ToString());
				pWriter.Add("WireGuyedAngleOrJunctionTensionLF", AnalysisEnvironment.WireGuyedAngleOrJunctionTensionLF.ToString());
				pWriter.Add("WireGuyedDeadendLoadFactor", AnalysisEnvironment.WireGuyedDeadendLoadFactor.ToString());
				pWriter.Add("ConstructionGrade", AnalysisEnvironment.ConstructionGrade.ToString());
				pWriter.Add("AtCrossing", AnalysisEnvironment.AtCrossing.ToString());
				pWriter.Add("WindRuleToApply", AnalysisEnvironment.WindRuleToApply.ToString());
				pWriter.Add("SoilClass", AnalysisEnvironment.SoilClass.ToString());
				pWriter.Add("ApplyFSR_Per_ANSI", AnalysisEnvironment.ApplyFSR_Per_ANSI.ToString());

				pWriter.Add("PDelta", AnalysisEnvironment.PDelta.ToString());
				pWriter.Add("CrossarmAllowance", AnalysisEnvironment.CrossarmAllowance.ToString());
			}

			/// <summary>
			/// Numeric fields go through DVal and fall back to a default when missing or
			/// unparseable. Enum and boolean fields use the indexer directly, so a missing key
			/// raises KeyNotFoundException, and text that is not an enum member name makes
			/// Enum.Parse throw.
			/// </summary>
			public static void RestoreLoadCase(OCalcLE_Engine.LoadCase AnalysisEnvironment, Dictionary<string, string> pReader)
			{
				// These three numeric fields fall back to 0 when absent, unlike the load factors
				// below, which fall back to 1 or higher.
				AnalysisEnvironment.WindSpeedMPH = DVal(pReader, "WindSpeedMPH");
				AnalysisEnvironment.IceThicknessIn = DVal(pReader, "IceThicknessIn");
				AnalysisEnvironment.IceDensityLbsIn3 = DVal(pReader, "IceDensityLbsIn3");

				string lEnumText = pReader["StandardsBody"].ToString();
				AnalysisEnvironment.StandardsBody = (OCalcLE_Engine.LoadCase.STANDARDS_BODY)Enum.Parse(typeof(OCalcLE_Engine.LoadCase.STANDARDS_BODY), lEnumText);

				lEnumText = pReader["WindDistrict"].ToString();
				AnalysisEnvironment.WindDistrict = (OCalcLE_Engine.LoadCase.DISTRICT)Enum.Parse(typeof(OCalcLE_Engine.LoadCase.DISTRICT),lEnumText);

				lEnumText = pReader["WindCalculation"].ToString();
				AnalysisEnvironment.WindCalculation = (OCalcLE_Engine.LoadCase.WIND_CALCULATION)Enum.Parse(typeof(OCalcLE_Engine.LoadCase.WIND_CALCULATION), lEnumText); 
				// Absent strength, wind and vertical factors become 1, which leaves loads
				// unscaled.
				AnalysisEnvironment.PoleStrengthFactor = DVal(pReader, "PoleStrengthFactor",1);
				AnalysisEnvironment.PoleWindLoadFactor = DVal(pReader, "PoleWindLoadFactor", 1);
				AnalysisEnvironment.VerticalLoadFactor = DVal(pReader, "VerticalLoadFactor", 1);

//				We cannot lower these further due to the intrinsic strength of the guy wire
				AnalysisEnvironment.WireGuyedAngleOrJunctionTensionLF = DVal(pReader, "WireGuyedAngleOrJunctionTensionLF", 1.65);
				// The unguyed tangent default is 1.1, lower than the 1.65 used for both guyed
				// cases.
				AnalysisEnvironment.WireUnguyedTangentLoadFactor = DVal(pReader, "WireUnguyedTangentLoadFactor", 1.1);
				AnalysisEnvironment.WireGuyedDeadendLoadFactor = DVal(pReader, "WireGuyedDeadendLoadFactor", 1.65);

				lEnumText = pReader["ConstructionGrade"].ToString();
				AnalysisEnvironment.ConstructionGrade = (OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE)Enum.Parse(typeof(OCalcLE_Engine.LoadCase.CONSRUCTION_GRADE), lEnumText);
				// Convert.ToBoolean accepts "True"/"False" in any letter case, which matches the
				// text bool.ToString writes in SaveLoadCase.
				AnalysisEnvironment.AtCrossing = Convert.ToBoolean(pReader["AtCrossing"]);

				lEnumText = pReader["WindRuleToApply"].ToString();
				AnalysisEnvironment.WindRuleToApply = (OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY)Enum.Parse(typeof(OCalcLE_Engine.LoadCase.WIND_RULE_TO_APPLY), lEnumText);

				lEnumText = pReader["SoilClass"].ToString();
				AnalysisEnvironment.SoilClass = (OCalcLE_Engine.LoadCase.SOIL_CLASS)Enum.Parse(typeof(OCalcLE_Engine.LoadCase.SOIL_CLASS), lEnumText);

				AnalysisEnvironment.ApplyFSR_Per_ANSI = Convert.ToBoolean(pReader["ApplyFSR_Per_ANSI"]);

				// PDelta and CrossarmAllowance default to 0, so dictionaries written without these
				// two keys still restore.
				AnalysisEnvironment.PDelta = DVal(pReader, "PDelta", 0);
				AnalysisEnvironment.CrossarmAllowance = DVal(pReader, "CrossarmAllowance", 0);
			}

			/// <summary>
			/// Returns pDefault in three cases: the key is absent, its value is null, or
			/// double.TryParse rejects the text. For example, "12.5" gives 12.5 and "abc" gives
			/// pDefault, so a bad number never throws here.
			/// </summary>
			private static double DVal(Dictionary<string, string> pData, string pKey, double pDefault = 0.0)
			{
				string val;
				if (!pData.TryGetValue(pKey, out val))
					return pDefault;
				if (val == null)
					return pDefault;
				double valD;
				if (double.TryParse(val, out valD))
					return valD;
				return pDefault;
			}
		}
		#endregion
		#region PoleKeyHelperAdvanced
		/// <summary>
		/// Holds the four parts of a wood pole key (standards body, length, class, species). After
		/// ParseWoodPoleKey it also holds the matched species record and length/class dimensions.
		/// </summary>
		public class WoodPoleKeyHelperAdvanced
		{
			public enum STANDARDS_BODY { ANSI, CSA };

			/// <summary>
			/// A new helper starts as ANSI until ParseStandardsBody assigns a body.
			/// </summary>
			public WoodPoleKeyHelperAdvanced()
			{
				StandardsBody = STANDARDS_BODY.ANSI;
			}

			public WoodPoleKeyHelperAdvanced.STANDARDS_BODY StandardsBody { get; set; }
			public string Length{get;set;}
			public string Class{get;set;}
			public string Species{get;set;}

			/// <summary>
			/// A manufactured pole listed under the key gives its total length directly. Any other
			/// key is parsed as a wood pole key, and its Length term is taken as feet. For example,
			/// a 45 ft pole gives 45 * 12 = 540 inches. A non-numeric Length term throws.
			/// </summary>
			public static double GetTotalPoleLengthIn(LoadCalc.Analysis pAnalysis, Schema pSchema, bool pVerifyPoleSpecs = true)
			{
		//			Work out the implied pole geometry
				double retVal;
				ManufacturedPole manPole;
				if (pSchema.ManufacturedPoles.TryGet(pAnalysis.PoleKey, out manPole))
				{
					retVal = manPole.TotalLenFt * 12.0;
				}
				else
				{
					WoodPoleKeyHelperAdvanced poleHelper = new WoodPoleKeyHelperAdvanced();
					poleHelper.ParseWoodPoleKey(pAnalysis.PoleKey,pVerifyPoleSpecs);
					if (!Double.TryParse(poleHelper.Length, out retVal))
						throw new Exception("Unable to parse length as a number " + poleHelper.Length);
					retVal *= 12.0;
				}
				return retVal;
			}
			/// <summary>
			/// The depth always uses the total pole length from GetTotalPoleLengthIn and the
			/// StandardsBody text from the analysis's load case. Throws if the load case or that
			/// key is missing.
			/// </summary>
			public static double GetDefaultSettingDepthIn(LoadCalc.Analysis pAnalysis, Schema pSchema, bool pVerifyPoleSpecs = true)
			{
				double poleLenIn = GetTotalPoleLengthIn(pAnalysis, pSchema, pVerifyPoleSpecs);

				LoadCalc.LoadCase loadCase;
				if (!pSchema.LoadCases.TryGet(pAnalysis.EnvironmentKey, out loadCase))
					throw new Exception("Unable to get load case " + pAnalysis.EnvironmentKey);

				string standardsBody;
				if (!loadCase.AnalysisEnvironment.TryGetValue("StandardsBody", out standardsBody))
					throw new Exception("Unable to get standards body from LoadCase");

				OCalcLE_Engine.LoadCase.STANDARDS_BODY body = OCalcLE_Engine.LoadCase.STANDARDS_BODY.NESC;
				// Any standards body text containing "95" selects GO_95, and everything else
				// selects NESC. Soil class 5 is always used for the default depth.
				if (standardsBody.Contains("95"))
					body = OCalcLE_Engine.LoadCase.STANDARDS_BODY.GO_95;

				double retVal = OCalcLE_Engine.Pole.GetDefaultDepth(poleLenIn, body, OCalcLE_Engine.LoadCase.SOIL_CLASS.Class_5);
				return retVal;
			}
			/// <summary>
			/// Length above ground is total length minus default setting depth. For example, 540
			/// inches total with a 72 inch depth gives 468 inches. GetTotalPoleLengthIn runs twice
			/// here, once directly and once inside GetDefaultSettingDepthIn.
			/// </summary>
			public static double GetDefaultLengthAglIn(LoadCalc.Analysis pAnalysis, Schema pSchema, bool pVerifyPoleSpecs = true)
			{
				double poleLenIn = GetTotalPoleLengthIn(pAnalysis, pSchema, pVerifyPoleSpecs);
				double settingDepth = GetDefaultSettingDepthIn(pAnalysis, pSchema, pVerifyPoleSpecs);

				double retVal = poleLenIn - settingDepth;
				return retVal;
			}

			/// <summary>
			/// Only the exact, case-sensitive strings "ANSI" and "CSA" are accepted; anything else
			/// throws ArgumentException.
			/// </summary>
			public void ParseStandardsBody(string pStandard)
			{
				if (pStandard == "ANSI")
				{
					StandardsBody = STANDARDS_BODY.ANSI;
				}
				else if (pStandard == "CSA")
				{
					StandardsBody = STANDARDS_BODY.CSA;
				}
				else
					throw new ArgumentException("Bad standards body " + pStandard);
			}
			/// <summary>
			/// Builds the same four-term comma order that ParseWoodPoleKey expects, so formatting a
			/// parsed key gives back its terms.
			/// </summary>
			public string GetWoodPoleKey()
			{
				return StandardsBody + "," + Length + "," + Class + "," + Species;
			}
			/// <summary>
			/// Expects exactly four comma-separated terms, for example "ANSI,40,4,S": body, length
			/// in feet, class, species. A species matches a table entry by Name, or by Code when
			/// the code is not empty.
			/// </summary>
			public void ParseWoodPoleKey(string pKey, bool pVerify = false)
			{
				string[] terms = pKey.Split(new char[]{','});
				if (terms.Length != 4)
					throw new ArgumentException("Key is incomplete");
				ParseStandardsBody(terms[0]);
				Length = terms[1];
				Class = terms[2];
				Species = terms[3];

				// CSA and ANSI branches run the same search over their own species list.
				if (StandardsBody == STANDARDS_BODY.CSA)
				{
					foreach(var item in PredefinedWoodPoles.CSA)
					{
						if (item.Name == Species || (item.Code.Length > 0 && item.Code == Species))
						{
							cWoodPole = item;
							// The species' Table name picks the list of length/class definitions,
							// and a definition needs both the integer length and the class string
							// to match.
							List<LengthClass.PoleDef> classDefs = LengthClass.cPoleLengthClass[item.Table];
							bool bFound = false;
							int len;
							// A Length that is not an integer throws here even when pVerify is
							// false, but only after a matching species has been found.
							if (!Int32.TryParse(Length, out len))
								throw new ArgumentException("Value of Length invalid " + Length + " in " + item.Table);
							foreach(var def in classDefs)
							{
								if (def.cLengthFt == len && def.cClass == Class)
								{
									cDimensions = def;
									bFound = true;
									break;
								}
							}
							// When verifying, the first matching species decides the outcome: a
							// matching length/class returns, otherwise it throws. Without
							// verifying, a miss moves on to the next species that matches by name
							// or code.
							if (pVerify)
							{
								if (!bFound)
									throw new ArgumentException("Value of Length and Class not found in " + item.Table);
								return;
							}
							if (bFound)
								return;
						}
					}
					// Only CSA gets its own "not a valid CSA species" message here. An unmatched
					// ANSI species, when verifying, reaches the generic throw below.
					if (pVerify)
						throw new ArgumentException(Species + " is not a valid CSA species");
				}
				else
				{
					foreach(var item in PredefinedWoodPoles.ANSI)
					{
						if (item.Name == Species || (item.Code.Length > 0 && item.Code == Species))
						{
							cWoodPole = item;
							List<LengthClass.PoleDef> classDefs = LengthClass.cPoleLengthClass[item.Table];
							bool bFound = false;
							int len;
							if (!Int32.TryParse(Length, out len))
								throw new ArgumentException("Value of Length invalid " + Length + " in " + item.Table);
							foreach(var def in classDefs)
							{
								if (def.cLengthFt == len && def.cClass == Class)
								{
									cDimensions = def;
									bFound = true;
									break;
								}
							}
							if (pVerify)
							{
								if (!bFound)
									throw new ArgumentException("Value of Length and Class not found in " + item.Table);
								return;
							}
							if (bFound)
								return;
						}
					}
				}
				// This point is reached when no species entry produced a matching length/class.
				// With pVerify it always throws. Without it, the key is still accepted with
				// fallback data.
				if (pVerify)
					throw new ArgumentException(Species + " is not a valid species for " + StandardsBody);
				else
				{
				//	Add it as a unknown
					if (StandardsBody == STANDARDS_BODY.ANSI)
					{
						// Fallback species is the first list entry unless one matches by Name.
						// Matching by Code is not done here.
						cWoodPole = PredefinedWoodPoles.ANSI[0];
						for(int i = 0;i < PredefinedWoodPoles.ANSI.Count;i++)
						{
							if (PredefinedWoodPoles.ANSI[i].Name == Species)
							{
								cWoodPole = PredefinedWoodPoles.ANSI[i];
								break;
							}
						}
					}
					else
					{
						cWoodPole = PredefinedWoodPoles.CSA[0];
						for(int i = 0;i < PredefinedWoodPoles.CSA.Count;i++)
						{
							if (PredefinedWoodPoles.CSA[i].Name == Species)
							{
								cWoodPole = PredefinedWoodPoles.CSA[i];
								break;
							}
						}
					}
					cDimensions = new LengthClass.PoleDef((int)Math.Round(Convert.ToDouble(Length)),Class,45,34);
				}
			}
			public override string ToString()
			{
				return GetWoodPoleKey();
			}
			/// <summary>
			/// Set by ParseWoodPoleKey. Calculator reads cDimensions for pole length and
			/// circumferences, and cWoodPole for MOR, MOE and FSR.
			/// </summary>
			public LengthClass.PoleDef cDimensions;
			public PredefinedWoodPoles.WoodPole cWoodPole;
		}
		#endregion
		#region Calculator
				/// <summary>
				/// Converts one analysis into engine inputs and runs the utilization calculation.
				/// Construct it with the analysis and load case, optionally assign cDetails, then
				/// call Calculate.
				/// </summary>
				public class Calculator
				{
					public Calculator(LoadCalc.Analysis pAnalysis,LoadCalc.LoadCase pLoadCase)
					{
						cAnalysis = pAnalysis;
						cLoadCase = pLoadCase;
					}
					/// <summary>
					/// Adds a three-line banner to cDetails: 80 dashes, the label, then 80 dashes.
					/// The caller must make sure cDetails is not null.
					/// </summary>
					public void DetailsHeader(string pLabel)
					{
        			    cDetails.Add(new string('-',80)); 
        			    cDetails.Add("|  " + pLabel);
        			    cDetails.Add(new string('-',80)); 
					}
		    		public bool HasCrossarms()
		    		{
		    		    foreach (var span in cAnalysis.Spans)
		    		    {
		    		        // Any span whose construction is neither ON_POLE nor EXTENSION counts as a
		    		        // crossarm. No spans means no crossarms.
		    		        if (span.Construction != CollectedSpan.ConstructionCode.ON_POLE && span.Construction != CollectedSpan.ConstructionCode.EXTENSION)
		    		        {
		    		            return true;
		    		        }
		    		    }
		    		    return false;
		    		}

        			/// <summary>
        			/// Collects distinct span bearings, rounded to 5 degrees, where the template
        			/// tension at that distance exceeds 750. The count of these, plus whether any
        			/// guys exist, decides the structure type.
        			/// </summary>
        			public OCalcLE_Engine.LoadCase.STRUCTURE_TYPE GetStructureType()
		    		{
		    		    List<int> terminations = new List<int>();
		    		    
		    		    foreach (var span in cAnalysis.Spans)
		    		    {
		    		        var template = cLoadCase.GetSpanOrDropTemplate(span);
		    		        foreach (var dn in span.DistancesAndBearings)
		    		        {
		    		            if (template.GetTensionValueAtLengthInFeet(dn.DistanceFt) > 750)
		    		            {
		    		                // Rounds to the nearest multiple of 5. For example, 93 / 5 =
		    		                // 18.6 gives 19, so 95. Math.Round uses banker's rounding, so
		    		                // 92.5 / 5 = 18.5 gives 18, so 90.
		    		                int x = (int)Math.Round(dn.BearingDeg / 5.0) * 5;
		    		                if (!terminations.Contains(x))
		    		                    terminations.Add(x);
		    		            }
		    		        }
		    		    }
		    		    // With any guy present, a single termination bearing means a dead end.
		    		    // Zero or several bearings give angle/junction.
		    		    if (cAnalysis.Guys.Count > 0)
		    		    {
		    		       if (terminations.Count == 1)
		    		            return OCalcLE_Engine.LoadCase.STRUCTURE_TYPE.GuyedDeadend;
		    		        return OCalcLE_Engine.LoadCase.STRUCTURE_TYPE.GuyedAngleOrJunction;
		    		    }
		    		    if (terminations.Count > 2)
		    		        return OCalcLE_Engine.LoadCase.STRUCTURE_TYPE.GuyedAngleOrJunction;
		    		    // Two bearings count as tangent only when their difference lies strictly
		    		    // between 170 and 190. For example, 0 and 180 give 180, which is tangent.
		    		    // 0 and 170 give 170, which is angle/junction.
		    		    if (terminations.Count == 2)
		    		    {
		    		         int d = Math.Abs(terminations[0] - terminations[1]);
		    		         if (d <= 170 || d >= 190)
		    		            return OCalcLE_Engine.LoadCase.STRUCTURE_TYPE.GuyedAngleOrJunction;
		    		         return OCalcLE_Engine.LoadCase.STRUCTURE_TYPE.Tangent;
		    		    }
		    		    // No guys and zero or one termination also falls through to
		    		    // angle/junction.
		    		    return OCalcLE_Engine.LoadCase.STRUCTURE_TYPE.GuyedAngleOrJunction;
		    		}
					/// <summary>
					/// cDetails is replaced only when pVerbose is set. Otherwise whatever list it
					/// already holds (null on a new Calculator) decides whether a trace is written.
					/// The steps run in order because guys and loads need the built pole and load
					/// case, and structure type needs cLoadCase after any SameAs switch.
					/// </summary>
					public void Calculate(LoadCalc.Schema pSchema,bool pVerbose = false,bool pVerifyPoleSpecs = true)
					{
						if (pVerbose)
							cDetails = new List<string>();
						// A case with SameAs uses its master's spans, drops, equipment and guys.
						if (cLoadCase != null && cLoadCase.SameAs != string.Empty)
							cLoadCase = pSchema.LoadCases.Get(cLoadCase.SameAs);
						OCalcLE_Engine.UtilizationCalculator calcEngine = new OCalcLE_Engine.UtilizationCalculator();
	        		    calcEngine.cHasCrossarms = HasCrossarms();
	        		    calcEngine.cLoadCase = Build_OCalcLE_Environment(pSchema);
		        		calcEngine.cPole = Build_OCalcLE_Pole(pSchema,pVerifyPoleSpecs);
		                // Structure type is set after the environment is built, because
		                // Build_OCalcLE_Environment returns a new LoadCase object and would
		                // replace a value set earlier.
		                calcEngine.cLoadCase.StructureType = GetStructureType();

        			    if (cDetails != null)
        			    {
        			        DetailsHeader("Pole");
                	       	// Reflection lists each declared property of the built pole with a
                	       	// non-null value, as "Name :  value".
                	       	foreach(var pi in calcEngine.cPole.GetType().GetTypeInfo().DeclaredProperties)
                	       	{
		                        object val = pi.GetValue(calcEngine.cPole,null);
		                        if (val != null)
		                            cDetails.Add(pi.Name + " :  " + val.ToString());
                    	    }
                            
        		        }
        		        if (cDetails != null)
        			        DetailsHeader("Applied Loads");

        				calcEngine.cGuyGroups = Build_OCalcLE_Guys(pSchema,calcEngine.cPole,calcEngine.cLoadCase);
        				calcEngine.cLoadSources = Build_OCalcLE_Loads(pSchema,calcEngine.cPole,calcEngine.cLoadCase);

        				// Utilization is computed only after guy groups and load sources are
        				// attached. The worst wind angle is read after that call returns.
        				cAnalysis.GroundlineCapacityUtilization = calcEngine.GetMaxGroundlineCapacityUtilization();
        				cAnalysis.WorstWindAngleDegrees = calcEngine.cWorstWindAngleDegrees;

        				// Guy status depends only on whether the analysis has any guys, not on
        				// their computed tensions.
        				if (cAnalysis.Guys.Count > 0)
        					cAnalysis.GuyStatus = "Guys present";
        				else
    						cAnalysis.GuyStatus = "Pole not guyed";

        		        if (cDetails != null)
        		        {
        			        DetailsHeader("Results");

		                    double linemanAllowance = calcEngine.GetLinemanAllowance();
		                    var moments = calcEngine.cPole.BendingMomentCapacityAtGroundlineFtLbs(calcEngine.cPole.ModulusOfRupture,                                                                     1.0,linemanAllowance);
            		        double wm = calcEngine.BendingMomentAtGroundlineFtLbs.BendingMagnitude;
                		    // Lineman allowance is reported only when nonzero, and P-Delta only
                		    // when positive.
                		    if (linemanAllowance != 0.0)
                		        cDetails.Add("Lineman Allowance :  " + linemanAllowance);
        	           		cDetails.Add("Moment Capacity :  " + calcEngine.cMomentCapacity);
        	           		cDetails.Add("Moment Applied :  " + calcEngine.cMomentApplied);
                           
							if (calcEngine.cLoadCase.PDelta > 0)
								cDetails.Add("P-Delta Mode :  " + calcEngine.cLoadCase.PDelta);
						}
					} // Calculate
					/// <summary>
					/// The engine load case comes from the schema entry named by the analysis's
					/// EnvironmentKey, and a missing key throws. In trace mode, the raw attributes
					/// are written into cDetails before conversion.
					/// </summary>
					private OCalcLE_Engine.LoadCase Build_OCalcLE_Environment(Schema pSchema)
					{
		                LoadCalc.LoadCase loadCase;
		                if (!pSchema.LoadCases.TryGet(cAnalysis.EnvironmentKey, out loadCase))
		                    throw new Exception("Environment " + cAnalysis.EnvironmentKey + " not found in schema");
        			    if (cDetails != null)
        			    {
	        			    DetailsHeader("LoadCase");
       		           		LoadCalc.SerializationWriterStringList writer = new LoadCalc.SerializationWriterStringList(cDetails);
		                	loadCase.SaveAttrs(writer);
		                }
		                OCalcLE_Engine.LoadCase retVal = new OCalcLE_Engine.LoadCase();
		                LoadCaseDataExchange.RestoreLoadCase(retVal,loadCase.AnalysisEnvironment);
		                return retVal;
					}
					/// <summary>
					/// Tries, in order: a schema wood pole, a schema manufactured pole, then
					/// parsing the key as a standard wood pole. The first two get radius from the
					/// measured groundline circumference and a fixed 60 inch setting depth. For
					/// example, 31.4 inches around gives a radius near 5.0 inches.
					/// </summary>
					private OCalcLE_Engine.Pole Build_OCalcLE_Pole(Schema pSchema,bool pVerifyPoleSpecs = true)
					{
		    			OCalcLE_Engine.Pole retVal = new OCalcLE_Engine.Pole();
        				LoadCalc.WoodPole woodPole;
        				ManufacturedPole	manPole;
        				if (pSchema.WoodPoles.TryGet(cAnalysis.PoleKey, out woodPole))
        				{
        							// Known wood pole
        					retVal.Name = cAnalysis.PoleKey;
	        				// Schema wood poles are rated by modulus of rupture rather than
	        				// ultimate capacity.
	        				retVal.UseUltimateCapacity = false;
			                retVal.WindDragCoefficicent = 1.0;
			                retVal.SpeciesOrMaterial = cAnalysis.PoleKey;
			                retVal.ModulusOfRupture = (double)woodPole.MOR;
			                retVal.ElasticModulus = (double)woodPole.MOE;
    		                retVal.ANSI_FsrRatio = woodPole.FSR;
        		            retVal.RadiusAtButtInInches = cAnalysis.GroundlineCircumferenceIn / (2.0 * Math.PI);
            		        retVal.RadiusAtGroundlineInInches = retVal.RadiusAtButtInInches;
                    		retVal.SettingDepthInInches = 60;
                    		retVal.LengthInInches = cAnalysis.LengthAboveGroundlineIn + retVal.SettingDepthInInches;
                    		return retVal;
        				}
        			   	if (pSchema.ManufacturedPoles.TryGet(cAnalysis.PoleKey, out manPole))
		        		{
        						// Engineered pole
		        	           	// Known manufactuered pole
		        	        retVal.Name = cAnalysis.PoleKey;
        			        // Manufactured poles use their listed moment capacity as ultimate
        			        // capacity instead of wood strength values.
        			        retVal.UseUltimateCapacity = true;
		        		    retVal.UltimateCapacyFtLbs = manPole.MomentCap;
        					retVal.WindDragCoefficicent = 1.0;
        			       	retVal.SpeciesOrMaterial = cAnalysis.PoleKey;
		            		retVal.RadiusAtButtInInches = cAnalysis.GroundlineCircumferenceIn / (2.0 * Math.PI);
		                	retVal.RadiusAtGroundlineInInches = retVal.RadiusAtButtInInches;
					        retVal.SettingDepthInInches = 60;
		                	retVal.LengthInInches = cAnalysis.LengthAboveGroundlineIn + retVal.SettingDepthInInches;
		                	return retVal;
        				}
        			    try
        			    {
			                WoodPoleKeyHelperAdvanced woodHelp = new WoodPoleKeyHelperAdvanced();
			                woodHelp.ParseWoodPoleKey(cAnalysis.PoleKey,pVerifyPoleSpecs);
	                		retVal.Name = woodHelp.ToString();
	                		retVal.PoleClass = woodHelp.Class;
	        				retVal.UseUltimateCapacity = false;
			                retVal.WindDragCoefficicent = 1.0;
			                retVal.SpeciesOrMaterial = cAnalysis.PoleKey;
			                retVal.ModulusOfRupture = (double)woodHelp.cWoodPole.MOR;
			                retVal.ElasticModulus = (double)woodHelp.cWoodPole.MOE;
    		                retVal.ANSI_FsrRatio = woodHelp.cWoodPole.FSR;
                    		// For a parsed key, length comes from the table length and setting
                    		// depth is whatever remains below the measured height above ground.
                    		// For example, a 40 ft pole is 480 inches, and 420 inches above ground
                    		// leaves 60 inches of depth.
                    		retVal.LengthInInches = (double)(woodHelp.cDimensions.cLengthFt * 12);
                    		retVal.SettingDepthInInches = retVal.LengthInInches - cAnalysis.LengthAboveGroundlineIn;

                    		retVal.SetCircumAtTipIn(woodHelp.cDimensions.cCircumAtTipIn);
                    		retVal.SetCircumAt6FtMarkIn(woodHelp.cDimensions.cCircumAt6FtMarkIn);
                    		retVal.SetRadiusAtGroundline();
            		        // The groundline radius from SetRadiusAtGroundline is then replaced by
            		        // the radius from the measured circumference.
            		        retVal.RadiusAtGroundlineInInches = cAnalysis.GroundlineCircumferenceIn / (2.0 * Math.PI);

                    		return retVal;
    					}
    					catch
    					{
    					}

                        throw new Exception("Pole " + cAnalysis.PoleKey + " not found in schema or standard poles");
					}
					/// <summary>
					/// Pads with spaces to exactly pWidth characters, or truncates with an
					/// ellipsis. For example, "abc" at width 5 becomes "abc  ". "abcdef" becomes
					/// "abcd…". A value exactly pWidth long is also truncated, so "abcde" becomes
					/// "abcd…".
					/// </summary>
					private string Pad(string pValue,int pWidth)
					{
						if (pValue.Length >= pWidth)
							pValue = pValue.Substring(0,pWidth - 1) + "…";
						while (pValue.Length < pWidth)
							pValue += " ";
						return pValue;
					}
        			/// <summary>
        			/// Each collected guy becomes one engine guy, or two for SPAN_HEAD guys. Every
        			/// engine guy joins the first existing group whose BelongsInGroup accepts it,
        			/// or else starts a new group.
        			/// </summary>
        			private List<OCalcLE_Engine.GuyGroup> Build_OCalcLE_Guys(Schema pSchema, OCalcLE_Engine.Pole pPole,OCalcLE_Engine.LoadCase pLoadCase)
					{
        				List<OCalcLE_Engine.GuyGroup> retVal = new List<OCalcLE_Engine.GuyGroup>();
				        foreach(var guy in cAnalysis.Guys)
		    		    {
		    		        if (cLoadCase != null)
		    		            guy.TestValid(cLoadCase);


        					// The first pass always runs. The second pass runs only for SPAN_HEAD
        					// guys and adds a copy pointing the opposite way.
        					for(int i = 0;i < 2;i++)
        					{
        						if (i != 0 && guy.Type != CollectedGuy.GuyType.SPAN_HEAD)
        							break;
				        		OCalcLE_Engine.GuyGroup.Guy oGuy = new OCalcLE_Engine.GuyGroup.Guy();
								oGuy.Type = (OCalcLE_Engine.GuyGroup.Guy.GuyType)guy.Type;
       							oGuy.Key = guy.Key;

								oGuy.HeightIn = guy.HeightSpecification.AbsHeightInches(cAnalysis);
								oGuy.StrutHeightIn = guy.StrutHeightSpecification.AbsHeightInches(cAnalysis);
								oGuy.LeadAngleDegrees = guy.DistanceAndBearing.BearingDeg;
								if (i != 0)
								{
				        					// Reverse it
									oGuy.LeadAngleDegrees += 180.0;
									while (oGuy.LeadAngleDegrees >= 360)
										oGuy.LeadAngleDegrees -= 360;
								}
								oGuy.LeadLengthIn = guy.DistanceAndBearing.DistanceInches();
		        				LoadCalc.LoadCase.GuyTemplate template;
		        				// Allowed tension comes from the guy template capacity. With no
		        				// template, pushbraces get 100000000 and all other guy types get
		        				// 1000.
		        				if (cLoadCase.AvailableGuys.TryGet(guy.Key, out template))
        							oGuy.AllowedTension = template.Capacity;
        						else if (oGuy.Type == OCalcLE_Engine.GuyGroup.Guy.GuyType.PUSHBRACE)
        							oGuy.AllowedTension = 100000000.0;
        						else
       								oGuy.AllowedTension = 1000;
        						bool fFound = false;
		        				foreach(OCalcLE_Engine.GuyGroup group in retVal)
		        				{
		        					if (group.BelongsInGroup(oGuy))
		        					{
		        						group.Guys.Add(oGuy);
		        						fFound = true;
		        						break;
		        					}
		        				}
		        				if (!fFound)
		        				{
		        					OCalcLE_Engine.GuyGroup group = new OCalcLE_Engine.GuyGroup();
		        					group.Guys.Add(oGuy);
		        					retVal.Add(group);
		        				}
	        				}
				        }
				        return retVal;
				    }
					/// <summary>
					/// Each distance/bearing entry of a span becomes its own SpanLoadSource, so a
					/// span with two entries adds two loads. Each piece of equipment adds one
					/// EquipmentLoadSource.
					/// </summary>
					private List<OCalcLE_Engine.LoadSource> Build_OCalcLE_Loads(Schema pSchema,OCalcLE_Engine.Pole pPole,OCalcLE_Engine.LoadCase pLoadCase)
					{
       				    List<OCalcLE_Engine.LoadSource> retVal = new List<OCalcLE_Engine.LoadSource>();
				        foreach(var span in cAnalysis.Spans)
		    		    {
		    		        if (cLoadCase != null)
		    		            span.TestValid(cLoadCase);

    				        var template = cLoadCase.GetSpanOrDropTemplate(span);
 				    	    foreach(var dab in span.DistancesAndBearings)
			    		    {
		        			    	var load = new OCalcLE_Engine.SpanLoadSource(pPole);
		        			    	double	determined_add = 0;
		        			    	// Spans with any construction other than ON_POLE are placed 10
		        			    	// inches above their specified height.
		        			    	if (span.Construction != LoadCalc.CollectedSpan.ConstructionCode.ON_POLE)
		        			    	    determined_add = 10.0;
        						// Height above groundline is the span's absolute height plus any
        						// 10 inch construction offset.
        						load.HeightFromGroundlineInInches = span.HeightSpecification.AbsHeightInches(cAnalysis) +  determined_add;
							    load.Quantity = span.Count;
        						load.Name = span.ToString();

    					    	load.SpanAngleInDegrees = dab.BearingDeg;
	       						load.DiameterInInches = template.CrossSectionIn;
    							load.SpanLengthInInches = dab.DistanceInches();
		        			    // Tension is read from the template at this entry's distance, so
		        			    // entries of one span can carry different tensions.
		        			    load.TensionInLbs = template.GetTensionValueAtLengthInFeet(dab.DistanceFt);

								retVal.Add(load);
        			    	    if (cDetails != null)
        			    	    {
	        			    	    cDetails.Add(load.ToString());
        			                // The trace sweeps the shared load case's wind angle from 0 in
        			                // steps of cWindIncrementDegrees, then restores the saved
        			                // angle. This keeps the sweep from leaving a changed angle for
        			                // the calculation.
        			                int saveWindAngle = pLoadCase.cWindAngleDegrees;
	        			    	    var sbAngle = new System.Text.StringBuilder();
		        			    	var sbMoment = new System.Text.StringBuilder();
			                        int j = 0;
    	        			    	pLoadCase.cWindAngleDegrees = 0;
    	        			    	while(pLoadCase.cWindAngleDegrees < 360)
                                {
            		        			if (j == 0)
            		        			{
        	    		        			sbAngle.Append(" Wind Angle:");
	        	    	        			sbMoment.Append("Wind Moment:");
                        					}
            		                		sbAngle.Append(Pad(pLoadCase.cWindAngleDegrees.ToString(),10));
	            	                        OCalcLE_Engine.ForceSummary forces = load.BuildForceSummary(pLoadCase);
                                        double h = forces.cHeightOfActualForceAboveGLinInches / 12.0; // Height is in feet
	                                    // Wind moment is the horizontal wind force times its
	                                    // height in feet. For example, 100 lbs at 360 inches (30
	                                    // ft) gives 3000 ft-lbs.
	                                    double windMomentFtLbs = forces.cWindLoadComponent.ForceHorizontalMagnitude * h; // Wm=wh
    	                               					double wa = forces.cWindLoadComponent.ForceHorizontalAngle * 180.0 / Math.PI;
    	          		                sbMoment.Append(Pad(Math.Round(windMomentFtLbs).ToString(),10));
		                               	j++;
      	                			    // Each full row holds six angles. Any partial row left
      	                			    // after the sweep is written after the loop.
      	                			    if (j >= 6)
       	              				    {
       	                			        cDetails.Add(sbAngle.ToString());
       	                			       	cDetails.Add(sbMoment.ToString());
           			                        sbAngle.Clear();
               			               		sbMoment.Clear();
                   	                        j = 0;
			                            }
            			                pLoadCase.cWindAngleDegrees += OCalcLE_Engine.LoadCase.cWindIncrementDegrees;
                                    }
                                    if (j != 0)
        			                {
             			                cDetails.Add(sbAngle.ToString());
            			                cDetails.Add(sbMoment.ToString());
            			            }
            			            pLoadCase.cWindAngleDegrees = saveWindAngle;
								}
        			    }
		            }
				    foreach(var equipment in cAnalysis.Equipment)
	    		    {
	    		        if (cLoadCase != null)
	    		            equipment.TestValid(cLoadCase);

				        // Get is used on the equipment type and size with no TryGet fallback, so
				        // the lookups depend on the templates being present.
				        var template = cLoadCase.AvailableEquipment.Get(equipment.EquipmentTypeKey);
				        var size = template.Get(equipment.EquipmentSizeKey);

						var load = new OCalcLE_Engine.EquipmentLoadSource(pPole);
						load.HeightFromGroundlineInInches = equipment.HeightSpecification.AbsHeightInches(cAnalysis);
						load.Quantity = equipment.Count;
						load.Name = equipment.ToString();

						load.AngleInDegrees = equipment.BearingDeg;
						load.OffsetInInches = size.OffestDistanceIn;
      						load.WeightPerUnitInLbs = size.WeightPerUnitLbs;
						// Wind area is modelled as a square. For example, 144 square inches gives
						// a width and height of 12 inches each.
						load.WidthInInches = Math.Sqrt(size.WindAreaIn2);
						load.HeightInInches = Math.Sqrt(size.WindAreaIn2);
						load.WindDragCoefficient = size.WindDragCoefficient;

						retVal.Add(load);
        			    if (cDetails != null)
 	        			   cDetails.Add(load.ToString());
       				}
					return retVal;
					}
					/// <summary>
					/// Analysis being calculated; Calculate writes its utilization, worst wind
					/// angle and guy status back here.
					/// </summary>
					LoadCalc.Analysis cAnalysis;
					/// <summary>
					/// Load case whose templates are read; Calculate may replace it with its SameAs
					/// master.
					/// </summary>
					LoadCalc.LoadCase cLoadCase;
					/// <summary>
					/// Trace lines; left null, no trace is written.
					/// </summary>
					public List<string> cDetails;
					}
		#endregion
	}
}
