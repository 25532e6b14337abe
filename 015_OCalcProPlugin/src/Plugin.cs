/*
 * Adds a menu-only plugin to the host that puts an "Import Collected Pole" submenu on a toolbar
 * drop-down and sends most menu clicks to a ModelGenerator. Configuration files are loaded into
 * that generator and their list is saved and restored. Analysis files are turned into pole models
 * one at a time or a folder at a time, and analyses can be opened in an editing form with their
 * matching configuration. AddToMenu must run before any handler, because it sets cPPLMain and
 * cModelGenerator, which the handlers use. The path of the last single import is kept so it can be
 * edited again later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PPL_Lib;
using OCalcLE_ModelGen;
using OCalcLE_Test;

namespace OCalcProPlugin
{
    public class Plugin : PPLPluginInterface
    {
        /// <summary>
        /// Host main object; it is set in AddToMenu and is used to close, save and register poles.
        /// </summary>
        PPLMain cPPLMain;
        /// <summary>
        /// Holds the loaded configurations and builds pole models from analysis files; it is
        /// created in AddToMenu.
        /// </summary>
        ModelGenerator cModelGenerator;
        /// <summary>
        /// Top-level submenu; its DropDownOpening event refreshes which child items are enabled.
        /// </summary>
        System.Windows.Forms.ToolStripMenuItem cImportOCalcLEbutton;
        System.Windows.Forms.ToolStripMenuItem cSelectSchema;
        System.Windows.Forms.ToolStripMenuItem cClearSchemas;
        System.Windows.Forms.ToolStripMenuItem cImportAnalysis;
        System.Windows.Forms.ToolStripMenuItem cImportAnalysisBatch;
        System.Windows.Forms.ToolStripMenuItem cEditAnalysis;
        System.Windows.Forms.ToolStripMenuItem cEditAnalysisCurrent;
        System.Windows.Forms.ToolStripMenuItem cEditAnalysisOther;
        System.Windows.Forms.ToolStripMenuItem cEditAnalysisSchemaOnly;
        System.Windows.Forms.ToolStripMenuItem cHelpButton;

        /// <summary>
        /// MENU_ONLY tells the host to call AddToMenu rather than AddForm.
        /// </summary>
        public PLUGIN_TYPE Type
        {
            get { return PLUGIN_TYPE.MENU_ONLY; }
        }

        public string Name
        {
            get { return "O-Calc LE Import"; }
        }

        public string Description
        {
            get { return this.Name; }
        }

        /// <summary>
        /// This plugin has no docked form, so this method always throws.
        /// </summary>
        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(this.Name + " is not a docked plugin.");
        }

        /// <summary>
        /// The plugin supplies no clearance or sag provider.
        /// </summary>
        public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null;
        }

        /// <summary>
        /// The saved configuration list is restored before the menu is built, so the first opening
        /// of the submenu already reflects configurations loaded in an earlier session.
        /// </summary>
        public void AddToMenu(PPLMain pPPLMain, System.Windows.Forms.ToolStrip pToolStrip)
        {
            cPPLMain = pPPLMain;
            cModelGenerator = new ModelGenerator(cPPLMain);
            cModelGenerator.RestoreSchemasList();

            cImportOCalcLEbutton = new System.Windows.Forms.ToolStripMenuItem("Import Collected Pole");
            // The submenu is attached only when toolbar item 3 is a drop-down button; otherwise
            // the items are still created and wired, but this method puts them nowhere on the
            // toolbar.
            int iLoadItem = 3;
            if (pToolStrip.Items[iLoadItem] is System.Windows.Forms.ToolStripDropDownButton)
            {
                System.Windows.Forms.ToolStripDropDownButton tsb = pToolStrip.Items[iLoadItem] as System.Windows.Forms.ToolStripDropDownButton;
                // Both inserts go to index 0, so the button ends up first with the separator
                // directly below it.
                tsb.DropDownItems.Insert(0, new System.Windows.Forms.ToolStripSeparator());
                tsb.DropDownItems.Insert(0, cImportOCalcLEbutton);
            }
            cImportOCalcLEbutton.DropDownOpening += new EventHandler(cImportOCalcLEbutton_DropDownOpening);

            cSelectSchema = new System.Windows.Forms.ToolStripMenuItem("Select Configurations");
            cClearSchemas = new System.Windows.Forms.ToolStripMenuItem("Clear Configuration");
            cImportAnalysis = new System.Windows.Forms.ToolStripMenuItem("Import Analysis");
            cImportAnalysisBatch = new System.Windows.Forms.ToolStripMenuItem("Batch Import Analysis");
            cEditAnalysis = new System.Windows.Forms.ToolStripMenuItem("Edit Analysis");
            cEditAnalysisCurrent = new System.Windows.Forms.ToolStripMenuItem("Current Analysis");
            cEditAnalysis.DropDownItems.Add(cEditAnalysisCurrent);
            cEditAnalysisOther = new System.Windows.Forms.ToolStripMenuItem("Other Existing Analysis");
            cEditAnalysis.DropDownItems.Add(cEditAnalysisOther);
            cEditAnalysisSchemaOnly = new System.Windows.Forms.ToolStripMenuItem("Configuration Only (No Analysis)");
            cEditAnalysis.DropDownItems.Add(cEditAnalysisSchemaOnly);
            cHelpButton = new System.Windows.Forms.ToolStripMenuItem("Help");

            cImportOCalcLEbutton.DropDownItems.Add(cSelectSchema);
            cImportOCalcLEbutton.DropDownItems.Add(cClearSchemas);
            cImportOCalcLEbutton.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            cImportOCalcLEbutton.DropDownItems.Add(cImportAnalysis);
            // The batch item is added only when this registry flag is true (default false),
            // although its Click handler is wired in either case.
            if (PPLMain.PPLRegistry.GetValueBool("OCalcLE_Import", "ImportBatchToolEnabled", false))
                cImportOCalcLEbutton.DropDownItems.Add(cImportAnalysisBatch);
            cImportOCalcLEbutton.DropDownItems.Add(cEditAnalysis);
            cImportOCalcLEbutton.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            cImportOCalcLEbutton.DropDownItems.Add(cHelpButton);

            cSelectSchema.Click += new EventHandler(cSelectSchema_Click);
            cClearSchemas.Click += new EventHandler(cClearSchemas_Click);
            cImportAnalysis.Click += new EventHandler(cImport_Click);
            cImportAnalysisBatch.Click += new EventHandler(cImportBatch_Click);
            cEditAnalysisCurrent.Click += new EventHandler(cEditAnalysisCurrent_Click);
            cEditAnalysisOther.Click += new EventHandler(cEditAnalysisOther_Click);
            cEditAnalysisSchemaOnly.Click += new EventHandler(cEditAnalysisSchemaOnly_Click);
            cHelpButton.Click += new EventHandler(cHelpButton_Click);
        }

        /// <summary>
        /// Returns the path of the configuration to use, or an empty string when no schemas are
        /// loaded, the list is empty, or the user picks Cancel; keys are shown as menu text and
        /// values are returned as paths.
        /// </summary>
        private string SelectSchema()
        {
            if (!cModelGenerator.SchemasLoaded)
                return string.Empty;

            Dictionary<string, string> sd = cModelGenerator.GetSchemaNameList();
            if (sd.Count == 0)
                return string.Empty;
            if (sd.Count == 1)
            {
                // With exactly one configuration, its path is returned directly and no menu is
                // shown.
                foreach (KeyValuePair<string, string> kv in sd)
                    return kv.Value;
            }

            PPLPopupMenu pm = new PPLPopupMenu();
            // Entry ids start at 200 so they cannot clash with Cancel's id of 0; for example,
            // three configurations get 200, 201 and 202, and picking the second returns dID[201].
            int id = 200;
            Dictionary<int, string> dID = new Dictionary<int, string>();
            foreach (KeyValuePair<string, string> kv in sd)
            {
                pm.AppendString(id, kv.Key);
                dID.Add(id, kv.Value);
                id++;
            }
            pm.AppendSeparator();
            pm.AppendString(0, "&Cancel");
            System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
            int iAction = pm.TrackPopupMenu(System.Windows.Forms.Cursor.Position, cPPLMain);
            pm.DestroyMenu();
            // Cancel returns 0, which falls through to the empty result.
            if (iAction > 0)
                return dID[iAction];
            return string.Empty;
        }

        /// <summary>
        /// Opens the editor with a configuration only; it returns silently when nothing was chosen
        /// and shows a message when the chosen file no longer exists.
        /// </summary>
        private void cEditAnalysisSchemaOnly_Click(object sender, EventArgs e)
        {
            string sSchemaPath = SelectSchema();
            if (sSchemaPath == string.Empty)
                return;

            if (!System.IO.File.Exists(sSchemaPath))
            {
                PPLMessageBox.Show("File not found " + sSchemaPath);
                return;
            }

            // The form is disposed once its modal dialog closes.
            using (OCalcLE_Form f = new OCalcLE_Form(false))
            {
                cPPLMain.SetToolFormPosition(f);
                f.InitialSchemaPath = sSchemaPath;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// The user picks an analysis through the control, and the matching configuration path is
        /// then looked up from the analysis's SchemaID among the loaded configurations.
        /// </summary>
        private void cEditAnalysisOther_Click(object sender, EventArgs e)
        {
            string sSchemaPath = string.Empty;
            string sAnalysisPath = string.Empty;
            using (OCalcLE_Control c = new OCalcLE_Control())
            {
                sAnalysisPath = c.SelectAnalysis(true);
                if (sAnalysisPath == string.Empty)
                    return;
                // Only the two paths are carried out of the using block, because the control is
                // disposed before the form opens.
                sSchemaPath = cModelGenerator.GetSchemaPath(c.cAnalysis.SchemaID);
            }

            if (!System.IO.File.Exists(sSchemaPath))
            {
                PPLMessageBox.Show("File not found " + sSchemaPath);
                return;
            }

            if (!System.IO.File.Exists(sAnalysisPath))
            {
                PPLMessageBox.Show("File not found " + sAnalysisPath);
                return;
            }

            using (OCalcLE_Form f = new OCalcLE_Form(false))
            {
                cPPLMain.SetToolFormPosition(f);
                f.InitialSchemaPath = sSchemaPath;
                f.InitialAnalysisPath = sAnalysisPath;
                f.ShowDialog();
            }
        }
        
        /// <summary>
        /// Reopens the analysis from the last single import together with the configuration the
        /// generator last used; both paths must be non-empty, and both files must still exist.
        /// </summary>
        private void cEditAnalysisCurrent_Click(object sender, EventArgs e)
        {
            string sSchemaPath = cModelGenerator.cLastUsedSchemaPath;
            string sAnalysisPath = cLastImportedAnalysisPath;

            if (sSchemaPath == string.Empty)
                return;

            if (sAnalysisPath == string.Empty)
                return;

            if (!System.IO.File.Exists(sSchemaPath))
            {
                PPLMessageBox.Show("File not found " + sSchemaPath);
                return;
            }

            if (!System.IO.File.Exists(sAnalysisPath))
            {
                PPLMessageBox.Show("File not found " + sAnalysisPath);
                return;
            }

            using (OCalcLE_Form f = new OCalcLE_Form(false))
            {
                cPPLMain.SetToolFormPosition(f);
                f.InitialSchemaPath = sSchemaPath;
                f.InitialAnalysisPath = sAnalysisPath;
                f.ShowDialog();
            }
        }
        
        private void cHelpButton_Click(object sender, EventArgs e)
        {
            PPLMessageBox.Show("O-Calc LE Import\r\n\r\nThis tool allows creation of an O-Calc Pole Model\r\nfrom a matched configuration (.lccfg) and analysis\r\n(.lcanx/.lcanb) file pair.\r\n\r\nFirst load one or more configurations then select\r\nthe analysis file to import.  The correct matching\r\nconfiguration will selected if it is present in \r\nset of configs you previously loaded.");
        }
        
        /// <summary>
        /// Runs each time the submenu opens, so the enabled states follow the current configuration
        /// list and what is on disk; Select Configurations, Help and the batch item are left
        /// enabled.
        /// </summary>
        private void cImportOCalcLEbutton_DropDownOpening(object sender, EventArgs e)
        {
            cImportAnalysis.Enabled = cModelGenerator.SchemasLoaded;
            cEditAnalysis.Enabled = cModelGenerator.SchemasLoaded;
            cClearSchemas.Enabled = cModelGenerator.SchemasLoaded;
            // Current Analysis also needs a remembered path longer than one character whose file
            // still exists.
            cEditAnalysisCurrent.Enabled = cModelGenerator.SchemasLoaded && cLastImportedAnalysisPath.Length > 1 && System.IO.File.Exists(cLastImportedAnalysisPath);
            cEditAnalysisOther.Enabled = cModelGenerator.SchemasLoaded;
            cEditAnalysisSchemaOnly.Enabled = cModelGenerator.SchemasLoaded;
        }

        /// <summary>
        /// Loads one or more configuration files chosen by the user and saves the updated list.
        /// </summary>
        private void cSelectSchema_Click(object sender, EventArgs e)
        {
            try
            {
                using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
                {
                    dialog.Filter = "Configuration (.lccfg)|*.lccfg";
                    dialog.Title = "Load Configuration";
                    dialog.Multiselect = true;
                    dialog.InitialDirectory = PPLMain.PPLRegistry.GetValueString("OCalcLEconfigPath", "Last", System.IO.Path.GetTempPath());
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // FileName is the first selected file, so its folder becomes the starting
                        // folder next time.
                        PPLMain.PPLRegistry.SetValue("OCalcLEconfigPath", "Last", System.IO.Path.GetDirectoryName(dialog.FileName));

                        foreach (string sPath in dialog.FileNames)
                        {
                            // Each file is loaded under its own try, so one bad configuration
                            // shows a message and the remaining files still load.
                            try
                            {
                                cModelGenerator.LoadSchema(sPath);
                            }
                            catch (Exception ex)
                            {
                                PPLMessageBox.Show(ex.Message, "Configuration Load Error");
                            }
                        }

                        // The list is saved even if some files failed, keeping whatever did load.
                        cModelGenerator.SaveSchemasList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the dialog or the registry, outside the per-file loads.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Clearing is saved at once, so the next restore in AddToMenu also starts empty.
        /// </summary>
        private void cClearSchemas_Click(object sender, EventArgs e)
        {
            cModelGenerator.ClearSchemas();
            cModelGenerator.SaveSchemasList();
        }

        /// <summary>
        /// Stays empty until an analysis file is picked for a single import; it is set before the
        /// model is built, so a failed build still leaves it pointing at that file.
        /// </summary>
        string cLastImportedAnalysisPath = string.Empty;

        /// <summary>
        /// If the save prompt returns false, nothing happens; otherwise the open pole is closed
        /// before the file dialog, so cancelling the dialog leaves no pole open.
        /// </summary>
        private void cImport_Click(object sender, EventArgs e)
        {
            if (!cPPLMain.TestAndPromptSave())
                return;
            cPPLMain.DoClosePole();

            try
            {
                {
                    System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                    dialog.Filter = "LoadCalc Analysis (XML)|*.lcanx|LoadCalc Analysis (Base64)|*.lcanb";
                    dialog.Title = "LoadCalc Analysis";
                    dialog.InitialDirectory = PPLMain.PPLRegistry.GetValueString("OCalcLEanalysisPath", "Last", System.IO.Path.GetTempPath());
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        cLastImportedAnalysisPath = dialog.FileName;                        
                        PPLMain.PPLRegistry.SetValue("OCalcLEanalysisPath", "Last", System.IO.Path.GetDirectoryName(dialog.FileName));
                        // Any error in building the model is reported by the catch below.
                        cModelGenerator.BuildPoleModel(dialog.FileName);
                        // Tells the host a new pole now exists.
                        cPPLMain.PoleCreatedOrVersioned(false, true);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Converts every analysis in a chosen folder into a saved pole file in a second chosen
        /// folder, closing the pole between files.
        /// </summary>
        private void cImportBatch_Click(object sender, EventArgs e)
        {
            if (!cPPLMain.TestAndPromptSave())
                return;
            cPPLMain.DoClosePole();

            try
            {
                PPLFolderSelectDialog folderSelectDialog = new PPLFolderSelectDialog();
                folderSelectDialog.Title = "Select Source Folder";
                if (folderSelectDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PPLFolderSelectDialog outputFolderSelectDialog = new PPLFolderSelectDialog();
                    outputFolderSelectDialog.Title = "Select Output Folder";
                    if (outputFolderSelectDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string sOutputFolder = outputFolderSelectDialog.SelectedPath;
                        // A trailing backslash is added so the file name can be appended by plain
                        // concatenation.
                        if (!sOutputFolder.EndsWith("\\"))
                            sOutputFolder += "\\";

                        // Only .lcanx files directly in the source folder are taken; .lcanb files
                        // and subfolders are not searched.
                        string[] sAnalysisFiles = System.IO.Directory.GetFiles(folderSelectDialog.SelectedPath, "*.lcanx");
                        using (PPLWorkingDialog wd = new PPLWorkingDialog(true, cPPLMain))
                        {
                            // The maximum is one more than the file count and the value rises
                            // before each file, so four files show "1 / 5" through "4 / 5".
                            wd.progressBar1.Maximum = sAnalysisFiles.Length + 1;
                            wd.Show();
                            foreach (string sInputFile in sAnalysisFiles)
                            {
                                wd.progressBar1.Value = Math.Min(wd.progressBar1.Value + 1, wd.progressBar1.Maximum);
                                wd.progressBar1.Update();
                                wd.textBox1.Text = wd.progressBar1.Value.ToString() + " / " + wd.progressBar1.Maximum.ToString();
                                wd.textBox1.Update();
                                // Cancel is checked after the progress update and before the
                                // build, so the file just counted is not converted.
                                if (wd.Cancel())
                                    break;
                                // Closing before and after each build makes each model start from
                                // an empty pole and leaves none open when the loop ends.
                                cPPLMain.DoClosePole();
                                cModelGenerator.BuildPoleModel(sInputFile);
                                // For example, "pole12.lcanx" becomes "pole12.pplx" in the output
                                // folder, and an existing file with that name is overwritten.
                                string sOutputFile = sOutputFolder + System.IO.Path.GetFileNameWithoutExtension(sInputFile) + ".pplx";
                                using (StreamWriter sw = new StreamWriter(sOutputFile))
                                {
                                    // The pole is written to the writer's underlying stream, and
                                    // disposing the writer closes the file.
                                    cPPLMain.SavePoleToStream(sw.BaseStream);
                                }
                                cPPLMain.DoClosePole();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in any file stops the whole batch, but files already written stay
                // in the output folder.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
