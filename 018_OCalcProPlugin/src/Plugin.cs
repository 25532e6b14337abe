/*
 * Adds a Tools menu command to the host pole-analysis application that packages the loaded pole
 * for PIDS delivery. It validates pole attributes, location and load cases, then computes each
 * load case's maximum capacity utilization and stores the results in the pole's working data
 * store, keyed by case name. It writes a one-line CSV record and renders PDF reports through a
 * batch report form. Finally it zips the model, the CSV and the report into a folder that is
 * chosen once and kept in the user's registry. AddToMenu wires the handlers: menu click, a
 * right-click that re-chooses the folder, a drop-down check that enables the command, and a
 * pole-created hook that adds a summary note and a "Loader" entry. Progress and errors are
 * appended to a log file in the temp folder.
 */
using PPL_Lib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using PPLGridModel = PPL_Lib.PPLGridModel;

namespace OCalcProPlugin
{


    /// <summary>
    /// Tool plugin for the host: the host asks it for its menu entry through AddToMenu, and all
    /// work then runs from the events that method subscribes. cPPLMain, set there, is shared by
    /// every handler and helper below.
    /// </summary>
    public class Plugin : PPLPluginInterface
    {
        /// <summary>
        /// Reported as a tool rather than a docked panel, which matches AddForm refusing to build a
        /// form.
        /// </summary>
        public PLUGIN_TYPE Type
        {
            get { return PLUGIN_TYPE.Tool; }
        } 
        public String Name
        {
            // The same text is returned as Description, used as the menu item caption, and
            // embedded in AddForm's exception message.
            get { return "TELSANIX PIDS Delivery"; }
        }
        public String Description
        {
            get { return Name; }
        }

        #region Invisible stuff

        /// <summary>
        /// Always throws, because this plugin only adds itself through AddToMenu.
        /// </summary>
        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(Name + " is not a docked plugin.");
        }

        #endregion Invisible stuff

