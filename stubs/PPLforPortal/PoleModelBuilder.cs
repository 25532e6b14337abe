// Stand-in for the host's portal library PPLforPortal: the pole model builder. It replaces the open pole
// with a new one built from a pole definition (species, length, class, ground line circumference, location,
// owner, code) and one element tree per attachment, copied from the given catalog templates: insulators
// (or a crossarm with insulators) at their heights carrying the fore and back spans, equipment, guys with
// their anchors, risers. Heights come from the attachments' levels and the framing spacings. Each element's
// CoordinateZ (inches) and CoordinateA (radians) are relative to its parent, the pole's attachments' heights
// measured from the butt, as the host's real-world readers add them up.
using System;
using System.Collections.Generic;
using System.Linq;
using PPL_Lib;

namespace PPLforPortal
{
    public class PoleModelBuilder
    {
        private static readonly Dictionary<PoleAttachment.INSULATOR, string> cInsulatorKeys = new Dictionary<PoleAttachment.INSULATOR, string>
        {
            { PoleAttachment.INSULATOR.PIN, "Pin Insulator" },
            { PoleAttachment.INSULATOR.DEADEND, "Deadend Insulator" },
            { PoleAttachment.INSULATOR.NEUTRAL, "Neutral Insulator" },
            { PoleAttachment.INSULATOR.STANDOFF, "Standoff Insulator" },
            { PoleAttachment.INSULATOR.OH6_WH8, "OH6/WH8 Insulator" }
        };
        public const string CROSSARM_KEY = "Crossarm";
        public const string ANCHOR_KEY = "Anchor";

        /// <summary>The keys of the elements the builder puts between the pole and the attachments.</summary>
        public List<string> InterstitialKeysList = cInsulatorKeys.Values.Concat(new[] { CROSSARM_KEY, ANCHOR_KEY }).ToList();

        /// <summary>When set, the host's capacity summary is brought up to date once the pole is built.</summary>
        public bool cUpdateCapacity = true;

        public class PoleDefinition
        {
            public enum CODE { NESC2012, NESC2017, GO95, CSA }

            public string cPoleNumber = string.Empty;
            public string cOwner = string.Empty;
            public double cPoleLength = 40;
            public string cPoleClass = string.Empty;
            public string cSpecies = string.Empty;
            public double cGroundlineCircumference;
            public double cLatitude;
            public double cLongitude;
            public CODE cCode = CODE.NESC2012;
        }

        public class PoleAttachment
        {
            public enum TENSION_TYPE { NORMAL, SLACK, FULL, NONE }
            public enum INSULATOR { PIN, DEADEND, NEUTRAL, STANDOFF, OH6_WH8 }
            public enum GUY_ZONE { PRIMARY, SECONDARY, COMMUNICATIONS, OTHER }
            public enum CONSTRUCTION { Span, Arm }

            public int cLocation;
            public int cQuantity = 1;
            public CONSTRUCTION cConstruction = CONSTRUCTION.Span;
            public INSULATOR cInsulatorType = INSULATOR.PIN;
            public PPLElement cElementTemplate;
            public PPLElement cBackSpanElementTemplate;
            public double cForeSpanLength;
            public double cForeSpanAngle;
            public TENSION_TYPE cForeSpanTension = TENSION_TYPE.NORMAL;
            public double cBackSpanLength;
            public double cBackSpanAngle;
            public TENSION_TYPE cBackSpanTension = TENSION_TYPE.NORMAL;
            public string cNote = string.Empty;
            // guys: lead length in feet, orientation in degrees, diameter as measured
            public GUY_ZONE cGuyZone = GUY_ZONE.PRIMARY;
            public double cLength;
            public double cOrientation;
            public bool cUsePreviousGuyHeight;
            public double cMeasuredGuyDiameter;
            public bool cSpanHeadGuy;
            public bool cSidewalkGuy;
            public double cSidewalkGuyStrutHeight;
            public double cSidewalkGuyStrutLength;

            /// <summary>The size code of a size text: upper case without blanks ("1/0 acsr" gives "1/0ACSR").</summary>
            public static string StringToSizeCode(string pText)
            {
                return string.Concat((pText ?? string.Empty).Where(c => !char.IsWhiteSpace(c))).ToUpperInvariant();
            }

            public static CONSTRUCTION StringToConstruction(string pText)
            {
                return (pText ?? string.Empty).ToUpperInvariant().Contains("ARM") ? CONSTRUCTION.Arm : CONSTRUCTION.Span;
            }

