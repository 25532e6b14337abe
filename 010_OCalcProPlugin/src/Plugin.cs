/*
 * Packages the currently loaded pole for delivery from a File-menu item. It first checks three Aux
 * Data fields and builds a delivery name from them. It then saves a .pplx copy and a PDF of the
 * "GO95 Analysis Report" into the temp folder and zips both into a delivery folder kept in the
 * current user's registry. Finally it deletes the temp copies and reports success. The menu item
 * is re-enabled or disabled each time the menu opens, and right-clicking it only lets the user
 * pick the delivery folder. Every handler reads the PPLMain stored by AddToMenu, so that call must
 * come first.
 */
using PPL_Lib;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using Microsoft.Win32;
using System.Threading;

namespace OCalcProPlugin
{
    /// <summary>
    /// Tool plugin that the host loads through PPLPluginInterface; it has no docked form, so the
    /// menu item is its only user interface.
    /// </summary>
    public class Plugin : PPLPluginInterface
    {
        /// <summary>
        /// Host application handle, assigned only in AddToMenu; the click, right-click and
        /// drop-down handlers all dereference it.
        /// </summary>
        private PPLMain cPPLMain;
        /// <summary>
        /// Kept as a field so the drop-down handler can toggle its Enabled state each time the menu
        /// opens.
        /// </summary>
        private ToolStripMenuItem cUpload_To_SAP_DMS_Button;
        public PLUGIN_TYPE Type { get { return PLUGIN_TYPE.TOOL; } }
        public string Name { get { return "Upload to SAP DMS"; } }
        public string Description { get { return "Contoso Power " + Name; } }
        /// <summary>
        /// Throws because the plugin is menu-only; the host has to use AddToMenu instead.
        /// </summary>
        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(Name + " is not a docked plugin.");
        }
        public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)
        {
            cPPLMain = pPPLMain;
            cUpload_To_SAP_DMS_Button = new ToolStripMenuItem(Name);
            int iTagsIndex = 0;   //Assume first menu is File
            if (pToolStrip.Items[iTagsIndex] is ToolStripDropDownButton)
            {
                ToolStripDropDownButton tab = pToolStrip.Items[iTagsIndex] as ToolStripDropDownButton;

                // Inserting at Count - 1 twice places the new item and then a separator just above
                // the menu's last entry, e.g. [Open, Save, Exit] becomes [Open, Save, Upload,
                // separator, Exit]. An empty drop-down would make the index -1 and throw.
                tab.DropDownItems.Insert(tab.DropDownItems.Count - 1, cUpload_To_SAP_DMS_Button);
                tab.DropDownItems.Insert(tab.DropDownItems.Count - 1, new ToolStripSeparator());
                // Enabled is recomputed on every opening, so it follows whichever pole is
                // currently loaded.
                tab.DropDownOpened += new EventHandler(tsb_DropDownOpened);
            }
            // These handlers are attached even when the first toolbar item is not a drop-down, in
            // which case the item is created but never placed in a menu.
            cUpload_To_SAP_DMS_Button.Click += new EventHandler(Upload_Click);
            cUpload_To_SAP_DMS_Button.MouseDown += new MouseEventHandler(Upload_MouseDown);
        }
 
        private void Upload_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click lets the user change the delivery folder without uploading; pWarn is
            // false, so cancelling the dialog is silent.
            if (e.Button == MouseButtons.Right)
            {
                SetDeliveryPath(false);
            }
        }

        /// <summary>
        /// Upload_to_SAP_DMS catches its own exceptions, so this handler only shows messages for
        /// anything that escapes that method.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            try
            {
                Upload_to_SAP_DMS();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsb_DropDownOpened(object sender, EventArgs e)
        {
            bool bEnable = false;   //Assume
            if (cPPLMain != null)
            {
                bEnable = false;   //Assume
                if (cPPLMain.GetMainStructure() != null)
                {
                    // The upload is offered only when a structure and load info are present and
                    // the loaded pole file still exists on disk.
                    bEnable = cPPLMain.CurrentPoleLoadInfo != null && File.Exists(cPPLMain.LoadedPolePath);

                }
            }
            cUpload_To_SAP_DMS_Button.Enabled = bEnable;
        }
 
        public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null;    //We don't calc clearance here
        }

        private string GetUserName()
        {
            try
            {
                return Environment.UserName;
            }
            catch
            {
                return "UserNameNA";
            }
        }
        private string MakeLegalID(string pstrSource)
        {
            pstrSource = pstrSource.Trim().ToUpper();
            char[] charArray = pstrSource.ToCharArray();
            for (int i = 0; i < pstrSource.Length; i++)
            {
                char c = charArray[i];
                if (( c< 'A' || c>'Z') && (c<'0' || c>'9'))
                {
                    charArray[i] = '_';
                }
            }
            string strResult = new String(charArray);
            return strResult;
        }

        private int CountSpans(PPLElement pElem)
        {
            int iResult = 0;
            if (pElem is PPLSpan)
            {
                string sType = pElem.GetValueAndConvertToString("SpanType");
                switch (sType)
                {
                    case "Sub-Transmission":
                    case "Primary":
                    case "Secondary":
                    case "Service":
                    case "Neutral":
                        iResult++;
                        break;
                }
            }
            else
            {
                foreach(PPLElement child in pElem.Children)
                {
                    iResult+= CountSpans(child);
                }
            }
            return iResult;
        }
        private double MCU()
        {
            double dResult = 0;
            double.TryParse(cPPLMain.cCapReport.poleCapacitySummary1.PercentAtMCU.Text, out dResult);
            return dResult;
        }
        /// <summary>
        /// Saves the chosen folder under HKCU at PPLMain.cRegistryBase + "Upload_to_SAP_DMS", value
        /// "DeliveryFolderPath". Upload_to_SAP_DMS reads the same key and value names, so both
        /// places must stay in step. CreateSubKey opens the key if it already exists.
        /// </summary>
        private void SetDeliveryPath(bool pWarn)
        {
            using (PPLFolderSelectDialog folderBrowserDialog1 = new PPLFolderSelectDialog())
            {
                folderBrowserDialog1.Description = "Select Upload to SAP DMS Delivery Folder";
                if (folderBrowserDialog1.ShowDialog()== DialogResult.OK)
                {
                    string cPluginKey = PPLMain.cRegistryBase + "Upload_to_SAP_DMS";
                    string sDeliveryFolderValue = "DeliveryFolderPath";
                    RegistryKey rk;
                    rk = Registry.CurrentUser.CreateSubKey(cPluginKey);
                    rk.SetValue(sDeliveryFolderValue, folderBrowserDialog1.SelectedPath);
                }
                else
                {
                    // On cancel the registry is left unchanged; pWarn only decides whether the
                    // user is told that a folder is required.
                    if (pWarn)
                    {
                        DialogResult dr = PPLMessageBox.Show("You must select the delivery folder");
                    }
                    return;
                }
            }
        }
        private bool ElectricMultipleLevels()
        {
            List<double> levels = new List<double>();
            BuildElecLevels(levels, cPPLMain.GetPole());
            return (levels.Count>1);
        }
        private void BuildElecLevels(List<double> pLevels, PPLElement pElem)
        {
            if (pElem is PPLSpan)
            {
                string sType = pElem.GetValueAndConvertToString("SpanType");
                switch (sType)
                {
                    case "Sub-Transmission":
                    case "Primary":
                    case "Secondary":
                    case "Service":
                    case "Neutral":
                        double dThis = pElem.GetRealWorldHeightFromGL();
                        bool bFound = false;
                        foreach(double d in pLevels)
                        {
                            if (Math.Abs(d-dThis)<2)
                            {
                                bFound = true;
                            }
                        }
                        if (!bFound)
                        {
                            pLevels.Add(dThis);
                        }
                        break;
                    default:
                        return;
                    
                }

            }
            else if (pElem != null)
            {
                foreach (PPLElement child in pElem.Children)
                {
                    BuildElecLevels(pLevels, child);
                }
            }
        }

        /// <summary>
        /// Accepts only ASCII digits 0–9 and rejects an empty string, so "0042" passes while "-1",
        /// "4.2" and " 7" fail.
        /// </summary>
        private bool IsNumeric(string  sVal)
        {
            if (sVal.Length < 1) return false;

            foreach(char c in sVal)
            {
                if (c < '0' || c>'9')
                {
                    return false;
                }

            }
            return true;
        }
        /// <summary>
        /// Runs the whole delivery in order: save check, field validation, folder lookup, temp
        /// .pplx, PDF report, zip, cleanup. Any exception is logged and shown in the outer catch
        /// rather than thrown to the caller.
        /// </summary>
        private void Upload_to_SAP_DMS()
        {
            try
            {
                // Stops when TestAndPromptSave returns false, so nothing is delivered from an
                // unsaved pole unless the host allows it.
                if (!cPPLMain.TestAndPromptSave()) return;  //Can't continue
                PPLPole pole = cPPLMain.GetPole();
                if (pole == null) return;
                StringBuilder sb = new StringBuilder();

                string scNet = pole.GetValueString("Aux Data 1").Trim().ToUpper();
                // The length is checked before IsNumeric; an 18-digit value such as
                // 123456789012345678 is accepted, while a 19-digit value or any letter is
                // rejected.
                if (scNet.Length<1 || scNet.Length>18 || !IsNumeric(scNet))
                {
                    sb.AppendLine("Value of " + pole.GetDisplayedLabel("Aux Data 1") + " must be numeric and 1 to 18 digits.");
                }
                // Any characters are allowed here, only the trimmed length of 1 to 4 counts; the
                // value goes into the name upper-cased.
                string scUser = pole.GetValueString("Aux Data 2").Trim().ToUpper();
                if (scUser.Length < 1 || scUser.Length > 4)
                {
                    sb.AppendLine("Value of " + pole.GetDisplayedLabel("Aux Data 2") + " must be 1 to 4 characters.");

                }
                string scOrder = pole.GetValueString("Aux Data 3").Trim();
                // "UNSET" is matched case-insensitively anywhere in the value, but the order
                // number keeps its original case in the file name.
                if (scOrder.Length==0 || scOrder.ToUpper().Contains("UNSET"))
                {
                    sb.AppendLine("Value of " + pole.GetDisplayedLabel("Aux Data 3") + " must not be blank");

                }
                // All failed checks are collected first and shown together in one message, so the
                // user sees every problem at once.
                if (sb.Length>0)
                {
                    DialogResult result = PPLMessageBox.Show(
                        sb.ToString(), "Please correct delivery",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // For net 12345, user AB and order W1 this gives
                // "O~12345~AB~A47~OCalc~ZWOF_ATTR_LOCNUM~W1". The same base name is used for the
                // .pplx, .pdf and .zip files and as the pole's name in the report.
                string sFileName = "O~" + scNet + "~" + scUser + "~A47~OCalc~ZWOF_ATTR_LOCNUM~" + scOrder;


                using (PPLWorkingDialog pd = new PPLWorkingDialog(false, cPPLMain))
                {
                    pd.textBox1.Text = "Performing upload to SAP DMS";
                    Log(pd.textBox1.Text);
                    pd.TopMost = true;
                    pd.progressBar1.Visible = false;
                    pd.textBox1.Top += 20;
                    pd.Show();

                    string cDeliveryFolder = string.Empty; ;
                    string cPluginKey = PPLMain.cRegistryBase + "Upload_to_SAP_DMS";
                    string sDeliveryFolderValue = "DeliveryFolderPath";
                    RegistryKey rk;
                    // Reads the stored folder first; if it is missing or no longer exists, the
                    // user is prompted and warned on cancel.
                    rk = Registry.CurrentUser.OpenSubKey(cPluginKey);
                    if (rk != null) cDeliveryFolder = rk.GetValue(sDeliveryFolderValue, string.Empty).ToString();
                    if (cDeliveryFolder == string.Empty || !Directory.Exists(cDeliveryFolder))
                    {
                        SetDeliveryPath(true);
                    }
                    // Read again because SetDeliveryPath only writes the registry and returns
                    // nothing. After a cancel the old value is read back, so the check below ends
                    // the upload.
                    rk = Registry.CurrentUser.OpenSubKey(cPluginKey);
                    if (rk != null) cDeliveryFolder = rk.GetValue(sDeliveryFolderValue, string.Empty).ToString();
                    if (cDeliveryFolder == string.Empty || !Directory.Exists(cDeliveryFolder))
                    {
                        return; //Bad or no delivery folder. Error will already have been issued. User pressed Cancel
                    }
                    // Ensures a trailing backslash, because the paths below are built by plain
                    // concatenation.
                    if (!cDeliveryFolder.EndsWith("\\")) cDeliveryFolder += "\\";
                    string cZIPFile = sFileName + ".zip";
                    //Delete zip file in case it exists
                    PPLMain.FileDelete(cDeliveryFolder + cZIPFile);

                    string cTempFolder = Path.GetTempPath();
                    if (!cTempFolder.EndsWith("\\")) cTempFolder += "\\";
                    // Holds every temp file; the same list sets the zip entry order and the
                    // cleanup set.
                    StringCollection scList = new StringCollection();   //Files to delete

                    // Stamps Aux Data 8 with the local time and saves the working pole, so the
                    // timestamp is stored in the user's own file as well as in the delivered copy.
                    pole.SetValue("Aux Data 8", DateTime.Now.ToString());
                    cPPLMain.SavePole();
                    string scPPLXFile = sFileName + ".pplx";
                    scList.Add(cTempFolder + scPPLXFile);


                    pd.textBox1.Text = "Saving pole " + scPPLXFile;
                    Log(pd.textBox1.Text);

                    pd.textBox1.Update();
                    // Writes a separate copy under the delivery name into the temp folder; the
                    // user's loaded file is not renamed.
                    cPPLMain.DoSavePole(cTempFolder + scPPLXFile, cPPLMain.SaveAsVersion, true, true);


                    string scPDFFile = sFileName + ".pdf";
                    pd.textBox1.Text = "Writing to PDF file";
                    Log(pd.textBox1.Text);

                    pd.textBox1.Update();

                    //PDF's act funny on report maker if the other dialog showing. Not sure why. 
                    pd.Hide();
                    Log("Creating report : " + cTempFolder + scPDFFile);

                    //Write the pdf for the pole into the Temp folder
                    try
                    {
                        // The report list is rebuilt and then searched by exact name. If no report
                        // is named "GO95 Analysis Report", no PDF is written, the check below logs
                        // the missing file, and the zip holds only the .pplx.
                        cPPLMain.cReports.BuildReportsList();
                        foreach (ReportTemplate cReport in cPPLMain.cReports.cAvailableReports)
                        {
                            if (cReport.Name == "GO95 Analysis Report")
                            {
                                // Reset, CreateReport, AddPole and GetReport run in this order to
                                // build a fresh single-pole report before MigraDoc renders it to
                                // PDF.
                                cReport.Reset();
                                cReport.CreateReport(cPPLMain, (List<FileInfo>)null);
                                cReport.AddPole(pole, sFileName);
                                Document document = cReport.GetReport();
                                PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer();
                                pdfRenderer.Document = document;
                                pdfRenderer.RenderDocument();
                                pdfRenderer.Save(cTempFolder + scPDFFile);;

                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log("Error creating report");
                        Log(ex.Message);
                        Log(ex.Source);
                        Log(ex.StackTrace);
                        // After logging, the exception is rethrown so the outer catch reports it
                        // and no zip is built.
                        throw;
                    }

                    //OK now write the zip file
                    pd.Show();
                    // A missing PDF is only logged; it is still added to the list, where the zip
                    // loop logs it again and skips it.
                    if (!File.Exists(cTempFolder + scPDFFile))
                    {
                        Log("**ERROR File not created : " + cTempFolder + scPDFFile);
                    }
                    scList.Add(cTempFolder + scPDFFile);
                    //See if we can have a file is use issue because report maker is being annoying
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // With 100 passes of 10 ms each, this pumps messages for about one second
                    // after the forced collection, giving the renderer time to release the PDF
                    // file.
                    for (int i = 0; i < 100; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }

                    pd.textBox1.Text = "Building to ZIP file";
                    Log(pd.textBox1.Text);
                    pd.textBox1.Update();
                    // The zip is written straight into the delivery folder. The archive is opened
                    // with leaveOpen true, so disposing it writes the zip directory first, and
                    // then the StreamWriter's dispose closes the file.
                    using (var fileStream = new StreamWriter(cDeliveryFolder + cZIPFile))
                    {
                        using (var archive = new
                                System.IO.Compression.ZipArchive(fileStream.BaseStream, System.IO.Compression.ZipArchiveMode.Create, true))
                        {
                            foreach (string cSourceFile in scList)
                            {
                                if (File.Exists(cSourceFile))
                                {
                                    Log("Adding file to ZIP : " + cSourceFile);
                                    // Entries are named by file name only, so the zip has no
                                    // folder structure.
                                    System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(archive, cSourceFile, Path.GetFileName(cSourceFile));
                                }
                                else
                                {
                                    Log("**ERROR adding file to ZIP : " + cSourceFile + " - File does not exist");
                                }
                            }

                        }
                    }
                    pd.textBox1.Text = "Performing cleanup";
                    Log(pd.textBox1.Text);

                    pd.textBox1.Update();
                    // Both temp files are deleted whether or not they reached the zip; only the
                    // zip in the delivery folder remains.
                    foreach (string cSourceFile in scList)
                    {
                        PPLMain.FileDelete(cSourceFile);
                    }

                }
                // Reached only when the working-dialog block finishes; the early return for a bad
                // folder leaves the method before this message.
                PPLMessageBox.Show("Delivered to " + sFileName + ".zip");

            }
            catch (Exception ex)
            {
                // Failures from any step, including the rethrown report error, are logged with
                // source and stack trace before the user sees the message.
                Log("Exception in Upload to SAP DMS");
                Log(ex.Message);
                Log(ex.Source);
                Log(ex.StackTrace);
                PPLMessageBox.Show("Upload to SAP DMS did not complete: " + ex.Message);
            }

        }
        /// <summary>
        /// Appends to Upload_to_SAP_DMS_Log.txt in the temp folder, which nothing here ever
        /// truncates. Write errors are swallowed so logging can never stop an upload.
        /// </summary>
        private void Log(string pMessage)
        {
            try
            {
                string cFile = Path.GetTempPath() + "Upload_to_SAP_DMS_Log.txt";
                File.AppendAllText(cFile, pMessage + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
