/*
 * Reads a Canvas submission XML file and builds a pole model in the host application from it.
 * ProcessPole first fills a pole definition from the "Pole" section, along with submission notes
 * and photo paths. It then selects the framing mapping named by the Framing response and resolves
 * every interstitial element. Next it walks the Span, Equipment, Guys and Riser sections, turning
 * each response group into attachments whose element templates come from GetElement keys. Finally
 * it closes the open pole and passes everything to PoleModelBuilder.BuildPoleModel. The host's
 * AutoSummary is switched off during the run and restored on each exit path after it is changed,
 * and any exception ends the run with a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PPL_Lib;
using PPLforPortal;
using PoleScreeningToolBase;
using System.Xml;
using System.Collections.Specialized;

namespace CanvasPoleScreeningTool
{
    public class CanvasPoleScreeningForm : PoleScreeningForm
    {
        /// <summary>
        /// Collects non-fatal warnings such as unknown response labels; ProcessPole clears it at
        /// the start of every run, so it only holds warnings from the latest file.
        /// </summary>
        StringCollection cErrors = new StringCollection();

        /// <summary>
        /// Registry-style key path returned to the base PoleScreeningForm in place of its default.
        /// </summary>
        protected override string cRegBase
        {
            get { return @"Software\CANVAS2OCP"; }
        }

        /// <summary>
        /// Open-file dialog filter in "description|pattern" form, so the picker only lists .xml
        /// files.
        /// </summary>
        protected override string cOfdFilter
        {
            get { return "Canvas Submission|*.xml"; }
        }

        protected override string cOfdTitle
        {
            get { return "Canvas Submission File"; }
        }

        public CanvasPoleScreeningForm(PPLMain pPPLMain) : base(pPPLMain)
        {
        }

        /// <summary>
        /// Needs the mapping config loaded and the host catalog available, and returns quietly
        /// without touching the current pole if either is missing; the input path is taken from the
        /// inputPath text box at call time.
        /// </summary>
        protected override void ProcessPole()
        {
            if (!cConfigLoaded)
            {
                MessageBox.Show("Mapping Config not loaded.");
                return;
            }

            // IsCatalogLoaded gives no message here when it returns false; the run just stops.
            if (!cPPLMain.IsCatalogLoaded(true))
            {
                return;
            }

            string lXmlPath = inputPath.Text;
            cErrors.Clear();
            // Create pole
            bool saveAutoSummary = cPPLMain.AutoSummary;
            // Turned off before any pole work; every later exit path sets it back to
            // saveAutoSummary, including the early return after the save prompt and the catch
            // path.
            cPPLMain.AutoSummary = false;
            try
            {
                // Builder object
                PoleModelBuilder lBuilder = new PoleModelBuilder();
                PoleModelBuilder.PoleDefinition lPoleDef = new PoleModelBuilder.PoleDefinition();

                Status = "Opening input";
                XmlDocument lXmlDoc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while loading.
                lXmlDoc.XmlResolver = null;
                Status = "Reading pole";
                lXmlDoc.Load(lXmlPath);
                // The path is evaluated on the document node, so it matches only a root element
                // named Submission; since a document has one root, the loop body runs at most
                // once.
                XmlNodeList lNodeList = lXmlDoc.SelectNodes("./Submission");
                foreach (XmlNode lSubmissionNode in lNodeList)
                {
                    string lFraming = string.Empty;
                    DateTime lTimeStamp = DateTime.Now;
                    StringCollection lNotes = new StringCollection();
                    StringCollection lImages = new StringCollection();
                    // A Submission without an Id attribute, or missing any of the child elements
                    // read below, throws a NullReferenceException that is caught at the bottom and
                    // ends the whole run.
                    string lSubmissionId = lSubmissionNode.Attributes["Id"].Value;
                    lNotes.Add("Submission ID : " + lSubmissionId);
                    lNotes.Add("Collected by UserName : " + lSubmissionNode.SelectSingleNode("./UserName").InnerText);
                    lNotes.Add("Collected by FirstName : " + lSubmissionNode.SelectSingleNode("./FirstName").InnerText);
                    lNotes.Add("Collected by LastName : " + lSubmissionNode.SelectSingleNode("./LastName").InnerText);
                    lNotes.Add("Collection GUID : " + lSubmissionNode.SelectSingleNode("./ResponseID").InnerText);
                    lNotes.Add("Submission Date : " + lSubmissionNode.SelectSingleNode("./Date").InnerText);

                    // This node list is walked twice: once here for the Pole section and again
                    // later for every other section.
                    XmlNodeList lSectionList = lSubmissionNode.SelectNodes("./Sections/Section");
                    foreach (XmlNode lSection in lSectionList)
                    {
                        XmlNode lSecNameElem = lSection.SelectSingleNode("./Name");
                        if (lSecNameElem != null && lSecNameElem.InnerText == "Pole")
                        {
                            // The .// path finds Response elements at any depth under the section,
                            // not only direct children.
                            XmlNodeList lParamList = lSection.SelectNodes(".//Response");
                            foreach (XmlNode lParam in lParamList)
                            {
                                // Label, Value and Type must exist on every response; values are
                                // trimmed before they are matched against the case labels.
                                string lLabel = lParam.SelectSingleNode("./Label").InnerText.Trim();
                                string lVal = lParam.SelectSingleNode("./Value").InnerText.Trim();
                                string lType = lParam.SelectSingleNode("./Type").InnerText.Trim();
                                switch (lLabel) 
                                {
                                    case "Pole ID":
                                        lPoleDef.cPoleNumber = lVal;
                                        break;
                                    case "Length":
                                        // Convert.ToInt32 throws on a non-integer such as "40.5"
                                        // or an empty value, which aborts the whole run rather
                                        // than skipping the field.
                                        lPoleDef.cPoleLength = Convert.ToInt32(lVal);
                                        break;
                                    case "Class":
                                        lPoleDef.cPoleClass = lVal;
                                        break;
                                    case "Species":
                                        lPoleDef.cSpecies = lVal;
                                        break;
                                    case "Circumference":
                                        lPoleDef.cGroundlineCircumference = Convert.ToDouble(lVal);
                                        break;
                                    case "Framing":
                                        lFraming = lVal;
                                        break;
                                    case "Location":
                                        // Location is read only for GPS-type responses; other
                                        // types leave latitude and longitude at their defaults.
                                        if (lType == "GPS")
                                        {
                                            try
                                            {
                                                string[] lGPSVals = lVal.Split(new char[] { ',' });
                                                // Splits on the comma, then takes the text after the
                                                // first colon of each part; for example
                                                // "lat:45.5,lon:-122.6" gives 45.5 and -122.6.
                                                lPoleDef.cLatitude = Convert.ToDouble(lGPSVals[0].Split(new char[] { ':' })[1]);
                                                lPoleDef.cLongitude = Convert.ToDouble(lGPSVals[1].Split(new char[] { ':' })[1]);
                                            }
                                            catch
                                            {
                                                // Any failure sets both coordinates to 0, even when
                                                // the latitude alone was already parsed
                                                // successfully.
                                                lPoleDef.cLatitude = 0;
                                                lPoleDef.cLongitude = 0;
                                            }
                                        }
                                        break;
                                    case "Date":
                                        if (lType == "Date")
                                        {
                                            try
                                            {
                                                DateTime lTemp = DateTime.Parse(lVal);
                                            }
                                            catch (System.Exception)
                                            {
                                                lTimeStamp = DateTime.Now;
                                            }
                                        }
                                        break;
                                    case "Notes":
                                        // Free-text notes are appended after the six submission
                                        // header lines added above.
                                        lNotes.Add(lVal);
                                        break;
                                    case "Actual or Estimate Length":
                                    case "Actual or Estimate Class":
                                    // These labels are accepted on purpose so that they don't fall
                                    // into the default branch and raise an unknown-element
                                    // warning.
                                    case "LoadCase":
                                        break;
                                    default:
                                        // Unlisted labels are photo references only when their
                                        // type is Image Capture; a blank value adds no photo and
                                        // raises no warning.
                                        if (lType == "Image Capture")
                                        {
                                            if (lVal != string.Empty)
                                            {
                                                // For example, photoPath C:\Photos, submission 12
                                                // and value 3 give
                                                // C:\Photos\Submission_12_Image_3.jpg; the file's
                                                // existence is not checked here.
                                                lImages.Add(this.photoPath.Text + @"\Submission_" + lSubmissionId + @"_Image_" + lVal + ".jpg");
                                            }
                                        }
                                        else
                                        {
                                            cErrors.Add("Unknown XML element: Pole." + lLabel);
                                        }
                                        break;
                                }
                            }
                            // Stops after the first section named Pole, so any further Pole
                            // sections are ignored.
                            break;
                        }
                    } // PoleElement
                    
                    lPoleDef.cCode = PoleCode;
                    // If no Framing response was seen, lFraming is still empty and that empty key
                    // is looked up, which leads to the exception below when no mapping matches.
                    cMappingSet.SetFraming(lFraming);
                    // mapping check - and this section is different form other tools (since mapping was not pre-done)
                    if (cMappingSet.cCurrentFramingMapping == null)
                    {
                        string lError = "Framing Key \"" + lFraming + "\" not found: Submission_" + lSubmissionId;
                        throw new Exception(lError);
                    }
                    Dictionary<string, PPLElement> lInterstitialElements = new Dictionary<string, PPLElement>();
                    // Every key the builder lists must resolve to an element; the first missing
                    // one records a warning and aborts the run through the catch below.
                    foreach (string lIKey in lBuilder.InterstitialKeysList)
                    {
                        // check mapping for all interstital keys
                        PPLElement lIElement = GetElement(lIKey);
                        if (lIElement != null)
                        {
                            lInterstitialElements.Add(lIKey, lIElement);
                        }
                        else
                        {
                            cErrors.Add("No interstital key for: " + lIKey);
                            cPPLMain.AutoSummary = saveAutoSummary;
                            throw new Exception("No interstital key for: " + lIKey);
                        }
                    }

                    // Shared scratch value for all TryParse calls below; a failed parse leaves the
                    // target field at its default because assignments happen only on success.
                    double lTmp = 0d;
                    List<PoleModelBuilder.PoleAttachment> lAttcList = new List<PoleModelBuilder.PoleAttachment>();
                    foreach (XmlNode lSection in lSectionList)
                    {
                        string lSecName = lSection.SelectSingleNode("./Name").InnerText;
                        if (lSecName != "Pole")
                        {
                            // Each ResponseGroup in a section becomes at most one attachment, or
                            // two guy attachments in the Span guy-brace case.
                            XmlNodeList lGrp = lSection.SelectNodes(".//ResponseGroup");
                            foreach (XmlNode lGroup in lGrp)
                            {
                                // Span groups describe wires on both sides of the pole, so one
                                // attachment carries fore and back length, angle and tension
                                // together.
                                if (lSecName == "Span")
                                {
                                    PoleModelBuilder.PoleAttachment lAttc = new PoleModelBuilder.PoleAttachment();
                                    XmlNodeList lParamList = lGroup.SelectNodes(".//Response");
                                    string lType = string.Empty;
                                    string lSize = string.Empty;
                                    foreach (XmlNode lParam in lParamList)
                                    {
                                        string lLabel = lParam.SelectSingleNode("./Label").InnerText.Trim();
                                        string lVal = lParam.SelectSingleNode("./Value").InnerText.Trim();
                                        string lFieldType = lParam.SelectSingleNode("./Type").InnerText.Trim();
                                        // mandatory none;, some may be blank to indication 0/false
                                        switch (lLabel) 
                                        {
                                            case "Level":
                                                // Like the Pole fields, a non-integer Level or
                                                // Quantity throws and ends the entire run.
                                                lAttc.cLocation = Convert.ToInt32(lVal);
                                                break;
                                            case "Type":
                                                lType = lVal;
                                                break;
                                            case "Size":
                                                lSize = PoleModelBuilder.PoleAttachment.StringToSizeCode(lVal);
                                                break;
                                            case "Quantity":
                                                lAttc.cQuantity = Convert.ToInt32(lVal);
                                                break;
                                            case "Construction":
                                                lAttc.cConstruction = PoleModelBuilder.PoleAttachment.StringToConstruction(lVal);
                                                break;
                                            case "Insulator Type":
                                                lAttc.cInsulatorType = PoleModelBuilder.PoleAttachment.StringToInsulator(lVal);
                                                break;
                                            case "Fore Length":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    // Math.Round uses banker's rounding by default, so
                                                    // 41.7 yd becomes 125.1 ft and then 125 ft, while an
                                                    // exact half such as 0.5 rounds to 0.
                                                    lAttc.cForeSpanLength = Math.Round(lTmp*3d); // yds to ft
                                                }
                                                break;
                                            case "Fore Angle":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cForeSpanAngle = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Fore Tension":
                                                // Any exception from StringToTension, such as on
                                                // unrecognised text, falls back to normal tension
                                                // rather than failing the run.
                                                try
                                                {
                                                    lAttc.cForeSpanTension = PoleModelBuilder.PoleAttachment.StringToTension(lVal);
                                                }
                                                catch
                                                {
                                                    lAttc.cForeSpanTension = PoleModelBuilder.PoleAttachment.TENSION_TYPE.NORMAL;
                                                }
                                                break;
                                            case "Back Length":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cBackSpanLength = Math.Round(lTmp*3d); // yds to ft
                                                }
                                                break;
                                            case "Back Angle":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cBackSpanAngle = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Back Tension":
                                                try
                                                {
                                                    lAttc.cBackSpanTension = PoleModelBuilder.PoleAttachment.StringToTension(lVal);
                                                }
                                                catch
                                                {
                                                    lAttc.cBackSpanTension = PoleModelBuilder.PoleAttachment.TENSION_TYPE.NORMAL;
                                                }
                                                break;
                                            case "Note":
                                                lAttc.cNote = lVal.Trim();
                                                break;
                                            default:
                                                cErrors.Add("Unexpected tag in \"Span\" " + lLabel);
                                                break;
                                        }
                                    } // response
                                    // The element key is the Type text, plus "_" and the size code
                                    // when a size was given; for example type Primary with size
                                    // code s gives "Primary_s".
                                    string lKey = lType.Trim();
                                    if (lKey != string.Empty)
                                    {
                                        if (lSize.Trim() != string.Empty)
                                        {
                                            lKey += "_" + lSize.Trim();
                                        }
                                        // Fore and back templates are both looked up with the same
                                        // key.
                                        lAttc.cElementTemplate = GetElement(lKey);
                                        lAttc.cBackSpanElementTemplate = GetElement(lKey);

                                        // A span template keeps the single attachment with both
                                        // sides on it; keys that resolve to nothing or to another
                                        // element kind are dropped without any warning.
                                        if (lAttc.cElementTemplate != null && lAttc.cElementTemplate is PPLSpan && (lAttc.cBackSpanElementTemplate == null || lAttc.cBackSpanElementTemplate is PPLSpan))
                                        {
                                            lAttcList.Add(lAttc);
                                        }
                                        // A guy-brace template is not added as one attachment;
                                        // instead each side with a usable length becomes its own
                                        // guy attachment below.
                                        if (lAttc.cElementTemplate != null && lAttc.cElementTemplate is PPL_Lib.PPLGuyBrace && (lAttc.cBackSpanElementTemplate == null || lAttc.cBackSpanElementTemplate is PPL_Lib.PPLGuyBrace))
                                        {
                                            // sidewalk guy takes only into to account the level+height not the angle and length
                                            // split guy into 2 seperate ones
                                            if (lAttc.cForeSpanLength > 0.5d)    // make sure it's longer than a half a foot
                                            {
                                                // Fore span
                                                PoleModelBuilder.PoleAttachment lAttc2 = new PoleModelBuilder.PoleAttachment();
                                                // The guy zone is derived from the element key, not
                                                // from a separate response.
                                                lAttc2.cGuyZone = PoleModelBuilder.PoleAttachment.StringToGuyZone(lKey);
                                                lAttc2.cElementTemplate = lAttc.cElementTemplate;
                                                // The span length and angle become the guy's lead
                                                // length and orientation; these split guys get no
                                                // Level of their own copied from the span.
                                                lAttc2.cLength = lAttc.cForeSpanLength;
                                                lAttc2.cOrientation = lAttc.cForeSpanAngle;
                                                lAttcList.Add(lAttc2);
                                            }
                                            if (lAttc.cBackSpanLength > 0.5d)   // make sure it's longer than a half a foot
                                            {
                                                // Back span, min length 0.5' after a 3:1 conversion
                                                PoleModelBuilder.PoleAttachment lAttc2 = new PoleModelBuilder.PoleAttachment();
                                                lAttc2.cGuyZone = PoleModelBuilder.PoleAttachment.StringToGuyZone(lKey);
                                                // Unlike the fore guy, the back guy is flagged with
                                                // cUsePreviousGuyHeight, and it is added right after
                                                // the fore guy when both sides qualify.
                                                lAttc2.cUsePreviousGuyHeight = true;
                                                lAttc2.cElementTemplate = lAttc.cElementTemplate;
                                                if (lAttc.cBackSpanElementTemplate is PPLGuyBrace)
                                                {
                                                    lAttc2.cElementTemplate = lAttc.cBackSpanElementTemplate;
                                                }
                                                lAttc2.cLength = lAttc.cBackSpanLength;
                                                lAttc2.cOrientation = lAttc.cBackSpanAngle;
                                                lAttcList.Add(lAttc2);
                                            }
                                        }
                                    }
                                }
                                else if (lSecName == "Equipment")
                                {
                                    // Equipment uses the same Type[_Size] key scheme as spans; an
                                    // unknown key silently drops the item.
                                    PoleModelBuilder.PoleAttachment lAttc = new PoleModelBuilder.PoleAttachment();
                                    XmlNodeList lParamList = lGroup.SelectNodes(".//Response");
                                    string lType = string.Empty;
                                    string lSize = string.Empty;
                                    foreach (XmlNode lParam in lParamList)
                                    {
                                        string lLabel = lParam.SelectSingleNode("./Label").InnerText.Trim();
                                        string lVal = lParam.SelectSingleNode("./Value").InnerText.Trim();
                                        string lFieldType = lParam.SelectSingleNode("./Type").InnerText.Trim();
                                        // mandatory:Level, Type, Quantity, Angle
                                        switch (lLabel)
                                        {
                                            case "Level":
                                                lAttc.cLocation = Convert.ToInt32(lVal);
                                                break;
                                            case "Type":
                                                lType = lVal;
                                                break;
                                            case "Size":
                                                lSize = PoleModelBuilder.PoleAttachment.StringToSizeCode(lVal);
                                                break;
                                            case "Quantity":
                                                lAttc.cQuantity = Convert.ToInt32(lVal);
                                                break;
                                            case "Angle":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cOrientation = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Notes":
                                                lAttc.cNote = lVal.Trim();
                                                break;
                                            default:
                                                cErrors.Add("Unexpected tag in \"Equipment\" " + lLabel);
                                                break;
                                        }
                                    } // response

                                    string lKey = lType.Trim();
                                    if (lKey != string.Empty)
                                    {
                                        if (lSize.Trim() != string.Empty)
                                        {
                                            lKey += "_" + lSize.Trim();
                                        }
                                        lAttc.cElementTemplate = GetElement(lKey);

                                        if (lAttc.cElementTemplate != null)
                                        {
                                            lAttcList.Add(lAttc);
                                        }
                                    }                                
                                }
                                else if (lSecName == "Guys")
                                {
                                    PoleModelBuilder.PoleAttachment lAttc = new PoleModelBuilder.PoleAttachment();
                                    XmlNodeList lParamList = lGroup.SelectNodes(".//Response");
                                    // Guys always resolve through one of two fixed keys rather
                                    // than the Type response, which instead sets the guy zone.
                                    string lGuyKey = "Down Guy";
                                    foreach (XmlNode lParam in lParamList)
                                    {
                                        string lLabel = lParam.SelectSingleNode("./Label").InnerText.Trim();
                                        string lVal = lParam.SelectSingleNode("./Value").InnerText.Trim();
                                        string lType = lParam.SelectSingleNode("./Type").InnerText.Trim();
                                        // mandatory:Level, Notes, Angle
                                        switch (lLabel)
                                        {
                                            case "Level":
                                                lAttc.cLocation = Convert.ToInt32(lVal);
                                                break;
                                            case "Type":
                                                lAttc.cGuyZone = PoleModelBuilder.PoleAttachment.StringToGuyZone(lVal);
                                                break;
                                            case "Size":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                   lAttc.cMeasuredGuyDiameter = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Lead Length":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cLength = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Sidewalk Guy":
                                                // The check is case-sensitive, so values such as
                                                // "Yes" or "Y" mark a sidewalk guy while "yes" does
                                                // not.
                                                lAttc.cSidewalkGuy = lVal.Contains("Y");
                                                if (lAttc.cSidewalkGuy)
                                                {
                                                    lGuyKey = "Sidewalk Guy";
                                                }
                                                break;
                                            case "Strut Height":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cSidewalkGuyStrutHeight = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Strut Length":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cSidewalkGuyStrutLength = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Quantity":
                                                lAttc.cQuantity = Convert.ToInt32(lVal);
                                                break;
                                            case "Angle":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cOrientation = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Notes":
                                                lAttc.cNote = lVal.Trim();
                                                break;
                                            default:
                                                cErrors.Add("Unexpected tag in \"Guys\" " + lLabel);
                                                break;
                                        }
                                    } // response
                                    if (lGuyKey != string.Empty)
                                    {
                                        // The guy is added only when the host mapping knows the
                                        // chosen key.
                                        lAttc.cElementTemplate = GetElement(lGuyKey);
                                        if (lAttc.cElementTemplate != null)
                                        {
                                            lAttcList.Add(lAttc);
                                        }
                                    }
                                }
                                else if (lSecName == "Riser")
                                {
                                    PoleModelBuilder.PoleAttachment lAttc = new PoleModelBuilder.PoleAttachment();
                                    XmlNodeList lParamList = lGroup.SelectNodes(".//Response");
                                    string lType = string.Empty;
                                    string lSize = string.Empty;
                                    foreach (XmlNode lParam in lParamList)
                                    {
                                        string lLabel = lParam.SelectSingleNode("./Label").InnerText.Trim();
                                        string lVal = lParam.SelectSingleNode("./Value").InnerText.Trim();
                                        string lFieldType = lParam.SelectSingleNode("./Type").InnerText.Trim();
                                        // mandatory:Level, Type, Quantity, Angle
                                        switch (lLabel)
                                        {
                                            case "Level":
                                                lAttc.cLocation = Convert.ToInt32(lVal);
                                                break;
                                            case "Type":
                                                // Risers are keyed as the type plus "_Riser", for
                                                // example "Power" gives "Power_Riser"; lSize is
                                                // never set in this branch, so no size suffix is
                                                // added.
                                                lType = lVal + "_Riser";
                                                break;
                                            case "Quantity":
                                                lAttc.cQuantity = Convert.ToInt32(lVal);
                                                break;
                                            case "Angle":
                                                if (Double.TryParse(lVal, out lTmp))
                                                {
                                                    lAttc.cOrientation = Math.Round(lTmp);
                                                }
                                                break;
                                            case "Notes":
                                                lAttc.cNote = lVal.Trim();
                                                break;
                                            case "Size":
                                                // there aren't length/size given in Canvas. 
                                                break;
                                            default:
                                                cErrors.Add("Unexpected tag in \"Riser\" " + lLabel);
                                                break;
                                        }
                                    } // response

                                    string lKey = lType.Trim();
                                    if (lKey != string.Empty)
                                    {
                                        if (lSize.Trim() != string.Empty)
                                        {
                                            lKey += "_" + lSize.Trim();
                                        }
                                        lAttc.cElementTemplate = GetElement(lKey);

                                        if (lAttc.cElementTemplate != null)
                                        {
                                            lAttcList.Add(lAttc);
                                        }
                                    }                                
                                }
                                else
                                {
                                    // Any section other than Pole, Span, Equipment, Guys or Riser
                                    // rejects the whole file, even when earlier attachments parsed
                                    // cleanly.
                                    throw new Exception("Unexpected section in XML:" + lSecName);
                                }
                            }
                        }
                    }
                    // End of read XML
                    if (!cPPLMain.TestAndPromptSave())
                    {
                        // Restored here because this return skips the restore at the end of the
                        // method.
                        cPPLMain.AutoSummary = saveAutoSummary;
                        return;
                    }
                    // The open pole is closed first so that the builder creates the new model in a
                    // clean state.
                    cPPLMain.DoClosePole();
                    lBuilder.BuildPoleModel(
                        cPPLMain,
                        lPoleDef,
                        lAttcList,
                        lInterstitialElements,
                        cMappingSet.cCurrentFramingMapping.cPowerSpacingIn,
                        cMappingSet.cCurrentFramingMapping.cServiceSpacingIn,
                        cMappingSet.cCurrentFramingMapping.cBottomCommHeightFt,
                        cMappingSet.cCurrentFramingMapping.cCommsSpacingIn,
                        true,
                        false,      // autodrop
                        true// require all tensioning sections 
                    );
                    // Images are set only when at least one Image Capture response carried a
                    // value, and only after the model has been built.
                    if (lImages.Count > 0)
                    {
                        Status = "Adding images";
                        cPPLMain.SetPoleImages(lImages);
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors, missing XML nodes, mapping failures and builder exceptions all end
                // up here, and the stack trace is shown along with the message.
                MessageBox.Show("Error creating pole:" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            // Also reached after a caught exception, so AutoSummary is restored however the try
            // block ends.
            cPPLMain.AutoSummary = saveAutoSummary;
            Status = " ";
        }
    }
}