            public static INSULATOR StringToInsulator(string pText)
            {
                string lText = (pText ?? string.Empty).ToUpperInvariant();
                if (lText.Contains("DEAD")) return INSULATOR.DEADEND;
                if (lText.Contains("NEUT") || lText.Contains("SPOOL")) return INSULATOR.NEUTRAL;
                if (lText.Contains("STANDOFF")) return INSULATOR.STANDOFF;
                if (lText.Contains("OH6") || lText.Contains("WH8")) return INSULATOR.OH6_WH8;
                return INSULATOR.PIN;
            }

            /// <summary>Normal, slack, full or none (blank); any other text is not a tension.</summary>
            public static TENSION_TYPE StringToTension(string pText)
            {
                string lText = (pText ?? string.Empty).Trim().ToUpperInvariant();
                if (lText.Length == 0 || lText == "NONE") return TENSION_TYPE.NONE;
                foreach (TENSION_TYPE lType in Enum.GetValues(typeof(TENSION_TYPE)))
                    if (lType.ToString() == lText) return lType;
                throw new ArgumentException("Unknown tension " + pText);
            }

            public static GUY_ZONE StringToGuyZone(string pText)
            {
                string lText = (pText ?? string.Empty).ToUpperInvariant();
                if (lText.Contains("PRI")) return GUY_ZONE.PRIMARY;
                if (lText.Contains("SEC") || lText.Contains("SERV")) return GUY_ZONE.SECONDARY;
                if (lText.Contains("COM") || lText.Contains("CATV") || lText.Contains("TEL")) return GUY_ZONE.COMMUNICATIONS;
                return GUY_ZONE.OTHER;
            }
        }

        private const double TOP_CLEARANCE_IN = 6;

        private static bool IsComm(PPLElement pSpan)
        {
            string lType = pSpan.GetValueString("SpanType").ToUpperInvariant();
            return lType.Contains("CATV") || lType.Contains("TELCO") || lType.Contains("BUNDLE") || lType.Contains("COMM") || lType.Contains("FIBER");
        }

        private static bool IsService(PPLElement pSpan)
        {
            string lType = pSpan.GetValueString("SpanType").ToUpperInvariant();
            return lType.Contains("SECONDARY") || lType.Contains("SERVICE") || lType.Contains("TRIPLEX");
        }

        private static bool HasLength(double pLength)
        {
            return !double.IsNaN(pLength) && pLength > 0;
        }

