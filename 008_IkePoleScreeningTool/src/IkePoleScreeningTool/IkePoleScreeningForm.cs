/*
 * Reads one Ike pole XML file and builds a pole model in the host application from it. ProcessPole
 * loads the file into cXmlDoc and reads the pole fields, a location from GetLocation and fore and
 * back spans from GetBay. It turns up to six bays of six spans, six equipment slots and six guys
 * into PoleAttachment entries, and a slot is skipped when a required field is absent or blank.
 * When cPPLMain.TestAndPromptSave returns true, PoleModelBuilder creates the model, photos found
 * in the photo folder are attached, and the displays are rebuilt. Parse problems gather in cErrors
 * and are shown at the end with a choice to continue. A "Normalize Size Codes" checkbox, added at
 * load and kept in the current user's registry, controls how MakeSizeCode forms catalogue keys.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using PPL_Lib;
using PPLforPortal;
using Microsoft.Win32;
using PoleScreeningToolBase;

namespace IkePoleScreeningTool
{
    public class IkePoleScreeningForm : PoleScreeningForm
    {
        /// <summary>
        /// Holds the input loaded by ProcessPole; GetLocation and GetBay query it, so they must
        /// only run after the load succeeds.
        /// </summary>
        private XmlDocument cXmlDoc;
        /// <summary>
        /// Gathers non-fatal messages from ParseDouble, ParseFraction and the pole build.
        /// ProcessPole clears it at the start of each run and shows it at the end.
        /// </summary>
        private StringCollection cErrors = new StringCollection();
        public IkePoleScreeningForm(PPLMain pPPLMain) : base(pPPLMain)
        {
            // The checkbox is created in Load rather than here, so the search in the handler can
            // see the controls the base form has already placed.
            this.Load += new EventHandler(IkePoleScreeningForm_Load);
        }

        /// <summary>
        /// Created only when Load finds the "Embed Images" checkbox. MakeSizeCode reads its Checked
        /// state, so it relies on that search having succeeded.
        /// </summary>
        private CheckBox normalize;
        /// <summary>
        /// Puts the normalize checkbox beside the first checkbox captioned "Embed Images", then
        /// stops searching. If no such checkbox exists, nothing is added.
        /// </summary>
        private void IkePoleScreeningForm_Load(object sender, EventArgs e)
        {
            foreach (Control ctlControl in this.Controls)
            {
                if (ctlControl is CheckBox)
                {
                    if (ctlControl.Text == "Embed Images")
                    {
                        double Shift = 1.75;

                        normalize = new CheckBox() ;

                        normalize.Text = "Normalize Size Codes";
                        // The new box is 1.75 times as wide as the anchor box. For a 100 px box it
                        // is 175 px wide and its left edge sits at Left − 175, so its right edge
                        // meets the anchor box's left edge.
                        normalize.Size = new Size((int)(ctlControl.Size.Width * Shift), ctlControl.Size.Height);
                        normalize.Location = new Point((int)(ctlControl.Left - ctlControl.Size.Width * Shift), ctlControl.Top);
                        // Anchoring bottom-right keeps it moving with the "Embed Images" box when
                        // the form is resized.
                        normalize.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        normalize.Visible = true;
                        normalize.Enabled = true;
                        this.Controls.Add(normalize);

                        string sBase = cRegBase + "\\Control";
                        string sEntryName = "NormalizeSizeCodes";

                        // OpenSubKey returns null when the key has never been written, and in that
                        // case the box stays unchecked.
                        RegistryKey oKey = Registry.CurrentUser.OpenSubKey(sBase);
                        if (oKey != null)
                        {
                            // The stored value is read back through Convert.ToBoolean, and an
                            // absent entry defaults to false.
                            normalize.Checked = System.Convert.ToBoolean(oKey.GetValue(sEntryName, false));
                        }

                        // The handler is attached only after the stored state is applied, so
                        // restoring the setting does not write it back to the registry.
                        normalize.CheckedChanged += new EventHandler(normalize_CheckedChanged);
                        break;
                    }
                }
            }
        }

        private void normalize_CheckedChanged(object sender, EventArgs e)
        {
            string sBase = cRegBase + "\\Control";
            string sEntryName = "NormalizeSizeCodes";
            // CreateSubKey opens the key, or creates it on first use. SetValue stores the bool in
            // its string form, which Convert.ToBoolean in the Load handler reads back.
            RegistryKey oKey = Registry.CurrentUser.CreateSubKey(sBase);
            oKey.SetValue(sEntryName, normalize.Checked);
        }

        /// <summary>
        /// Root key under HKEY_CURRENT_USER for this tool's settings. The checkbox code appends
        /// \Control to it.
        /// </summary>
        protected override string cRegBase
        {
            get
            {
                return "Software\\IKE2OCP";
            }
        }

        protected override string cOfdFilter
        {
            get
            {
                // File-dialog filter in description|pattern form, which limits the choice to .ike
                // files.
                return "Ike Pole |*.ike";
            }
        }
        protected override string cOfdTitle
        {
            get
            {
                return "Ike Pole Screening File";
            }
        }
        /// <summary>
        /// Removes double quotes and divides the text before the first slash by the text after it.
        /// For example, 3/8" gives 0.375, and 1/2/3 gives 0.5 because later parts are ignored. Any
        /// conversion failure is logged to cErrors and returns 0.
        /// </summary>
        private double ParseFraction(string sval)
        {
            double dResult;
            try
            {
                string sTemp = sval.Replace("\"", "");

                string[] sSplits = sTemp.Split(new char[] { '/' });
                dResult = System.Convert.ToDouble(sSplits[0]) / System.Convert.ToDouble(sSplits[1]);
            }
            catch (Exception oEx)
            {
                cErrors.Add("Error parsing " + sval + " as fraction " + oEx.Message);
                dResult = 0;
            }
            return dResult;
        }
        /// <summary>
        /// Returns pDefault and logs pInfo when sval is blank or whitespace. Otherwise it parses
        /// with the current culture, returns the value on success, and logs and returns pDefault on
        /// failure. For example, "12.5" gives 12.5, and "abc" with default 45 gives 45.
        /// </summary>
        private double ParseDouble(string pInfo, double pDefault, string sval)
        {
            double dResult = 0;
            if (sval.Trim()==string.Empty)
            {
                cErrors.Add("Value is not set " + pInfo);
                return pDefault;
            }
            else if (double.TryParse(sval, out dResult))
            {
                return dResult;
            }
            cErrors.Add("Error parsing " + sval + " as double " + pInfo);
            return pDefault;
        }

        /// <summary>
        /// Ignores both keys and always hands back defVal unchanged.
        /// </summary>
        private double MissingLineVal(string dgKey, string valSpec, double defVal)
        {
            return defVal;
        }

        /// <summary>
        /// Reads latitude, longitude and altitude from the TargetPosition tool. If the tool is
        /// absent, it returns a coordinate with default values.
        /// </summary>
        private LandbaseCoordinate GetLocation()
        {
            LandbaseCoordinate oResult = new LandbaseCoordinate();
            try
            {
                XmlNode oTpNode = cXmlDoc.SelectSingleNode("./Feature/Tool[@type='TargetPosition']");
                if (oTpNode != null)
                {
                    oResult.Latitude = ParseDouble("Latitude", 0, oTpNode.SelectSingleNode("./Measurements/Point/Location/Latitude").InnerText);
                    oResult.Longitude = ParseDouble("Longitude", 0, oTpNode.SelectSingleNode("./Measurements/Point/Location/Longitude").InnerText);
                    // The comparison is exact and lowercase: "ft" altitudes are converted to
                    // metres, and any other unit string is stored as read. If the unit attribute
                    // is absent, the lookup throws and the empty catch keeps the latitude and
                    // longitude already set.
                    if (oTpNode.Attributes["unit"].Value=="ft")
                    {
                        double dFeet = ParseDouble("Altitude", 0, oTpNode.SelectSingleNode("./Measurements/Point/Location/Altitude").InnerText);
                        oResult.Elevation = PPL_Lib.PPLGridModel.Attribute.FeetToMeters(dFeet);
                    }
                    else
                    {
                        oResult.Elevation = ParseDouble("Altitude", 0, oTpNode.SelectSingleNode("./Measurements/Point/Location/Altitude").InnerText);
                    }
                }
            }
            catch
            {
            }
            return oResult;
        }

        /// <summary>
        /// Spans for one bay in feet and azimuth degrees. NaN marks a side that was not read: NaN
        /// fails every greater-than test in the guy-brace code, and the equipment loop checks it
        /// with IsNaN.
        /// </summary>
        public class Bay
        {
            public double ForespanLength = Double.NaN;
            public double ForespanAngle = Double.NaN;
            public double BackspanLength = Double.NaN;
            public double BackspanAngle = Double.NaN;
        }

        /// <summary>
        /// Looks up the fore and back span tools for bay pBayIndex and fills whichever it finds. A
        /// side whose tool, unit or measurement nodes are absent is left at NaN by the inner empty
        /// catches.
        /// </summary>
        private Bay GetBay(int pBayIndex)
        {
            try
            {
                Bay oBay = new Bay();

                string sDistanceNode = "./Measurements/HorizontalLength";
                string sAngleNode = "./Measurements/Azimuth";

                // Tries three tool names in turn, "Foreward Span", then "Fore Span", then "Fore
                // Bearing", and keeps the first one present. For bay 2 the first lookup is B2
                // Foreward Span.
                string sForeSpanTool = "./Feature/Tool[@name='B" + pBayIndex.ToString() + " Foreward Span']";
                XmlNode oForeSpanNode = cXmlDoc.SelectSingleNode(sForeSpanTool);
                if (oForeSpanNode == null)
                {
                    sForeSpanTool = "./Feature/Tool[@name='B" + pBayIndex.ToString() + " Fore Span']";
                    oForeSpanNode = cXmlDoc.SelectSingleNode(sForeSpanTool);
                }
                if (oForeSpanNode == null)
                {
                    sForeSpanTool = "./Feature/Tool[@name='B" + pBayIndex.ToString() + " Fore Bearing']";
                    oForeSpanNode = cXmlDoc.SelectSingleNode(sForeSpanTool);
                }
                // If the unit attribute or a measurement node is absent, the throw is swallowed
                // here. Fields assigned before the throw keep their values, so a length can be set
                // while its angle stays NaN.
                if (oForeSpanNode != null)
                {
                    try
                    {
                        double dDistanceMultiplier = 1;
                        // Only FT, in any case, counts as feet, and every other unit is multiplied
                        // by 3.28084 as metres. The length defaults to 200 and is rounded after
                        // scaling, so 30 m gives 98.4252 and rounds to 98.43 ft.
                        string sDistanceUnit = oForeSpanNode.Attributes["unit"].Value.ToUpper().Trim();
                        if (sDistanceUnit == "FT")
                        {
                            dDistanceMultiplier = 1;
                        }
                        else
                        {
                            // meters 
                            dDistanceMultiplier = 3.28084;
                        }

                        // get length and angle
                        oBay.ForespanLength = Math.Round(ParseDouble(sDistanceNode, 200, oForeSpanNode.SelectSingleNode(sDistanceNode).InnerText)*dDistanceMultiplier,2);
                        // A blank or unparseable forespan azimuth defaults to 0 degrees.
                        oBay.ForespanAngle = Math.Round(ParseDouble(sAngleNode, 0, oForeSpanNode.SelectSingleNode(sAngleNode).InnerText),2);
                    }
                    catch
                    {
                    }
                }

                // get back span
                string sBackSpanTool = "./Feature/Tool[@name='B" + pBayIndex.ToString() + " Back Span']";
                XmlNode oBackSpanNode = cXmlDoc.SelectSingleNode(sBackSpanTool);
                // The back side falls back from "Back Span" to "Back Bearing".
                if (oBackSpanNode == null)
                {
                    sBackSpanTool = "./Feature/Tool[@name='B" + pBayIndex.ToString() + " Back Bearing']";
                    oBackSpanNode = cXmlDoc.SelectSingleNode(sBackSpanTool);
                }
                if (oBackSpanNode != null)
                {
                    try
                    {
                        double dDistanceMultiplier = 1;
                        string sDistanceUnit = oBackSpanNode.Attributes["unit"].Value.ToUpper().Trim();
                        if (sDistanceUnit == "FT")
                        {
                            dDistanceMultiplier = 1;
                        }
                        else
                        {
                            // meters 
                            dDistanceMultiplier = 3.28084;
                        }

                        // get length and angle
                        oBay.BackspanLength = Math.Round(ParseDouble(sDistanceNode, 200, oBackSpanNode.SelectSingleNode(sDistanceNode).InnerText) * dDistanceMultiplier, 2);
                        // A blank or unparseable backspan azimuth defaults to 180 degrees, the
                        // opposite of the forespan default.
                        oBay.BackspanAngle = Math.Round(ParseDouble(sAngleNode, 180, oBackSpanNode.SelectSingleNode(sAngleNode).InnerText),2);
                    }
                    catch
                    {
                    }
                }

                return oBay;
            }
            catch
            {
            }

            // Reached only when the outer block throws, for example when cXmlDoc is null. Callers
            // treat null as "no bay" and skip the slot.
            return null;
        }
        /// <summary>
        /// Decides from the span config prefix, ignoring case and surrounding spaces. BO, OTH, TAN
        /// and F count as having a forespan, so "Both" and "Fore" do, while "Back" does not.
        /// </summary>
        private bool HasForespan(string config)
        {
            string upperOut = config.ToUpper().Trim();

            if (upperOut.ToUpper().Trim().StartsWith("BO"))
            {
                return true;
            }
            else if (upperOut.ToUpper().Trim().StartsWith("OTH"))
            {
                return true;
            }
            else if (upperOut.StartsWith("TAN"))
            {
                return true;
            }
            else if (upperOut.ToUpper().Trim().StartsWith("F"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The backspan twin of HasForespan: BO, TAN, OTH and BA count. "Both" therefore has both
        /// sides, and "Fore" has none here.
        /// </summary>
        private bool HasBackspan(string config)
        {
            string upperOut = config.ToUpper().Trim();

            if (upperOut.StartsWith("BO"))
            {
                return true;
            }
            else if (upperOut.StartsWith("TAN"))
            {
                return true;
            }
            else if (upperOut.StartsWith("OTH"))
            {
                return true;
            }
            else if (upperOut.StartsWith("BA"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When normalize is checked, the size comes back trimmed but otherwise unchanged. When it
        /// is unchecked, only uppercase A–Z letters are kept in their original order, so "#2 ACSR"
        /// becomes "ACSR".
        /// </summary>
        private string MakeSizeCode(string pInput)
        {
            if (normalize.Checked)
            {
                return pInput.Trim();
            }
            // only return size code alphabetic letters in any order
            string sResult = string.Empty;
            foreach (char c in pInput)
            {
                // Digits, punctuation and lowercase letters are all dropped, so a lowercase size
                // such as "acsr" yields an empty code.
                if ((c >= 'A') && (c <= 'Z'))
                {
                    sResult += c;
                }
            }

            return sResult;
        }

        /// <summary>
        /// Converts a guy size to a number, whole or as whole plus fractions. Any exception during
        /// conversion gives 0.25.
        /// </summary>
        private double GuySize(string pValue)
        {
            try
            {
                double dResult;
                if (Double.TryParse(pValue, out dResult))
                {
                    return dResult;
                }

                // mixed value and fraction? (e.g. 1 1/4)
                string[] sSplits = pValue.Trim().Split(new char[] { ' ' });
                dResult = 0;
                // Sums each space-separated part: numbers are added directly and a/b parts are
                // added as quotients. "1 1/4" gives 1 + 0.25 = 1.25, and parts that are neither,
                // such as text, add nothing.
                foreach (string sValue in sSplits)
                {
                    double dValue;
                    if (Double.TryParse(sValue, out dValue))
                    {
                        dResult += dValue;
                    }
                    else
                    {
                        if (sValue.Contains("/"))
                        {
                            // fraction?
                            string[] sFrac = sValue.Trim().Split(new char[] { '/' });
                            if (sFrac.Length == 2)
                            {
                                dResult += System.Convert.ToDouble(sFrac[0]) / System.Convert.ToDouble(sFrac[1]);
                            }
                        }
                    }
                }
                return dResult;
            }
            catch
            {
            }
            return 0.25;
        }

        /// <summary>
        /// Stops early if the mapping config or the catalogue is not loaded, or if the input path
        /// does not exist. Everything after that is wrapped so that failures become cErrors
        /// entries.
        /// </summary>
        protected override void ProcessPole()
        {
            // Get the framing type and determine the power space and comms space according to the config file
            if (!cConfigLoaded)
            {
                MessageBox.Show("Mapping Config not loaded.");
                return;
            }
            if (!cPPLMain.IsCatalogLoaded(true))
            {
                return;
            }

            string sPath = inputPath.Text;
            if (!File.Exists(sPath))
            {
                PPLMessageBox.Show("Ike input file not found.");
                return;
            }

            cErrors.Clear();

            // AutoSummary is saved so it can be restored after the build. The paths that restore
            // it are the interstitial-key error return and the display refresh at the end.
            bool bRestoreAutoSummary = cPPLMain.AutoSummary;
            // turn off auto summarization
            cPPLMain.AutoSummary = false;

            LandbaseCoordinate poleLocation = new LandbaseCoordinate();

            try
            {
                PoleModelBuilder oPoleModelBuilder = new PoleModelBuilder();
                PoleModelBuilder.PoleDefinition oPoleDefinition = new PoleModelBuilder.PoleDefinition();

                try
                {
                    Status = "Opening input";
                    cXmlDoc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities that the
                    // file references.
                    cXmlDoc.XmlResolver = null;
                    Status = "Reading pole";

                    cXmlDoc.Load(sPath);
                }
                catch (Exception oEx)
                {
                    PPLMessageBox.Show(oEx, "Input error");
                    return;
                }

                // Any absent node or attribute below throws NullReferenceException. The outer
                // catch records it as an error creating the pole.
                XmlNode featureNode = cXmlDoc.SelectSingleNode("./Feature");

                string sFramingType = string.Empty;

                StringCollection comments = new StringCollection();
                comments.Add("Job ID : " + featureNode.Attributes["job"].Value);
                comments.Add("Form Name : " + featureNode.Attributes["formName"].Value);
                comments.Add("Form Hash : " + featureNode.Attributes["formHash"].Value);
                comments.Add("Serial Number : " + featureNode.Attributes["serialNumber"].Value);
                comments.Add("Date : " + featureNode.Attributes["date"].Value);
                comments.Add("Time : " + featureNode.Attributes["time"].Value);

                // determine framing
                sFramingType = "Type " + featureNode.SelectSingleNode("./Field[@name='Framing Type']").InnerText;

                oPoleDefinition.cPoleNumber = featureNode.SelectSingleNode("./Field[@name='Pole ID']").InnerText;

                string sval = featureNode.SelectSingleNode("./Field[@name='Pole Length']").InnerText;
                // A blank or unparseable pole length defaults to 45.
                oPoleDefinition.cPoleLength = ParseDouble("./Field[@name='Pole Length']", 45, sval);
                oPoleDefinition.cPoleClass = featureNode.SelectSingleNode("./Field[@name='Pole Class']").InnerText;
                oPoleDefinition.cSpecies = featureNode.SelectSingleNode("./Field[@name='Species']").InnerText;
                // An empty species becomes "Southern Pine".
                if (oPoleDefinition.cSpecies==string.Empty)
                {
                    oPoleDefinition.cSpecies = "Southern Pine";
                }
                oPoleDefinition.cCode = PoleCode;

                poleLocation = GetLocation();

                // The framing field gets a "Type " prefix, so a field value of 3 looks up the
                // mapping key "Type 3".
                cMappingSet.SetFraming(sFramingType);

                // An unknown framing key is thrown so the outer catch logs it, and no pole is
                // built.
                if (cMappingSet.cCurrentFramingMapping == null)
                {
                    string sErrMessage = "Framing Key \"" + sFramingType + "\" not found";
                    throw new Exception(sErrMessage);
                }
                // build up interstitial points 
                // get interstitial element map
                Dictionary<string, PPLElement> oInterstitialKeyMap = new Dictionary<string, PPLElement>();
                // Every interstitial key must resolve to a catalogue element. The first missing
                // one shows the errors and returns at once, before any pole is built.
                foreach (string sInterstitialKey in oPoleModelBuilder.InterstitialKeysList)
                {
                    PPLElement oElement = GetElement(sInterstitialKey);

                    if (oElement != null)
                    {
                        oInterstitialKeyMap.Add(sInterstitialKey, oElement);
                    }
                    else
                    {
                        cErrors.Add("No interstital key for: " + sInterstitialKey);
                        // The early return skips the restore near the end of the method, so
                        // AutoSummary is put back here first.
                        cPPLMain.AutoSummary = bRestoreAutoSummary;
                        StringBuilder sbKeyErrors = new StringBuilder();
                        sbKeyErrors.AppendLine("There were errors building the pole");
                        foreach (string sKeyErr in cErrors)
                        {
                            sbKeyErrors.AppendLine(sKeyErr);
                        }
                        MessageBox.Show(sbKeyErrors.ToString(), "Errors");
                        return;
                    }
                }

                // add spans
                List<PoleModelBuilder.PoleAttachment> oAttachmentList = new List<PoleModelBuilder.PoleAttachment>();

                // Set to the span number on each pass and used as the attachment location. Span 1
                // gets a neutral insulator, and spans 2 to 6 get a standoff.
                int iEarliestSpanLocation = 0;

                // Checks all 36 bay and span slots. Field names follow the pattern "B2 Span3
                // Type".
                for (int iBay = 1; iBay <= 6; iBay++)
                {
                    for (int iSpan = 1; iSpan <= 6; iSpan++)
                    {
                        iEarliestSpanLocation = iSpan;

                        try
                        {
                            // If any of the five fields for this slot is absent, SelectSingleNode
                            // returns null and InnerText throws. The NullReferenceException catch
                            // then skips just this slot.
                            string sType = featureNode.SelectSingleNode("./Field[@name='B" + iBay.ToString() + " Span" + iSpan.ToString()
                                + " Type']").InnerText.Trim();
                            string sSize = featureNode.SelectSingleNode("./Field[@name='B" + iBay.ToString() + " Span" + iSpan.ToString()
                                + " Size']").InnerText.Trim();

                            string sQuantity = featureNode.SelectSingleNode("./Field[@name='B" + iBay.ToString() + " Span" + iSpan.ToString()
                                + " Quantity']").InnerText.Trim();
                            string sConstruction = featureNode.SelectSingleNode("./Field[@name='B" + iBay.ToString() + " Span" + iSpan.ToString()
                                + " Constr']").InnerText.Trim();
                            string sConfig = featureNode.SelectSingleNode("./Field[@name='B" + iBay.ToString() + " Span" + iSpan.ToString()
                                + " Config']").InnerText.Trim();

                            // Config, type, size and quantity must be non-blank; an empty
                            // construction value is allowed through.
                            if (sConfig==string.Empty)
                            {
                                continue;
                            }
                            if (sType==string.Empty)
                            {
                                continue;
                            }
                            if (sSize==string.Empty)
                            {
                                continue;
                            }
                            if (sQuantity==string.Empty)
                            {
                                continue;
                            }

                            // get bay dimensions
                            Bay oBay = GetBay(iBay);

                            // skip if no bay
                            if (oBay == null)
                            {
                                continue;
                            }

                            PoleModelBuilder.PoleAttachment newAttachment = new PoleModelBuilder.PoleAttachment();
                            newAttachment.cLocation = iEarliestSpanLocation;
                            // A non-integer quantity throws FormatException, which the slot catch
                            // does not handle. It reaches the outer catch, and no pole is built.
                            newAttachment.cQuantity = System.Convert.ToInt32(sQuantity);
                            newAttachment.cConstruction = PoleModelBuilder.PoleAttachment.StringToConstruction(sConstruction);
                            if (iEarliestSpanLocation == 1)
                            {
                                newAttachment.cInsulatorType = PoleModelBuilder.PoleAttachment.INSULATOR.NEUTRAL;
                            }
                            else
                            {
                                newAttachment.cInsulatorType = PoleModelBuilder.PoleAttachment.INSULATOR.STANDOFF;
                            }

                            // The same bay data is copied to each side the config names. A side
                            // the config does not name is left as set by PoleAttachment itself.
                            if (HasForespan(sConfig))
                            {
                                newAttachment.cForeSpanLength = oBay.ForespanLength;
                                newAttachment.cForeSpanAngle = oBay.ForespanAngle;
                                newAttachment.cForeSpanTension = PoleModelBuilder.PoleAttachment.TENSION_TYPE.NONE;
                            }

                            if (HasBackspan(sConfig))
                            {
                                newAttachment.cBackSpanLength = oBay.BackspanLength;
                                newAttachment.cBackSpanAngle = oBay.BackspanAngle;

                                newAttachment.cBackSpanTension = PoleModelBuilder.PoleAttachment.TENSION_TYPE.NONE;
                            }

                            // get element name and size
                            string sElementKey = sType.Trim();
                            if (sElementKey != string.Empty)
                            {
                                if (sSize.Trim() != string.Empty)
                                {
                                    // The catalogue key is the type plus "_" plus the size code.
                                    // For example, type "CATV" with size "0.5 ABC" and normalize
                                    // unchecked gives "CATV_ABC".
                                    sElementKey = sElementKey + "_" + MakeSizeCode(sSize).Trim();
                                }

                                newAttachment.cElementTemplate = GetElement(sElementKey);

                                // The back-span template comes from the same key, so the null and
                                // type checks below see the same lookup result as the fore
                                // template.
                                newAttachment.cBackSpanElementTemplate = GetElement(sElementKey);

                                if (newAttachment.cElementTemplate != null)
                                {
                                    // A span element becomes one attachment that carries both fore
                                    // and back data. Anything that is neither a span nor a guy
                                    // brace is dropped.
                                    if (newAttachment.cElementTemplate is PPLSpan)
                                    {
                                        if ((newAttachment.cBackSpanElementTemplate == null || newAttachment.cBackSpanElementTemplate is PPLSpan))
                                        {
                                            string sSpanTypeUpper = newAttachment.cElementTemplate.GetValueString("SpanType").ToUpper();

                                            // Span types containing CATV, TELCO or BUNDLE replace
                                            // the location-based insulator with OH6_WH8.
                                            if (sSpanTypeUpper.Contains("CATV") || sSpanTypeUpper.Contains("TELCO") || sSpanTypeUpper.Contains("BUNDLE"))
                                            {
                                                newAttachment.cInsulatorType = PoleModelBuilder.PoleAttachment.INSULATOR.OH6_WH8;
                                            }

                                            oAttachmentList.Add(newAttachment);
                                        }
                                    }
                                    if (newAttachment.cElementTemplate is PPLGuyBrace)
                                    {
                                        if ((newAttachment.cBackSpanElementTemplate == null || newAttachment.cBackSpanElementTemplate is PPLGuyBrace))
                                        {
                                            // A guy brace becomes separate attachments, one per
                                            // side longer than 0.5 ft. A NaN length fails the
                                            // test, so a side not read from the bay adds nothing.
                                            if (newAttachment.cForeSpanLength > 0.5)
                                            {
                                                PoleModelBuilder.PoleAttachment foreSpanAttachment = new PoleModelBuilder.PoleAttachment();
                                                foreSpanAttachment.cGuyZone = PoleModelBuilder.PoleAttachment.StringToGuyZone(sElementKey);
                                                foreSpanAttachment.cElementTemplate = newAttachment.cElementTemplate;
                                                foreSpanAttachment.cLength = newAttachment.cForeSpanLength;
                                                foreSpanAttachment.cOrientation = newAttachment.cForeSpanAngle;

                                                oAttachmentList.Add(foreSpanAttachment);
                                            }
                                            if (newAttachment.cBackSpanLength > 0.5)
                                            {
                                                PoleModelBuilder.PoleAttachment backSpanAttachment = new PoleModelBuilder.PoleAttachment();
                                                backSpanAttachment.cGuyZone = PoleModelBuilder.PoleAttachment.StringToGuyZone(sElementKey);
                                                // This is set only on the back-side guy, which is
                                                // added after the fore-side one for the same slot.
                                                backSpanAttachment.cUsePreviousGuyHeight = true;
                                                backSpanAttachment.cElementTemplate = newAttachment.cElementTemplate;
                                                if (newAttachment.cBackSpanElementTemplate is PPLGuyBrace)
                                                {
                                                    backSpanAttachment.cElementTemplate = newAttachment.cBackSpanElementTemplate;
                                                }

                                                backSpanAttachment.cLength = newAttachment.cBackSpanLength;
                                                backSpanAttachment.cOrientation = newAttachment.cBackSpanAngle;

                                                oAttachmentList.Add(backSpanAttachment);
                                            }
                                        }
                                    }

                                }
                            }

                        }
                        catch (System.NullReferenceException)
                        {
                            // do nothing this just means there are no attachments added
                        }
                    }
                }

                // Equipment slots Equip1 to Equip6. All five fields, Notes included, must exist,
                // or the NullReferenceException catch skips the slot.
                for (int i = 1; i <= 6; i++)
                {
                    try
                    {

                        string sType = featureNode.SelectSingleNode("./Field[@name='Equip" + i.ToString() + " Type']").InnerText;
                        string sSize = featureNode.SelectSingleNode("./Field[@name='Equip" + i.ToString() + " Size']").InnerText;
                        string sQuantity = featureNode.SelectSingleNode("./Field[@name='Equip" + i.ToString() + " Quantity']").InnerText;
                        string sOrientation = featureNode.SelectSingleNode("./Field[@name='Equip" + i.ToString() + " Orient']").InnerText;
                        string sNotes = featureNode.SelectSingleNode("./Field[@name='Equip" + i.ToString() + " Notes']").InnerText;

                        if (sType == string.Empty)
                        {
                            continue;
                        }
                        if (sSize == string.Empty)
                        {
                            continue;
                        }
                        if (sQuantity == string.Empty)
                        {
                            continue;
                        }
                        if (sOrientation == string.Empty)
                        {
                            continue;
                        }

                        PoleModelBuilder.PoleAttachment attachment = new PoleModelBuilder.PoleAttachment();

                        attachment.cLocation = i;
                        attachment.cQuantity = System.Convert.ToInt32(sQuantity);
                        // A non-numeric orientation defaults to 90. A blank one was already
                        // skipped above.
                        attachment.cOrientation = ParseDouble("./Field[@name='Equip" + i.ToString() + " Orient']", 90, sOrientation);

                        Bay oBay = GetBay(1);
                        if (oBay != null && !Double.IsNaN(oBay.ForespanAngle))
                        {
                            // Orientation is made relative to bay 1's forespan azimuth, and the
                            // sum is not wrapped. For example, 90 with a 45° forespan gives 135,
                            // and 90 with 300° gives 390.
                            attachment.cOrientation += oBay.ForespanAngle;
                        }

                        attachment.cNote = sNotes;

                        // get element name and size
                        string sElementKey = sType.Trim();
                        if (sElementKey != string.Empty)
                        {
                            if (sSize.Trim() != string.Empty)
                            {
                                sElementKey = sElementKey + "_" + MakeSizeCode(sSize).Trim();
                            }

                            // The key is built the same way as for spans, but the equipment is
                            // added only when the catalogue returns an element.
                            attachment.cElementTemplate = GetElement(sElementKey);

                            if (attachment.cElementTemplate != null)
                            {
                                oAttachmentList.Add(attachment);
                            }
                        }
                    }
                    catch (System.NullReferenceException)
                    {
                        // do nothing this just means there are no attachments added
                    }
                }

                // get guys, default to primary
                for (int i = 1; i <= 6; i++)
                {
                    // Guys Guy1 to Guy6. The initial location, type and size values are
                    // overwritten by the reads that follow.
                    try
                    {
                        string sLocation = "Primary";
                        string sType = "Down";
                        string sSize = "1/4";

                        // The Location and Size fields must exist; if either is absent, the slot
                        // is skipped through the NullReferenceException catch.
                        sLocation = featureNode.SelectSingleNode("./Field[@name='Guy" + i.ToString() + " Location']").InnerText;
                        sSize = featureNode.SelectSingleNode("./Field[@name='Guy" + i.ToString() + " Size']").InnerText;
                        try
                        {
                            // The type is read from "GuyN Type" or, failing that, "GuyN Guy Type".
                            // If neither exists, the throw from the inner catch skips the slot.
                            sType = featureNode.SelectSingleNode("./Field[@name='Guy" + i.ToString() + " Type']").InnerText;
                        }
                        catch
                        {
                            sType = featureNode.SelectSingleNode("./Field[@name='Guy" + i.ToString() + " Guy Type']").InnerText;
                        }
                        string sAnchorResist = string.Empty;
                        try
                        {
                            // If no "Anchor" field exists, the Notes field is read instead.
                            sAnchorResist = featureNode.SelectSingleNode("./Field[@name='Guy" + i.ToString() + " Anchor']").InnerText;
                        }
                        catch
                        {
                            sAnchorResist = featureNode.SelectSingleNode("./Field[@name='Guy" + i.ToString() + " Notes']").InnerText;
                        }

                        // change ohg to head guy
                        if (sType == "OHG")
                        {
                            // "OHG" is renamed so that the HEAD check below marks it as a span
                            // head guy.
                            sType = "Head";
                        }
                        if (sLocation == string.Empty)
                        {
                            continue;
                        }
                        if (sType == string.Empty)
                        {
                            continue;
                        }
                        if (sSize == string.Empty)
                        {
                            continue;
                        }

                        double dSize = GuySize(sSize);

                        // min size 1/4"
                        if (dSize < 0.1)
                        {
                            // Sizes below 0.1 are raised to 0.25. This covers a text-only size,
                            // which GuySize sums to 0.
                            dSize = 0.25;
                        }

                        string sDistanceNode = "./Measurements/HorizontalLength";
                        string sAngleNode = "./Measurements/Azimuth";

                        string sLeadTool = "./Feature/Tool[@name='Guy" + i.ToString() + " Lead Length']";
                        // If no lead-length tool exists for this guy, oLeadNode is null and the
                        // slot is skipped.
                        XmlNode oLeadNode = cXmlDoc.SelectSingleNode(sLeadTool);

                        double dDistanceMultiplier = 1;
                        // Same rule as GetBay: FT is feet, and any other unit is scaled from
                        // metres.
                        string sDistanceUnit = oLeadNode.Attributes["unit"].Value.ToUpper().Trim();
                        if (sDistanceUnit == "FT")
                        {
                            dDistanceMultiplier = 1;
                        }
                        else
                        {
                            // meters 
                            dDistanceMultiplier = 3.28084;
                        }

                        string sLength = oLeadNode.SelectSingleNode(sDistanceNode).InnerText.Trim();
                        if (sLength.Length == 0)
                        {
                            continue;
                        }

                        // get angle
                        string sAngle = oLeadNode.SelectSingleNode(sAngleNode).InnerText.Trim();
                        if (sAngle.Length == 0)
                        {
                            continue;
                        }
                        // A lead length that is not a number defaults to 20, and an angle that is
                        // not a number defaults to 270. Blank values were already skipped above.
                        double dLength = Math.Round(ParseDouble(sDistanceNode, 20, sLength) * dDistanceMultiplier,2); //convert to feet
                        double dAngle = Math.Round(ParseDouble(sAngleNode, 270, sAngle),2);

                        PoleModelBuilder.PoleAttachment guy = new PoleModelBuilder.PoleAttachment();
                        guy.cLocation = i;

                        // default to primary
                        if (sLocation.ToUpper().Contains("PR"))
                        {
                            // Substrings are checked in order PR, SE, CO, so "Primary" maps to
                            // primary and "Comm" to communications. Anything unmatched becomes
                            // OTHER.
                            guy.cGuyZone = PoleModelBuilder.PoleAttachment.GUY_ZONE.PRIMARY;
                        }
                        else if (sLocation.ToUpper().Contains("SE"))
                        {
                            guy.cGuyZone = PoleModelBuilder.PoleAttachment.GUY_ZONE.SECONDARY;
                        }
                        else if (sLocation.ToUpper().Contains("CO"))
                        {
                            guy.cGuyZone = PoleModelBuilder.PoleAttachment.GUY_ZONE.COMMUNICATIONS;
                        }
                        else
                        {
                            guy.cGuyZone = PoleModelBuilder.PoleAttachment.GUY_ZONE.OTHER;
                        }

                        guy.cMeasuredGuyDiameter = dSize;

                        guy.cLength = dLength;
                        // "HEAD" marks a span head guy, which includes OHG after the rename above.
                        // "IDEW" matches "Sidewalk" in any case.
                        guy.cSpanHeadGuy = sType.ToUpper().Contains("HEAD");
                        guy.cSidewalkGuy = sType.ToUpper().Contains("IDEW");
                        // estimated strut height, can be overwritten by the user
                        guy.cSidewalkGuyStrutHeight = 10 + i;
                        // The strut height starts at 10 + the guy number, so Guy3 gets 13, and the
                        // strut length copies the lead length.
                        guy.cSidewalkGuyStrutLength = dLength;
                        guy.cQuantity = 1;
                        guy.cOrientation = dAngle;
                        // Every guy uses the PrimaryGuy catalogue element, whatever its zone.
                        string sElementKey = "PrimaryGuy";
                        if (sElementKey != string.Empty)
                        {
                            guy.cElementTemplate = GetElement(sElementKey);

                            if (guy.cElementTemplate != null)
                            {
                                oAttachmentList.Add(guy);
                            }
                        }
                    }
                    catch (System.NullReferenceException)
                    {
                        // do nothing this just means there are no attachments added
                    }
                }

                // The model is replaced only when this returns true; otherwise the method returns
                // without building or refreshing.
                if (cPPLMain.TestAndPromptSave())
                {
                    cPPLMain.DoClosePole();

                    oPoleDefinition.cLatitude = poleLocation.Latitude;
                    oPoleDefinition.cLongitude = poleLocation.Longitude;

                    oPoleModelBuilder.cUpdateCapacity = false;
                    // Spacing and comms height come from the framing mapping selected by
                    // SetFraming above.
                    oPoleModelBuilder.BuildPoleModel(cPPLMain, oPoleDefinition, oAttachmentList, oInterstitialKeyMap, cMappingSet.cCurrentFramingMapping.cPowerSpacingIn, cMappingSet.cCurrentFramingMapping.cServiceSpacingIn, cMappingSet.cCurrentFramingMapping.cBottomCommHeightFt, cMappingSet.cCurrentFramingMapping.cCommsSpacingIn, true, false, true);

                    // is there a picture?
                    StringCollection ImageFiles = new StringCollection();

                    try
                    {
                        // Collects each ImageFilename under every Tool whose file exists in the
                        // photo folder. A failure here is ignored so the built pole is kept.
                        XmlNodeList tools = featureNode.SelectNodes("./Tool");

                        foreach (XmlNode tool in tools)
                        {
                            XmlNodeList Images = tool.SelectNodes("./ImageFilename");
                            foreach (XmlNode Node in Images)
                            {
                                if (Node.InnerText != string.Empty)
                                {
                                    // The file name is joined to photoPath with a backslash and no
                                    // other normalisation.
                                    string sPictureFile = photoPath.Text + "\\" + Node.InnerText;
                                    if (File.Exists(sPictureFile))
                                    {
                                        ImageFiles.Add(sPictureFile);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (ImageFiles.Count > 0)
                    {
                        Status = "Adding images";
                        cPPLMain.SetPoleImages(ImageFiles);
                    }

                }
                else
                {
                    return;
                }
            }
            catch (Exception oEx)
            {
                // Errors thrown anywhere in the build, including absent Feature attributes and
                // unknown framing, end up here. They join the other messages in cErrors.
                cErrors.Add("Error creating pole:" + oEx.Message + Environment.NewLine + oEx.StackTrace);
            }

            // If any message was collected, the user chooses whether to continue: No leaves the
            // screen as it is, and Yes refreshes it.
            if (cErrors.Count > 0)
            {
                System.Text.StringBuilder sbErrorMessage = new System.Text.StringBuilder();
                sbErrorMessage.AppendLine("There were errors building the pole");

                foreach (string sErrMess in cErrors)
                {
                    sbErrorMessage.AppendLine(sErrMess);
                }
                sbErrorMessage.AppendLine();
                sbErrorMessage.AppendLine("Do you want to try and continue?");
                if (MessageBox.Show(sbErrorMessage.ToString(), "Errors", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            cPPLMain.AutoSummary = bRestoreAutoSummary;
            // The inventory tree, data grid, environment list and displays are rebuilt from the
            // new groundline element.
            cPPLMain.cInventory.pplTreeBase1.Nodes.Clear();
            cPPLMain.cCurrentGroundlineElement.BuildTreeView(cPPLMain.cInventory.pplTreeBase1.Nodes, PPLElement.DISPLAY_NAME_MODE.STANDARD, cPPLMain);
            cPPLMain.cDEP.pplGridPanel1.cModel = cPPLMain.cSchema.Model;
            cPPLMain.cInventory.RestoreExpansionState();
            cPPLMain.FillEnvironmentCombo();
            cPPLMain.RebuildAllDisplays();
            // reset these to IKE lat/long and update elevation again
            cPPLMain.cCurrentGroundlineElement.cPoleLocation.Latitude = poleLocation.Latitude;
            cPPLMain.cCurrentGroundlineElement.cPoleLocation.Longitude = poleLocation.Longitude;
            // The elevation is in metres when the altitude unit was "ft", and is the raw altitude
            // value otherwise.
            cPPLMain.cCurrentGroundlineElement.cPoleLocation.Elevation = poleLocation.Elevation;
            cPPLMain.KickIdleTimer();
            // A single space clears the status text.
            Status = " ";
        }
    }
}