        #region Visible stuff
        /// <summary>
        /// Host main object captured in AddToMenu; every handler and helper reads the pole, load
        /// cases and capacity summary through it, so none of them can run before AddToMenu.
        /// </summary>
        private PPLMain cPPLMain;
        /// <summary>
        /// Written only by plugin_PoleCreatedEvent, which recomputes it from the main structure
        /// before reading it.
        /// </summary>
        private bool MultiPole;
        /// <summary>
        /// Menu item created in AddToMenu; tsb_DropDownOpened toggles its Enabled state each time
        /// the menu opens.
        /// </summary>
        private ToolStripMenuItem cPidsDeliveryButton;
        /// <summary>
        /// Hooks the plugin into the host's toolstrip. It assumes item 0 is the Tools drop-down and
        /// item 3 is the File drop-down. It inserts the command and a separator just above the last
        /// Tools entry. For users outside one domain it hides two host menu entries, and then it
        /// subscribes the click, right-click, drop-down and pole-created handlers.
        /// </summary>
        public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)
        {
            cPPLMain = pPPLMain;

            cPidsDeliveryButton = new ToolStripMenuItem(this.Name); // No shortcut key in keeping with Tools
            // Insert into the "Tools" menu

            int Ndx = 0;
            // Everything inside this block, including the domain-based hiding, is skipped when
            // item 0 is not a drop-down button; the click handlers and the PoleCreated hook are
            // still attached below.
            if (pToolStrip.Items[Ndx] is ToolStripDropDownButton)
            {
                ToolStripDropDownButton tsb = pToolStrip.Items[Ndx] as ToolStripDropDownButton;
                // The toolstrip must have at least four items and item 3 must be a drop-down
                // button, since tsbF is used below without a null check.
                ToolStripDropDownButton tsbF = pToolStrip.Items[3] as ToolStripDropDownButton;

                // Both inserts use Count - 1 after each insertion, so with entries [A, B, Exit]
                // the button lands at index 2 and the separator at index 3, giving [A, B, button,
                // separator, Exit].
                tsb.DropDownItems.Insert(tsb.DropDownItems.Count - 1, cPidsDeliveryButton);
                tsb.DropDownItems.Insert(tsb.DropDownItems.Count - 1, new ToolStripSeparator());
                // Re-evaluated on every opening of the Tools menu so the command's enabled state
                // follows the currently loaded pole.
                tsb.DropDownOpened += new EventHandler(tsb_DropDownOpened);

                //don't want the users to have access to these tools.
                if (System.Environment.UserDomainName != "GALROVIK")// only users from the GALROVIK domain can view these tools
                {
                    // Matching is by caption substring, so renaming either host menu entry stops
                    // it from being hidden; the "More Options" entry must be a ToolStripMenuItem,
                    // since the cast result is used unchecked.
                    for (int j = 0; j < tsb.DropDownItems.Count; j++)
                    {
                        //Hides the Set Default File Name button under Tools
                        if (tsb.DropDownItems[j].Text.Contains("More Options"))
                        {
                            ToolStripMenuItem tsMenu = tsb.DropDownItems[j] as ToolStripMenuItem;

                            for (int i = 0; i < tsMenu.DropDownItems.Count; i++)
                            {
                                if (tsMenu.DropDownItems[i].Text.Contains("Set Default File Name"))
                                {
                                    tsMenu.DropDownItems[i].Visible = false;
                                }
                            }
                        }
                    }

                    for (int j = 0; j < tsbF.DropDownItems.Count; j++)
                    {
                        // The caption includes the '&' mnemonic marker, so the match must contain
                        // it exactly as written here.
                        if (tsbF.DropDownItems[j].Text.Contains("Ca&talog Maintenance"))//Hides the catalog maintenance button under File
                        {
                            tsbF.DropDownItems[j].Visible = false;
                        }
                    }
                }
            }

            // A left click runs the whole delivery; the right-button MouseDown handler below only
            // re-chooses the delivery folder.
            cPidsDeliveryButton.Click += new EventHandler(PidsDelivery_Click);
            cPidsDeliveryButton.MouseDown += new MouseEventHandler(cPidsDeliveryButton_MouseDown);

            // Fires for every pole the host creates while the plugin is loaded, not only when the
            // menu command is used.
            cPPLMain.PoleCreated += new PPLMain.Pole_Created(this.plugin_PoleCreatedEvent);
        }//AddToMenu()

        /// <summary>
        /// Lets the user change the saved delivery folder at any time; passing false means
        /// cancelling the dialog shows no warning.
        /// </summary>
        private void cPidsDeliveryButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDeliveryPath(false);
        }//cPidsDeliveryButton_MouseDown(...)

        /// <summary>
        /// Last-chance catch for the menu command; PIDS_Delivery already catches and logs its own
        /// exceptions, so this only sees anything that escapes that handler.
        /// </summary>
        private void PidsDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                PIDS_Delivery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs on pole creation. It adds a summary note unless one already exists, rebuilds the
        /// inventory tree so the note shows, and records the creating user as "Loader" in the
        /// working data store. A note is treated as existing when any direct child note's
        /// Description contains "Summary", so a second creation event does not duplicate it.
        /// </summary>
        public void plugin_PoleCreatedEvent()
        {
            PPLPole pole = cPPLMain.GetPole();
            bool HasSummaryNote = false;

            //-------CHECKS IF POLE HAS A SUMMARY NOTE ALREADY--------
            foreach (PPLElement child in pole.Children)
            {
                if (child is PPLNotes)
                {
                    if (child.GetValueString("Description").Contains("Summary")) { HasSummaryNote = true; }
                }
            }
            //--------ADDS NEW SUMMARY NOTE IF NO SUMMARY NOTE ALREADY ADDED--------
            if (!HasSummaryNote)
            {
                // The RichTextBox is used only to produce RTF markup, holding a single space, for
                // the note's Contents value.
                RichTextBox cRichTextBox = new RichTextBox();
                cRichTextBox.Font = new System.Drawing.Font("Calibir", 12);
                cRichTextBox.AppendText(" ");

                // The note's description is set both as a value and as cDescriptionOverride, and
                // it contains "Summary", so the existence check above finds it the next time this
                // event fires.
                PPLNotes cPLMNotes = new PPLNotes(cPPLMain.cSchema);
                cPLMNotes.SetValue("Description", "ALMELOR Summary Note");
                cPLMNotes.cDescriptionOverride = "ALMELOR Summary Note";
                cPLMNotes.SetValue("Author", "TELSANIX");
                cPLMNotes.SetValue("Date", DateTime.Now.ToShortDateString());
                cPLMNotes.SetValue("Contents", cRichTextBox.Rtf);

                //GETS THE MAIN STRUCTURE TO DETERMINE MULTIPLE OR SINGLE POLE STRUCTURE
                if (cPPLMain.GetMainStructure() is PPLMultiPoleStructure)//-------ADD NOTE TO MULTIPOLE-----------
                {
                    MultiPole = true;
                    // On a multi-pole structure the note hangs off the main structure rather than
                    // the individual pole, with Parent set before AddChild.
                    cPLMNotes.Parent = cPPLMain.GetMainStructure();
                    cPPLMain.GetMainStructure().AddChild(cPLMNotes);

                    // Pumps the message queue 100 times with a 10 ms sleep, about one second,
                    // before the inventory tree is rebuilt for the multi-pole case.
                    for (int Ndx = 0; Ndx < 100; Ndx++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    // The tree is cleared and rebuilt from the groundline element, with the
                    // expansion state saved before and restored after, so the new note appears
                    // without collapsing what the user had open.
                    cPPLMain.cInventory.SaveExpansionState();
                    cPPLMain.cInventory.pplTreeBase1.Nodes.Clear();
                    cPPLMain.cCurrentGroundlineElement.BuildTreeView(cPPLMain.cInventory.pplTreeBase1.Nodes,
                                                                     PPLElement.DISPLAY_NAME_MODE.Normal, cPPLMain);
                    cPPLMain.cInventory.RestoreExpansionState();
                }
                else//---------ADD NOTE TO SINGLE POLE---------------
                {
                    MultiPole = false;
                    cPLMNotes.Parent = pole;
                    pole.AddChild(cPLMNotes);
                    // Wood poles only: bury depth = 10% of manufactured length + 24 inches, e.g.
                    // PoleMfgLength 480 in gives 48 + 24 = 72 in.
                    if (pole is PPLWoodPole) { pole.SetValue("BuryDepthInInches", pole.GetValueDouble("PoleMfgLength") * 0.1d + 24d); }
                    cPPLMain.cInventory.SaveExpansionState();
                    cPPLMain.cInventory.pplTreeBase1.Nodes.Clear();
                    cPPLMain.cCurrentGroundlineElement.BuildTreeView(cPPLMain.cInventory.pplTreeBase1.Nodes,
                                                                     PPLElement.DISPLAY_NAME_MODE.Normal, cPPLMain);
                    cPPLMain.cInventory.RestoreExpansionState();
                }
                //-------END ADD NOTE-------------
            }//-------------END POLE HAS SUMMARY NOTE-----------
            //-------ADDS DEFAULT LOADER TO DATASTORE IN A SINGLE POLE OR THE MAIN MULTIPOLE STRUCTURE----
            MultiPole = cPPLMain.GetMainStructure() is PPLMultiPoleStructure;
            // MultiPole was recomputed just above, so this branch is correct even when the note
            // already existed and the blocks above were skipped.
            if (!MultiPole)
            {
                // Written only when absent, so the first user to create the pole stays recorded;
                // GetUserName later prefers this value over the current login.
                if (pole.ReadWorkingDataStore("Loader") == null)
                {
                    pole.WriteWorkingDataStore("Loader", Environment.UserName);
                }
            }
            else
            {
                PPLMultiPoleStructure multi = cPPLMain.GetMainStructure() as PPLMultiPoleStructure;
                if (multi.ReadWorkingDataStore("Loader") == null)
                {
                    multi.WriteWorkingDataStore("Loader", Environment.UserName);
                }
            }
        }//plugin_PoleCreatedEvent()

        /// <summary>
        /// The command is enabled only when a main structure is loaded, load information exists,
        /// and the pole's file is on disk. Delivery saves that file, names its outputs after it and
        /// passes its path to the report form.
        /// </summary>
        private void tsb_DropDownOpened(object sender, EventArgs e)
        {
            // Only enabled if we have a pole loaded.
            bool bEnable = false;
            if (cPPLMain != null)
            {
                bEnable = false;
                if (cPPLMain.GetMainStructure() != null)
                    bEnable = cPPLMain.CurrentPoleLoadInfo != null && System.IO.File.Exists(cPPLMain.LoadedPolePath);
            }
            this.cPidsDeliveryButton.Enabled = bEnable;
        }
        #endregion Visible stuff

        #region Helper stuff
        /// <summary>
        /// Required by the plugin interface; returning null supplies no clearance sag provider.
        /// </summary>
        public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null; //not needed
        }//GetClearanceSagProvider()

        /// <summary>
        /// Returns the "Loader" recorded at pole creation, or the current login when none is
        /// stored. Any exception, such as no pole being loaded, yields a fixed placeholder instead
        /// of failing the delivery.
        /// </summary>
        private string GetUserName()
        {
            try
            {
                return this.cPPLMain.GetPole().ReadWorkingDataStore("Loader") != null ? cPPLMain.GetPole().ReadWorkingDataStore("Loader") : Environment.UserName;
            }
            catch
            {
                return "UserNameNA";
            }
        }//GetUsername()

        /// <summary>
        /// Produces an ID of the same length using only A-Z, 0-9 and underscores. The source is
        /// trimmed and upper-cased, then each other character becomes '_'; e.g. " ab-12 x " becomes
        /// "AB_12_X".
        /// </summary>
        private string MakeLegalID(string pstrSource)
        {
            pstrSource = pstrSource.Trim().ToUpper();

            char[] charSource = pstrSource.ToCharArray();
            for (int i = 0; i < pstrSource.Length; i++)
            {
                char c = charSource[i];
                if ((c < 'A') || (c > 'Z'))
                {
                    // Not a capital letter
                    if ((c < '0') || (c > '9'))
                    {
                        // Not a digit
                        charSource[i] = '_';
                    }//endif
                }//endif
            }

            return new string(charSource);
        }//MakeLegalID

        /// <summary>
        /// Counts energized or neutral spans under an element recursively. A span counts only when
        /// its SpanType is one of the five listed values, and a span's own children are never
        /// searched. For example, three Primary spans and one span with another type give 3.
        /// </summary>
        private int CountSpans(PPLElement pElem)
        {
            int nCount = 0;
            if (pElem is PPLSpan)
            {
                String strTest = pElem.GetValueAndConvertToString("SpanType");
                // Don't count undesignated spans
                switch (strTest)
                {
                    case "Sub-Transmission":
                    case "Primary":
                    case "Secondary":
                    case "Service":
                    case "Neutral":
                        nCount++;
                        break;
                }//endswitch
            }
            else
            {
                foreach (PPLElement child in pElem.Children)
                {
                    nCount += CountSpans(child);
                }//endforeach
            }//endif
            return nCount;
        }//CountSpans

        /// <summary>
        /// Reads the utilization percentage from the text shown in the capacity report's summary
        /// control rather than from CapacitySummaryData; text that does not parse as a number
        /// yields 0.
        /// </summary>
        private double MCU()
        {
            double dMCU = 0.0;
            Double.TryParse(this.cPPLMain.cCapReport.poleCapacitySummary1.PercentAtMCU.Text, out dMCU);

            return dMCU;

        }//MCU

        /// <summary>
        /// Shows a folder picker and stores the chosen path and a default vendor contact under the
        /// plugin's key in the current-user registry, creating the key if needed. On cancel it only
        /// warns when pWarn is true; the delivery calls it with true, the right-click handler with
        /// false.
        /// </summary>
        private void SetDeliveryPath(bool pWarn)
        {
            using (PPLFolderSelectDialog fsd = new PPLFolderSelectDialog())
            {
                fsd.Description = "Select PIDS Delivery Folder";
                if (fsd.ShowDialog() == DialogResult.OK)
                {
                    // Need to save selection
                    string strKey = PPLMain.cRegistryBase + "PIDS_Delivery";

                    string strHardCodedDeliveryPath = "DeliveryFolderPath";
                    PPLMain.PPLRegistry.RegistryKey rk = PPLMain.PPLRegistry.Registry.CurrentUser.CreateSubKey(strKey);
                    rk.SetValue(strHardCodedDeliveryPath, fsd.SelectedPath);
                    rk.SetValue("VendorEmail", "pids.contact@vendor.example");
                }//endif
                else
                {
                    if (pWarn)
                        PPLMessageBox.Show("You must select the delivery folder");
                    return;
                }//endelse
            }//endusing
        }//SetDeliveryPath

        /// <summary>
        /// True when the designated spans of the current pole sit at two or more distinct heights,
        /// using the grouping done in BuildElecLevels.
        /// </summary>
        private bool ElectricMultipleLevels()
        {
            List<double> listHeights = new List<double>();
            BuildElecLevels(listHeights, cPPLMain.GetPole());
            return (listHeights.Count > 1);
        }//ElectricMultipleLevels()

        /// <summary>
        /// Collects distinct span heights above groundline, recursing through children and skipping
        /// null elements. A height within 2.0 of any already recorded level is treated as the same
        /// level, so heights 30.0, 31.5 and 35.0 record only 30.0 and 35.0.
        /// </summary>
        private void BuildElecLevels(List<double> pLevels, PPLElement pElem)
        {
            if (pElem is PPLSpan)
            {
                String strTest = pElem.GetValueAndConvertToString("SpanType");
                // Only allow certain wire types
                switch (strTest)
                {
                    case "Sub-Transmission":
                    case "Primary":
                    case "Secondary":
                    case "Service":
                    case "Neutral":
                        double dHeight = pElem.GetRealWorldHeightFromGL();
                        bool bSame = false;
                        foreach (double dElem in pLevels)
                        {
                            // Grouping depends on visiting order: the first height seen becomes
                            // the reference for its group, and later heights are compared against
                            // it, not against an average.
                            if (Math.Abs(dElem - dHeight) < 2.0)
                            {
                                bSame = true;
                            }//endif
                        }//endforeach
                        if (!bSame)
                            pLevels.Add(dHeight);
                        break;
                }//endswitch
            }//endif
            else if (pElem != null)
            {
                foreach (PPLElement child in pElem.Children)
                {
                    BuildElecLevels(pLevels, child);
                }//endforeach
            }//endif
        }//BuildElecLevels()

        /// <summary>
        /// Only direct children of the pole are inspected. "Steel" maps to Steel, "Composite" to
        /// Fiberglass, and any other value to Wood. The result is None with no crossarms, the
        /// shared material when all agree, and Multiple as soon as two differ, at which point the
        /// scan stops.
        /// </summary>
        private PIDS_Record.MATERIAL CrossarmMaterial()
        {
            // Returns the material of all the crossarms. Possible mixtures or similar builds into mixed
            PIDS_Record.MATERIAL enumMatl = PIDS_Record.MATERIAL.None;
            foreach (PPLElement elem in cPPLMain.GetPole().Children)
            {
                if (elem is PPLCrossArm)
                {
                    String strMatl = elem.GetValueAndConvertToString("Material");
                    PIDS_Record.MATERIAL enumTestMatl;

                    switch (strMatl)
                    {
                        case "Steel":
                            enumTestMatl = PIDS_Record.MATERIAL.Steel;
                            break;
                        case "Composite":
                            enumTestMatl = PIDS_Record.MATERIAL.Fiberglass;
                            break;
                        default:
                            enumTestMatl = PIDS_Record.MATERIAL.Wood;
                            break;
                    }//endswitch
                    if (enumMatl == PIDS_Record.MATERIAL.None)
                        enumMatl = enumTestMatl;
                    else if (enumMatl != enumTestMatl)
                    {
                        enumMatl = PIDS_Record.MATERIAL.Multiple;
                        break;
                    }//endif
                }//endif
            }//endforeach

            return enumMatl;

        }//CrossarmMaterial

        /// <summary>
        /// Runs the full delivery. It validates input, records per-load-case results, picks and
        /// recalculates the governing case, and saves the pole. It then builds the CSV and PDFs in
        /// the temp folder, zips them into the delivery folder, deletes the temporary files and,
        /// for life-extension state D, opens the job report. Every early return shows its reason,
        /// and the outer catch logs and reports any exception.
        /// </summary>
        private void PIDS_Delivery()
        {
            try
            {
                string strReportLayoutFilename = "PIDS Delivery Report.xml";
                string strJobReportLayoutFilename = "Job Report.xml";

                // Relative folder appended to the host's resource root to locate both report
                // layout files; registry values read later can replace either full path.
                string strNamedReportLayoutPath = @"\OsmosePPL\NamedReportLayouts\";
                // Filled only when a job report is generated, and used at the very end to open
                // that PDF.
                string strCustomQFormPath = ""; //only needed for the action item if one is triggered for the user.

                // The host's save prompt must succeed before anything is validated, because the
                // reports and model are produced from the pole file on disk.
                if (!cPPLMain.TestAndPromptSave())
                    return;

                PPLPole pole = cPPLMain.GetPole();
                if (pole == null)
                    return;

                // Pole ID Number must be set
                StringBuilder sbValidate = new StringBuilder();

                // The pole number is "not set" when it starts with UNSET after trimming and
                // upper-casing. Otherwise every character must be an ASCII letter or digit, e.g.
                // "12-A" fails at '-', and only one message is added however many characters fail.
                string strPoleID = pole.GetValueString("Pole Number");
                if (strPoleID.ToUpper().Trim().StartsWith("UNSET"))
                {
                    sbValidate.AppendLine("Pole Number is not set.");
                }
                else
                {
                    foreach (char c in strPoleID)
                    {
                        if (((c < 'A') || (c > 'Z')) && ((c < 'a') || (c > 'z')) &&
                            ((c < '0') || (c > '9')))
                        {
                            // Not an alphanumeric character
                            sbValidate.AppendLine("Pole number is invalid, must be alphanumeric value (only some combination of [0-9], [a-z, A-Z] with no special characters or spaces.");
                            break;
                        }//endif
                    }//endforeach
                }//endif

                // The inspected date must parse as a date; dtInspected is reused later to build
                // the zero-padded month/day/year string for the CSV.
                string strPoleInspectedDate = pole.GetValueAndConvertToString("Aux Data 2");
                DateTime dtInspected;
                if (!DateTime.TryParse(strPoleInspectedDate, out dtInspected))
                    sbValidate.AppendLine("Date value in " + pole.GetDisplayedLabel("Aux Data 2") + " is invalid");

                // Requires exactly one character from D, E, N or U. The length test is what
                // rejects "DE" or an empty value, both of which the substring check alone would
                // accept.
                string strLifeExtension = pole.GetValueString("Aux Data 6").Trim().ToUpper();
                if (strLifeExtension.Length != 1 || !("DENU".Contains(strLifeExtension)))
                    sbValidate.AppendLine("Value of " + pole.GetDisplayedLabel("Aux Data 6") + " must be D, E, N, or U");

                // The inspector field must be non-empty after trimming and must not contain UNSET
                // in any letter case.
                string strInspector = pole.GetValueString("Aux Data 7").Trim();
                if (strInspector.Length == 0 || strInspector.ToUpper().Contains("UNSET"))
                    sbValidate.AppendLine("Value of " + pole.GetDisplayedLabel("Aux Data 7") + " must not be blank");

                //anchor validation: any anchor with no holding strength set raises an error
                bool One = false; bool Two = false;
                // Collects every direct-child anchor whose holding strength is zero or negative.
                // One marks the first and Two marks any further one, which only selects the
                // singular or plural wording; with two anchors the text reads "X at 90° in model
                // and Y at 180° in model ".
                string ErrorAnchor = "";
                foreach (PPLElement elem in cPPLMain.GetPole().Children)
                {
                    if (elem is PPLAnchor && elem.GetValueDouble("HoldingStrength") <= 0)
                    {
                        if (!One)
                        {
                            ErrorAnchor = elem.GetValueString("Description") + " at " + PPLGridModel.Attribute.RadiansToDegrees(elem.GetValueDouble("CoordinateA")) + "° in model ";
                            One = true;
                        }
                        else
                        {
                            ErrorAnchor = ErrorAnchor + "and " + elem.GetValueString("Description") + " at " + PPLGridModel.Attribute.RadiansToDegrees(elem.GetValueDouble("CoordinateA")) + "° in model ";
                            Two = true;
                        }
                    }
                }
                if(Two)
                    sbValidate.AppendLine("The holding strengths of " + ErrorAnchor + "are not set. Please set the appropriate values.");
                else if(One)
                    sbValidate.AppendLine(" The holding strength of " + ErrorAnchor + "is not set. Please set the appropriate value");

                //gets gps info stored in the xml.
                double dElev = Math.Round(PPLGridModel.Attribute.MetersToFeet(cPPLMain.cCurrentGroundlineElement.cPoleLocation.Elevation), 2);
                // Latitude and longitude are used as stored, while elevation was converted from
                // meters to feet and rounded to two decimals above.
                double dLat = cPPLMain.cCurrentGroundlineElement.cPoleLocation.Latitude;
                double dLon = cPPLMain.cCurrentGroundlineElement.cPoleLocation.Longitude;
                //reports GPS values that are unset or out of range
                if (dElev == 0)
                    sbValidate.AppendLine("Elevation is not set.");
                // An elevation of exactly 0 after rounding is reported as unset; because 0 lies
                // inside the allowed range it produces only that one message.
                if (dElev < -282 || dElev > 14494)
                    sbValidate.AppendLine("Elevation out of allowable range -282 to 14494 feet.");
                if (dLat < 32.5 || dLat > 34)
                    sbValidate.AppendLine("Latitude out of allowable range between 32.5 and 34 degrees.");
                if (dLon < -118 || dLon > -116)
                    sbValidate.AppendLine("Longitude out of allowable range between -116 and -118 degrees.");

                // All validation problems are shown together in one dialog, and nothing has been
                // written to the pole yet when this returns.
                if (sbValidate.Length > 0)
                {
                    PPLMessageBox.Show(sbValidate.ToString(), "Please correct delivery", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }//endif

                // Convert to PIDS format
                String strPoleInspecteDate = dtInspected.Month.ToString("00") + "/" + dtInspected.Day.ToString("00") + "/" + dtInspected.Year.ToString("0000");

                // Check to see whether already delivered
                String strDeliveryDate = null;
                // If the stored delivery date cannot be read and trimmed, for example when nothing
                // is stored, the catch treats the pole as never delivered.
                try
                {
                    strDeliveryDate = pole.ReadWorkingDataStore("deliverDate").Trim();
                }
                catch { strDeliveryDate = "Unset"; }

                // A pole with a previous delivery date is only re-delivered after the user
                // confirms.
                if (strDeliveryDate != "Unset")
                {
                    if (PPLMessageBox.Show("This pole was delivered " + strDeliveryDate + ".\nDo you want to deliver it now?",
                                           "Redeliver?", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }//endif
                }//endif

                //stores to datastore the load case name, result, and color to sets up to return and display in the checkpoint's properties.
                pole.WriteWorkingDataStore("deliverDate", DateTime.Now.ToString()); // Stored with the pole as well, so that we can re-deliver
                // if necessary and have the original delivery date
                ResetDataStore(cPPLMain.GetPole());

                // Visits every load case on the pole. The current case uses the capacity summary
                // already shown; any other case is selected and recalculated, and this waits for
                // it first. Each case stores "<name> MCU", "<name> result" and "<name> color"
                // under the key from GetCaseName, with MCU at or above 100 meaning Fail/Red, so
                // 100.0 fails and 99.9 passes.
                PPLEnvironment aCase = null;
                foreach (PPLElement elem in cPPLMain.GetPole().Children)
                {
                    if (elem is PPLEnvironment)
                    {
                        aCase = elem as PPLEnvironment;
                        if (cPPLMain.IsCurrentLoadCase(aCase))
                        {
                            double dMCU = cPPLMain.CapacitySummaryData.PercentAtMCU;
                            string Results = "Pass", BackGroundColor = "Green";
                            string key = GetCaseName(aCase);

                            if (dMCU >= 100)
                            {
                                Results = "Fail";
                                BackGroundColor = "Red";
                            }
                            pole.WriteWorkingDataStore(key + " MCU", dMCU.ToString());
                            pole.WriteWorkingDataStore(key + " result", Results);
                            pole.WriteWorkingDataStore(key + " color", BackGroundColor);
                            // Remembers which case names hold the elevation-based and wind
                            // results; the check below reads these names back to find each case's
                            // stored MCU.
                            if (key.Contains("GO 95") || key.Contains("Extra Heavy")) { pole.WriteWorkingDataStore("GO 95 Name", key); }
                            if (key.Contains("Known Local Wind")) { pole.WriteWorkingDataStore("Wind Name", key); }
                        }
                        else
                        {

                            // The case must be selected and the summary updated before
                            // WaitForCapacitySummary; reading PercentAtMCU earlier could return
                            // the previous case's value or NaN.
                            cPPLMain.SelectLoadCase(aCase);//selects a new case
                            cPPLMain.UpdateCapacitySummaryAndKillTimer();//Calls the update capacity summary function
                            // Wait for the Capacity Summary to be updated / calculated...
                            double dMCU = 0.0;
                            WaitForCapacitySummary();
                            // Get the MCU immediately after calculations are done
                            dMCU = cPPLMain.CapacitySummaryData.PercentAtMCU;

                            string SummaryResults = "Pass", BGC = "Green";
                            string keySummary = GetCaseName(aCase);

                            if (dMCU >= 100)
                            {
                                SummaryResults = "Fail";
                                BGC = "Red";
                            }
                            pole.WriteWorkingDataStore(keySummary + " MCU", dMCU.ToString());
                            pole.WriteWorkingDataStore(keySummary + " result", SummaryResults);
                            pole.WriteWorkingDataStore(keySummary + " color", BGC);
                            if (keySummary.Contains("GO 95") || keySummary.Contains("Extra Heavy")) { pole.WriteWorkingDataStore("GO 95 Name", keySummary); }
                            if (keySummary.Contains("Known Local Wind")) { pole.WriteWorkingDataStore("Wind Name", keySummary); }
                        }
                    }//endif
                }//endforeach

                //checks which loads are in the pole and which have been previously selected by the users.
                int LCs = 0;
                // Counts load cases by type and reads back their stored MCUs through the recorded
                // case names. Any case outside the two accepted families aborts delivery. By then
                // the delivery date and per-case results are already in the working data store,
                // but the pole has not yet been saved by this method.
                int Wind = 0;
                int GO95 = 0;
                double dGO95_MCU = 0;
                double dWind_MCU = 0;
                bool GO95_Res = false;
                bool Wind_Res = false;
                PPLEnvironment selectedWind = null;
                PPLEnvironment selectedGO95 = null;
                foreach (PPLElement elem in cPPLMain.GetPole().Children)
                {
                    if (elem is PPLEnvironment)//all lac checks for name, wind speed, before writing out name
                    {
                        LCs++;
                        if (elem.GetValueString("Name").Contains("GO 95") || elem.GetValueString("Name").Contains("Extra Heavy")) { GO95 += 1; string GO = pole.ReadWorkingDataStore("GO 95 Name"); GO95_Res = double.TryParse(pole.ReadWorkingDataStore(GO + " MCU"), out dGO95_MCU); selectedGO95 = elem as PPLEnvironment; }
                        else if (elem.GetValueString("Name").Contains("Known Local Wind")) { Wind += 1; string cse = pole.ReadWorkingDataStore("Wind Name"); Wind_Res = double.TryParse(pole.ReadWorkingDataStore(cse + " MCU"), out dWind_MCU); selectedWind = elem as PPLEnvironment; }
                        else { PPLMessageBox.Show("An innapropriate load case is used. Only TELSANIX catalog load cases may be used for PIDs Delivery. Please correct the calculation and retry delivery."); return; }
                    }
                }
                //only allows one of each load cases to be selected.
                if (LCs > 2) { PPLMessageBox.Show("There is a maximum of two load cases allowed for PIDs Delivery, one wind based case, and one elevation based case. Please correct the load cases and retry delivery."); return; }
                // At most one case of each family is allowed, and LCs > 2 above caps the total, so
                // a valid pole has one wind case, one elevation case, or one of each.
                if (Wind > 1) { PPLMessageBox.Show("Only one wind based load case may be used. Please correct the load cases and retry delivery"); return; }
                if (GO95 > 1) { PPLMessageBox.Show("Only one elevation based GO95 load case may be used. Please correct the load cases and retry delivery"); return; }
                //if there were two load cases being analyzed, selects the one with the highest MCU, else, selects the load case being analyzed.

                if (selectedWind != null && (selectedGO95 == null || (Wind_Res && (GO95_Res != false) && dWind_MCU > dGO95_MCU)))
                {
                    // Taken when a wind case exists and either there is no elevation case or both
                    // MCUs parsed and wind's is strictly higher. For example, wind 85.2 against
                    // 70.1 selects wind, while equal values select the elevation case in the else
                    // branch.
                    cPPLMain.SelectLoadCase(selectedWind);
                    cPPLMain.KickIdleTimer(true);
                    cPPLMain.UpdateCapacitySummary();
                }
                else
                {
                    cPPLMain.SelectLoadCase(selectedGO95);
                    cPPLMain.KickIdleTimer(true);
                    cPPLMain.UpdateCapacitySummary();
                }
                // Waits for the newly selected governing case to finish calculating. The save
                // follows so the saved file holds that case and the results written to the data
                // store.
                WaitForCapacitySummary();
                cPPLMain.SavePole();//must come after the results are determined since it writes this out

                // Get paths to report definitions
                String strNamedReportLayoutFile = cPPLMain.GetFolderPath(PPLMain.PPLFolder.ResourceRoot) + strNamedReportLayoutPath + strReportLayoutFilename;
                // Both layout paths default to files under the resource root; registry values
                // under the plugin key replace them when present.
                String strJobReportLayoutFile = cPPLMain.GetFolderPath(PPLMain.PPLFolder.ResourceRoot) + strNamedReportLayoutPath + strJobReportLayoutFilename;

                String strKey = PPLMain.cRegistryBase + "PIDS_Delivery";
                String strHardCodedDeliveryReportPath = "DeliveryReportPath";
                String strHardCodedJobReport = "JobReportPath";

                // OpenSubKey returns null when the key does not exist, in which case the defaults
                // above are kept.
                PPLMain.PPLRegistry.RegistryKey rk = PPLMain.PPLRegistry.Registry.CurrentUser.OpenSubKey(strKey);
                if (rk != null)
                {
                    strNamedReportLayoutFile = rk.GetValue(strHardCodedDeliveryReportPath, strNamedReportLayoutFile).ToString();
                    strJobReportLayoutFile = rk.GetValue(strHardCodedJobReport, strJobReportLayoutFile).ToString();
                }//endif

                // A missing layout file stops delivery after the pole has already been saved, and
                // both the log and a dialog name the path.
                if (!System.IO.File.Exists(strNamedReportLayoutFile))
                {
                    Log("Could not find \"" + strNamedReportLayoutFile + "\" Named Report Set");
                    PPLMessageBox.Show("Could not find \"" + strNamedReportLayoutFile + "\" Named Report Set", "Report Set Missing");
                    return;
                }//endif

                if (!System.IO.File.Exists(strJobReportLayoutFile))
                {
                    Log("Could not find \"" + strJobReportLayoutFile + "\" Named Report Set");
                    PPLMessageBox.Show("Could not find \"" + strJobReportLayoutFile + "\" Named Report Set", "Report Set Missing");
                    return;
                }//endif

                // Progress dialog updated step by step below; the finally block disposes it on
                // every exit, including the silent return when no folder is chosen.
                PPLWorkingDialog wd = new PPLWorkingDialog(false, cPPLMain);
                try
                {
                    wd.textBox1.Text = "Performing PIDS delivery";
                    Log(wd.textBox1.Text);
                    wd.TopMost = true;
                    wd.progressBar1.Visible = false;
                    // The text box is moved down 20 pixels while the progress bar is hidden.
                    wd.textBox1.Top += 20;
                    wd.Show();

                    string DeliveryPath = string.Empty;
                    // Need to save selection
                    string strDeliveryKey = PPLMain.cRegistryBase + "PIDS_Delivery";

                    string strHardCodedDeliveryPath = "DeliveryFolderPath";
                    PPLMain.PPLRegistry.RegistryKey rkDelivery = PPLMain.PPLRegistry.Registry.CurrentUser.OpenSubKey(strDeliveryKey);
                    // An unset or vanished folder triggers the picker, which may write a new path
                    // to the registry.
                    if (rkDelivery != null)
                        DeliveryPath = rkDelivery.GetValue(strHardCodedDeliveryPath, string.Empty).ToString();
                    if ((DeliveryPath == string.Empty) || (!Directory.Exists(DeliveryPath)))
                    {
                        SetDeliveryPath(true);
                    }//endif

                    string VendorEmail = "pids.contact@vendor.example";

                    // The key is reopened because SetDeliveryPath may have just created or changed
                    // it; if the folder is still missing the delivery ends without a message.
                    rkDelivery = PPLMain.PPLRegistry.Registry.CurrentUser.OpenSubKey(strDeliveryKey);
                    if (rkDelivery != null)
                    {
                        DeliveryPath = rkDelivery.GetValue(strHardCodedDeliveryPath, string.Empty).ToString();
                        VendorEmail = rkDelivery.GetValue("VendorEmail", VendorEmail).ToString();
                    }//endif
                    if ((DeliveryPath == string.Empty) || (!Directory.Exists(DeliveryPath)))
                        return;

                    // Guarantees a trailing backslash so file names can be appended by plain
                    // concatenation.
                    if (!DeliveryPath.EndsWith("\\"))
                        DeliveryPath = DeliveryPath + "\\";

                    // The loaded file's name without extension names every generated file: a pole
                    // loaded from "Pole 17.pplx" gives "Pole 17.pplx", "Pole 17.csv", "Pole
                    // 17.pdf" and "Pole 17_job.pdf".
                    string strPole = Path.GetFileNameWithoutExtension(cPPLMain.LoadedPolePath);

                    // Pole Number must be valid for a file name for the ZIP file
                    string strFilePoleNumber =
                        PPLMain.MakeLegalFileName(pole.GetValueString("Pole Number"));

                    // The ZIP name uses a fixed prefix and the pole number made file-name safe;
                    // any existing ZIP of that name is deleted first.
                    string zipFileTitle = "GALROVIK." + strFilePoleNumber.Trim() + ".zip";

                    // Get rid of existing ZIP file
                    PPLMain.FileDelete(DeliveryPath + zipFileTitle);

                    // Pick up temp directory for the working files
                    string strTempPath = Path.GetTempPath();

                    if (!strTempPath.EndsWith("\\"))
                        strTempPath = strTempPath + "\\";

                    // File list
                    System.Collections.Specialized.StringCollection listFiles =
                        new System.Collections.Specialized.StringCollection();

                    // Build PPL Filename and Save pole
                    String strPPLFile = strPole + ".pplx";
                    // listFiles holds every file that is zipped and afterwards deleted: model, CSV
                    // and main report, in that order. The job report is never added, so it is
                    // neither zipped nor removed.
                    listFiles.Add(strTempPath + strPPLFile);

                    wd.textBox1.Text = String.Format("Saving pole {0}", strPPLFile);
                    Log(wd.textBox1.Text);
                    wd.textBox1.Update();

                    // Build ppplx file
                    cPPLMain.DoSavePole(strTempPath + strPPLFile, cPPLMain.SaveAsVersion, true, true);

                    // Build Report Filenames
                    PIDS_Record rec = new PIDS_Record();
                    // The vendor name and the contact e-mail from the registry overwrite the
                    // record's field defaults.
                    const String ConstVendorName = "Galrovik";

                    String strReportPDFName = strPole + ".pdf";
                    String strJobReportPDFName = strPole + "_job.pdf";

                    rec.ReportFileName = strReportPDFName;
                    rec.VendorName = ConstVendorName;
                    rec.VendorContactEmail = VendorEmail;
                    // The CSV carries the same sanitized pole number used in the ZIP name.
                    rec.PoleNmuber = strFilePoleNumber;

                    // Validation already limited the value to D, E, N or U, so the default branch
                    // is reached only if the value changes between the check and here.
                    rec.InstallVsMaintenance = PIDS_Record.INSTALL_VS_MAINTENANCE.U;
                    switch (pole.GetValueString("Aux Data 6").Trim().ToUpper())
                    {
                        case "D":
                            rec.InstallVsMaintenance = PIDS_Record.INSTALL_VS_MAINTENANCE.D;
                            break;
                        case "E":
                            rec.InstallVsMaintenance = PIDS_Record.INSTALL_VS_MAINTENANCE.E;
                            break;
                        case "N":
                            rec.InstallVsMaintenance = PIDS_Record.INSTALL_VS_MAINTENANCE.N;
                            break;
                        default:
                            rec.InstallVsMaintenance = PIDS_Record.INSTALL_VS_MAINTENANCE.U;
                            break;
                    }//endswitch

                    rec.SummaryOrPlc = PIDS_Record.SUMMARY_OR_PLA.P;
                    rec.ModelFileName = strPPLFile;

                    // Sums the image counts of every pole directly under the groundline element.
                    int nPhotoCount = 0;
                    foreach (PPLElement elemChild in cPPLMain.cCurrentGroundlineElement.Children)
                    {
                        if (elemChild is PPLPole)
                        {
                            PPLPole pplChildPole = (PPLPole)elemChild;
                            nPhotoCount += pplChildPole.cImages.cImages.Count;
                        }//endif
                    }//endforeach

                    rec.NumberOfPictures = 0;
                    // Uses the validated inspection date, formatted earlier as a zero-padded month
                    // and day and a four-digit year separated by slashes.
                    rec.DateCollected = strPoleInspecteDate;
                    rec.DateCalculated = DateTime.Now;
                    // Stored as the recorded Loader or login name reduced to capitals, digits and
                    // underscores.
                    rec.CalcPerformedBy = MakeLegalID(GetUserName());
                    rec.CalcSoftware = "OCalc";

                    // Maps the current load case's name to the district text. "Extra Heavy
                    // Loading" must be tested before "Heavy Loading" because the second is a
                    // substring of the first.
                    String strWindDistrict = cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueAndConvertToString("Name");

                    if (strWindDistrict.Contains("Extra Heavy Loading"))
                        rec.WindDistrict = "Extra Heavy";
                    else if (strWindDistrict.Contains("Heavy Loading"))
                        rec.WindDistrict = "Heavy";
                    else if (strWindDistrict.Contains("Light Loading"))
                        rec.WindDistrict = "Light";
                    else if (strWindDistrict.Contains("Extreme Wind"))
                        rec.WindDistrict = "Extreme Wind";
                    else if (strWindDistrict.Contains("Known Local Wind"))//stores this information according to the TELSANIX PIDs standards
                    {
                        // The wind speed is compared as text, so only values formatting exactly as
                        // 65, 85 or 111 pass and 85.5 is rejected. A name containing neither
                        // "<=3000" nor ">3000" leaves WindDistrict unset.
                        string windspeed = cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueDouble("Wind Speed").ToString();
                        if (windspeed.Equals("65") || windspeed.Equals("85") || windspeed.Equals("111"))
                        {
                            if (strWindDistrict.Contains("<=3000"))
                                rec.WindDistrict = "Wind Low " + windspeed;
                            else if (strWindDistrict.Contains(">3000"))
                                rec.WindDistrict = "Wind High " + windspeed;
                        }
                        else
                        {
                            Log("An invalid wind speed was entered for the TELSANIX Known Local Wind load case.");
                            PPLMessageBox.Show("An invalid wind speed of " + windspeed + " was entered for the TELSANIX Known Local Wind load case. It should be 65, 85, or 111. Please correct the wind speed and retry delivery.");
                            return;
                        }
                    }
                    else
                    {
                        Log("Either no load case, or an unexpected load case is used.");
                        PPLMessageBox.Show("Either no load case, or an unexpected load case is used. Please correct with an appropriate load case for PIDS delivery.");
                        return;
                    }
                    // Utilization comes from the parsed report text via MCU(), not from
                    // CapacitySummaryData used for the data store.
                    rec.PercentUtilization = MCU();
                    rec.GradeOfConstruction = cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueAndConvertToString("Construction Grade");
                    // Written later with exactly two decimals, e.g. 2.5 becomes "2.50".
                    rec.GO95_FactorOfSafety = cPPLMain.CurrentPoleLoadInfo.PoleFactorOfSafety();
                    rec.ElectricMultipleLevels = false;

                    rec.SecondaryLoadingDistrict = string.Empty;
                    rec.PinSpacingInches = string.Empty;
                    rec.ElectricMultipleLevels = ElectricMultipleLevels();

                    // Crossarm loading, secondary loading district and pin spacing are always
                    // delivered as 0 or empty.
                    rec.CrossarmLoading = 0.0;
                    rec.GuyingRequired = cPPLMain.CurrentPoleLoadInfo.cLAC.PoleIsGuyed();
                    rec.CrossarmMaterial = CrossarmMaterial();
                    rec.ElevationInFeet = dElev;

                    // Heights are in inches converted to feet and rounded to two decimals; wood
                    // poles use their manufactured length, e.g. 480 in gives 40.
                    if (pole is PPLWoodPole)
                        rec.HeightInFeet = Math.Round(pole.GetValueDouble("PoleMfgLength") / 12, 2);
                    else
                        rec.HeightInFeet = Math.Round(pole.LengthInInches / 12, 2);

                    rec.Class = pole.GetValueAndConvertToString("Class");

                    // Only spans with one of the five designated types count as conductors.
                    rec.NoOfConductors = CountSpans(pole);

                    // Wood is the default; composite poles are reported as Fiberglass and steel
                    // poles as Steel.
                    rec.PoleMaterial = PIDS_Record.MATERIAL.Wood;
                    if (pole is PPLCompositePole)
                        rec.PoleMaterial = PIDS_Record.MATERIAL.Fiberglass;//changed composite/fiberglass to  fiberglass almelor requirement
                    else if (pole is PPLSteelPole)
                        rec.PoleMaterial = PIDS_Record.MATERIAL.Steel;

                    rec.CIP_Attach1_id = string.Empty;
                    rec.CIP_Attach2_id = string.Empty;
                    rec.CIP_Attach3_id = string.Empty;
                    rec.CIP_Attach4_id = string.Empty;
                    rec.CIP_Attach5_id = string.Empty;
                    rec.CIP_Attach6_id = string.Empty;
                    rec.CIP_Attach7_id = string.Empty;
                    rec.CIP_Attach8_id = string.Empty;

                    // Build CSV filename
                    string strCSVFile = strTempPath + strPole + ".csv";
                    // The StreamWriter replaces any existing temp CSV. WriteLine emits one record
                    // without a line end, so the extra WriteLine terminates the row.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(strCSVFile))
                    {
                        wd.textBox1.Text = "Writing to CSV file";
                        Log(wd.textBox1.Text + " : " + strCSVFile);
                        wd.textBox1.Update();

                        rec.WriteLine(sw);
                        sw.WriteLine();
                    }//endusing
                     // Add to ZIP file
                    listFiles.Add(strCSVFile);

                    wd.textBox1.Text = "Writing to PDF file";
                    Log(wd.textBox1.Text);
                    wd.textBox1.Update();

                    // Create the pdf reports
                    wd.Hide();
                    // Report
                    Log("Creating report : " + strTempPath + strReportPDFName);
                    try
                    {
                        // The form's output path is fixed to the temp PDF through
                        // MyReportingForm's constructor argument.
                        using (MyReportingForm mrfm = new MyReportingForm(cPPLMain, strTempPath + strReportPDFName))
                        {
                            // Show the form first to make sure all the callbacks have been set up correctly,
                            // and that the form is the correct size.
                            cPPLMain.SetToolFormPosition(mrfm);
                            mrfm.Show();
                            System.Windows.Forms.Application.DoEvents();

                            Log("Using batch report definition : " + strNamedReportLayoutFile);

                            // Change the format to the batch report format - the number of values
                            // per row is likely to be quite different to the single report data rows.
                            mrfm.RestoreLayout(strNamedReportLayoutFile);

                            // Now click OK. This will create the report, and cause the form to go into callback mode,
                            // where the LAC Selected event is called, data values are modified, and pages have headers and footers applied.
                            bool prevSupressMessageBoxes = PPLMessageBox.cSuppressMessageBoxes;
                            // Message boxes are suppressed only around ProcessPole. Its own catch
                            // guarantees the previous setting is restored even when report
                            // generation throws.
                            PPLMessageBox.cSuppressMessageBoxes = true;   // batch output
                            try { mrfm.ProcessPole(cPPLMain.LoadedPolePath, strReportPDFName); }
                            catch (Exception ex)
                            {
                                Log("Error creating report");
                                Log(ex.Message);
                                Log(ex.Source);
                                Log(ex.StackTrace);
                            }
                            PPLMessageBox.cSuppressMessageBoxes = prevSupressMessageBoxes;
                            mrfm.Close();
                        }//endif using
                    }
                    catch (Exception ex)
                    {
                        Log("Error creating report");
                        Log(ex.Message);
                        Log(ex.Source);
                        Log(ex.StackTrace);
                    }

                    //if the life extension state is D, the plugin creates a job report.
                    if (pole.GetValueString("Aux Data 6").Trim().ToUpper() == "D")
                    {
                        // Job Report
                        Log("Creating job report : " + strTempPath + strJobReportPDFName);
                        // Remembered for opening after the ZIP is built; the file stays in the
                        // temp folder because it is not in listFiles.
                        strCustomQFormPath = strTempPath + strJobReportPDFName; //plugin triggers this path for the action item on deliver button click.
                        try
                        {
                            using (MyReportingForm mrfm = new MyReportingForm(cPPLMain, strTempPath + strJobReportPDFName))
                            {
                                cPPLMain.SetToolFormPosition(mrfm);
                                mrfm.Show();
                                System.Windows.Forms.Application.DoEvents();

                                Log("Using batch report definition : " + strJobReportLayoutFile);

                                mrfm.RestoreLayout(strJobReportLayoutFile);

                                bool prevSupressMessageBoxes = PPLMessageBox.cSuppressMessageBoxes;
                                PPLMessageBox.cSuppressMessageBoxes = true;   // batch output
                                try { mrfm.ProcessPole(cPPLMain.LoadedPolePath, strJobReportPDFName); }
                                catch (Exception ex)
                                {
                                    Log("Error creating job report");
                                    Log(ex.Message);
                                    Log(ex.Source);
                                    Log(ex.StackTrace);
                                }

                                PPLMessageBox.cSuppressMessageBoxes = prevSupressMessageBoxes;
                                mrfm.Close();
                            }//endif using
                        }
                        catch (Exception ex)
                        {
                            Log("Error creating job report");
                            Log(ex.Message);
                            Log(ex.Source);
                            Log(ex.StackTrace);
                        }
                    }

                    // The progress dialog was hidden while the report forms were on screen and is
                    // shown again for the ZIP steps.
                    wd.Show();

                    //Checks to make sure the files are valid, then adds them to the ZIP file, finally deletes the temporary files
                    // Add to ZIP file
                    if (!System.IO.File.Exists(strTempPath + strReportPDFName))
                        Log("**ERROR File not created : " + strTempPath + strReportPDFName);
                    else if ((!System.IO.File.Exists(strTempPath + strJobReportPDFName)) && pole.ReadWorkingDataStore("Aux Data 6") == "D")
                        Log("**ERROR File not created : " + strTempPath + strJobReportPDFName);

                    // The main PDF is listed even if it was not created; the ZIP loop checks
                    // existence and logs any file that is missing.
                    listFiles.Add(strTempPath + strReportPDFName);

                    // Runs a full garbage collection, waits for finalizers, then pumps messages
                    // for about one second before the generated files are read into the archive.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();

                    for (int Ndx = 0; Ndx < 100; Ndx++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    wd.textBox1.Text = "Building to ZIP file";
                    Log(wd.textBox1.Text);
                    wd.textBox1.Update();

                    // The archive writes into the StreamWriter's base stream with leaveOpen set,
                    // so the archive is disposed first, which writes its directory, and then the
                    // writer closes the stream. Entries use bare file names, so the ZIP has no
                    // folders.
                    using (StreamWriter ds = new StreamWriter(DeliveryPath + zipFileTitle))
                    {
                        using (ZipArchive archive = new ZipArchive(ds.BaseStream, ZipArchiveMode.Create, true))
                        {
                            foreach (String lFile in listFiles)
                            {
                                if (System.IO.File.Exists(lFile)) // Needed to add this check in case not all three files were created
                                {
                                    Log("Adding file to ZIP : " + lFile);
                                    archive.CreateEntryFromFile(lFile, Path.GetFileName(lFile));
                                }
                                else
                                    Log("**ERROR adding file to ZIP : " + lFile + " - File does not exist");
                            }//endfor
                        }//endusing
                    }//endusing

                    wd.textBox1.Text = "Performing cleanup";
                    Log(wd.textBox1.Text);
                    wd.textBox1.Update();

                    // Deletes each listed temporary file; the ZIP in the delivery folder and the
                    // job report are left in place.
                    foreach (String lFile in listFiles)
                    {
                        // Clean up temporary files
                        PPLMain.FileDelete(lFile);
                    }//endfor
                }//endtry
                finally
                {
                    // wd is always non-null here, so the dialog is disposed on every path through
                    // the try.
                    if (wd != null)
                        wd.Dispose();
                }//endfinally

                //Opens the job report for a pole that is at risk for a failure and should be replaced.
                if (pole.GetValueString("Aux Data 6").Trim().ToUpper() == "D")
                {
                    try
                    {
                        // Opens the job PDF with the shell's default handler; failures are logged
                        // only.
                        System.Diagnostics.Process.Start(strCustomQFormPath);
                    }
                    catch (Exception ex)
                    {
                        Log("Error Opening Job Report File");
                        Log(ex.Message);
                        Log(ex.Source);
                        Log(ex.StackTrace);
                    }
                }

            }//endtry
            catch (Exception ex)
            {
                // Any exception from validation, saving, report or ZIP steps ends up here and is
                // logged with source and stack trace as well as shown to the user.
                Log("Exception in PIDS_Delivery");
                Log(ex.Message);
                Log(ex.Source);
                Log(ex.StackTrace);
                PPLMessageBox.Show("PIDS delivery did not complete: " + ex.Message);
            }//endcatch
        }//PIDS_Delivery()

        /// <summary>
        /// Blocks until calculation results exist. It polls every 2.5 s with message pumping until
        /// load information is present, then every 0.5 s until PercentAtMCU is a number.
        /// </summary>
        private void WaitForCapacitySummary()
        {
            while (cPPLMain.CurrentPoleLoadInfo == null)
            {
                PPLMain.DoEvents(cPPLMain);
                System.Threading.Thread.Sleep(2500); // We are using a wait as we need to ensure that the LAC has been fully update before fetching the MCU
            }//endwhile

            // NaN is detected through its text, since a direct comparison of NaN with NaN is
            // always false.
            while (cPPLMain.CapacitySummaryData.PercentAtMCU.ToString() == "NaN")
            {
                System.Threading.Thread.Sleep(500);
                PPLMain.DoEvents(cPPLMain);
            }
        }

        /// <summary>
        /// Appends to a single log file in the user's temp folder that grows across deliveries; any
        /// write failure is swallowed so logging can never interrupt a delivery.
        /// </summary>
        private void Log(string pMessage)
        {
            try
            {
                String strFile = System.IO.Path.GetTempPath() + "PIDS_Log.txt";
                System.IO.File.AppendAllText(strFile, pMessage + Environment.NewLine);
            }
            catch { }
        }//Log()

        /// <summary>
        /// Guarantees a decimal point in the text: 85 gives "85.0", while 85.5 is returned as
        /// "85.5".
        /// </summary>
        private string MCUToString(double aDouble)
        {
            if (!(aDouble).ToString().Contains("."))
            {
                return aDouble.ToString() + ".0";
            }
            return aDouble.ToString();
        }
        /// <summary>
        /// Builds the data store key for a load case from its name and wind speed, and the same key
        /// must be produced when results are written and read. "GO 95" plus "Light Loading" is
        /// tested first, and "Extra Heavy" before "Heavy Loading" because the latter is its
        /// substring. A local wind case named with "&lt;=3000" at speed 85 becomes the fixed prefix
        /// plus " Known Local Wind &lt;=3000ft 85 MPH"; with no distance marker, Distance stays
        /// null and contributes nothing, leaving two spaces.
        /// </summary>
        private string GetCaseName(PPLEnvironment lCase)
        {
            string name = lCase.GetValueAndConvertToString("Name");
            string output = "";
            string WindSpeed = lCase.GetValueAndConvertToString("Wind Speed");
            string Distance = null;
            if (lCase.GetValueAndConvertToString("Name").Contains("<=3000")) { Distance = "<=3000ft"; }
            else if (lCase.GetValueAndConvertToString("Name").Contains(">3000")) { Distance = ">3000ft"; }

            //variations stored to write out to data store 
            if (name.Contains("GO 95") && name.Contains("Light Loading")) { output = "GO 95 Light"; }
            else if (name.Contains("Extra Heavy")) { output = "TELSANIX Extra Heavy"; }
            else if (name.Contains("GO 95") && name.Contains("Heavy Loading")) { output = "GO 95 Heavy"; }
            else if (name.Contains("TELSANIX") && name.Contains("Local Wind")) { output = "TELSANIX Known Local Wind " + Distance + " " + WindSpeed + " MPH"; }
            else { output = "Unexpected Load Case"; }

            return output;
        }//GetCaseName()
        /// <summary>
        /// Clears the results of the previously recorded wind and elevation cases before delivery
        /// writes new ones. The name key and that case's MCU, result and color entries are
        /// overwritten with placeholders. The placeholder name becomes the case name on the next
        /// reset, which is why the entries keyed by the placeholder text are filled too. The wind
        /// and elevation placeholders use different texts, so their keys never collide.
        /// </summary>
        public void ResetDataStore(PPLPole pPole)//sets up to write over old datastore
        {
            if (pPole.ReadWorkingDataStore("Wind Name") != null)
            {
                string cse = pPole.ReadWorkingDataStore("Wind Name");

                pPole.WriteWorkingDataStore("Wind Name", "Select wind case to implement");
                pPole.WriteWorkingDataStore(cse + " MCU", "Select to implement");
                pPole.WriteWorkingDataStore(cse + " result", "Select to implement");
                pPole.WriteWorkingDataStore(cse + " color", "Green");

                pPole.WriteWorkingDataStore("Select wind case to implement MCU", "Select to implement");
                pPole.WriteWorkingDataStore("Select wind case to implement result", "Select to implement");
                pPole.WriteWorkingDataStore("Select wind case to implement color", "Green");
            }
            if (pPole.ReadWorkingDataStore("GO 95 Name") != null)
            {
                string cse = pPole.ReadWorkingDataStore("GO 95 Name");

                pPole.WriteWorkingDataStore("GO 95 Name", "Select to implement");
                pPole.WriteWorkingDataStore(cse + " MCU", "Select to implement");
                pPole.WriteWorkingDataStore(cse + " result", "Select to implement");
                pPole.WriteWorkingDataStore(cse + " color", "Green");

                pPole.WriteWorkingDataStore("Select to implement MCU", "Select to implement");
                pPole.WriteWorkingDataStore("Select to implement result", "Select to implement");
                pPole.WriteWorkingDataStore("Select to implement color", "Green");

            }
        }//ResetDataStore()

        #region CSV FILE LAYOUT
        /// <summary>
        /// One delivery row. Field order in the file comes from WriteLine, not from the declaration
        /// order here. Values are written without quoting, so each must be free of commas to keep
        /// every column in its position.
        /// </summary>
        public class PIDS_Record
        {
            public string PoleNmuber;
            public INSTALL_VS_MAINTENANCE InstallVsMaintenance;
            public SUMMARY_OR_PLA SummaryOrPlc;
            public string ModelFileName;
            public string ReportFileName;
            public int NumberOfPictures;
            public string DateCollected;
            public DateTime DateCalculated;
            public string CalcPerformedBy;
            public string WindDistrict;
            public double PercentUtilization;
            public string GradeOfConstruction;
            public double GO95_FactorOfSafety;
            public string SecondaryLoadingDistrict;
            public string PinSpacingInches;
            public double CrossarmLoading;
            public bool GuyingRequired;
            public MATERIAL CrossarmMaterial;
            public double ElevationInFeet;
            public double HeightInFeet;
            public string Class;
            public int NoOfConductors;
            public MATERIAL PoleMaterial;

            /// <summary>
            /// Each enum is written by its member name, so renaming a member changes the delivered
            /// text.
            /// </summary>
            public enum INSTALL_VS_MAINTENANCE { D, E, N, U };
            public enum SUMMARY_OR_PLA { S, P }; // S=Summary Report, P=Pole Loading Analysis
            public enum MATERIAL { Wood, Steel, Fiberglass, Multiple, None };

            /// <summary>
            /// Defaults only; the delivery overwrites the vendor name, contact, software name and
            /// the multiple-levels flag before writing.
            /// </summary>
            public string VendorName = "Galrovik";
            public string VendorContactEmail = "pids.contact@vendor.example";
            public string CalcSoftware = "OCalc";
            public bool ElectricMultipleLevels = true;
            public string CIP_Attach1_id = string.Empty;
            public string CIP_Attach2_id = string.Empty;
            public string CIP_Attach3_id = string.Empty;
            public string CIP_Attach4_id = string.Empty;
            public string CIP_Attach5_id = string.Empty;
            public string CIP_Attach6_id = string.Empty;
            public string CIP_Attach7_id = string.Empty;
            public string CIP_Attach8_id = string.Empty;

            /// <summary>
            /// Writes 36 comma-separated fields with 35 commas: vendor name, contact, a fixed
            /// "Single", pole identification and files, dates and calculator, loading data,
            /// construction data, four pole-description columns and eight attachment IDs. The last
            /// ID is written without a trailing comma and no line end is written here, so the
            /// caller terminates the row.
            /// </summary>
            public void WriteLine(System.IO.StreamWriter pSW)
            {
                WriteValue(pSW, VendorName);
                WriteValue(pSW, VendorContactEmail);
                WriteValue(pSW, "Single");

                WriteValue(pSW, PoleNmuber);
                WriteValue(pSW, InstallVsMaintenance);
                WriteValue(pSW, SummaryOrPlc);
                WriteValue(pSW, ReportFileName);
                WriteValue(pSW, ModelFileName);

                // The cast routes the picture count through the double overload, so 0 is written
                // as "0".
                WriteValue(pSW, (double)NumberOfPictures);
                WriteValue(pSW, DateCollected);
                WriteValue(pSW, DateCalculated);
                WriteValue(pSW, CalcPerformedBy);
                WriteValue(pSW, CalcSoftware);

                WriteValue(pSW, this.WindDistrict);
                WriteValue(pSW, this.PercentUtilization);
                WriteValue(pSW, this.GradeOfConstruction);
                WriteValue(pSW, this.GO95_FactorOfSafety.ToString("0.00"));//Always writes two digits after the decimal point.

                WriteValue(pSW, this.ElectricMultipleLevels);
                WriteValue(pSW, this.SecondaryLoadingDistrict);
                WriteValue(pSW, this.PinSpacingInches);

                WriteValue(pSW, this.CrossarmLoading);
                WriteValue(pSW, this.GuyingRequired);
                WriteValue(pSW, this.CrossarmMaterial);
                WriteValue(pSW, this.ElevationInFeet);

                // For state D the four pole-description columns stay empty. Otherwise they hold
                // height in feet, class, an always-empty column and pole material.
                if (this.InstallVsMaintenance == INSTALL_VS_MAINTENANCE.D)
                {
                    WriteValue(pSW, string.Empty);
                    WriteValue(pSW, string.Empty);
                    WriteValue(pSW, string.Empty);
                    WriteValue(pSW, string.Empty);
                }
                else
                {
                    WriteValue(pSW, this.HeightInFeet);
                    WriteValue(pSW, this.Class);
                    WriteValue(pSW, string.Empty);
                    WriteValue(pSW, this.PoleMaterial);
                }//endif

                WriteValue(pSW, CIP_Attach1_id);
                WriteValue(pSW, CIP_Attach2_id);
                WriteValue(pSW, CIP_Attach3_id);
                WriteValue(pSW, CIP_Attach4_id);
                WriteValue(pSW, CIP_Attach5_id);
                WriteValue(pSW, CIP_Attach6_id);
                WriteValue(pSW, CIP_Attach7_id);
                WriteValue(pSW, CIP_Attach8_id, false);
            }//WriteLine

            /// <summary>
            /// Writes the text as is, with nothing for null, followed by a comma unless
            /// pAppendComma is false, which only the final column uses.
            /// </summary>
            public void WriteValue(System.IO.StreamWriter pSW, string pValue, bool pAppendComma = true)
            {
                pSW.Write(pValue);
                if (pAppendComma)
                    pSW.Write(",");
            }//WriteValue(string)
            public void WriteValue(System.IO.StreamWriter pSW, MATERIAL pValue, bool pAppendComma = true)
            {
                pSW.Write(pValue.ToString());
                if (pAppendComma)
                    pSW.Write(",");
            }//WriteValue(MATERIAL)
            public void WriteValue(System.IO.StreamWriter pSW, INSTALL_VS_MAINTENANCE pValue, bool pAppendComma = true)
            {
                pSW.Write(pValue.ToString());
                if (pAppendComma)
                    pSW.Write(",");
            }//WriteValue(INSTALL_VS_MAINTENANCE)
            public void WriteValue(System.IO.StreamWriter pSW, SUMMARY_OR_PLA pValue, bool pAppendComma = true)
            {
                pSW.Write(pValue.ToString());
                if (pAppendComma)
                    pSW.Write(",");
            }//WriteValue(SUMMARY_OR_PLA)
            /// <summary>
            /// Uses the current culture's short date pattern, unlike DateCollected, which arrives
            /// already formatted as text.
            /// </summary>
            public void WriteValue(System.IO.StreamWriter pSW, DateTime pDateValue, bool pAppendComma = true)
            {
                pSW.Write(pDateValue.ToString("d"));
                if (pAppendComma)
                    pSW.Write(",");
            }//WriteValue(DateTime)
            /// <summary>
            /// Default formatting, so the digits and decimal separator follow the current culture
            /// and the value is not rounded.
            /// </summary>
            public void WriteValue(System.IO.StreamWriter pSW, double pDoubleValue, bool pAppendComma = true)
            {
                pSW.Write(pDoubleValue.ToString());
                if (pAppendComma)
                    pSW.Write(",");
            }//WriteValue(double)
            /// <summary>
            /// Booleans are delivered as Y or N.
            /// </summary>
            public void WriteValue(System.IO.StreamWriter pSW, bool pBooleanValue, bool pAppendComma = true)
            {
                if (pBooleanValue)
                    pSW.Write("Y");
                else
                    pSW.Write("N");
                if (pAppendComma)
                    pSW.Write(",");
            }//WriteValue(bool)
        }//PIDS_Record
        #endregion CSV FILE LAYOUT

        /// <summary>
        /// Batch report form used for both PDFs. Its output path is the one given to the
        /// constructor, and it answers true to SkipPoleOpenClose. ProcessPole is then called with
        /// the loaded pole's path and the PDF's file name.
        /// </summary>
        public class MyReportingForm : PPLBatchPoleReportForm
        {
            public MyReportingForm(PPLMain pPPLMain, string pPath) : base(pPPLMain) { cDefinedOutputPath = pPath; }
            public string cDefinedOutputPath;
            public override string DefinedOutputPath() { return cDefinedOutputPath; }

            public override bool SkipPoleOpenClose()
            {
                return (true);
            }//SkipPoleOpenClose()
        }//MyReportingForm
        #endregion Helper stuff
    }//Plugin
}//namespace OCalcProPlugin