        /// <summary>
        /// Closes nothing itself: the open structure is replaced by the new ground line and pole. Spacings are in
        /// inches, the bottom comm height in feet. pRequireTemplates: an attachment or interstitial element without
        /// a template stops the build (ArgumentException) before the open pole is replaced. pAutoDrop: a span
        /// attachment with neither a fore nor a back length is left out instead of making a bare insulator.
        /// pRequireAllTension: every span carries the attachment's tension; otherwise the template's stays.
        /// </summary>
        public void BuildPoleModel(PPLMain pMain, PoleDefinition pDef, List<PoleAttachment> pAttachments, Dictionary<string, PPLElement> pInterstitial,
            double pPowerSpacingIn, double pServiceSpacingIn, double pBottomCommHeightFt, double pCommsSpacingIn,
            bool pRequireTemplates, bool pAutoDrop, bool pRequireAllTension)
        {
            foreach (PoleAttachment lAttc in pAttachments)
                if (lAttc.cElementTemplate == null && pRequireTemplates)
                    throw new ArgumentException("No catalog template for the attachment at level " + lAttc.cLocation);
            List<PoleAttachment> lAttachments = pAttachments.Where(a => a.cElementTemplate != null).ToList();
            if (pAutoDrop)
                lAttachments.RemoveAll(a => a.cElementTemplate is PPLSpan && !HasLength(a.cForeSpanLength) && !HasLength(a.cBackSpanLength));

            PPLGroundLine lGroundLine = new PPLGroundLine(pMain.cSchema);
            lGroundLine.SetValue("Latitude", pDef.cLatitude);
            lGroundLine.SetValue("Longitude", pDef.cLongitude);
            PPLWoodPole lPole = new PPLWoodPole(pMain.cSchema);
            lGroundLine.AddChild(lPole);
            double lBuryIn = (0.1 * pDef.cPoleLength + 2) * 12;
            lPole.SetValue("Pole Number", pDef.cPoleNumber ?? string.Empty);
            lPole.SetValue("Owner", pDef.cOwner ?? string.Empty);
            lPole.SetValue("LengthInInches", pDef.cPoleLength * 12);
            lPole.SetValue("PoleMfgLength", pDef.cPoleLength * 12);
            lPole.SetValue("BuryDepthInInches", lBuryIn);
            lPole.SetValue("Class", pDef.cPoleClass ?? string.Empty);
            lPole.SetValue("Species", pDef.cSpecies ?? string.Empty);
            if (pDef.cGroundlineCircumference > 0)
            {
                lPole.SetValue("GLCircumMethod", "Measured");
                lPole.SetValue("MeasuredRadiusGL", pDef.cGroundlineCircumference / (2 * Math.PI));
            }
            lPole.SetValue("Pole Code", pDef.cCode.ToString());

            // heights of the levels above the ground line: power and service from the top down, comms from the bottom comm up
            double lTopIn = pDef.cPoleLength * 12 - lBuryIn - TOP_CLEARANCE_IN;
            Dictionary<int, double> lPowerHeights = new Dictionary<int, double>();
            Dictionary<int, double> lCommHeights = new Dictionary<int, double>();
            List<PoleAttachment> lSpans = lAttachments.Where(a => a.cElementTemplate is PPLSpan).ToList();
            double lHeight = lTopIn;
            foreach (IGrouping<int, PoleAttachment> lLevel in lSpans.Where(a => !IsComm(a.cElementTemplate)).GroupBy(a => a.cLocation).OrderBy(g => g.Key))
            {
                if (lPowerHeights.Count > 0) lHeight -= lLevel.Any(a => IsService(a.cElementTemplate)) ? pServiceSpacingIn : pPowerSpacingIn;
                lPowerHeights[lLevel.Key] = lHeight;
            }
            List<int> lCommLevels = lSpans.Where(a => IsComm(a.cElementTemplate)).Select(a => a.cLocation).Distinct().OrderByDescending(l => l).ToList();
            for (int i = 0; i < lCommLevels.Count; i++) lCommHeights[lCommLevels[i]] = pBottomCommHeightFt * 12 + i * pCommsSpacingIn;
            double lLowestPower = lPowerHeights.Count > 0 ? lPowerHeights.Values.Min() : lTopIn + pPowerSpacingIn;

            double lPreviousGuyHeight = lTopIn;
            foreach (PoleAttachment lAttc in lAttachments)
            {
                double lLevelHeight;
                bool lKnown = lPowerHeights.TryGetValue(lAttc.cLocation, out lLevelHeight) || lCommHeights.TryGetValue(lAttc.cLocation, out lLevelHeight);
                PPLElement lTemplate = lAttc.cElementTemplate;
                int lCount = Math.Max(1, lAttc.cQuantity);
                if (lTemplate is PPLSpan)
                {
                    PPLElement lHolder = lPole;
                    double lInsulatorZ = lLevelHeight + lBuryIn;
                    if (lAttc.cConstruction == PoleAttachment.CONSTRUCTION.Arm)
                    {
                        lHolder = Interstitial(pInterstitial, CROSSARM_KEY);
                        lHolder.SetValue("CoordinateZ", lInsulatorZ);
                        lHolder.SetValue("CoordinateA", Radians(lAttc.cForeSpanAngle));
                        lPole.AddChild(lHolder);
                        lInsulatorZ = 0;
                    }
                    for (int i = 0; i < lCount; i++)
                    {
                        PPLElement lInsulator = Interstitial(pInterstitial, cInsulatorKeys[lAttc.cInsulatorType]);
                        lInsulator.SetValue("CoordinateZ", lInsulatorZ);
                        lInsulator.SetValue("CoordinateA", Radians(HasLength(lAttc.cForeSpanLength) ? lAttc.cForeSpanAngle : lAttc.cBackSpanAngle) - lHolder.GetRealWorldCoordinateA());
                        lHolder.AddChild(lInsulator);
                        if (HasLength(lAttc.cForeSpanLength))
                            lInsulator.AddChild(MakeSpan(lTemplate, lAttc.cForeSpanLength, Radians(lAttc.cForeSpanAngle) - lInsulator.GetRealWorldCoordinateA(), lAttc.cForeSpanTension, pRequireAllTension));
                        if (HasLength(lAttc.cBackSpanLength))
                            lInsulator.AddChild(MakeSpan(lAttc.cBackSpanElementTemplate ?? lTemplate, lAttc.cBackSpanLength, Radians(lAttc.cBackSpanAngle) - lInsulator.GetRealWorldCoordinateA(), lAttc.cBackSpanTension, pRequireAllTension));
                        Note(lInsulator, lAttc.cNote);
                    }
                }
                else if (lTemplate is PPLGuyBrace)
                {
                    double lGuyHeight = lAttc.cUsePreviousGuyHeight ? lPreviousGuyHeight : GuyHeight(lAttc.cGuyZone, lPowerHeights, lCommHeights, lKnown ? lLevelHeight : lLowestPower);
                    lPreviousGuyHeight = lGuyHeight;
                    for (int i = 0; i < lCount; i++)
                    {
                        PPLElement lGuy = lTemplate.CopyElement();
                        lGuy.SetValue("LeadLengthInInches", lAttc.cLength * 12);
                        lGuy.SetValue("GuyZone", lAttc.cGuyZone.ToString());
                        if (lAttc.cMeasuredGuyDiameter > 0) lGuy.SetValue("Diameter", lAttc.cMeasuredGuyDiameter);
                        lGuy.SetValue("SpanGuy", lAttc.cSpanHeadGuy);
                        lGuy.SetValue("SidewalkGuy", lAttc.cSidewalkGuy);
                        if (lAttc.cSidewalkGuy)
                        {
                            lGuy.SetValue("StrutHeightInInches", lAttc.cSidewalkGuyStrutHeight * 12);
                            lGuy.SetValue("StrutLengthInInches", lAttc.cSidewalkGuyStrutLength * 12);
                        }
                        Note(lGuy, lAttc.cNote);
                        if (lAttc.cSpanHeadGuy)
                        {
                            lGuy.SetValue("CoordinateZ", lGuyHeight + lBuryIn);
                            lGuy.SetValue("CoordinateA", Radians(lAttc.cOrientation));
                            lPole.AddChild(lGuy);
                            continue;
                        }
                        PPLElement lAnchor = Interstitial(pInterstitial, ANCHOR_KEY);
                        lAnchor.SetValue("CoordinateX", lAttc.cLength * 12);
                        lAnchor.SetValue("CoordinateZ", lBuryIn);
                        lAnchor.SetValue("CoordinateA", Radians(lAttc.cOrientation));
                        // on its anchor at the ground line, toward which it leads
                        lGuy.SetValue("CoordinateZ", lGuyHeight);
                        lGuy.SetValue("CoordinateA", 0.0);
                        lAnchor.AddChild(lGuy);
                        lPole.AddChild(lAnchor);
                    }
                }
                else if (lTemplate is PPLRiser)
                {
                    for (int i = 0; i < lCount; i++)
                    {
                        PPLElement lRiser = lTemplate.CopyElement();
                        lRiser.SetValue("CoordinateA", Radians(lAttc.cOrientation));
                        lRiser.SetValue("LengthAboveGLInInches", lKnown ? lLevelHeight : lLowestPower);
                        Note(lRiser, lAttc.cNote);
                        lPole.AddChild(lRiser);
                    }
                }
                else
                {
                    // equipment: at its level's height, else one power spacing below the lowest power level
                    for (int i = 0; i < lCount; i++)
                    {
                        PPLElement lEquipment = lTemplate.CopyElement();
                        lEquipment.SetValue("CoordinateZ", (lKnown ? lLevelHeight : lLowestPower - pPowerSpacingIn) + lBuryIn);
                        lEquipment.SetValue("CoordinateA", Radians(lAttc.cOrientation));
                        Note(lEquipment, lAttc.cNote);
                        lPole.AddChild(lEquipment);
                    }
                }
            }

            pMain.cCurrentGroundlineElement = lGroundLine;
            pMain.LoadedPolePath = string.Empty;
            pMain.PoleCreatedOrVersioned(false, true);
            if (cUpdateCapacity) pMain.UpdateCapacitySummary();
        }

