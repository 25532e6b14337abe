// The start's Reports menu (the host's report run): lists the reports found in bin/ and renders the
// chosen one for the open pole to a PDF beside the pole file (in the temp folder for a pole not saved).
using System;
using System.IO;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using PPL_Lib;

namespace Host
{
    public static class ReportsMenu
    {
        public static ToolStripDropDownButton Add(PPLMain pMain)
        {
            ToolStripDropDownButton lMenu = new ToolStripDropDownButton("Reports");
            pMain.cReports.BuildReportsList();
            foreach (ReportTemplate lReport in pMain.cReports.cAvailableReports)
            {
                ReportTemplate lThis = lReport;
                lMenu.DropDownItems.Add(lReport.Name, null, (s, e) => Run(pMain, lThis));
            }
            // Only the reports that apply to the open pole can be chosen.
            lMenu.DropDownOpening += (s, e) =>
            {
                for (int i = 0; i < pMain.cReports.cAvailableReports.Count; i++)
                {
                    PPLPole lPole = pMain.GetPole();
                    lMenu.DropDownItems[i].Enabled = lPole != null && pMain.cReports.cAvailableReports[i].IsApplicable(pMain, lPole);
                }
            };
            pMain.cToolStrip.Items.Add(lMenu);
            return lMenu;
        }

        /// <summary>Renders the report for the open pole to PDF; returns its path, or null when no pole is open.</summary>
        public static string Run(PPLMain pMain, ReportTemplate pReport)
        {
            PPLPole lPole = pMain.GetPole();
            if (lPole == null)
            {
                PPLMessageBox.Show("Open a pole first.", pReport.Name);
                return null;
            }
            string lPoleName = pMain.LoadedPolePath.Length > 0 ? Path.GetFileNameWithoutExtension(pMain.LoadedPolePath) : "Pole";
            string lFolder = pMain.LoadedPolePath.Length > 0 ? Path.GetDirectoryName(pMain.LoadedPolePath) : Path.GetTempPath();
            string lPath = Path.Combine(lFolder, PPLMain.MakeLegalFileName(lPoleName + " - " + pReport.Name) + ".pdf");
            try
            {
                pReport.Reset();
                pReport.CreateReport(pMain, null);
                pReport.AddPole(lPole, lPoleName);
                Document lDocument = pReport.GetReport();
                PdfDocumentRenderer lRenderer = new PdfDocumentRenderer(true);
                lRenderer.Document = lDocument;
                lRenderer.RenderDocument();
                lRenderer.Save(lPath);
            }
            catch (Exception lException)
            {
                Console.Error.WriteLine(lException);
                PPLMessageBox.Show("The report could not be made: " + lException.Message, pReport.Name);
                return null;
            }
            PPLMessageBox.Show("Report written to " + lPath, pReport.Name);
            return lPath;
        }
    }
}