        private PPLElement Interstitial(Dictionary<string, PPLElement> pInterstitial, string pKey)
        {
            PPLElement lElement;
            if (!pInterstitial.TryGetValue(pKey, out lElement) || lElement == null)
                throw new ArgumentException("No interstitial element for " + pKey);
            return lElement.CopyElement();
        }

        private static PPLElement MakeSpan(PPLElement pTemplate, double pLengthFt, double pAngle, PoleAttachment.TENSION_TYPE pTension, bool pSetTension)
        {
            PPLElement lSpan = pTemplate.CopyElement();
            lSpan.SetValue("SpanDistanceInInches", pLengthFt * 12);
            lSpan.SetValue("CoordinateA", pAngle);
            if (pSetTension) lSpan.SetValue("Tension Type", pTension.ToString());
            return lSpan;
        }

        private static double Radians(double pDegrees)
        {
            return PPLGridModel.Attribute.DegreesToRadians(pDegrees);
        }

        private static double GuyHeight(PoleAttachment.GUY_ZONE pZone, Dictionary<int, double> pPower, Dictionary<int, double> pComm, double pDefault)
        {
            switch (pZone)
            {
                case PoleAttachment.GUY_ZONE.PRIMARY: return pPower.Count > 0 ? pPower.Values.Max() : pDefault;
                case PoleAttachment.GUY_ZONE.SECONDARY: return pPower.Count > 0 ? pPower.Values.Min() : pDefault;
                case PoleAttachment.GUY_ZONE.COMMUNICATIONS: return pComm.Count > 0 ? pComm.Values.Max() : pDefault;
                default: return pDefault;
            }
        }

        private static void Note(PPLElement pElement, string pNote)
        {
            if (!string.IsNullOrEmpty(pNote)) pElement.WriteWorkingDataStore("Note", pNote);
        }
    }
}
